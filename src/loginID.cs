/*
 * Runs the login screen. On start it fills the id field from the saved player name, shows any
 * network error text left by another scene, and records the device model, unique identifier and
 * memory size. Pressing enter copies both fields into static members and, when neither is blank,
 * sends one GET request whose JSON reply decides the outcome. A successful reply with a matching
 * app version stores the balance and agent id. When a different user logs in, it also wipes local
 * print history and saved preferences. It then saves the new name and loads scene 1 after a
 * second. The static fields carry state between scenes; the results screen, for instance, writes
 * networkError and reads url.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using System.IO;
using System;

public class loginID : MonoBehaviour
{
    public static int sceneBack = 0;
    /// <summary>
    /// Base addresses kept as statics; the results screen builds its requests on url, and logInCall
    /// overwrites urlFour before using it.
    /// </summary>
    public static string url = "http://api.results-service.example/Home/";
    public static string urlTwo = "http://ftapi.gameserver.example/Home/";
    public static string urlThree = "http://diceapi.gameserver.example/Home/";
    public static string urlFour = "http://magicapi.gameserver.example/Home/";
    [System.Serializable]
    public class Player
    {
        /// <summary>
        /// Field names must match the reply's JSON keys exactly, because JsonUtility maps by name;
        /// keys the reply lacks leave the field at its default.
        /// </summary>
        public bool Status;
        public float BALANCE_POINTS;
        public float recievedPoints;
        public float sentPoints;
        public string parentid;
        public string Message;
        public string ISACTIVE;
        public string AgentID;
        public string version;
        public string CustomerName;
        public string CustomerID;
    }
    [System.Serializable]
    public class Playerdraw
    {
        public string drawtime;
    }
    [System.Serializable]
    public class Block
    {
        public bool IS_Block;
    }
    /// <summary>
    /// Static so the values outlive this scene; networkError is set by other screens before they
    /// load scene 0, and Start shows it.
    /// </summary>
    public static string logedId, password , sponsorId, networkError;
    public static float balanceID;
    public static float recievedpoints;
    public static float sentPoints;
    public GameObject exclam;
    public TextMeshProUGUI networkErrortext;
    public TMP_InputField logId;
    public TMP_InputField passwordId;
    public GameObject updateVersion;
    private TextAsset statusBool;
    public allval allVal;
    public static string imei;
    public static string deviceName;
    public static string ram;
    // Start is called before the first frame update
    public void Start()
    {
        allVal = GameObject.Find("allVal").GetComponent<allval>();
        logId.text = PlayerPrefs.GetString("playerName");
        networkErrortext.text = networkError;
        deviceName = SystemInfo.deviceModel;
        sceneBack = 0;
        imei = SystemInfo.deviceUniqueIdentifier;
        ram = SystemInfo.systemMemorySize.ToString();
        // The setting is global rather than per scene, so the display stays awake for the rest of
        // the session.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    public void reportOpen()
    {
        SceneManager.LoadScene(2);
    }
    public void numKeyboard()
    {
        logId.keyboardType = TouchScreenKeyboardType.NumberPad;
    }
    public void exitFunc()
    {
        Application.Quit();
    }
    public void EnterFunc()
    {
        exclam.SetActive(false);
        loginTrig();
        // The coroutine has already built its URL before this runs, so clearing here only keeps
        // the error from reappearing on the next visit; the text already on screen is left as it
        // is.
        networkError = "";
    }
    public void changeTimeZone()
    {
        TimeZoneInfo timeZone1 = TimeZoneInfo.FindSystemTimeZoneById("India Standard Time");
        Debug.Log(TimeZoneInfo.ConvertTime(DateTime.Now, timeZone1));
    }
    void loginTrig()
    {
        logedId = logId.text;
        password = passwordId.text;
        updateVersion.SetActive(false);
        // Blank or whitespace-only input sends nothing and gives no feedback.
        if (!string.IsNullOrWhiteSpace(logedId) && !string.IsNullOrWhiteSpace(password))
        {
            imei = SystemInfo.deviceUniqueIdentifier;
            ram = SystemInfo.systemMemorySize.ToString();
            StartCoroutine(logInCall(loginID.logedId, loginID.password));
        }
    }
    IEnumerator logInCall(string userName, string passwordText)
    {
        // This reassigns the shared static, so any later reader of urlFour gets this base.
        urlFour = "http://api.results-service.example/Home/";
        imei = SystemInfo.deviceUniqueIdentifier;
        ram = SystemInfo.systemMemorySize.ToString();
        Debug.Log(urlFour + "AdminClient/?username=" + userName + "&IMEIno=" + imei + "&mobiledesc=" + ram);
        using UnityWebRequest www = UnityWebRequest.Get(urlFour + "LoginClient/?username=" + UnityWebRequest.EscapeURL(userName) + "&password=" + UnityWebRequest.EscapeURL(passwordText) + "&IMEIno=" + imei+"&mobiledesc="+ram);
        yield return www.SendWebRequest();
        Debug.Log(www.downloadHandler.text);
        Player answer = JsonUtility.FromJson<Player>(www.downloadHandler.text);
        if (www.error != null)
        {
            Debug.Log("Error" + www.error);
        }
        else
        {
            if (answer.Status)
            {
                // Exact string comparison with the build's version: any difference shows the
                // update prompt and stops the login.
                if(answer.version == Application.version)
                {
                    Debug.Log(PlayerPrefs.GetString("playerName"));
                    Debug.Log(logedId);
                    // A change of user clears everything tied to the previous one: printed-ticket
                    // files, the allval data and all saved preferences.
                    if (PlayerPrefs.GetString("playerName") != logedId)
                    {
                        Debug.Log("sdda");
                        // Each folder has its own try, so an exception stops only that folder's
                        // loop; errors are swallowed.
                        try
                        {
                            DirectoryInfo dir = new DirectoryInfo(Application.dataPath + "/printHistory/hockey/");
                            FileInfo[] info = dir.GetFiles();
                            foreach (FileInfo f in info)
                            {
                                f.Delete();
                            }
                        }
                        catch
                        {

                        }
                            try
                            {
                            DirectoryInfo dir = new DirectoryInfo(Application.dataPath + "/printHistory/thousand/");
                            FileInfo[] info = dir.GetFiles();
                            foreach (FileInfo f in info)
                            {
                                f.Delete();
                            }
                        }
                        catch
                        {

                        }
                        allVal = GameObject.Find("allVal").GetComponent<allval>();
                        allVal.deleteData();
                        // DeleteAll must run before the SetString below, or the new player name
                        // would be erased too.
                        PlayerPrefs.DeleteAll();
                    }
                    Debug.Log(www.downloadHandler.text);
                    // The balance goes into kickStart's static field rather than into this class.
                    kickStart.mainMoney = answer.BALANCE_POINTS;
                    sponsorId = answer.AgentID;
                    password = passwordText;
                    PlayerPrefs.SetString("playerName", logedId);
                    StartCoroutine(logInSuccess());
                }
                else
                {
                    updateVersion.SetActive(true);
                }
            }
            else
            {
                // A rejected login logs the server message and shows the warning icon; the message
                // itself is not displayed.
                Debug.Log(answer.Message);
                exclam.SetActive(true);
            }
        }
    }
    IEnumerator logInSuccess()
    {
        exclam.SetActive(false);
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene(1);
    }
}
