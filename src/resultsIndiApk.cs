/*
 * Drives a results screen. resultsOpen sets the date dropdowns to today, sizes the day list for
 * the month, and fetches that date's draws as JSON. resultsFunc keys each draw's comma-joined
 * numbers by its release time in UTC, formatted as hh:mm tt. It fills the time dropdown and lays
 * out the first draw's numbers into text slots chosen by each number's first two digits.
 * timeChange redraws from the stored dictionary for the time in the dropdown caption, and
 * indiresultPress builds row objects from a bracket-separated entry; a network failure sets
 * loginID.networkError and returns to scene 0.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.Networking;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class resultsIndiApk : MonoBehaviour
{
    public TMP_Dropdown month;
    public TMP_Dropdown day;
    public TMP_Dropdown year;
    public TMP_Dropdown timeSelect;
    public TMP_Dropdown timesDrop;
    /// <summary>
    /// Zero-based month indices (0 is January) that get 31 days; nothing in this class adds to it.
    /// </summary>
    public List<int> dayContain = new List<int>();
    /// <summary>
    /// Maps a draw time such as 02:30 PM to that draw's numbers joined with a trailing comma; it is
    /// rebuilt on every fetch.
    /// </summary>
    public Dictionary<string, string> resultsData = new Dictionary<string, string>();
    public GameObject indiObj;
    public GameObject indiPanel;
    public GameObject mainPanel;
    public Transform indiParent;
    public apiMain apimain;
    public TextMeshProUGUI timeSelectText;
    public TextMeshProUGUI label;
    public TextMeshProUGUI currentTime;
    public string ticketNumPrintstr;
    public string timeTotal;
    public Button viewButton;
    public TextMeshProUGUI[] resultsText;
    /// <summary>
    /// Scratch list shared by every method that lays out numbers; each one clears it before use.
    /// </summary>
    public List<string> results = new List<string>();

    // Start is called before the first frame update
    void Start()
    {
    }
    /// <summary>
    /// Rebuilds the day list for the selected month: index 1 (February) gets 29 entries, months in
    /// dayContain get 31 and the rest get 30, each labelled with two digits such as 01. The
    /// previously selected index is put back so the chosen day survives a month change.
    /// </summary>
    public void dayAdjust()
    {
        int currentindex = day.value;
        if (month.value == 1)
        {
            day.ClearOptions();
            for (int i = 1; i < 30; i++)
            {
                if (i < 10)
                {
                    day.options.Add(new TMP_Dropdown.OptionData("0" + i));
                }
                else
                {
                    day.options.Add(new TMP_Dropdown.OptionData("" + i));
                }
            }
            day.value = currentindex;
            if (day.value == 0)
            {
                label.text = "1";
            }
        }
        else if (dayContain.Contains(month.value))
        {
            day.ClearOptions();
            for (int i = 1; i < 32; i++)
            {
                if (i < 10)
                {
                    day.options.Add(new TMP_Dropdown.OptionData("0" + i));
                }
                else
                {
                    day.options.Add(new TMP_Dropdown.OptionData("" + i));
                }
            }
            day.value = currentindex;
            if (day.value == 0)
            {
                label.text = "1";
            }
        }
        else
        {
            day.ClearOptions();
            for (int i = 1; i < 31; i++)
            {
                if (i < 10)
                {
                    day.options.Add(new TMP_Dropdown.OptionData("0" + i));
                }
                else
                {
                    day.options.Add(new TMP_Dropdown.OptionData("" + i));
                }
            }
            day.value = currentindex;
            if (day.value == 0)
            {
                label.text = "1";
            }
        }
    }
    [Serializable]
    public class resultInfo
    {
        public float Balance;
        public string Status;
    }
    /// <summary>
    /// Shape of the history reply for JsonUtility: the data array holds one entry per draw, with
    /// its comma-separated numbers and release time.
    /// </summary>
    [Serializable]
    public class resultApiTwo
    {
        public dataObj[] data;
    }
    [Serializable]
    public class dataObj
    {
        public string numbers;
        public string release;
    }
    /// <summary>
    /// One bonus entry; bonusClasses wraps an array of them because JsonUtility cannot parse a
    /// top-level JSON array.
    /// </summary>
    [Serializable]
    public class bonusClass
    {
        public string drawid;
        public string number;
        public string wintype;
    }
    [Serializable]
    public class bonusClasses
    {
        public bonusClass[] bonus;
    }
    public void resultsOpen()
    {
        // Dropdown indices are zero-based, so March (month 3) selects index 2.
        month.value = System.DateTime.Now.Month - 1;
        timesDrop.interactable = true;
        viewButton.interactable = true;
        // Two-digit year minus 22: in 2025 the text 25 gives index 3.
        year.value = int.Parse(DateTime.Now.Year.ToString().Substring(2)) - 22;
        if (dayContain.Contains(month.value))
        {
            day.ClearOptions();
            for (int i = 1; i < 32; i++)
            {
                if (i < 10)
                {
                    day.options.Add(new TMP_Dropdown.OptionData("0" + i));
                }
                else
                {
                    day.options.Add(new TMP_Dropdown.OptionData("" + i));
                }
            }
        }
        else
        {
            day.options.Clear();
            // February gets 29 entries (1 to 29); other months outside dayContain get 30.
            for (int i = 1; i < (month.value == 1 ? 30 : 31); i++)
            {
                if (i < 10)
                {
                    day.options.Add(new TMP_Dropdown.OptionData("0" + i));
                }
                else
                {
                    day.options.Add(new TMP_Dropdown.OptionData("" + i));
                }
            }
        }
        // Today's day of the month minus one, e.g. the 7th selects index 6, whose option is 07.
        day.value = System.DateTime.Now.Day - 1;
        if (day.value == 0)
        {
            label.text = "1";
        }
        StartCoroutine(resultsFunc());
    }
    public void dateChange()
    {
        StartCoroutine(resultsFunc());
    }
    /// <summary>
    /// Requests the draws for the selected date, built from the option texts as 20 + year, month
    /// and day joined with hyphens; the day options are already two digits.
    /// </summary>
    IEnumerator resultsFunc()
    {
        using UnityWebRequest www = UnityWebRequest.Get("https://api.lottery-history.example/history-api?date=20" + year.options[year.value].text + "-" + month.options[month.value].text + "-" + day.options[day.value].text);
        Debug.Log(loginID.url + "Fun_GET_sp_searchresult_datewise?DRAWDATE1=20" + year.options[year.value].text + "-" + month.options[month.value].text + "-" + day.options[day.value].text);
        yield return www.SendWebRequest();
        // On failure the error text is left for the login screen's Start to display, then scene 0
        // is loaded.
        if (www.error != null)
        {
            loginID.networkError = "Slow Connection Detected";
            Debug.Log("Error" + www.error);
            SceneManager.LoadScene(0);
        }
        else
        {
            resultApiTwo answer = JsonUtility.FromJson<resultApiTwo>(www.downloadHandler.text);
            // Old slots, times, results and dictionary entries are cleared first, so nothing from
            // a previous date survives.
            for (int i = 0; i < resultsText.Length; i++)
            {
                resultsText[i].text = "";
            }
            timeSelect.options.Clear();

            string resultstr = "";

            List<string> timevals = new List<string>();

            results.Clear();
            resultsData.Clear();

            for (int i = 0; i < answer.data.Length; i++)
            {
                // The numbers are rejoined with a final comma, e.g. 0512,1307 is stored as
                // 0512,1307 followed by a comma; the later split then yields an empty last piece.
                string[] strarr = answer.data[i].numbers.Split(',');
                for (int j = 0; j < strarr.Length; j++)
                {
                    resultstr = resultstr + strarr[j] + ",";
                }
                // The release time is converted to UTC and shown on a 12-hour clock, e.g. 14:30
                // UTC becomes 02:30 PM; this string is the dictionary key.
                DateTime times = DateTime.Parse(answer.data[i].release);
                times = times.ToUniversalTime();
                string resultdate = times.ToString("hh:mm tt");

                Debug.Log(resultdate + "," + resultstr);
                // Dictionary.Add throws on a repeated key, so two draws with the same formatted
                // time end the coroutine here.
                resultsData.Add(resultdate, resultstr);
                timevals.Add(resultdate);
                timeSelect.options.Add(new TMP_Dropdown.OptionData(resultdate));
                resultstr = "";
            }
            // With no draws for the date, the slots and the dropdown stay empty.
            if (timevals.Count == 0)
            {
                yield break;
            }
            string[] resultsarr = resultsData[timevals[0]].Split(',');
            for (int i = 0; i < resultsarr.Length; i++)
            {
                // Skips empty pieces such as the one after the trailing comma.
                if (!string.IsNullOrWhiteSpace(resultsarr[i]))
                {
                    results.Add(resultsarr[i]);
                }
            }

            // A string sort, which for digit strings of equal length is ascending numeric order.
            results.Sort();
            // Each number goes to the slot given by its first two digits, e.g. 0512 goes to
            // resultsText[5]; every number must start with two digits within the array's range.
            // When sceneNum is 1 the full number is appended, otherwise only its first three
            // characters (051).
            if (apimain.TmainLogic.sceneNum == 1)
            {
                foreach (string resultInd in results)
                {
                    resultsText[int.Parse(resultInd.Substring(0, 2))].text += resultInd;
                }
            }
            else
            {
                foreach (string resultInd in results)
                {
                    resultsText[int.Parse(resultInd.Substring(0, 2))].text += resultInd.Substring(0, 3);
                }
            }
            // Both captions get the first draw's time in the same format as the keys, which lets
            // timeChange look it up.
            timeSelectText.text = DateTime.Parse(answer.data[0].release).ToUniversalTime().ToString("hh:mm tt");
            currentTime.text = DateTime.Parse(answer.data[0].release).ToUniversalTime().ToString("hh:mm tt");
        }
    }
    /// <summary>
    /// Lays out the slots again for the draw whose time is in the caption; the caption must exactly
    /// equal a key built by resultsFunc, otherwise the lookup throws.
    /// </summary>
    public void timeChange()
    {
        for (int i = 0; i < resultsText.Length; i++)
        {
            resultsText[i].text = "";
        }
        results.Clear();
        string[] resultsarr = resultsData[timeSelectText.text].Split(',');
        for (int i = 0; i < resultsarr.Length; i++)
        {
            if (!string.IsNullOrWhiteSpace(resultsarr[i]))
            {
                results.Add(resultsarr[i]);
            }
        }

        results.Sort();
        if (apimain.TmainLogic.sceneNum == 1)
        {
            foreach (string resultInd in results)
            {
                resultsText[int.Parse(resultInd.Substring(0, 2))].text += resultInd;
            }
        }
        else
        {
            foreach (string resultInd in results)
            {
                resultsText[int.Parse(resultInd.Substring(0, 2))].text += resultInd.Substring(0, 3);
            }
        }
    }
    /// <summary>
    /// Opens the detail panel and removes rows left by any earlier press. It disables the view
    /// button and time dropdown until currentPanel turns them back on.
    /// </summary>
    public void indiresultPress()
    {
        foreach (Transform transform in indiParent.transform)
        {
            Destroy(transform.gameObject);
        }
        mainPanel.SetActive(false);
        indiPanel.SetActive(true);
        viewButton.interactable = false;
        timesDrop.interactable = false;
        results.Clear();
        // Get the name of the object that is currently selected
        int currentSelectedGameObject = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        // Text before the first ( is skipped; each later segment becomes one row object.
        string[] resultsarr = resultsData["result" + currentSelectedGameObject].Split('(');
        int number = 0;
        Debug.Log(resultsData["result" + currentSelectedGameObject]);
        for (int i = 1; i < resultsarr.Length; i++)
        {
            string[] datas = resultsarr[i].Split(',');

            indiResultsSep indiapk = Instantiate(indiObj, indiParent).GetComponent<indiResultsSep>();

            for (int j = 0; j < datas.Length; j++)
            {
                // Leading spaces are trimmed from every item after the first, so the segment 12,
                // A5 gives the items 12 and A5.
                if (j > 0)
                {
                    datas[j] = datas[j].TrimStart();
                }
                results.Add(datas[j]);
            }
            // An item whose second character is a digit d is appended to nums[d + 1], e.g. A5 goes
            // to nums[6]; any other item replaces nums[0]. Items shorter than two characters
            // throw.
            foreach (string resultInd in results)
            {
                Debug.Log(resultInd[1].ToString());
                if (int.TryParse(resultInd[1].ToString(), out number))
                {
                    Debug.Log(number);
                    Debug.Log(indiapk.gameObject.name);
                    indiapk.nums[number + 1].text += resultInd;
                }
                else
                {
                    indiapk.nums[0].text = resultInd;
                }
            }
            // Cleared per row so items don't carry into the next row.
            results.Clear();
        }
    }
    public void exitResults()
    {
        Application.Quit();
    }
    /// <summary>
    /// Undoes the locking done by indiresultPress.
    /// </summary>
    public void currentPanel()
    {
        viewButton.interactable = true;
        timesDrop.interactable = true;
    }
    /// <summary>
    /// Fetches bonus details for the draw that lies timesDrop.value draws before the current one,
    /// e.g. current id 1200 and index 3 request 1197.
    /// </summary>
    IEnumerator bonusNumber()
    {
        bonusClasses result = new bonusClasses();
        int curr = int.Parse(apimain.currentdrawid);
        using UnityWebRequest www = UnityWebRequest.Get(loginID.url + "Get_WinType_details?drawid=" + (curr - timesDrop.value));
        Debug.Log(loginID.url + "Get_WinType_details?drawid=" + (curr - timesDrop.value));
        yield return www.SendWebRequest();
        if (www.error != null)
        {
            loginID.networkError = "Slow Connection Detected";
            Debug.Log("Error" + www.error);
            SceneManager.LoadScene(0);
        }
        else
        {
            Debug.Log(www.downloadHandler.text);
            // The reply is a bare JSON array, which JsonUtility cannot read directly, so it is
            // wrapped as the bonus field of an object.
            result = JsonUtility.FromJson<bonusClasses>("{\"bonus\":" + www.downloadHandler.text + "}");
            try
            {
                Debug.Log(result.bonus[0].number);
                for (int i = 0; i < resultsText.Length; i++)
                {
                    // Only a slot whose text is exactly a space followed by the first bonus number
                    // is relabelled with its win type and turned yellow. An empty array throws
                    // inside the try and changes nothing.
                    if (resultsText[i].text == " " + result.bonus[0].number)
                    {
                        resultsText[i].text = result.bonus[0].number + " " + result.bonus[0].wintype;
                        resultsText[i].color = Color.yellow;
                        Debug.Log(result.bonus[0].number + " " + result.bonus[0].wintype);
                    }
                }
            }
            catch
            {

            }
        }
    }
}
