using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the reprint list: the receipt's path, its button and its shown name.
/// </summary>
public class rePrintTwelve : MonoBehaviour
{
    public string dataPath;
    public Button button;
    public TextMeshProUGUI textName;
}
