/*
 * Holds an Inspector-assigned array of TextMeshPro labels named nums.
 */
using TMPro;
using UnityEngine;

public class indiResultsSep : MonoBehaviour
{
    public TextMeshProUGUI[] nums;
    
}
