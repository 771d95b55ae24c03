/*
 * Turns keyboard input into shortcuts for a grid of input fields and captures the text typed
 * before Enter into a scan field. Each frame, unless the api's touchDisable object is active,
 * shortcuts() handles the keys. Arrow keys move focus among the 40 fields in tmp. Space and Shift
 * act on the pattaIndiField that is the parent of the selected object, and F6 and F7 call the api.
 * Typed text builds up in the api's shared scannedDataBuffer until a one-second timer clears it or
 * Enter copies it into scanNum.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

public class keyboardPB : MonoBehaviour
{
    /// <summary>
    /// Indexed by Row from 0 to 39, so it must hold at least 40 fields.
    /// </summary>
    public TMP_InputField[] tmp;
    public int Row;
    public int betrow;
    public apiMain api;
    /// <summary>
    /// Is true while a clearbuffer call is pending, so only one timer runs at a time.
    /// </summary>
    private bool isClearingBuffer = false;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // While touchDisable is active in the hierarchy, no shortcut runs and no typed text is
        // buffered.
        if (!api.TmainLogic.touchDisable.activeInHierarchy)
        {
            shortcuts();
        }
    }
    private void shortcuts()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Debug.Log(betrow);
            try
            {
                // If nothing is selected or it has no pattaIndiField parent, the call throws and
                // the empty catch ignores the key.
                pattaIndiField field = EventSystem.current.currentSelectedGameObject.transform.parent.
                    GetComponent<pattaIndiField>();
                if (field.fromfield.isFocused)
                {
                    int caret = field.fromfield.caretPosition;
                    field.fromfield.text = field.fromfield.text.Insert(caret, "-");
                    // The caret moves past the new dash, so "12|" with the caret at 2 becomes
                    // "12-|".
                    field.fromfield.caretPosition = caret + 1;
                }
            }
            catch
            {

            }
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            // If Row is 39, it goes to 40, the check undoes the step, and field 39 is focused
            // again.
            Row += 1;
            if (Row > 39)
            {
                Row -= 1;
            }
            tmp[Row].ActivateInputField();

        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            Row -= 1;
            if (Row < 0)
            {
                Row += 1;
            }
            tmp[Row].ActivateInputField();

        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            // A step of four moves one row in a four-column layout. From Row 2, it goes to -2, is
            // undone, and stays at 2.
            Row -= 4;
            if (Row < 0)
            {
                Row += 4;
            }
            tmp[Row].ActivateInputField();

        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            Row += 4;
            if (Row > 39)
            {
                Row -= 4;
            }
            tmp[Row].ActivateInputField();

        }
        //shift key
        if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift))
        {
            Debug.Log(betrow);
            try
            {
                pattaIndiField caller = EventSystem.current.currentSelectedGameObject.transform.parent.
                    GetComponent<pattaIndiField>();
                if (!string.IsNullOrWhiteSpace(caller.fromfield.text) &&
                    !string.IsNullOrWhiteSpace(caller.numbers.text))
                {
                    // Runs only when both the from field and the numbers field have non-blank
                    // text.
                    caller.checkforrepeat();
                    caller.tick.isOn = true;
                }
            }
            catch
            {

            }
        }
        //show list
        if (Input.GetKeyDown(KeyCode.F6))
        {
            api.showList();
        }
        //clear
        if (Input.GetKeyDown(KeyCode.F7))
        {
            api.TmainLogic.clearFunc();
        }

        // Accumulate data from input buffer
        api.scannedDataBuffer += Input.inputString;

        // Set a timer to clear the buffer if it has data
        if (api.scannedDataBuffer.Length > 0 && !isClearingBuffer)
        {
            isClearingBuffer = true;
            // Everything typed within one second of the first character is kept, and then the
            // whole buffer is dropped.
            Invoke(nameof(clearbuffer), 1.0f); // Wait for 1 second before clearing the buffer
        }

        // Check if the "Enter" key is pressed
        if (Input.GetKeyDown(KeyCode.Return))
        {
            string message;

            if (EventSystem.current.currentSelectedGameObject != null)
            {
                TMP_InputField selectedInputField = EventSystem.current.currentSelectedGameObject.GetComponent<TMP_InputField>();
                if (selectedInputField != null)
                {
                    // Clear the TMP_InputField
                    selectedInputField.text = "";

                    // The field is emptied now and again 0.5 real seconds later, which also clears
                    // text entered during that time.
                    StartCoroutine(clearInput(selectedInputField));
                }
            }

            // Process the buffered data as needed
                message = api.scannedDataBuffer;
                Debug.Log("Raw Scanned Data: " + message);

                // Convert the scanned data to UTF-8
                message = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Default.GetBytes(message));

                // The length is taken after re-decoding, so it may differ from the raw buffer
                // length.
                api.ticketNumLength = message.Length;
                // scanNum is selected before its text is set, so it receives the scanned value.
                EventSystem.current.SetSelectedGameObject(api.scanNum.gameObject);
                api.scanNum.text = message;
        }
    }
    private IEnumerator clearInput(TMP_InputField selectedInputField)
    {
        yield return new WaitForSecondsRealtime(0.5f);
        selectedInputField.text = "";
    }
    /// <summary>
    /// Called by Invoke one second after buffering starts. It empties the shared buffer and allows
    /// a new timer to be set.
    /// </summary>
    public void clearbuffer()
    {
        Debug.Log("saduyasdgiuasdghaijdhasb");
        api.scannedDataBuffer = "";
        isClearingBuffer = false;
    }
}
