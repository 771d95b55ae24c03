/*
 * Groups the five TextMeshPro labels that make up one ticket entry's display.
 */
using UnityEngine;
using TMPro;

public class ticketHelp : MonoBehaviour
{
    public TextMeshProUGUI time;
    public TextMeshProUGUI status;
    public TextMeshProUGUI ticNum;
    public TextMeshProUGUI points;
    public TextMeshProUGUI game;
}
