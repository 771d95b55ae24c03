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

    public void clearAll()
    {
        selectedTimes.Clear();
        selectNums.text = "";
        outSelectNums.text = "";
    }
}
