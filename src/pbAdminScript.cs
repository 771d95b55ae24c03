/*
 * Drives an admin board that shows a countdown to the next draw, a grid of per-slot load counts,
 * and a detail chart for a chosen slot, all fetched from endpoints under loginID.url. Start
 * fetches the last result to set the next draw and timer, and checks a status flag. When that flag
 * is true, loadData runs and then re-arms itself every 10 seconds through loadFunc. buttonClick
 * fetches the chart for the pressed button. Each request that errors sets loginID.networkError and
 * reloads scene 0.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using TMPro;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using System;

public class pbAdminScript : MonoBehaviour
{
    /// <summary>
    /// Slot labels, indexed by the number formed from first2char and thirdchar; every index in the
    /// grid reply must exist in this list.
    /// </summary>
    public List<TextMeshProUGUI> texts = new List<TextMeshProUGUI>();

    public TextMeshProUGUI timetext;
    public TextMeshProUGUI chartText;
    public TextMeshProUGUI nextDrawText;

    private DateTime datevalue2;
    public DateTime datevalue1;
    private string datevalue3;
    private string nextDrawShown;
    public DateTime hockeyCheck;
    private string imei;
    private string currentDrawId;
    public DateTime secondDate;
    private DateTime nextDraw;
    /// <summary>
    /// Seconds until the next draw, set by lastfiveAPI and counted down in Update.
    /// </summary>
    public double timer;

    /// <summary>
    /// Set to true outside opening hours, which stops the countdown in Update.
    /// </summary>
    bool timeBool;

    public GameObject touchDisable;
    public GameObject chartPanel;

    public int[] chartAdjust;
    private void Start()
    {
        StartCoroutine(lastfiveAPI());
        StartCoroutine(checkStatus());
    }
    private void Update()
    {
        if (!timeBool)
        {
            timer -= Time.deltaTime;
            TimeSpan t = TimeSpan.FromSeconds(timer);
            // Minutes above 9 print as they are, lower minutes get a leading zero, and seconds
            // below 10 get a leading zero too. So 605 seconds shows 10:05 and 65 seconds shows
            // 01:05.
            if (t.Minutes > 9)
            {
                timetext.text = t.Minutes.ToString() + ":" + t.Seconds.ToString();
                if (t.Seconds < 10)
                {
                    timetext.text = t.Minutes.ToString() + ":0" + t.Seconds.ToString();
                }
            }
            else
            {
                timetext.text = "0" + t.Minutes.ToString() + ":" + t.Seconds.ToString();
                if (t.Seconds < 10)
                {
                    timetext.text = "0" + t.Minutes.ToString() + ":0" + t.Seconds.ToString();
                }
            }

            // After passing zero the countdown restarts at 900 seconds, one 15-minute draw
            // interval.
            if (timer < 0)
            {
                timer = 900;
            }
        }
    }

    public void refreshButton() {
        StartCoroutine(loadDatanoInvoke());
    }
    public void loadFunc()
    {
        StartCoroutine(loadData());
    }

    public void buttonClick()
    {
        // The selected button's name carries the slot code for getChartData. The panel is then
        // moved onto that button and clamped so y is at least -0.6 and x is at most 6.7.
        StartCoroutine(getChartData(EventSystem.current.currentSelectedGameObject.name));
        chartPanel.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
        Debug.Log(chartPanel.transform.position.x);
        if (chartPanel.transform.position.y < -0.6f)
        {
            Vector3 newPosition = new Vector3(chartPanel.transform.position.x, -0.6f, chartPanel.transform.position.z);
            chartPanel.transform.position = newPosition;
        }

        if (chartPanel.transform.position.x > 6.7f)
        {
            Vector3 newPosition = new Vector3(6.7f, chartPanel.transform.position.y, chartPanel.transform.position.z);
            chartPanel.transform.position = newPosition;
        }
    }

    public void quit()
    {
        Application.Quit();
    }

    public IEnumerator lastfiveAPI()
    {
        using UnityWebRequest www = UnityWebRequest.Get(loginID.url + "Fun_sp_lastresult/?RETAILERID=" + loginID.logedId);
        Debug.Log(loginID.url + "Fun_sp_lastresult/?RETAILERID=" + loginID.logedId);

        www.timeout = 10;
        yield return www.SendWebRequest();
        // The reply is a JSON array, so it is wrapped as api_result, because JsonUtility cannot
        // read a top-level array.
        string json = "{\"api_result\":" + www.downloadHandler.text + "}";
        Debug.Log(json);

        if (www.error != null)
        {
            loginID.networkError = "Slow Connection Detected";
            Debug.Log("Error" + www.error);
            SceneManager.LoadScene(0);
        }
        else
        {
            lastfiveObj answer = JsonUtility.FromJson<lastfiveObj>(json);

            // Only the first record is used; its drawtimeFULL plus 15 minutes becomes the next
            // draw shown in nextDrawText.
            Debug.Log(answer.api_result[0].drawtimeFULL);
            DateTime currentTime = System.DateTime.Now;

            datevalue1 = System.DateTime.Parse(answer.api_result[0].drawtimeFULL);
            datevalue1 = datevalue1.AddMinutes(15);
            nextDrawText.text = datevalue1.ToString("h:mm");
            Debug.Log(datevalue1);
            nextDrawShown = datevalue1.ToString("h:mm");
            nextDraw = datevalue1;
            Debug.Log(nextDrawShown);
            DateTime nextdrawclosingtime = System.DateTime.Parse(answer.api_result[0].nextdrawclosingtime);
            // The countdown is the gap between now and that next draw. For example, a last draw at
            // 14:30 checked at 14:38:20 gives 400 seconds. A next draw already in the past falls
            // back to 898 seconds.
            timer = (datevalue1 - currentTime).TotalSeconds;

            if (timer < 0)
            {
                timer = 898;
            }

            // Opening hours run from 10:00 to 21:45, compared at minute precision by re-parsing
            // HH:mm strings.
            TimeSpan open = TimeSpan.Parse("10:00");
            TimeSpan close = TimeSpan.Parse("21:45");
            TimeSpan startcloseTime = TimeSpan.Parse(nextdrawclosingtime.ToString("HH:mm"));
            TimeSpan currentTimeMatch = TimeSpan.Parse(System.DateTime.Now.ToString("HH:mm"));
            TimeSpan nextMatch = TimeSpan.Parse(datevalue1.ToString("HH:mm"));

            // If the next closing time is anything but 10:15 and the clock is after 21:45 or
            // before 10:00, the timer is set to 300 and stops counting, and touchDisable is shown.
            if (startcloseTime != TimeSpan.Parse("10:15"))
            {
                Debug.Log(open + " " + close + "  " + currentTimeMatch);
                if (currentTimeMatch > close || currentTimeMatch < open)
                {
                    Debug.Log("asuid");
                    timer = 300;
                    timeBool = true;
                    touchDisable.SetActive(true);
                }
            }
        }
    }

    public IEnumerator checkStatus()
    {
        using UnityWebRequest www = UnityWebRequest.Get(loginID.url + "Fun_Get_resultshowstatus");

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
            // This reply is a single object, so it is parsed without wrapping.
            resultStatus answer = JsonUtility.FromJson<resultStatus>(www.downloadHandler.text);

            Debug.Log(answer.resultshowstatus);

            // Only a true flag starts loadData and its repeating refresh; otherwise this method
            // requests no grid data.
            if (answer.resultshowstatus == true)
            {
                Debug.Log("asdad");
                StartCoroutine(loadData());
            }

        }
    }

    public IEnumerator loadData()
    { 
        using UnityWebRequest www = UnityWebRequest.Get(loginID.url + "/Fun_get_view_current_first_api");
        www.timeout = 10;
        yield return www.SendWebRequest();
        string json = "{\"api_result\":" + www.downloadHandler.text + "}";

        if (www.error != null)
        {
            loginID.networkError = "Slow Connection Detected";
            Debug.Log("Error" + www.error);
            SceneManager.LoadScene(0);
        }
        else
        {
            Debug.Log(www.downloadHandler.text);
            dataOriGroup answer = JsonUtility.FromJson<dataOriGroup>(json);
            int slot = 0;
            // All labels are blanked first, so slots missing from this reply show nothing.
            for (int i = 0; i < texts.Count; i++) {
                texts[i].text = "";
            }
            for (int i = 0; i < answer.api_result.Length; i++) {
                // The two-character prefix and the third character are joined and parsed as the
                // slot index. For example, "04" and "7" give 47. That label shows loadqty/maxqty.
                slot = int.Parse(answer.api_result[i].first2char + answer.api_result[i].thirdchar);
                texts[slot].text = answer.api_result[i].loadqty + "/" + answer.api_result[i].maxqty;
            }

            // Schedules loadFunc in 10 seconds, which starts loadData again, so the grid keeps
            // refreshing as long as requests succeed.
            Invoke("loadFunc", 10);
        }


    }


    /// <summary>
    /// Makes the same request and fills the grid the same way as loadData, but schedules no repeat;
    /// refreshButton uses it.
    /// </summary>
    public IEnumerator loadDatanoInvoke()
    {
        using UnityWebRequest www = UnityWebRequest.Get(loginID.url + "/Fun_get_view_current_first_api");
        www.timeout = 10;
        yield return www.SendWebRequest();
        string json = "{\"api_result\":" + www.downloadHandler.text + "}";

        if (www.error != null)
        {
            loginID.networkError = "Slow Connection Detected";
            Debug.Log("Error" + www.error);
            SceneManager.LoadScene(0);
        }
        else
        {
            Debug.Log(www.downloadHandler.text);
            dataOriGroup answer = JsonUtility.FromJson<dataOriGroup>(json);
            int slot = 0;
            for (int i = 0; i < texts.Count; i++)
            {
                texts[i].text = "";
            }
            for (int i = 0; i < answer.api_result.Length; i++)
            {
                slot = int.Parse(answer.api_result[i].first2char + answer.api_result[i].thirdchar);
                texts[slot].text = answer.api_result[i].loadqty + "/" + answer.api_result[i].maxqty;
            }

        }



    }

    public IEnumerator getChartData(string buttonName)
    {
        // The query uses the first two characters and the last character of the button name, so
        // "047" sends 04 and 7; names shorter than two characters make Substring throw.
        string first = buttonName.Substring(0, 2);
        char thirdChar = buttonName[buttonName.Length-1];
        using UnityWebRequest www = UnityWebRequest.Get(loginID.url + "fn_get_sp_view_current_second_api?first2char=" + first + "&thirdchar="+ thirdChar.ToString());
        Debug.Log(loginID.url + "fn_get_sp_view_current_second_api?first2char=" + first + "&thirdchar=" + thirdChar.ToString());
        www.timeout = 10;
        yield return www.SendWebRequest();
        string json = "{\"api_result\":" + www.downloadHandler.text + "}";

        if (www.error != null)
        {
            loginID.networkError = "Slow Connection Detected";
            Debug.Log("Error" + www.error);
            SceneManager.LoadScene(0);
        }
        else
        {
            chartText.text = "";
            dataOriGroupIndi answer = JsonUtility.FromJson<dataOriGroupIndi>(json);
            Debug.Log(www.downloadHandler.text);
            // The panel is shown before filling, and each row adds a number/loadqty/maxqty line.
            chartPanel.SetActive(true);
            for (int i = 0; i < answer.api_result.Length; i++)
            {
                chartText.text += answer.api_result[i].number + "/"+answer.api_result[i].loadqty + "/" + answer.api_result[i].maxqty + "\n" ;
            }
        }
  

    }

    /// <summary>
    /// Of these fields, lastfiveAPI reads only drawtimeFULL and nextdrawclosingtime; JsonUtility
    /// fills fields whose names match the reply's keys.
    /// </summary>
    [System.Serializable]
    public class lastfive
    {
        public string ID;
        public string last12records;
        public string rcdt;
        public string drawtime;
        public string drawtimeFULL;
        public float winner;
        public string ServerTime;
        public int ticketcount;
        public string DrawID;
        public string STRAIGHT;
        public string BP;
        public string FP;
        public string SP;
        public string BoxString;
        public string wintype;
        public string nextdrawclosingtime;
    }
    [System.Serializable]
    public class lastfiveObj
    {
        public lastfive[] api_result;
    }

    [System.Serializable]
    public class resultStatus
    {
        public bool resultshowstatus;
    }

    /// <summary>
    /// One grid row. The quantities stay strings and are only joined into labels, while first2char
    /// and thirdchar form the slot index.
    /// </summary>
    [System.Serializable]
    public class dataOri
    {
        public string loadqty;
        public string maxqty;
        public string first2char;
        public string thirdchar;
    }
    [System.Serializable]
    public class dataOriGroup
    {
        public dataOri[] api_result;
    }

    /// <summary>
    /// One row of the per-slot chart reply that getChartData lists.
    /// </summary>
    [System.Serializable]
    public class dataOriIndi
    {
        public string number;
        public string loadqty;
        public string maxqty;
    }
    [System.Serializable]
    public class dataOriGroupIndi
    {
        public dataOriIndi[] api_result;
    }
}
