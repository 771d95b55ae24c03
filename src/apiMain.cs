/*
 * Start fetches the retailer's last result, keeps its draw id and its comma-separated numbers, and
 * shows timings outside 10:00–21:45. saveTicket copies TmainLogic.betvalue into a
 * jsonClassThousand and sends it with points equal to the stake times the advance draws (at least
 * one). When a ticket number comes back, the ticket number, draw time and balance are written back
 * to TmainLogic, the receipt file is generated and the screen is cleared. Both requests time out
 * after 10 seconds; an error sets loginID.networkError and reloads scene 0. TmainLogic and
 * advancebet must be set before Start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The sales screen's link to the server: the last result, the draw timing, the ticket list and
/// the sale of a ticket.
/// </summary>
public class apiMain : MonoBehaviour
{
    public thousandmainLogic TmainLogic;
    public Toggle seventyFiveMM;
    public pattaIndiField[] fields;
    public List<string> pbNums = new List<string>();
    public thousandAdvanceBet advancebet;
    public TMP_InputField scanNum;
    public string scannedDataBuffer = "";
    public int ticketNumLength;
    public bool timeBool;
    public GameObject timings;
    public TextMeshProUGUI[] resultText;
    public TextMeshProUGUI[] resultTextTwo;
    public List<string> results = new List<string>();
    public string currentdrawid;

    [Serializable]
    public class saveResult
    {
        public string TicketNo;
        public string DrawTime;
        public float Balance;
        public string Message;
    }
    [Serializable]
    public class saveResultObj
    {
        public saveResult[] Items;
    }

    void Start()
    {
        StartCoroutine(lastResult());
    }

    IEnumerator lastResult()
    {
        using UnityWebRequest www = UnityWebRequest.Get(loginID.url + "Fun_sp_lastresult/?RETAILERID=" + loginID.logedId);
        // Times out after 10 seconds.
        www.timeout = 10;
        yield return www.SendWebRequest();
        if (www.error != null)
        {
            loginID.networkError = "Slow Connection Detected";
            Debug.Log("Error" + www.error);
            // Scene 0 is the login screen, which is left with the message in networkError.
            SceneManager.LoadScene(0);
        }
        else
        {
            // The server answers with a bare JSON array, which JsonUtility cannot read at the top
            // level, so the array is wrapped as the api_result field.
            pbAdminScript.lastfiveObj answer = JsonUtility.FromJson<pbAdminScript.lastfiveObj>("{\"api_result\":" + www.downloadHandler.text + "}");
            currentdrawid = answer.api_result[0].DrawID;
            results = new List<string>(answer.api_result[0].STRAIGHT.Split(','));
            TimeSpan now = DateTime.Now.TimeOfDay;
            // Local time: at 21:50 or at 09:30 timeBool is set and the timings panel is shown.
            if (now < TimeSpan.Parse("10:00") || now > TimeSpan.Parse("21:45"))
            {
                timeBool = true;
                timings.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Opens the list of printed tickets (F6).
    /// </summary>
    public void showList()
    {
        TmainLogic.printObj.reprint();
    }

    /// <summary>
    /// Redraws the stake over the advance draws (at least one) and the payout at the chip's
    /// multiplier.
    /// </summary>
    public void calculateTotal()
    {
        // With a stake of 50, three advance draws and a multiplier of 10, the bet reads 150 and
        // the payout 1500.
        int draws = Math.Max(1, advancebet.selectedTimes.Count);
        TmainLogic.betText.text = (TmainLogic.betMoney * draws).ToString();
        TmainLogic.betDoubleText.text = (TmainLogic.betMoney * draws * TmainLogic.multiplier).ToString();
    }

    /// <summary>
    /// The save button: sends the stakes, prints the receipt of the ticket that comes back and
    /// clears the screen.
    /// </summary>
    public void saveTicket()
    {
        StartCoroutine(saveTicketAPI());
    }

    IEnumerator saveTicketAPI()
    {
        thousandmainLogic.jsonClassThousand bets = new thousandmainLogic.jsonClassThousand();
        foreach (KeyValuePair<string, int> bet in TmainLogic.betvalue)
        {
            // The keys and stakes go into two parallel lists in the same order.
            bets.keyName.Add(bet.Key);
            bets.keyvalue.Add(bet.Value);
        }
        // The same stake that calculateTotal shows.
        int points = TmainLogic.betMoney * Math.Max(1, advancebet.selectedTimes.Count);
        using UnityWebRequest www = UnityWebRequest.Get(loginID.url + "Fun_Save_Ticket/?RETAILERID=" + loginID.logedId + "&points=" + points + "&bets=" + UnityWebRequest.EscapeURL(JsonUtility.ToJson(bets)));
        www.timeout = 10;
        yield return www.SendWebRequest();
        if (www.error != null)
        {
            loginID.networkError = "Slow Connection Detected";
            Debug.Log("Error" + www.error);
            SceneManager.LoadScene(0);
        }
        else
        {
            // Wrapped as Items for the same reason as in lastResult; only the first item is read.
            saveResult answer = JsonUtility.FromJson<saveResultObj>("{\"Items\":" + www.downloadHandler.text + "}").Items[0];
            if (string.IsNullOrEmpty(answer.TicketNo))
            {
                // With no ticket number the stakes and the screen are left as they were.
                Debug.Log("Ticket not saved: " + answer.Message);
            }
            else
            {
                TmainLogic.ticketNumprint = answer.TicketNo;
                TmainLogic.nextDrawTime = answer.DrawTime;
                TmainLogic.mainMoney = answer.Balance;
                TmainLogic.mainmoneyText.text = TmainLogic.mainMoney.ToString();
                TmainLogic.printObj.GenerateFile(TmainLogic.ticketNumprint, TmainLogic.nextDrawTime, DateTime.Now.ToString());
                // The screen is cleared only after the receipt file has been generated.
                TmainLogic.clearFunc();
            }
        }
    }
}
