/*
 * Lets the player choose upcoming 15-minute draw slots through toggles and sets MainLogic.betText
 * from the choice. OnEnable builds slots starting one interval after MainLogic.dateValue5 and
 * stops at 22:00, re-ticking times already held in selectedTimes. numSelect ticks a typed number
 * of leading slots, and selectAll and closeAdvancePanel store the ticked times. Each of these then
 * derives the stake from MainLogic.betMoneyTarget and the stored count. enabledObj records how
 * many slots are shown.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System;

public class footballAdvanceBet : MonoBehaviour
{
    public timeToggleClass[] timeToogles;
    public List<string> selectedTimes = new List<string>();
    public GameObject mainParent;
    public mainLogicATwo3 MainLogic;
    public TMP_InputField selectNums;
    public Button allButton;
    public TextMeshProUGUI totalText;
    public TextMeshProUGUI selectedText;
    int enabledObj;
    private void OnEnable() {
        enabledObj = 0;
        // The first slot is 15 minutes after dateValue5, moved to 10:00 if that is earlier. For
        // example, 09:30 gives 09:45 and then 10:00, while 09:50 gives 10:05.
        DateTime dateTime = MainLogic.dateValue5.AddMinutes(15);
        if (dateTime.Hour < 10) {
            dateTime = dateTime.Date.AddHours(10);
        }
        int drawCount = 0;

        // All toggles are reset to hidden, unticked and interactable so no slot from an earlier
        // opening stays visible.
        for (int i = 0; i < timeToogles.Length; i++) {
            timeToogles[i].gameObject.SetActive(false);
            timeToogles[i].thisToggle.isOn=false;

            timeToogles[i].thisToggle.interactable = true;
            timeToogles[i].time.text = "";
        }

        for (int i = 0; i < 52; i++) {
            Debug.Log(dateTime.Hour);
            // A slot is made only for hours 10 to 21. Because dateTime is not advanced otherwise,
            // the loop makes no more slots after reaching 22:00, and at most 48 slots appear.
            if (dateTime.Hour < 22 && dateTime.Hour >9) {
                Debug.Log("df");
                drawCount++;
                timeToogles[i].gameObject.SetActive(true);
                enabledObj++;
                // The short-time string is used for matching against selectedTimes, and the label
                // shows hh:mm on a 12-hour clock.
                timeToogles[i].times = dateTime.ToString("t");
                timeToogles[i].time.text = dateTime.ToString("hh:mm");

                if (selectedTimes.Contains(timeToogles[i].times))
                {
                    timeToogles[i].thisToggle.isOn=true;
                }

                dateTime = dateTime.AddMinutes(15);
            }
        }

        totalText.text = "Remaining Draw : " + drawCount.ToString();
    }

    public void delect() {
        enabledObj = 0;
    }


    public void numSelect() {
        int typedCount = 0;
        int.TryParse(selectNums.text, out typedCount);
        for (int i = 0; i < timeToogles.Length; i++)
        {
            timeToogles[i].thisToggle.isOn = false;
        }

        Debug.Log(selectNums.text);
        // Counts outside 1 to enabledObj, including unparsable text read as 0, leave every slot
        // unticked.
        if (typedCount > 0 && typedCount <= enabledObj ) {
            for (int i = 0; i < int.Parse(selectNums.text); i++)
            {
                timeToogles[i].thisToggle.isOn = true;
            }
        }

        
        // The stake uses the stored selectedTimes count, not the slots just ticked, multiplied by
        // 5. For example, betMoneyTarget 4 with 2 stored times gives 40.
        if (selectedTimes.Count > 0) {
            MainLogic.betText.text = (MainLogic.betMoneyTarget * selectedTimes.Count * 5).ToString();
        }
        else
        {
            MainLogic.betText.text = (MainLogic.betMoneyTarget * 5).ToString();
        }
    }

    public void selectAll() {

        for (int i = 0; i < timeToogles.Length; i++) {
            timeToogles[i].thisToggle.isOn = true;
        }


        // Ticked slots are stored only when the count field is hidden. Afterwards enabledObj is 0,
        // so numSelect rejects every count until OnEnable runs again.
        if (!(selectNums.gameObject.activeInHierarchy)) {
            selectedTimes.Clear();

            for (int i = 0; i < enabledObj; i++) {
                if (timeToogles[i].thisToggle.interactable && timeToogles[i].thisToggle.isOn) {
                    selectedTimes.Add(timeToogles[i].times);
                }
            }

            enabledObj = 0;
        }

        if (selectedTimes.Count > 0)
        {
            MainLogic.betText.text = (MainLogic.betMoneyTarget * selectedTimes.Count).ToString();
        }
        else
        {
            MainLogic.betText.text = (MainLogic.betMoneyTarget).ToString();
        }

    }

    public void clearAll() {
        for (int i = 0; i < timeToogles.Length; i++) {
            timeToogles[i].thisToggle.isOn = false;
        }

        selectedTimes.Clear();
        selectNums.text = "";
        // Because selectedTimes was just emptied, the stake shown is zero.
        MainLogic.betText.text = (MainLogic.betMoneyTarget * selectedTimes.Count).ToString();
    }

    public void closeAdvancePanel() {
        selectedTimes.Clear();

        for (int i = 0; i < timeToogles.Length; i++) {

            // Only visible, interactable and ticked slots are stored before the panel is hidden.
            if (timeToogles[i].gameObject.activeInHierarchy) {
                if (timeToogles[i].thisToggle.interactable) {
                    if (timeToogles[i].thisToggle.isOn) {
                        selectedTimes.Add(timeToogles[i].times);
                    }
                }
            }
        }

        enabledObj = 0;

        if (selectedTimes.Count > 0)
        {
            MainLogic.betText.text = (MainLogic.betMoneyTarget * selectedTimes.Count).ToString();
        }
        else
        {
            MainLogic.betText.text = (MainLogic.betMoneyTarget).ToString();
        }

        mainParent.SetActive(false);
    }

    public void openAdvancePanel()
    {
        mainParent.SetActive(true);
    }

}
