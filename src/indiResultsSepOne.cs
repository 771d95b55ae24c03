/*
 * Holds a single Inspector-assigned TextMeshPro label in the field nums.
 */
using TMPro;
using UnityEngine;

public class indiResultsSepOne : MonoBehaviour
{
    public TextMeshProUGUI nums;
   
    
}
