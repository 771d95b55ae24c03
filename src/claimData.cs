/*
 * Holds references to the TextMeshPro labels that show one claim entry's ticket, status, quantity,
 * points, draw date and time, amount, ID and game, plus its claim button and a game name string.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class claimData : MonoBehaviour
{
    public TextMeshProUGUI Ticket;
    public TextMeshProUGUI status;
    public TextMeshProUGUI qty;
    public TextMeshProUGUI points;
    public TextMeshProUGUI drawpoints;
    public TextMeshProUGUI DrawDate;
    public TextMeshProUGUI amount;
    public TextMeshProUGUI drawtime;
    public TextMeshProUGUI ID;
    public TextMeshProUGUI gamename;
    public Button claimButton;
    public string gameName;
    public void claimPoints()
    {
       
    }
    public void winClaim()
    {
       
    }
    public void ticketShow()
    {
    }


}
