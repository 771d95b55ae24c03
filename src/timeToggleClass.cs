/*
 * Groups a draw slot's label, its toggle and its stored time string.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class timeToggleClass : MonoBehaviour
{
   public TextMeshProUGUI time;
   public Toggle thisToggle;
   public string times;
}
