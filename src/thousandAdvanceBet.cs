using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// Advance draws of the sales screen: the chosen draw times and the draw-count inputs.
/// </summary>
public class thousandAdvanceBet : MonoBehaviour
{
    public List<string> selectedTimes = new List<string>();
    public TMP_InputField selectNums;
    public TMP_InputField outSelectNums;
    public thousandmainLogic TmainLogic;

    /// <summary>
    /// The count typed in selectNums chooses that many of the coming draws; any other text chooses none.
    /// </summary>
    public void numSelect()
    {
        DateTime now = TmainLogic.datevalue2;
        DateTime dateTime = now.Date.AddMinutes((now.Hour * 60 + now.Minute) / 15 * 15 + 15);
        if (dateTime.Hour < 10)
        {
            dateTime = dateTime.Date.AddHours(10);
        }
        List<string> times = new List<string>();
        for (int i = 0; i < 52; i++)
        {
            if (dateTime.Hour < 22 && dateTime.Hour > 9)
            {
                times.Add(dateTime.ToString("t"));
                dateTime = dateTime.AddMinutes(15);
            }
        }

        int count = 0;
        int.TryParse(selectNums.text, out count);
        selectedTimes.Clear();
        if (count > 0 && count <= times.Count)
        {
            selectedTimes.AddRange(times.GetRange(0, count));
        }
        TmainLogic.apimain.calculateTotal();
    }

    public void clearAll()
    {
        selectedTimes.Clear();
        selectNums.text = "";
        outSelectNums.text = "";
    }
}
