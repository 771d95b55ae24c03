using System;
using TMPro;
using UnityEngine;

/// <summary>
/// Football: dateValue5 is the running draw, this quarter hour.
/// </summary>
public class mainLogicATwo3 : MonoBehaviour
{
    public DateTime dateValue5;
    public TextMeshProUGUI betText;
    public int betMoneyTarget;

    void Start()
    {
        DateTime now = DateTime.Now;
        dateValue5 = now.Date.AddMinutes((now.Hour * 60 + now.Minute) / 15 * 15);
    }
}
