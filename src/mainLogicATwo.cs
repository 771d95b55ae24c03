using System;
using TMPro;
using UnityEngine;

/// <summary>
/// Card game: dateValue5 is the next draw, the next quarter hour.
/// </summary>
public class mainLogicATwo : MonoBehaviour
{
    public DateTime dateValue5;
    public TextMeshProUGUI betText;
    public int betMoneyTarget;

    void Start()
    {
        DateTime now = DateTime.Now;
        dateValue5 = now.Date.AddMinutes((now.Hour * 60 + now.Minute) / 15 * 15 + 15);
    }
}
