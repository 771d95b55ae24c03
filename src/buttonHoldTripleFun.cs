using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One number button of the grid. nameInt is its ticket code; Money, middleMoney and thisVal hold
/// its stake; bp, fp and sp are its pair codes.
/// </summary>
public class buttonHoldTripleFun : MonoBehaviour
{
    public thousandmainLogic thousandml;
    public string nameInt;
    public TextMeshProUGUI nameText;
    public int Money;
    public int middleMoney;
    public int thisVal;
    public TMP_InputField inputField;
    public string bp;
    public string fp;
    public string sp;

    /// <summary>
    /// Takes the stake typed in the selected input (this button's own, or a row, column or all
    /// quick-entry input) and books it; empty or not a number is 0.
    /// </summary>
    public void assignMoneyFunc()
    {
        int.TryParse(EventSystem.current.currentSelectedGameObject.GetComponent<TMP_InputField>().text, out Money);
        middleMoney = Money;
        thisVal = Money;
        inputField.text = Money > 0 ? Money.ToString() : "";
        thousandml.multipleSelect(this, Money);
    }
}
