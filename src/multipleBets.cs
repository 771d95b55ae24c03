using TMPro;
using UnityEngine;

/// <summary>
/// One quick-entry input of the grid: a row, a column or all buttons take the stake typed here.
/// </summary>
public class multipleBets : MonoBehaviour
{
    public int money;
    public TMP_InputField tmpIn;
}
