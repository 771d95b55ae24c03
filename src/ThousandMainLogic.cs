/*
 * Keeps the stake sheet for a numbered betting board: a sorted map from bet code to stake, per-row
 * totals in rowInts, and a grand total shown plain and multiplied. Scene 1 codes are a series
 * digit, a set digit and a two-digit number, while scenes 2 and 3 use a set label from alphaNames
 * plus the number, with a "B" suffix on some paths while BoxButton is not interactable. The series
 * and set switching methods copy the stakes shown on the allTarget buttons into betvalue, switch
 * the selection, rename the buttons and reload their stakes from the map. Each stake change moves
 * a row total, weighted by multiplyInts unless fThree is set, and the labels are rebuilt from
 * those totals, times the advance-bet draw count when draws are chosen. The flags toggleYes and
 * seriesYes make the check and all-toggle methods skip parts of their work while another method
 * changes toggles in code.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The inspector arrays are indexed together and need matching sizes: clearFunc walks sets.Length
/// over series, seriesBool, setsBool and colorSets; rowInts, rowTexts, multiplyInts and, in scene
/// 1, rowRangeTwo share the row index; allTarget codes carry the button index as a two-digit
/// number, so codes stay two digits only up to 100 buttons.
/// </summary>
public class thousandmainLogic : MonoBehaviour
{
    public printThousand printObj;

    /// <summary>
    /// Supplies the timing flags that gate scene changes, advancebet.selectedTimes whose count
    /// scales the displayed totals, the results strings with their resultText slots, the entry
    /// fields cleared outside scene 1, and calculateTotal, which every chip method runs.
    /// </summary>
    public apiMain apimain;

    /// <summary>
    /// Start replaces this default with kickStart.mainMoney; the methods in this class only write
    /// it into mainmoneyText.
    /// </summary>
    public float mainMoney = 10000f;

    public string ticketNumprint;

    public string nextDrawTime;

    /// <summary>
    /// While true, family() has locked the multBets input fields; each call flips it.
    /// </summary>
    public bool familytree;

    /// <summary>
    /// Chooses how a stake moves its row total: false multiplies the stake by the row's
    /// multiplyInts entry, true adds the stake as it is. ftwoFunc sets it false and fthreeFunc sets
    /// it true.
    /// </summary>
    public bool fThree;

    public bool thousandOpti;

    /// <summary>
    /// fpBool, bpBool and spBool each make multipleSelect also store the button's fp, bp or sp
    /// code, and those stakes always count unweighted on row 0.
    /// </summary>
    public bool fpBool;

    public bool bpBool;

    public bool spBool;

    public bool stanBool;

    public bool boxBool;

    public bool hockeyDont;

    public int chips;

    /// <summary>
    /// First result index shown by the last seriesPB call, the clicked series number times ten.
    /// </summary>
    public int seriesPb;

    public hockeyPageUpDown hkUP;

    public Transform preview;

    public TextMeshProUGUI mainmoneyText;

    public TextMeshProUGUI betText;

    public TextMeshProUGUI betDoubleText;

    public TextMeshProUGUI previewText;

    /// <summary>
    /// Labels for rowInts; most paths write the number, and some write an empty string for a row at
    /// or below zero.
    /// </summary>
    public TextMeshProUGUI[] rowTexts;

    /// <summary>
    /// Scene 1 only: each row total doubled, rewritten whenever the row total changes in that
    /// scene.
    /// </summary>
    public TextMeshProUGUI[] rowRangeTwo;

    /// <summary>
    /// Range labels built from the current series digit, for example series "4" gives row 2 the
    /// text "4200-4299".
    /// </summary>
    public TextMeshProUGUI[] rowRange;

    /// <summary>
    /// Shows each row's weight: "*" plus multiplyInts after ftwoFunc, a fixed "*2" after
    /// fthreeFunc.
    /// </summary>
    public TextMeshProUGUI[] multiplyTexts;

    /// <summary>
    /// The number buttons; index i always carries the two-digit number i at the end of its code,
    /// and Money, middleMoney, thisVal and inputField are kept equal when a stake is loaded or
    /// cleared.
    /// </summary>
    public buttonHoldTripleFun[] allTarget;

    /// <summary>
    /// One highlight per chip value; the chip methods turn all off and light slot 0 to 7 for 10,
    /// 20, 30, 40, 50, 70, 100 and 500.
    /// </summary>
    public GameObject[] chipHighlights;

    /// <summary>
    /// Indexed by the set number parsed from initials or the clicked object's name, so it needs an
    /// entry for every set.
    /// </summary>
    public Color[] borderColor;

    public Image border;

    public Button ftwo;

    public Button fthree;

    public Button saveButton;

    public Button deleteButton;

    public Button bpButton;

    public Button fpButton;

    public Button spButton;

    public Button stanButton;

    public Button BoxButton;

    /// <summary>
    /// Extra stake entries whose money and tmpIn text are zeroed by every series or set switch and
    /// by clearFunc in scene 1.
    /// </summary>
    public multipleBets[] multBets;

    /// <summary>
    /// Selection flags parallel to the series toggles; multipleSelect and the check methods read
    /// these flags rather than the toggles, so code that flips toggles also sets the flags.
    /// </summary>
    public bool[] seriesBool;

    /// <summary>
    /// Selection flags parallel to the set toggles, with the same role as seriesBool; most reset
    /// paths mark one set again so at least one stays selected.
    /// </summary>
    public bool[] setsBool;

    /// <summary>
    /// Set part of the codes currently on the buttons: a label from alphaNames, or in some scene 1
    /// paths a digit string from a clicked object's name.
    /// </summary>
    public string initials;

    /// <summary>
    /// Series digit currently on the buttons in scene 1 codes; scenes 2 and 3 do not put it in
    /// codes.
    /// </summary>
    public string initialsSeries;

    /// <summary>
    /// One image per set; the selected set's image gets alphaCol and deselected ones get
    /// Color.white.
    /// </summary>
    public Image[] colorSets;

    public GameObject touchDisable;

    public GameObject advanceObj;

    public GameObject toggleDisable;

    public GameObject reprintObj;

    public GameObject setsObj;

    /// <summary>
    /// allSeries and allSets are set on by the check methods when their counts reach ten and set
    /// off by the single-clear methods, which raise seriesYes first.
    /// </summary>
    public Toggle allSeries;

    public Toggle allSets;

    public Toggle twoMult;

    public Toggle fourMult;

    public Toggle sixMult;

    public Toggle tenMult;

    public Toggle familyTogg;

    /// <summary>
    /// half and secondHalf drive allSetsToggleFirstHalf and allSetsToggleSecondHalf, which cover
    /// sets 0 to 9 and sets 10 upward.
    /// </summary>
    public Toggle half;

    public Toggle secondHalf;

    /// <summary>
    /// Total stake across all rows for one draw; most paths rebuild it as the sum of rowInts, a few
    /// adjust it by the same amount as the row.
    /// </summary>
    public int betMoney;

    public int betMoneyDouble;

    /// <summary>
    /// Factor for betDoubleText outside scene 3; scene 3 always uses 10 there instead. ftwoFunc
    /// sets 2 and the chip methods set their chip value.
    /// </summary>
    public int multiplier;

    public int familyOpti;

    /// <summary>
    /// 1, 2 or 3 chooses the code format, which labels are written and which reset path clearFunc
    /// takes.
    /// </summary>
    public int sceneNum;

    public int tempBet;

    public Toggle[] sets;

    /// <summary>
    /// While true, tripleLogicSeriesCheck keeps initialsSeries and tripleLogicSetsCheck keeps
    /// initials rather than taking them from the clicked object; bulk methods set it around code
    /// that changes toggles or calls those methods.
    /// </summary>
    public bool toggleYes;

    /// <summary>
    /// While true, allSeriesToggle and allSetsToggle do nothing, so the single-clear methods can
    /// turn allSeries or allSets off without running their full clear.
    /// </summary>
    public bool seriesYes;

    public Toggle[] series;

    /// <summary>
    /// Running total per row (set index); every added, changed or removed stake moves it by the
    /// stake difference, weighted unless fThree.
    /// </summary>
    public int[] rowInts;

    /// <summary>
    /// Weight per row applied while fThree is false; for example a 5 stake on a row weighted 3 adds
    /// 15 to that row.
    /// </summary>
    public int[] multiplyInts;

    /// <summary>
    /// Bet code to stake. Being sorted, iteration runs in ordinal key order. Removal while
    /// iterating is not allowed, so the clear methods collect keys first and remove them afterward.
    /// </summary>
    public SortedDictionary<string, int> betvalue = new SortedDictionary<string, int>();

    public ThousandKeyBoardControls keyboardCon;

    public keyboardPatta kpatta;

    /// <summary>
    /// Index of the set whose image was last given alphaCol; set from the clicked object's name or
    /// the cleared set's index.
    /// </summary>
    private int colorStore;

    public DateTime datevalue2;

    /// <summary>
    /// Set labels by set index; rows are found by IndexOf of a code's first character, so only
    /// one-character labels map back to a row.
    /// </summary>
    public List<string> alphaNames = new List<string>();

    public static int limit = 1000;

    /// <summary>
    /// Serializable, so Unity's serializer and JsonUtility can write and read the two public lists;
    /// nothing in this class fills or reads them.
    /// </summary>
    [Serializable]
    public class jsonClassThousand
    {
        public List<float> keyvalue = new List<float>();

        public List<string> keyName = new List<string>();
    }

    /// <summary>
    /// Same two members as plain arrays; without initializers both stay null until assigned or
    /// filled by deserialization.
    /// </summary>
    [Serializable]
    public class jsonClassHundred
    {
        public float[] keyvalue;

        public string[] keyName;
    }

    /// <summary>
    /// Same layout as jsonClassHundred: two arrays that stay null until assigned or deserialized.
    /// </summary>
    [Serializable]
    public class jsonClassTen
    {
        public float[] keyvalue;

        public string[] keyName;
    }

    /// <summary>
    /// Alpha is 0, so an Image given this color is fully transparent; used to mark the currently
    /// selected set's image.
    /// </summary>
    private Color alphaCol = new Color(255f, 255f, 255f, 0f);

    public static string Bname;

    /// <summary>
    /// Runs once when the component starts: sets starting values, takes the balance from kickStart
    /// and shows the balance and current bet.
    /// </summary>
    public void Start()
    {
        chips = 1;
        stanBool = true;
        datevalue2 = DateTime.Now;
        mainMoney = kickStart.mainMoney;
        // Series 0 and set 0 start selected so multipleSelect has at least one series and set pair
        // to write to; both arrays must already be sized in the inspector.
        seriesBool[0] = true;
        setsBool[0] = true;
        mainmoneyText.text = mainMoney.ToString();
        betText.text = betMoney.ToString();
    }

    /// <summary>
    /// Loads the scene whose name equals the name of the UI object that raised the click, and only
    /// while saveButton is interactable or apimain.timeBool is true.
    /// </summary>
    public void loadOtherGame()
    {
        if (saveButton.interactable || apimain.timeBool)
        {
            SceneManager.LoadScene(EventSystem.current.currentSelectedGameObject.name);
        }
    }

    /// <summary>
    /// Returns to build index 0 when saveButton is interactable or the timings object is active in
    /// the hierarchy; scene 3 and the other scenes both go to index 0.
    /// </summary>
    public void exitFunc()
    {
        if (saveButton.interactable || apimain.timings.activeInHierarchy)
        {
            if (sceneNum == 3)
            {
                SceneManager.LoadScene(0);
            }
            else
            {
                SceneManager.LoadScene(0);
            }
        }
    }

    /// <summary>
    /// Builds the folder path under Application.persistentDataPath and creates it when absent;
    /// CreateDirectory also makes any missing parent folders.
    /// </summary>
    private void directoryCheck()
    {
        string text = Application.persistentDataPath + "/tent/";
        try
        {
            if (!System.IO.Directory.Exists(text))
            {
                System.IO.Directory.CreateDirectory(text);
            }
        }
        catch (Exception ex)
        {
            // Any IO error is only logged, so callers carry on whether or not the folder exists.
            Debug.Log("ERROR : " + ex.ToString());
        }
    }

    /// <summary>
    /// Polls function keys each frame: F7 clears the sheet, F11 flips the family lock, F5 opens the
    /// advance-bet panel, and F2 and F3 switch play type.
    /// </summary>
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.F7))
        {
            Debug.Log("affsf");
            clearFunc();
        }
        if (Input.GetKeyDown(KeyCode.F11))
        {
            family();
        }
        // F2 and F3 check interactable, so the key does nothing while its play type is on.
        if (Input.GetKeyDown(KeyCode.F2) && ftwo.interactable)
        {
            ftwoFunc();
        }
        if (Input.GetKeyDown(KeyCode.F3) && fthree.interactable)
        {
            fthreeFunc();
        }
        if (Input.GetKeyDown(KeyCode.F5))
        {
            advancedBetFunc();
        }
    }

    /// <summary>
    /// Flips familytree and sets every multBets input field's interactable to the opposite of the
    /// new value, so two calls restore the original state.
    /// </summary>
    public void family()
    {
        familytree = !familytree;
        if (familytree)
        {
            for (int i = 0; i < multBets.Length; i++)
            {
                multBets[i].tmpIn.interactable = false;
            }
            return;
        }
        for (int i = 0; i < multBets.Length; i++)
        {
            multBets[i].tmpIn.interactable = true;
        }
    }

    /// <summary>
    /// Applies one button's stake to every selected series and set pair, and optionally to its fp,
    /// bp and sp codes, then rebuilds betMoney from the row totals and refreshes all labels. A
    /// money of zero or less removes the matching stakes instead of storing them.
    /// </summary>
    public void multipleSelect(buttonHoldTripleFun button, int money)
    {
        string text = "";
        for (int i = 0; i < series.Length; i++)
        {
            if (seriesBool[i])
            {
                for (int j = 0; j < sets.Length; j++)
                {
                    // The suffix depends only on BoxButton existing and not being interactable, in
                    // any scene; with no BoxButton the key is just the last two characters of the
                    // button's code.
                    if (BoxButton != null)
                    {
                        if (!BoxButton.interactable)
                        {
                            text = button.nameInt.Substring(button.nameInt.Length - 2);
                            text += "B";
                        }
                        else
                        {
                            text = button.nameInt.Substring(button.nameInt.Length - 2);
                        }
                    }
                    else
                    {
                        text = button.nameInt.Substring(button.nameInt.Length - 2);
                    }
                    // Builds the full code for this pair. Scene 1 example: button code "3507",
                    // series 2, set 4 gives "07" then "2" + "4" + "07" = "2407"; scenes 2 and 3
                    // give alphaNames[4] + "07".
                    if (setsBool[j])
                    {
                        if (sceneNum == 1)
                        {
                            text = i.ToString() + j.ToString() + text;
                        }
                        else
                        {
                            text = alphaNames[j] + text;
                        }
                        if (money > 0)
                        {
                            // An existing key is overwritten and its row moves by the difference
                            // only. Example with weight 3: stored 10, new 6 gives decrease 4 and
                            // rowInts[j] -= 12; stored 6, new 10 gives increase 4 and rowInts[j]
                            // += 12.
                            if (betvalue.ContainsKey(text))
                            {
                                if (betvalue[text] >= money)
                                {
                                    int decrease = betvalue[text] - money;
                                    betvalue[text] = money;
                                    // The weight comes from the set index j, so the same stake
                                    // counts differently per set while fThree is false; with
                                    // fThree the raw difference is used.
                                    if (!fThree)
                                    {
                                        rowInts[j] -= decrease * multiplyInts[j];
                                        if (sceneNum == 1)
                                        {
                                            rowTexts[j].text = rowInts[j].ToString();
                                            rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                        }
                                    }
                                    else
                                    {
                                        rowInts[j] -= decrease;
                                        if (sceneNum == 1)
                                        {
                                            rowTexts[j].text = rowInts[j].ToString();
                                            rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    int increase = money - betvalue[text];
                                    betvalue[text] = money;
                                    if (!fThree)
                                    {
                                        rowInts[j] += increase * multiplyInts[j];
                                        if (sceneNum == 1)
                                        {
                                            rowTexts[j].text = rowInts[j].ToString();
                                            rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                        }
                                    }
                                    else
                                    {
                                        rowInts[j] += increase;
                                        if (sceneNum == 1)
                                        {
                                            rowTexts[j].text = rowInts[j].ToString();
                                            rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                betvalue.Add(text, money);
                                if (!fThree)
                                {
                                    rowInts[j] += money * multiplyInts[j];
                                    if (sceneNum == 1)
                                    {
                                        rowTexts[j].text = rowInts[j].ToString();
                                        rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                    }
                                }
                                else
                                {
                                    rowInts[j] += money;
                                    if (sceneNum == 1)
                                    {
                                        rowTexts[j].text = rowInts[j].ToString();
                                        rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                    }
                                }
                            }
                        }
                        else if (betvalue.ContainsKey(text))
                        {
                            // A zero or negative stake deletes an existing key after taking its
                            // full weighted stake off the row; a missing key leaves everything
                            // unchanged.
                            if (!fThree)
                            {
                                rowInts[j] -= betvalue[text] * multiplyInts[j];
                                if (sceneNum == 1)
                                {
                                    rowTexts[j].text = rowInts[j].ToString();
                                    rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                }
                            }
                            else
                            {
                                rowInts[j] -= betvalue[text];
                                if (sceneNum == 1)
                                {
                                    rowTexts[j].text = rowInts[j].ToString();
                                    rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                }
                            }
                            betvalue.Remove(text);
                        }
                        text = button.nameInt.Substring(button.nameInt.Length - 2);
                    }
                }
            }
            // This block and the fp and sp blocks sit inside the series loop, so they run once per
            // series index, selected or not; the first pass stores the stake and each later pass
            // finds the same value, a difference of 0.
            if (bpBool)
            {
                text = button.bp;
                if (money > 0)
                {
                    if (betvalue.ContainsKey(text))
                    {
                        if (betvalue[text] >= money)
                        {
                            int decrease = betvalue[text] - money;
                            betMoney -= decrease;
                            rowInts[0] -= decrease;
                            betvalue[text] = money;
                        }
                        else
                        {
                            int increase = money - betvalue[text];
                            rowInts[0] += increase;
                            betMoney += increase;
                            betvalue[text] = money;
                        }
                    }
                    else
                    {
                        rowInts[0] += money;
                        betMoney += money;
                        betvalue.Add(text, money);
                    }
                }
                else if (betvalue.ContainsKey(text))
                {
                    betMoney -= betvalue[text];
                    rowInts[0] -= betvalue[text];
                    betvalue.Remove(text);
                }
                text = button.bp;
            }
            if (fpBool)
            {
                text = button.fp;
                if (money > 0)
                {
                    if (betvalue.ContainsKey(text))
                    {
                        if (betvalue[text] >= money)
                        {
                            int decrease = betvalue[text] - money;
                            betMoney -= decrease;
                            rowInts[0] -= decrease;
                            betvalue[text] = money;
                        }
                        else
                        {
                            int increase = money - betvalue[text];
                            rowInts[0] += increase;
                            betMoney += increase;
                            betvalue[text] = money;
                        }
                    }
                    else
                    {
                        rowInts[0] += money;
                        betMoney += money;
                        betvalue.Add(text, money);
                    }
                }
                else if (betvalue.ContainsKey(text))
                {
                    betMoney -= betvalue[text];
                    rowInts[0] -= betvalue[text];
                    betvalue.Remove(text);
                }
                text = button.fp;
            }
            if (spBool)
            {
                text = button.sp;
                if (money > 0)
                {
                    if (betvalue.ContainsKey(text))
                    {
                        if (betvalue[text] >= money)
                        {
                            int decrease = betvalue[text] - money;
                            betMoney -= decrease;
                            betvalue[text] = money;
                            rowInts[0] -= decrease;
                        }
                        else
                        {
                            int increase = money - betvalue[text];
                            betMoney += increase;
                            betvalue[text] = money;
                            rowInts[0] += increase;
                        }
                    }
                    else
                    {
                        betMoney += money;
                        betvalue.Add(text, money);
                        rowInts[0] += money;
                    }
                }
                else if (betvalue.ContainsKey(text))
                {
                    betMoney -= betvalue[text];
                    rowInts[0] -= betvalue[text];
                    betvalue.Remove(text);
                }
                text = button.sp;
            }
        }
        // Scene 2 also writes the stake back into the button's own fields so the button shows what
        // was stored.
        if (sceneNum == 2)
        {
            button.Money = money;
            button.middleMoney = money;
            button.thisVal = money;
        }
        // The grand total is rebuilt from the rows, so the running adjustments to betMoney in the
        // fp, bp and sp blocks are replaced by the row sum.
        betMoney = 0;
        for (int k = 0; k < rowInts.Length; k++)
        {
            betMoney += rowInts[k];
        }
        mainmoneyText.text = mainMoney.ToString();
        // With advance draws chosen both totals scale by the draw count. Example: betMoney 50, 3
        // draws, multiplier 2 gives betText 150 and betDoubleText 300; in scene 3 the second
        // figure uses 10 and would be 1500.
        if (apimain.advancebet.selectedTimes.Count > 0)
        {
            betText.text = (betMoney * apimain.advancebet.selectedTimes.Count).ToString();
            if (sceneNum == 3)
            {
                betDoubleText.text = (betMoney * apimain.advancebet.selectedTimes.Count * 10).ToString();
            }
            else
            {
                // Positive rows are rewritten and rows that dropped to 0 are blanked, as on the
                // single-draw path below.
                for (int l = 0; l < rowTexts.Length; l++)
                {
                    if (rowInts[l] > 0)
                    {
                        rowTexts[l].text = rowInts[l].ToString();
                    }
                    else
                    {
                        rowTexts[l].text = "";
                    }
                }
                betDoubleText.text = (betMoney * apimain.advancebet.selectedTimes.Count * multiplier).ToString();
            }
        }
        else
        {
            betText.text = betMoney.ToString();
            if (sceneNum == 3)
            {
                betDoubleText.text = (betMoney * 10).ToString();
            }
            else
            {
                for (int m = 0; m < rowTexts.Length; m++)
                {
                    if (rowInts[m] > 0)
                    {
                        rowTexts[m].text = rowInts[m].ToString();
                    }
                    else
                    {
                        rowTexts[m].text = "";
                    }
                }
                betDoubleText.text = (betMoney * multiplier).ToString();
            }
        }
        Debug.Log("ran");
    }

    /// <summary>
    /// Scene 1 only: switches to the weighted play type, clearing the sheet first so no stakes
    /// weighted the other way remain, and turns on toggleDisable.
    /// </summary>
    public void ftwoFunc()
    {
        if (sceneNum == 1)
        {
            ftwo.interactable = false;
            fthree.interactable = true;
            Debug.Log("affsf");
            // The sheet is cleared before fThree changes; clearFunc zeroes every row in scene 1,
            // so the order does not alter stored totals.
            clearFunc();
            fThree = false;
            toggleDisable.SetActive(true);
            // Fixes the display factor at 2 and leaves only twoMult enabled as a component; the
            // four multiplier toggles are enabled or disabled, not switched on or off.
            multiplier = 2;
            twoMult.enabled = true;
            fourMult.enabled = false;
            sixMult.enabled = false;
            tenMult.enabled = false;
            for (int i = 0; i < multiplyTexts.Length; i++)
            {
                multiplyTexts[i].text = "*" + multiplyInts[i].ToString();
            }
        }
    }

    /// <summary>
    /// Switches to the unweighted play type in any scene: clears the sheet, hides toggleDisable and
    /// relabels every row "*2". multiplier keeps its current value.
    /// </summary>
    public void fthreeFunc()
    {
        Debug.Log("ranTwo");
        ftwo.interactable = true;
        fthree.interactable = false;
        clearFunc();
        toggleDisable.SetActive(false);
        fThree = true;
        for (int i = 0; i < multiplyTexts.Length; i++)
        {
            multiplyTexts[i].text = "*2";
        }
    }

    /// <summary>
    /// Stores the stakes now on the buttons, then moves the buttons to the series named by the
    /// clicked object and loads that series' stakes. Buttons at 0 leave any existing entry for
    /// their code in place.
    /// </summary>
    public void tripleLogicSeries()
    {
        for (int i = 0; i < allTarget.Length; i++)
        {
            if (allTarget[i].Money > 0)
            {
                if (!betvalue.ContainsKey(allTarget[i].nameInt))
                {
                    betvalue.Add(allTarget[i].nameInt, allTarget[i].Money);
                }
                else
                {
                    betvalue[allTarget[i].nameInt] = allTarget[i].Money;
                }
            }
        }
        // The clicked object's name becomes the series part of the codes; only the scene 1 branch
        // below puts it into the codes.
        initialsSeries = EventSystem.current.currentSelectedGameObject.name;
        // Scenes 2 and 3 codes have no series part, so the buttons keep their set codes and reload
        // the same stakes.
        if (sceneNum == 3 || sceneNum == 2)
        {
            for (int j = 0; j < allTarget.Length; j++)
            {
                // The number is padded to two digits: with initials "A", button 7 becomes "A07"
                // and button 12 becomes "A12".
                if (j < 10)
                {
                    allTarget[j].nameInt = initials + "0" + j.ToString();
                    allTarget[j].nameText.text = allTarget[j].nameInt;
                }
                else
                {
                    allTarget[j].nameInt = initials + j.ToString();
                    allTarget[j].nameText.text = allTarget[j].nameInt;
                }
                // Codes with a stored stake copy it into all four button fields; others are
                // blanked so stakes of the previous series do not linger on the buttons.
                if (betvalue.ContainsKey(allTarget[j].nameInt))
                {
                    allTarget[j].Money = betvalue[allTarget[j].nameInt];
                    allTarget[j].middleMoney = betvalue[allTarget[j].nameInt];
                    allTarget[j].thisVal = betvalue[allTarget[j].nameInt];
                    allTarget[j].inputField.text = allTarget[j].thisVal.ToString();
                }
                else
                {
                    allTarget[j].Money = 0;
                    allTarget[j].middleMoney = 0;
                    allTarget[j].thisVal = 0;
                    allTarget[j].inputField.text = "";
                }
            }
        }
        else
        {
            // Scene 1 codes put the series first: series "3", set "5", button 7 gives "3507".
            for (int k = 0; k < allTarget.Length; k++)
            {
                if (k < 10)
                {
                    allTarget[k].nameInt = initialsSeries + initials + "0" + k.ToString();
                    allTarget[k].nameText.text = allTarget[k].nameInt;
                }
                else
                {
                    allTarget[k].nameInt = initialsSeries + initials + k.ToString();
                    allTarget[k].nameText.text = allTarget[k].nameInt;
                }
                if (betvalue.ContainsKey(allTarget[k].nameInt))
                {
                    allTarget[k].Money = betvalue[allTarget[k].nameInt];
                    allTarget[k].middleMoney = betvalue[allTarget[k].nameInt];
                    allTarget[k].thisVal = betvalue[allTarget[k].nameInt];
                    allTarget[k].inputField.text = allTarget[k].thisVal.ToString();
                }
                else
                {
                    allTarget[k].Money = 0;
                    allTarget[k].middleMoney = 0;
                    allTarget[k].thisVal = 0;
                    allTarget[k].inputField.text = "";
                }
            }
        }
    }

    /// <summary>
    /// Same flow as tripleLogicSeries but switches the set: stores the buttons' stakes, takes the
    /// set from the clicked object's name, recolors the border, renames the buttons and reloads
    /// their stakes.
    /// </summary>
    public void tripleLogicSets()
    {
        for (int i = 0; i < allTarget.Length; i++)
        {
            if (allTarget[i].Money > 0)
            {
                if (!betvalue.ContainsKey(allTarget[i].nameInt))
                {
                    betvalue.Add(allTarget[i].nameInt, allTarget[i].Money);
                }
                else
                {
                    betvalue[allTarget[i].nameInt] = allTarget[i].Money;
                }
            }
        }
        initials = EventSystem.current.currentSelectedGameObject.name;
        Debug.Log("meee");
        // The clicked object's name is used directly as initials and must parse as an integer
        // within borderColor; in scenes 2 and 3 that digit string then forms the codes in place of
        // an alphaNames label.
        border.color = borderColor[int.Parse(initials)];
        if (sceneNum == 3 || sceneNum == 2)
        {
            for (int j = 0; j < allTarget.Length; j++)
            {
                if (j < 10)
                {
                    allTarget[j].nameInt = initials + "0" + j.ToString();
                    allTarget[j].nameText.text = allTarget[j].nameInt;
                }
                else
                {
                    allTarget[j].nameInt = initials + j.ToString();
                    allTarget[j].nameText.text = allTarget[j].nameInt;
                }
                if (betvalue.ContainsKey(allTarget[j].nameInt))
                {
                    allTarget[j].Money = betvalue[allTarget[j].nameInt];
                    allTarget[j].middleMoney = betvalue[allTarget[j].nameInt];
                    allTarget[j].thisVal = betvalue[allTarget[j].nameInt];
                    allTarget[j].inputField.text = allTarget[j].thisVal.ToString();
                }
                else
                {
                    allTarget[j].Money = 0;
                    allTarget[j].middleMoney = 0;
                    allTarget[j].thisVal = 0;
                    allTarget[j].inputField.text = "";
                }
            }
        }
        else
        {
            for (int k = 0; k < allTarget.Length; k++)
            {
                if (k < 10)
                {
                    allTarget[k].nameInt = initialsSeries + initials + "0" + k.ToString();
                    allTarget[k].nameText.text = allTarget[k].nameInt;
                }
                else
                {
                    allTarget[k].nameInt = initialsSeries + initials + k.ToString();
                    allTarget[k].nameText.text = allTarget[k].nameInt;
                }
                if (betvalue.ContainsKey(allTarget[k].nameInt))
                {
                    allTarget[k].Money = betvalue[allTarget[k].nameInt];
                    allTarget[k].middleMoney = betvalue[allTarget[k].nameInt];
                    allTarget[k].thisVal = betvalue[allTarget[k].nameInt];
                    allTarget[k].inputField.text = allTarget[k].thisVal.ToString();
                }
                else
                {
                    allTarget[k].Money = 0;
                    allTarget[k].middleMoney = 0;
                    allTarget[k].thisVal = 0;
                    allTarget[k].inputField.text = "";
                }
            }
        }
    }

    /// <summary>
    /// Writes the stakes now on the buttons into every selected set under the current series,
    /// adjusting rows and totals incrementally. With toggleYes false the series comes from the
    /// clicked object, so a series toggle can call this directly.
    /// </summary>
    public void tripleLogicSeriesCheck()
    {
        // Counts series entries that are null or destroyed; UnityEngine.Object's bool conversion
        // is false for both. When exactly ten are missing, allSeries is switched on.
        int missingCount = 0;
        for (int i = 0; i < series.Length; i++)
        {
            if (!series[i])
            {
                missingCount++;
            }
        }
        if (missingCount == 10)
        {
            allSeries.isOn = true;
        }
        if (!toggleYes)
        {
            initialsSeries = EventSystem.current.currentSelectedGameObject.name;
        }
        if (sceneNum == 3 || sceneNum == 2)
        {
            // Each selected set in turn renames the buttons and takes their stakes, so the same
            // button stakes are copied into every selected set. After the loop the buttons carry
            // the last selected set's codes.
            for (int j = 0; j < setsBool.Length; j++)
            {
                if (setsBool[j])
                {
                    initials = alphaNames[j];
                    for (int k = 0; k < allTarget.Length; k++)
                    {
                        if (k < 10)
                        {
                            allTarget[k].nameInt = initials + "0" + k.ToString();
                            allTarget[k].nameText.text = allTarget[k].nameInt;
                        }
                        else
                        {
                            allTarget[k].nameInt = initials + k.ToString();
                            allTarget[k].nameText.text = allTarget[k].nameInt;
                        }
                        // Only buttons holding a positive stake are written; a button at 0 neither
                        // adds nor removes an entry here.
                        if (allTarget[k].Money > 0)
                        {
                            if (betvalue.ContainsKey(allTarget[k].nameInt))
                            {
                                // A stored stake equal to the button's goes to the increase path
                                // with a difference of 0, so rerunning this for the same set
                                // changes nothing.
                                if (betvalue[allTarget[k].nameInt] > allTarget[k].Money)
                                {
                                    int decrease = betvalue[allTarget[k].nameInt] - allTarget[k].Money;
                                    if (!fThree)
                                    {
                                        // Weighted by set index j. Example: stored 10, button 4,
                                        // weight 2 gives decrease 6, betMoney and rowInts[j] both
                                        // fall by 12.
                                        int weighted = decrease * multiplyInts[j];
                                        betMoney -= weighted;
                                        Debug.Log(decrease);
                                        betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                        int row = j;
                                        rowInts[row] -= weighted;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                    else
                                    {
                                        betMoney -= decrease;
                                        Debug.Log(decrease);
                                        betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                        int row = j;
                                        rowInts[row] -= decrease;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    int increase = allTarget[k].Money - betvalue[allTarget[k].nameInt];
                                    if (!fThree)
                                    {
                                        int weighted = increase * multiplyInts[j];
                                        betMoney += weighted;
                                        Debug.Log(increase);
                                        betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                        int row = j;
                                        rowInts[row] += weighted;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                    else
                                    {
                                        betMoney += increase;
                                        Debug.Log(increase);
                                        betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                        int row = j;
                                        rowInts[row] += increase;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                betvalue.Add(allTarget[k].nameInt, allTarget[k].Money);
                                if (!fThree)
                                {
                                    int weighted = allTarget[k].Money * multiplyInts[j];
                                    Debug.Log(multiplyInts[j]);
                                    betMoney += weighted;
                                    betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                    rowInts[j] += weighted;
                                    rowTexts[j].text = rowInts[j].ToString();
                                    if (sceneNum == 1)
                                    {
                                        rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                    }
                                }
                                else
                                {
                                    betMoney += allTarget[k].Money;
                                    betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                    rowInts[j] += allTarget[k].Money;
                                    rowTexts[j].text = rowInts[j].ToString();
                                    if (sceneNum == 1)
                                    {
                                        rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                    }
                                }
                            }
                        }
                    }
                    // Scenes other than 3 relabel every row range with the current series, for
                    // example series "4" gives row 2 "4200-4299".
                    if (sceneNum != 3)
                    {
                        for (int l = 0; l < rowRange.Length; l++)
                        {
                            rowRange[l].text = initialsSeries + l.ToString() + "00-" + initialsSeries + l.ToString() + "99";
                        }
                    }
                    mainmoneyText.text = mainMoney.ToString();
                    // The totals are refreshed after each selected set, so the labels end showing
                    // the full sum once the loop finishes.
                    if (apimain.advancebet.selectedTimes.Count > 0)
                    {
                        betText.text = (betMoney * apimain.advancebet.selectedTimes.Count).ToString();
                        if (sceneNum == 3)
                        {
                            betDoubleText.text = (betMoney * apimain.advancebet.selectedTimes.Count * 10).ToString();
                        }
                        else
                        {
                            betDoubleText.text = (betMoney * apimain.advancebet.selectedTimes.Count * multiplier).ToString();
                        }
                        Debug.Log(apimain.advancebet.selectedTimes.Count);
                    }
                    else
                    {
                        betText.text = betMoney.ToString();
                        if (sceneNum == 3)
                        {
                            betDoubleText.text = (betMoney * 10).ToString();
                        }
                        else
                        {
                            betDoubleText.text = (betMoney * multiplier).ToString();
                        }
                    }
                }
            }
        }
        else
        {
            // Scene 1: the set digit is the loop index itself, and codes combine the current
            // series, that digit and the button number.
            for (int j = 0; j < setsBool.Length; j++)
            {
                if (setsBool[j])
                {
                    initials = j.ToString();
                    for (int k = 0; k < allTarget.Length; k++)
                    {
                        if (k < 10)
                        {
                            // Example: series "3", set 5, button 7 gives "3507"; stakes go to row
                            // 5 weighted by multiplyInts[5] unless fThree.
                            allTarget[k].nameInt = initialsSeries + initials + "0" + k.ToString();
                            allTarget[k].nameText.text = allTarget[k].nameInt;
                        }
                        else
                        {
                            allTarget[k].nameInt = initialsSeries + initials + k.ToString();
                            allTarget[k].nameText.text = allTarget[k].nameInt;
                        }
                        if (allTarget[k].Money > 0)
                        {
                            if (betvalue.ContainsKey(allTarget[k].nameInt))
                            {
                                if (betvalue[allTarget[k].nameInt] > allTarget[k].Money)
                                {
                                    int decrease = betvalue[allTarget[k].nameInt] - allTarget[k].Money;
                                    if (!fThree)
                                    {
                                        int weighted = decrease * multiplyInts[j];
                                        betMoney -= weighted;
                                        Debug.Log(decrease);
                                        betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                        int row = j;
                                        rowInts[row] -= weighted;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                    else
                                    {
                                        betMoney -= decrease;
                                        Debug.Log(decrease);
                                        betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                        int row = j;
                                        rowInts[row] -= decrease;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    int increase = allTarget[k].Money - betvalue[allTarget[k].nameInt];
                                    if (!fThree)
                                    {
                                        int weighted = increase * multiplyInts[j];
                                        betMoney += weighted;
                                        Debug.Log(increase);
                                        betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                        int row = j;
                                        rowInts[row] += weighted;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                    else
                                    {
                                        betMoney += increase;
                                        Debug.Log(increase);
                                        betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                        int row = j;
                                        rowInts[row] += increase;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                betvalue.Add(allTarget[k].nameInt, allTarget[k].Money);
                                if (!fThree)
                                {
                                    int weighted = allTarget[k].Money * multiplyInts[j];
                                    Debug.Log(multiplyInts[j]);
                                    betMoney += weighted;
                                    betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                    rowInts[j] += weighted;
                                    rowTexts[j].text = rowInts[j].ToString();
                                    if (sceneNum == 1)
                                    {
                                        rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                    }
                                }
                                else
                                {
                                    betMoney += allTarget[k].Money;
                                    betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                    rowInts[j] += allTarget[k].Money;
                                    rowTexts[j].text = rowInts[j].ToString();
                                    if (sceneNum == 1)
                                    {
                                        rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
                                    }
                                }
                            }
                        }
                    }
                    if (sceneNum != 3)
                    {
                        for (int l = 0; l < rowRange.Length; l++)
                        {
                            rowRange[l].text = initialsSeries + l.ToString() + "00-" + initialsSeries + l.ToString() + "99";
                        }
                    }
                    mainmoneyText.text = mainMoney.ToString();
                    if (apimain.advancebet.selectedTimes.Count > 0)
                    {
                        betText.text = (betMoney * apimain.advancebet.selectedTimes.Count).ToString();
                        if (sceneNum == 3)
                        {
                            betDoubleText.text = (betMoney * apimain.advancebet.selectedTimes.Count * 10).ToString();
                        }
                        else
                        {
                            betDoubleText.text = (betMoney * apimain.advancebet.selectedTimes.Count * multiplier).ToString();
                        }
                        Debug.Log(apimain.advancebet.selectedTimes.Count);
                    }
                    else
                    {
                        betText.text = betMoney.ToString();
                        if (sceneNum == 3)
                        {
                            betDoubleText.text = (betMoney * 10).ToString();
                        }
                        else
                        {
                            betDoubleText.text = (betMoney * multiplier).ToString();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes the stakes now on the buttons into the clicked set for every selected series,
    /// adjusting rows and totals, then refreshes labels. The clicked object's name is always
    /// parsed, so it must be an integer.
    /// </summary>
    public void tripleLogicSetsCheck()
    {
        int seriesCount = 0;
        int missingCount = 0;
        // Loops over series.Length while testing set toggles for null or destroyed entries; ten
        // missing switches allSets on.
        for (int i = 0; i < series.Length; i++)
        {
            if (!sets[i])
            {
                missingCount++;
            }
        }
        if (missingCount == 10)
        {
            allSets.isOn = true;
        }
        // With toggleYes true initials keeps the value a bulk caller chose, but colorStore still
        // takes the clicked index.
        int selectedIndex = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        if (!toggleYes)
        {
            initials = alphaNames[selectedIndex];
        }
        colorStore = selectedIndex;
        // Scene 3 codes hold no series, so each selected series writes the same keys; the first
        // pass stores the stakes and later passes see a difference of 0. seriesCount still counts
        // every selected series.
        if (sceneNum == 3)
        {
            for (int j = 0; j < seriesBool.Length; j++)
            {
                if (seriesBool[j])
                {
                    seriesCount++;
                    initialsSeries = j.ToString();
                    for (int k = 0; k < allTarget.Length; k++)
                    {
                        if (k < 10)
                        {
                            allTarget[k].nameInt = initials + "0" + k.ToString();
                            allTarget[k].nameText.text = allTarget[k].nameInt;
                        }
                        else
                        {
                            allTarget[k].nameInt = initials + k.ToString();
                            allTarget[k].nameText.text = allTarget[k].nameInt;
                        }
                        if (allTarget[k].Money > 0)
                        {
                            // The stored key gains "B" while BoxButton is not interactable, so
                            // stakes of the two modes live under separate keys.
                            string key = "";
                            if (sceneNum == 3)
                            {
                                if (BoxButton.interactable)
                                {
                                    key = allTarget[k].nameInt;
                                }
                                else
                                {
                                    key = allTarget[k].nameInt + "B";
                                }
                            }
                            if (betvalue.ContainsKey(key))
                            {
                                if (betvalue[key] > allTarget[k].Money)
                                {
                                    int decrease = betvalue[key] - allTarget[k].Money;
                                    if (!fThree)
                                    {
                                        // The row is the index of the key's first character in
                                        // alphaNames; for example a key "C07" with "C" at index 2
                                        // goes to row 2 and weight multiplyInts[2].
                                        int row = alphaNames.IndexOf(key[0].ToString());
                                        int weighted = decrease * multiplyInts[row];
                                        Debug.Log(multiplyInts[j]);
                                        betMoney -= weighted;
                                        Debug.Log(decrease);
                                        betvalue[key] = allTarget[k].Money;
                                        rowInts[row] -= weighted;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                    else
                                    {
                                        int row = alphaNames.IndexOf(key[0].ToString());
                                        betMoney -= decrease;
                                        Debug.Log(decrease);
                                        betvalue[key] = allTarget[k].Money;
                                        rowInts[row] -= decrease;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    int increase = allTarget[k].Money - betvalue[key];
                                    if (!fThree)
                                    {
                                        int row = alphaNames.IndexOf(key[0].ToString());
                                        int weighted = increase * multiplyInts[row];
                                        betMoney += weighted;
                                        Debug.Log(increase);
                                        betvalue[key] = allTarget[k].Money;
                                        rowInts[row] += weighted;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                    else
                                    {
                                        betMoney += increase;
                                        betvalue[key] = allTarget[k].Money;
                                        int row = alphaNames.IndexOf(key[0].ToString());
                                        rowInts[row] += increase;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                betvalue.Add(key, allTarget[k].Money);
                                int row = alphaNames.IndexOf(key[0].ToString());
                                if (!fThree)
                                {
                                    // New keys are weighted by the row found from the label, as
                                    // changed keys above are.
                                    int weighted = allTarget[k].Money * multiplyInts[row];
                                    Debug.Log(multiplyInts[j]);
                                    betMoney += weighted;
                                    betvalue[key] = allTarget[k].Money;
                                    rowInts[row] += weighted;
                                    rowTexts[row].text = rowInts[row].ToString();
                                    if (sceneNum == 1)
                                    {
                                        rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                    }
                                }
                                else
                                {
                                    Debug.Log(row);
                                    betMoney += allTarget[k].Money;
                                    betvalue[key] = allTarget[k].Money;
                                    rowInts[row] += allTarget[k].Money;
                                    rowTexts[row].text = rowInts[row].ToString();
                                    if (sceneNum == 1)
                                    {
                                        rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Scene 2 follows the scene 3 flow without the "B" suffix; the per-key label writes
            // here sit behind sceneNum == 1, so rows are written after the loop instead.
            if (sceneNum == 2)
            {
                for (int l = 0; l < seriesBool.Length; l++)
                {
                    if (seriesBool[l])
                    {
                        seriesCount++;
                        initialsSeries = l.ToString();
                        for (int m = 0; m < allTarget.Length; m++)
                        {
                            if (m < 10)
                            {
                                allTarget[m].nameInt = initials + "0" + m.ToString();
                                allTarget[m].nameText.text = allTarget[m].nameInt;
                            }
                            else
                            {
                                allTarget[m].nameInt = initials + m.ToString();
                                allTarget[m].nameText.text = allTarget[m].nameInt;
                            }
                            if (allTarget[m].Money > 0)
                            {
                                Debug.Log("q");
                                string key = "";
                                key = allTarget[m].nameInt;
                                if (betvalue.ContainsKey(key))
                                {
                                    if (betvalue[key] > allTarget[m].Money)
                                    {
                                        int decrease = betvalue[key] - allTarget[m].Money;
                                        if (!fThree)
                                        {
                                            int row = alphaNames.IndexOf(key[0].ToString());
                                            int weighted = decrease * multiplyInts[row];
                                            Debug.Log(multiplyInts[l]);
                                            betMoney -= weighted;
                                            Debug.Log(decrease);
                                            betvalue[key] = allTarget[m].Money;
                                            rowInts[row] -= weighted;
                                            if (sceneNum == 1)
                                            {
                                                rowTexts[row].text = rowInts[row].ToString();
                                                rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                            }
                                        }
                                        else
                                        {
                                            int row = alphaNames.IndexOf(key[0].ToString());
                                            betMoney -= decrease;
                                            Debug.Log(decrease);
                                            betvalue[key] = allTarget[m].Money;
                                            rowInts[row] -= decrease;
                                            if (sceneNum == 1)
                                            {
                                                rowTexts[row].text = rowInts[row].ToString();
                                                rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        int increase = allTarget[m].Money - betvalue[key];
                                        if (!fThree)
                                        {
                                            int row = alphaNames.IndexOf(key[0].ToString());
                                            int weighted = increase * multiplyInts[row];
                                            betMoney += weighted;
                                            Debug.Log(increase);
                                            betvalue[key] = allTarget[m].Money;
                                            rowInts[row] += weighted;
                                            if (sceneNum == 1)
                                            {
                                                rowTexts[row].text = rowInts[row].ToString();
                                                rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                            }
                                        }
                                        else
                                        {
                                            betMoney += increase;
                                            betvalue[key] = allTarget[m].Money;
                                            int row = alphaNames.IndexOf(key[0].ToString());
                                            rowInts[row] += increase;
                                            if (sceneNum == 1)
                                            {
                                                rowTexts[row].text = rowInts[row].ToString();
                                                rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    betvalue.Add(key, allTarget[m].Money);
                                    Debug.Log(key);
                                    int row = alphaNames.IndexOf(key[0].ToString());
                                    if (!fThree)
                                    {
                                        int weighted = allTarget[m].Money * multiplyInts[row];
                                        Debug.Log(multiplyInts[l]);
                                        betMoney += weighted;
                                        betvalue[key] = allTarget[m].Money;
                                        rowInts[row] += weighted;
                                        if (sceneNum == 1)
                                        {
                                            rowTexts[row].text = rowInts[row].ToString();
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                    else
                                    {
                                        Debug.Log(row);
                                        betMoney += allTarget[m].Money;
                                        betvalue[key] = allTarget[m].Money;
                                        rowInts[row] += allTarget[m].Money;
                                        if (sceneNum == 1)
                                        {
                                            rowTexts[row].text = rowInts[row].ToString();
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Writes each positive row total; a row at zero or below keeps its previous text.
                for (int n = 0; n < rowTexts.Length; n++)
                {
                    if (rowInts[n] > 0)
                    {
                        rowTexts[n].text = rowInts[n].ToString();
                    }
                }
            }
            else
            {
                // Scene 1: initials must parse as an integer here to pick the border color, and
                // the clicked set's image is made transparent to mark it.
                border.color = borderColor[int.Parse(initials)];
                colorSets[colorStore].color = alphaCol;
                for (int j = 0; j < seriesBool.Length; j++)
                {
                    if (seriesBool[j])
                    {
                        seriesCount++;
                        initialsSeries = j.ToString();
                        for (int k = 0; k < allTarget.Length; k++)
                        {
                            if (k < 10)
                            {
                                allTarget[k].nameInt = initialsSeries + initials + "0" + k.ToString();
                                allTarget[k].nameText.text = allTarget[k].nameInt;
                            }
                            else
                            {
                                allTarget[k].nameInt = initialsSeries + initials + k.ToString();
                                allTarget[k].nameText.text = allTarget[k].nameInt;
                            }
                            if (allTarget[k].Money > 0)
                            {
                                if (betvalue.ContainsKey(allTarget[k].nameInt))
                                {
                                    if (betvalue[allTarget[k].nameInt] > allTarget[k].Money)
                                    {
                                        int decrease = betvalue[allTarget[k].nameInt] - allTarget[k].Money;
                                        if (!fThree)
                                        {
                                            // The row is the set digit at position 1 of the code:
                                            // "3507" goes to row 5.
                                            int row = int.Parse(allTarget[k].nameInt[1].ToString());
                                            int weighted = decrease * multiplyInts[row];
                                            Debug.Log(multiplyInts[j]);
                                            betMoney -= weighted;
                                            Debug.Log(decrease);
                                            betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                            rowInts[row] -= weighted;
                                            rowTexts[row].text = rowInts[row].ToString();
                                            if (sceneNum == 1)
                                            {
                                                rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                            }
                                        }
                                        else
                                        {
                                            int row = int.Parse(allTarget[k].nameInt[1].ToString());
                                            betMoney -= decrease;
                                            Debug.Log(decrease);
                                            betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                            rowInts[row] -= decrease;
                                            rowTexts[row].text = rowInts[row].ToString();
                                            if (sceneNum == 1)
                                            {
                                                rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        int increase = allTarget[k].Money - betvalue[allTarget[k].nameInt];
                                        if (!fThree)
                                        {
                                            int row = int.Parse(allTarget[k].nameInt[1].ToString());
                                            int weighted = increase * multiplyInts[row];
                                            betMoney += weighted;
                                            Debug.Log(increase);
                                            betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                            rowInts[row] += weighted;
                                            rowTexts[row].text = rowInts[row].ToString();
                                            if (sceneNum == 1)
                                            {
                                                rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                            }
                                        }
                                        else
                                        {
                                            betMoney += increase;
                                            betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                            int row = int.Parse(allTarget[k].nameInt[1].ToString());
                                            rowInts[row] += increase;
                                            rowTexts[row].text = rowInts[row].ToString();
                                            if (sceneNum == 1)
                                            {
                                                rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    betvalue.Add(allTarget[k].nameInt, allTarget[k].Money);
                                    int row = int.Parse(allTarget[k].nameInt[1].ToString());
                                    if (!fThree)
                                    {
                                        int weighted = allTarget[k].Money * multiplyInts[row];
                                        Debug.Log(multiplyInts[j]);
                                        betMoney += weighted;
                                        betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                        rowInts[row] += weighted;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                    else
                                    {
                                        betMoney += allTarget[k].Money;
                                        betvalue[allTarget[k].nameInt] = allTarget[k].Money;
                                        rowInts[row] += allTarget[k].Money;
                                        rowTexts[row].text = rowInts[row].ToString();
                                        if (sceneNum == 1)
                                        {
                                            rowRangeTwo[row].text = (rowInts[row] * 2).ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Row ranges use initialsSeries as left by the loop, the highest selected series.
                for (int l = 0; l < rowRange.Length; l++)
                {
                    rowRange[l].text = initialsSeries + l.ToString() + "00-" + initialsSeries + l.ToString() + "99";
                }
            }
        }
        // All ten series selected switches allSeries on.
        if (seriesCount == 10)
        {
            allSeries.isOn = true;
        }
        mainmoneyText.text = mainMoney.ToString();
        // Same display rule as multipleSelect: draw count times betMoney, and times 10 in scene 3
        // or times multiplier elsewhere for the second figure.
        if (apimain.advancebet.selectedTimes.Count > 0)
        {
            betText.text = (betMoney * apimain.advancebet.selectedTimes.Count).ToString();
            if (sceneNum == 3)
            {
                betDoubleText.text = (betMoney * apimain.advancebet.selectedTimes.Count * 10).ToString();
            }
            else
            {
                betDoubleText.text = (betMoney * apimain.advancebet.selectedTimes.Count * multiplier).ToString();
            }
            Debug.Log(apimain.advancebet.selectedTimes.Count);
        }
        else
        {
            betText.text = betMoney.ToString();
            if (sceneNum == 3)
            {
                betDoubleText.text = (betMoney * 10).ToString();
            }
            else
            {
                betDoubleText.text = (betMoney * multiplier).ToString();
            }
        }
    }

    /// <summary>
    /// Scene 1 series picker that keeps only the clicked series: stores the buttons' stakes,
    /// deselects every series, selects the clicked one, reloads the buttons under it and shows its
    /// ten results.
    /// </summary>
    public void tripleLogicSeriesClear()
    {
        Debug.Log("whay");
        // Held true while the series toggles are switched off in code, so tripleLogicSeriesCheck
        // does not take the series from the clicked object meanwhile.
        toggleYes = true;
        for (int i = 0; i < multBets.Length; i++)
        {
            multBets[i].money = 0;
            multBets[i].tmpIn.text = "";
        }
        for (int i = 0; i < series.Length; i++)
        {
            series[i].isOn = false;
            seriesBool[i] = false;
        }
        // Stakes are stored under the old codes before the buttons are renamed, otherwise they
        // would be lost when the buttons reload.
        for (int i = 0; i < allTarget.Length; i++)
        {
            if (allTarget[i].Money > 0)
            {
                if (!betvalue.ContainsKey(allTarget[i].nameInt))
                {
                    betvalue.Add(allTarget[i].nameInt, allTarget[i].Money);
                }
                else
                {
                    betvalue[allTarget[i].nameInt] = allTarget[i].Money;
                }
            }
        }
        // The clicked object's name must be a digit within seriesBool; it becomes the series part
        // of the new codes.
        initialsSeries = EventSystem.current.currentSelectedGameObject.name;
        Debug.Log(initialsSeries);
        seriesBool[int.Parse(initialsSeries)] = true;
        // Button codes combine the new series with the current set, for example series "2", set
        // "5", button 7 gives "2507".
        for (int i = 0; i < allTarget.Length; i++)
        {
            if (i < 10)
            {
                allTarget[i].nameInt = initialsSeries + initials + "0" + i.ToString();
                allTarget[i].nameText.text = allTarget[i].nameInt;
            }
            else
            {
                allTarget[i].nameInt = initialsSeries + initials + i.ToString();
                allTarget[i].nameText.text = allTarget[i].nameInt;
            }
            if (betvalue.ContainsKey(allTarget[i].nameInt))
            {
                allTarget[i].Money = betvalue[allTarget[i].nameInt];
                allTarget[i].middleMoney = betvalue[allTarget[i].nameInt];
                allTarget[i].thisVal = betvalue[allTarget[i].nameInt];
                allTarget[i].inputField.text = allTarget[i].thisVal.ToString();
            }
            else
            {
                allTarget[i].Money = 0;
                allTarget[i].middleMoney = 0;
                allTarget[i].thisVal = 0;
                allTarget[i].inputField.text = "";
            }
        }
        for (int i = 0; i < rowRange.Length; i++)
        {
            rowRange[i].text = initialsSeries + i.ToString() + "00-" + initialsSeries + i.ToString() + "99";
        }
        toggleYes = false;
        Debug.Log("0020");
        for (int i = 0; i < apimain.resultText.Length; i++)
        {
            apimain.resultText[i].text = "";
        }
        // Shows results series × 10 to series × 10 + 9 in slots 0 to 9; series 4 shows results 40
        // to 49, so resultText needs ten slots and results enough entries.
        int start = int.Parse(initialsSeries) * 10;
        int end = start + 10;
        int slot = 0;
        for (int i = start; i < end; i++)
        {
            apimain.resultText[slot].text = apimain.results[i];
            slot++;
        }
    }

    /// <summary>
    /// When more than one set is selected, collapses the selection to the clicked set, after
    /// storing the buttons' stakes; with one or no sets selected it does nothing. The buttons keep
    /// their codes and stakes.
    /// </summary>
    public void setsFromSeries()
    {
        int selectedCount = 0;
        for (int i = 0; i < sets.Length; i++)
        {
            if (sets[i].isOn)
            {
                selectedCount++;
            }
        }
        // Counts set toggles that are on, not the setsBool flags.
        if (selectedCount > 1)
        {
            for (int i = 0; i < multBets.Length; i++)
            {
                multBets[i].money = 0;
                multBets[i].tmpIn.text = "";
            }
            toggleYes = true;
            for (int i = 0; i < sets.Length; i++)
            {
                sets[i].isOn = false;
                setsBool[i] = false;
                colorSets[i].color = Color.white;
            }
            string key = "";
            for (int i = 0; i < allTarget.Length; i++)
            {
                if (allTarget[i].Money > 0)
                {
                    // In scene 3 the stakes go under the "B" key while BoxButton is not
                    // interactable, matching how tripleLogicSetsCheck stores them.
                    if (sceneNum == 3)
                    {
                        if (BoxButton.interactable)
                        {
                            key = allTarget[i].nameInt;
                        }
                        else
                        {
                            key = allTarget[i].nameInt + "B";
                        }
                    }
                    else
                    {
                        key = allTarget[i].nameInt;
                    }
                    if (!betvalue.ContainsKey(key))
                    {
                        betvalue.Add(key, allTarget[i].Money);
                    }
                    else
                    {
                        betvalue[key] = allTarget[i].Money;
                    }
                }
            }
            // The clicked object's name must be an integer within alphaNames and setsBool; scene 2
            // also copies it into hkUP.j.
            int index = int.Parse(EventSystem.current.currentSelectedGameObject.name);
            if (sceneNum == 2)
            {
                hkUP.j = index;
            }
            initials = alphaNames[index];
            setsBool[index] = true;
            colorStore = index;
            toggleYes = false;
        }
    }

    /// <summary>
    /// When more than one series is selected, collapses the selection to the series now on the
    /// buttons, stores the buttons' stakes, reloads the buttons and shows that series' results.
    /// </summary>
    public void seriesFromSets()
    {
        int selectedCount = 0;
        for (int i = 0; i < series.Length; i++)
        {
            if (series[i].isOn)
            {
                selectedCount++;
            }
        }
        if (selectedCount > 1)
        {
            Debug.Log("whay");
            toggleYes = true;
            for (int i = 0; i < multBets.Length; i++)
            {
                multBets[i].money = 0;
                multBets[i].tmpIn.text = "";
            }
            for (int i = 0; i < series.Length; i++)
            {
                series[i].isOn = false;
                seriesBool[i] = false;
            }
            for (int i = 0; i < allTarget.Length; i++)
            {
                if (allTarget[i].Money <= 0)
                {
                    continue;
                }
                if (betvalue.ContainsKey(allTarget[i].nameInt))
                {
                    betvalue[allTarget[i].nameInt] = allTarget[i].Money;
                }
                else
                {
                    betvalue.Add(allTarget[i].nameInt, allTarget[i].Money);
                }
            }
            // The series comes from the first character of button 0's code, a digit in scene 1
            // codes; parsing fails if that character is not a digit.
            initialsSeries = allTarget[0].nameInt[0].ToString();
            seriesBool[int.Parse(initialsSeries)] = true;
            for (int i = 0; i < allTarget.Length; i++)
            {
                string number = i < 10 ? "0" + i.ToString() : i.ToString();
                allTarget[i].nameInt = initialsSeries + initials + number;
                allTarget[i].nameText.text = allTarget[i].nameInt;
                int stored;
                // One lookup both tests for the key and fetches the stake; a missing key blanks
                // the button.
                if (betvalue.TryGetValue(allTarget[i].nameInt, out stored))
                {
                    allTarget[i].Money = stored;
                    allTarget[i].middleMoney = stored;
                    allTarget[i].thisVal = stored;
                    allTarget[i].inputField.text = allTarget[i].thisVal.ToString();
                }
                else
                {
                    allTarget[i].Money = 0;
                    allTarget[i].middleMoney = 0;
                    allTarget[i].thisVal = 0;
                    allTarget[i].inputField.text = "";
                }
            }
            for (int i = 0; i < rowRange.Length; i++)
            {
                rowRange[i].text = initialsSeries + i.ToString() + "00-" + initialsSeries + i.ToString() + "99";
            }
            toggleYes = false;
            Debug.Log("0020");
            for (int i = 0; i < apimain.resultText.Length; i++)
            {
                apimain.resultText[i].text = "";
            }
            // Fills slots 0 to 9 from results starting at series × 10, for example series 2 shows
            // results 20 to 29.
            int first = int.Parse(initialsSeries) * 10;
            for (int offset = 0; offset < 10; offset++)
            {
                apimain.resultText[offset].text = apimain.results[first + offset];
            }
        }
    }

    /// <summary>
    /// Shows the ten results of the clicked series split in two: characters 0 and 1 go to
    /// resultText, character 2 to resultTextTwo, so each result needs at least three characters.
    /// </summary>
    public void seriesPB()
    {
        seriesPb = int.Parse(EventSystem.current.currentSelectedGameObject.name) * 10;
        int end = seriesPb + 10;
        int slot = 0;
        for (int i = seriesPb; i < end; i++)
        {
            apimain.resultText[slot].text = apimain.results[i].Substring(0, 2);
            apimain.resultTextTwo[slot].text = apimain.results[i][2].ToString();
            slot++;
        }
    }

    /// <summary>
    /// Scene 1 style clear of one series: removes every code whose first character equals first,
    /// takes each stake off its row, rebuilds the totals and reloads the buttons if they were
    /// showing that series.
    /// </summary>
    public void seriesIndiClear(string first)
    {
        Debug.Log("whay");
        List<string> list = new List<string>();
        // For "3" the code "3507" is removed and its stake, times multiplyInts[5] unless fThree,
        // comes off rowInts[5]; the row is the digit at position 1.
        foreach (KeyValuePair<string, int> item in betvalue)
        {
            if (item.Key[0].ToString() == first)
            {
                list.Add(item.Key);
                Debug.Log(item.Key[1]);
                if (!fThree)
                {
                    int row = int.Parse(item.Key[1].ToString());
                    rowInts[row] -= item.Value * multiplyInts[row];
                    Debug.Log("fthree");
                }
                else
                {
                    int row = int.Parse(item.Key[1].ToString());
                    rowInts[row] -= item.Value;
                    Debug.Log("fthree");
                }
            }
        }
        // Keys are removed after the loop because changing a SortedDictionary while enumerating it
        // throws.
        for (int i = 0; i < list.Count; i++)
        {
            betvalue.Remove(list[i]);
        }
        Debug.Log("???");
        // betMoney is rebuilt as the plain sum of rows, and every row label is written, zero rows
        // as "0".
        betMoney = 0;
        for (int j = 0; j < rowInts.Length; j++)
        {
            rowTexts[j].text = rowInts[j].ToString();
            if (sceneNum == 1)
            {
                rowRangeTwo[j].text = (rowInts[j] * 2).ToString();
            }
            betMoney += rowInts[j];
        }
        // Only when the buttons show the cleared series do they move to another series and reload.
        if (allTarget[0].nameInt[0].ToString() == first)
        {
            // The highest selected series and set win; with none selected the previous values
            // stay.
            for (int k = 0; k < seriesBool.Length; k++)
            {
                if (seriesBool[k])
                {
                    initialsSeries = k.ToString();
                }
                if (setsBool[k])
                {
                    initials = k.ToString();
                }
            }
            for (int l = 0; l < allTarget.Length; l++)
            {
                if (l < 10)
                {
                    allTarget[l].nameInt = initialsSeries + initials + "0" + l.ToString();
                    allTarget[l].nameText.text = allTarget[l].nameInt;
                }
                else
                {
                    allTarget[l].nameInt = initialsSeries + initials + l.ToString();
                    allTarget[l].nameText.text = allTarget[l].nameInt;
                }
                if (betvalue.ContainsKey(allTarget[l].nameInt))
                {
                    allTarget[l].Money = betvalue[allTarget[l].nameInt];
                    allTarget[l].middleMoney = betvalue[allTarget[l].nameInt];
                    allTarget[l].thisVal = betvalue[allTarget[l].nameInt];
                    allTarget[l].inputField.text = allTarget[l].thisVal.ToString();
                }
                else
                {
                    allTarget[l].Money = 0;
                    allTarget[l].middleMoney = 0;
                    allTarget[l].thisVal = 0;
                    allTarget[l].inputField.text = "";
                }
            }
        }
        // Scene 1: when the count of unselected series reaches exactly ten, the series of button
        // 0's code is marked selected again.
        if (sceneNum == 1)
        {
            int emptyCount = 0;
            for (int m = 0; m < series.Length; m++)
            {
                if (!seriesBool[m])
                {
                    emptyCount++;
                }
                if (emptyCount == 10)
                {
                    seriesBool[int.Parse(allTarget[0].nameInt[0].ToString())] = true;
                }
            }
            betDoubleText.text = (betMoney * 10).ToString();
        }
        // seriesYes is raised around switching allSeries off so allSeriesToggle skips its
        // clear-everything path.
        seriesYes = true;
        allSeries.isOn = false;
        seriesYes = false;
        mainmoneyText.text = mainMoney.ToString();
        betText.text = betMoney.ToString();
        if (sceneNum == 3)
        {
            betDoubleText.text = (betMoney * 10).ToString();
        }
        else
        {
            betDoubleText.text = (betMoney * multiplier).ToString();
        }
    }

    /// <summary>
    /// Removes every stake whose key holds the set (the digit as its second character, or in scene 2
    /// its label as the first). It takes the stakes off the set's row unweighted, then zeroes that
    /// row and rebuilds the totals.
    /// </summary>
    public void setsIndiClear(string first)
    {
        List<string> list = new List<string>();
        int index = int.Parse(first);
        bool isSceneTwo = sceneNum == 2;
        // Scene 2 codes begin with the set label, so the digit is turned into its alphaNames label
        // before matching; index keeps the number for the row.
        if (isSceneTwo)
        {
            first = alphaNames[int.Parse(first)];
        }
        foreach (KeyValuePair<string, int> item in betvalue)
        {
            Debug.Log(item.Key[0].ToString() + "  " + first);
            // Scene 2 matches the label at position 0; other scenes match position 1, the set
            // digit of a scene 1 code.
            if (item.Key[isSceneTwo ? 0 : 1].ToString() == first)
            {
                rowInts[index] -= item.Value;
                list.Add(item.Key);
            }
        }
        // Removal happens after the loop because the dictionary cannot change during enumeration.
        for (int i = 0; i < list.Count; i++)
        {
            Debug.Log(list[i]);
            betvalue.Remove(list[i]);
        }
        Debug.Log(allTarget[0].nameInt[0].ToString() + "  " + first);
        // The buttons are renamed and reloaded only when they show the cleared set.
        if (allTarget[0].nameInt[isSceneTwo ? 0 : 1].ToString() == first)
        {
            for (int j = 0; j < seriesBool.Length; j++)
            {
                // Loops over seriesBool.Length but reads setsBool; the highest selected set's
                // label becomes initials.
                if (setsBool[j])
                {
                    initials = alphaNames[j];
                    Debug.Log(initials);
                }
            }
            if (sceneNum == 3 || sceneNum == 2)
            {
                for (int k = 0; k < allTarget.Length; k++)
                {
                    if (k < 10)
                    {
                        allTarget[k].nameInt = initials + "0" + k.ToString();
                        allTarget[k].nameText.text = allTarget[k].nameInt;
                    }
                    else
                    {
                        allTarget[k].nameInt = initials + k.ToString();
                        allTarget[k].nameText.text = allTarget[k].nameInt;
                    }
                    if (betvalue.ContainsKey(allTarget[k].nameInt))
                    {
                        allTarget[k].Money = betvalue[allTarget[k].nameInt];
                        allTarget[k].middleMoney = betvalue[allTarget[k].nameInt];
                        allTarget[k].thisVal = betvalue[allTarget[k].nameInt];
                        allTarget[k].inputField.text = allTarget[k].thisVal.ToString();
                    }
                    else
                    {
                        allTarget[k].Money = 0;
                        allTarget[k].middleMoney = 0;
                        allTarget[k].thisVal = 0;
                        allTarget[k].inputField.text = "";
                    }
                }
            }
            else
            {
                // Outside scenes 2 and 3 the cleared set's image is made transparent and
                // remembered in colorStore.
                colorStore = index;
                colorSets[colorStore].color = alphaCol;
                for (int k = 0; k < allTarget.Length; k++)
                {
                    if (k < 10)
                    {
                        allTarget[k].nameInt = initialsSeries + initials + "0" + k.ToString();
                        allTarget[k].nameText.text = allTarget[k].nameInt;
                    }
                    else
                    {
                        allTarget[k].nameInt = initialsSeries + initials + k.ToString();
                        allTarget[k].nameText.text = allTarget[k].nameInt;
                    }
                    if (betvalue.ContainsKey(allTarget[k].nameInt))
                    {
                        allTarget[k].Money = betvalue[allTarget[k].nameInt];
                        allTarget[k].middleMoney = betvalue[allTarget[k].nameInt];
                        allTarget[k].thisVal = betvalue[allTarget[k].nameInt];
                        allTarget[k].inputField.text = allTarget[k].thisVal.ToString();
                    }
                    else
                    {
                        allTarget[k].Money = 0;
                        allTarget[k].middleMoney = 0;
                        allTarget[k].thisVal = 0;
                        allTarget[k].inputField.text = "";
                    }
                }
            }
        }
        mainmoneyText.text = mainMoney.ToString();
        betText.text = betMoney.ToString();
        rowInts[index] = 0;
        Debug.Log(first);
        rowTexts[index].text = "";
        if (sceneNum == 1)
        {
            // Only reached in scene 1, where first is still the digit string, so it indexes
            // rowRangeTwo directly.
            rowRangeTwo[int.Parse(first)].text = "";
        }
        seriesYes = true;
        Debug.Log("???");
        betMoney = 0;
        // Scene 2 writes only positive row labels; other scenes write every row, zeros as "0".
        if (sceneNum == 2)
        {
            for (int l = 0; l < rowInts.Length; l++)
            {
                if (rowInts[l] > 0)
                {
                    rowTexts[l].text = rowInts[l].ToString();
                }
                betMoney += rowInts[l];
            }
        }
        else
        {
            for (int l = 0; l < rowInts.Length; l++)
            {
                rowTexts[l].text = rowInts[l].ToString();
                if (sceneNum == 1)
                {
                    rowRangeTwo[l].text = (rowInts[l] * 2).ToString();
                }
                betMoney += rowInts[l];
            }
        }
        // seriesYes is still true here, so switching allSets off does not run allSetsToggle's
        // clear path.
        allSets.isOn = false;
        seriesYes = false;
        int emptyCount = 0;
        mainmoneyText.text = mainMoney.ToString();
        betText.text = betMoney.ToString();
        // Scene 1: when the count of unselected sets reaches exactly ten, the buttons are blanked
        // and set 0 is marked selected.
        if (sceneNum == 1)
        {
            for (int l = 0; l < sets.Length; l++)
            {
                if (!setsBool[l])
                {
                    emptyCount++;
                }
                if (emptyCount == 10)
                {
                    for (int m = 0; m < allTarget.Length; m++)
                    {
                        allTarget[m].Money = 0;
                        allTarget[m].middleMoney = 0;
                        allTarget[m].thisVal = 0;
                        allTarget[m].inputField.text = "";
                    }
                    setsBool[0] = true;
                }
            }
            betDoubleText.text = (betMoney * multiplier).ToString();
        }
        else
        {
            // Other scenes need twenty unselected sets counted before clearFunc runs, once, when
            // the count reaches twenty.
            for (int l = 0; l < sets.Length; l++)
            {
                if (!setsBool[l])
                {
                    emptyCount++;
                }
                if (emptyCount == 20)
                {
                    Debug.Log("affsf");
                    clearFunc();
                }
            }
            betDoubleText.text = (betMoney * multiplier).ToString();
        }
    }

    /// <summary>
    /// Set picker that keeps only the clicked set: stores the buttons' stakes, deselects every set,
    /// selects the clicked one and reloads the buttons under its codes.
    /// </summary>
    public void tripleLogicSetsClear()
    {
        for (int i = 0; i < multBets.Length; i++)
        {
            multBets[i].money = 0;
            multBets[i].tmpIn.text = "";
        }
        toggleYes = true;
        for (int i = 0; i < sets.Length; i++)
        {
            sets[i].isOn = false;
            setsBool[i] = false;
            colorSets[i].color = Color.white;
        }
        // Stakes are stored under the old codes, with "B" in scene 3 while BoxButton is not
        // interactable, before the buttons are renamed.
        string key = "";
        for (int i = 0; i < allTarget.Length; i++)
        {
            if (allTarget[i].Money > 0)
            {
                if (sceneNum == 3)
                {
                    if (BoxButton.interactable)
                    {
                        key = allTarget[i].nameInt;
                    }
                    else
                    {
                        key = allTarget[i].nameInt + "B";
                    }
                }
                else
                {
                    key = allTarget[i].nameInt;
                }
                if (!betvalue.ContainsKey(key))
                {
                    betvalue.Add(key, allTarget[i].Money);
                }
                else
                {
                    betvalue[key] = allTarget[i].Money;
                }
            }
        }
        // The clicked object's name must be an integer within alphaNames; scene 2 also copies it
        // into hkUP.j.
        int index = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        if (sceneNum == 2)
        {
            hkUP.j = index;
        }
        initials = alphaNames[index];
        setsBool[index] = true;
        colorStore = index;
        if (sceneNum == 3 || sceneNum == 2)
        {
            for (int i = 0; i < allTarget.Length; i++)
            {
                if (i < 10)
                {
                    allTarget[i].nameInt = initials + "0" + i.ToString();
                    allTarget[i].nameText.text = allTarget[i].nameInt;
                }
                else
                {
                    allTarget[i].nameInt = initials + i.ToString();
                    allTarget[i].nameText.text = allTarget[i].nameInt;
                }
                // Scene 3 reloads from the "B" key in the same mode it stored under, so each mode
                // shows only its own stakes.
                if (sceneNum == 3)
                {
                    if (BoxButton.interactable)
                    {
                        key = allTarget[i].nameInt;
                    }
                    else
                    {
                        key = allTarget[i].nameInt + "B";
                    }
                }
                else
                {
                    key = allTarget[i].nameInt;
                }
                if (betvalue.ContainsKey(key))
                {
                    allTarget[i].Money = betvalue[key];
                    allTarget[i].middleMoney = betvalue[key];
                    allTarget[i].thisVal = betvalue[key];
                    allTarget[i].inputField.text = allTarget[i].thisVal.ToString();
                }
                else
                {
                    allTarget[i].Money = 0;
                    allTarget[i].middleMoney = 0;
                    allTarget[i].thisVal = 0;
                    allTarget[i].inputField.text = "";
                }
            }
        }
        else
        {
            // Scene 1 marks the chosen set's image transparent and recolors the border by its
            // index.
            colorSets[colorStore].color = alphaCol;
            border.color = borderColor[index];
            for (int i = 0; i < allTarget.Length; i++)
            {
                if (i < 10)
                {
                    allTarget[i].nameInt = initialsSeries + initials + "0" + i.ToString();
                    allTarget[i].nameText.text = allTarget[i].nameInt;
                }
                else
                {
                    allTarget[i].nameInt = initialsSeries + initials + i.ToString();
                    allTarget[i].nameText.text = allTarget[i].nameInt;
                }
                if (betvalue.ContainsKey(allTarget[i].nameInt))
                {
                    allTarget[i].Money = betvalue[allTarget[i].nameInt];
                    allTarget[i].middleMoney = betvalue[allTarget[i].nameInt];
                    allTarget[i].thisVal = betvalue[allTarget[i].nameInt];
                    allTarget[i].inputField.text = allTarget[i].thisVal.ToString();
                }
                else
                {
                    allTarget[i].Money = 0;
                    allTarget[i].middleMoney = 0;
                    allTarget[i].thisVal = 0;
                    allTarget[i].inputField.text = "";
                }
            }
        }
        toggleYes = false;
    }

    /// <summary>
    /// Handles the allSeries toggle: when on, writes the button stakes into every series; when off,
    /// clears the whole sheet and keeps only the series shown on the buttons.
    /// </summary>
    public void allSeriesToggle()
    {
        // Counts series entries that are null or destroyed; the body runs only with fewer than ten
        // missing and seriesYes false.
        int missingCount = 0;
        for (int i = 0; i < series.Length; i++)
        {
            if (!series[i])
            {
                missingCount++;
            }
        }
        Debug.Log(missingCount);
        toggleYes = true;
        if (!seriesYes && missingCount < 10)
        {
            if (allSeries.isOn)
            {
                // With toggleYes true each tripleLogicSeriesCheck call keeps initialsSeries = i;
                // in scene 1 the button stakes land in series 0 to 9 for every selected set, for
                // example three sets give thirty code blocks.
                for (int i = 0; i < series.Length; i++)
                {
                    series[i].isOn = true;
                    seriesBool[i] = true;
                    initialsSeries = i.ToString();
                    tripleLogicSeriesCheck();
                }
            }
            else
            {
                // The off path empties betvalue, every row and every button, so no stake survives.
                toggleYes = true;
                for (int i = 0; i < allTarget.Length; i++)
                {
                    allTarget[i].Money = 0;
                    allTarget[i].middleMoney = 0;
                    allTarget[i].thisVal = 0;
                    allTarget[i].inputField.text = "";
                }
                betvalue.Clear();
                for (int i = 0; i < rowInts.Length; i++)
                {
                    rowInts[i] = 0;
                    // rowRangeTwo is cleared here in every scene, so it needs as many entries as
                    // rowInts.
                    rowRangeTwo[i].text = "";
                    rowTexts[i].text = "";
                }
                Debug.Log("???");
                betMoney = 0;
                for (int i = 0; i < series.Length; i++)
                {
                    series[i].isOn = false;
                    seriesBool[i] = false;
                }
                // Reselects the series shown on the buttons, a scene 1 code's first character. Other
                // scenes take the first button's tens digit, series 0.
                seriesBool[int.Parse(allTarget[0].nameInt[sceneNum == 1 ? 0 : 1].ToString())] = true;
                toggleYes = false;
            }
        }
        toggleYes = false;
    }

    /// <summary>
    /// Handles the allSets toggle: when on, writes the button stakes into every set; when off,
    /// blanks buttons and multBets and keeps only the set shown on the buttons.
    /// </summary>
    public void allSetsToggle()
    {
        int missingCount = 0;
        for (int i = 0; i < series.Length; i++)
        {
            if (!sets[i])
            {
                missingCount++;
            }
        }
        toggleYes = true;
        if (!seriesYes && missingCount < 10)
        {
            if (allSets.isOn)
            {
                for (int i = 0; i < sets.Length; i++)
                {
                    sets[i].isOn = true;
                    setsBool[i] = true;
                    initials = alphaNames[i];
                    // tripleLogicSetsCheck still parses the clicked object's name, so the control
                    // behind this call needs an integer name; toggleYes keeps initials =
                    // alphaNames[i].
                    tripleLogicSetsCheck();
                }
            }
            else
            {
                // Unlike allSeriesToggle this path leaves betvalue and rowInts as they are; scene
                // 2 also runs clearFunc, which resets the entry fields.
                toggleYes = true;
                for (int i = 0; i < setsBool.Length; i++)
                {
                    sets[i].isOn = false;
                }
                for (int i = 0; i < allTarget.Length; i++)
                {
                    allTarget[i].Money = 0;
                    allTarget[i].middleMoney = 0;
                    allTarget[i].thisVal = 0;
                    allTarget[i].inputField.text = "";
                }
                for (int i = 0; i < multBets.Length; i++)
                {
                    multBets[i].money = 0;
                    multBets[i].tmpIn.text = "";
                }
                if (sceneNum == 2)
                {
                    Debug.Log("affsf");
                    clearFunc();
                }
                for (int i = 0; i < sets.Length; i++)
                {
                    sets[i].isOn = false;
                    setsBool[i] = false;
                }
                // Reselects the set shown on the buttons: its label is a scene 1 code's second
                // character and the first character elsewhere.
                setsBool[alphaNames.IndexOf(allTarget[0].nameInt[sceneNum == 1 ? 1 : 0].ToString())] = true;
                toggleYes = false;
            }
        }
        toggleYes = false;
    }

    /// <summary>
    /// Selects or clears sets 0 to 9 together from the half toggle. Sets whose toggles are off have
    /// their flags cleared first so the flags match the toggles.
    /// </summary>
    public void allSetsToggleFirstHalf()
    {
        for (int i = 0; i < sets.Length; i++)
        {
            if (!sets[i].isOn)
            {
                setsBool[i] = false;
            }
        }
        int missingCount = 0;
        // Only the first ten set toggles are tested for null or destroyed entries.
        for (int i = 0; i < 10; i++)
        {
            if (!sets[i])
            {
                missingCount++;
            }
        }
        toggleYes = true;
        if (!seriesYes && missingCount < 10)
        {
            if (half.isOn)
            {
                // Each of sets 0 to 9 is marked and given the button stakes through
                // tripleLogicSetsCheck.
                for (int i = 0; i < 10; i++)
                {
                    sets[i].isOn = true;
                    setsBool[i] = true;
                    initials = alphaNames[i];
                    tripleLogicSetsCheck();
                }
            }
            else
            {
                toggleYes = true;
                // Each set is cleared through setsIndiClear, which also rebuilds totals and may
                // reload the buttons.
                for (int i = 0; i < 10; i++)
                {
                    setsIndiClear(i.ToString());
                }
                // The buttons are blanked only when the displayed set (first code character) is
                // in the first half.
                if (alphaNames.IndexOf(allTarget[0].nameInt[0].ToString()) < 10)
                {
                    for (int i = 0; i < allTarget.Length; i++)
                    {
                        allTarget[i].Money = 0;
                        allTarget[i].middleMoney = 0;
                        allTarget[i].thisVal = 0;
                        allTarget[i].inputField.text = "";
                    }
                }
                // Rows 0 to 9 are zeroed afterward so the half ends empty whatever weighting the
                // stakes had.
                for (int i = 0; i < 10; i++)
                {
                    rowInts[i] = 0;
                    rowTexts[i].text = "";
                    if (sceneNum == 1)
                    {
                        rowRangeTwo[i].text = "";
                    }
                }
                for (int i = 0; i < 10; i++)
                {
                    sets[i].isOn = false;
                    setsBool[i] = false;
                }
                // Reselects the set of the displayed codes, so a selection remains even if all ten
                // were cleared.
                setsBool[alphaNames.IndexOf(allTarget[0].nameInt[0].ToString())] = true;
                toggleYes = false;
            }
        }
        toggleYes = false;
    }

    /// <summary>
    /// Same as allSetsToggleFirstHalf for sets 10 upward, driven by secondHalf.
    /// </summary>
    public void allSetsToggleSecondHalf()
    {
        for (int i = 0; i < sets.Length; i++)
        {
            if (!sets[i].isOn)
            {
                setsBool[i] = false;
            }
        }
        int missingCount = 0;
        // Tests sets 10 up to series.Length for null or destroyed entries.
        for (int i = 10; i < series.Length; i++)
        {
            if (!sets[i])
            {
                missingCount++;
            }
        }
        toggleYes = true;
        if (!seriesYes && missingCount < 10)
        {
            if (secondHalf.isOn)
            {
                for (int i = 10; i < sets.Length; i++)
                {
                    sets[i].isOn = true;
                    setsBool[i] = true;
                    initials = alphaNames[i];
                    tripleLogicSetsCheck();
                }
            }
            else
            {
                toggleYes = true;
                for (int i = 10; i < sets.Length; i++)
                {
                    setsIndiClear(i.ToString());
                }
                // The buttons are blanked only when the displayed set is in the second half.
                if (alphaNames.IndexOf(allTarget[0].nameInt[0].ToString()) >= 10)
                {
                    for (int i = 0; i < allTarget.Length; i++)
                    {
                        allTarget[i].Money = 0;
                        allTarget[i].middleMoney = 0;
                        allTarget[i].thisVal = 0;
                        allTarget[i].inputField.text = "";
                    }
                }
                for (int i = 10; i < rowInts.Length; i++)
                {
                    rowInts[i] = 0;
                    rowTexts[i].text = "";
                    if (sceneNum == 1)
                    {
                        rowRangeTwo[i].text = "";
                    }
                }
                Debug.Log("???");
                // betMoney is zeroed here without being summed from the remaining rows.
                betMoney = 0;
                for (int i = 10; i < sets.Length; i++)
                {
                    sets[i].isOn = false;
                    setsBool[i] = false;
                }
                setsBool[alphaNames.IndexOf(allTarget[0].nameInt[0].ToString())] = true;
                Debug.Log(allTarget[0].nameInt[1].ToString());
                toggleYes = false;
            }
        }
        toggleYes = false;
    }

    /// <summary>
    /// Hides the buttons at even indices (00, 02, ...) with their name labels and shows the odd
    /// ones; multBets 0 to 9 follow the same pattern. Index i + 1 is read, so allTarget needs an
    /// even length.
    /// </summary>
    public void evenButtons()
    {
        for (int i = 0; i < allTarget.Length; i += 2)
        {
            allTarget[i].gameObject.SetActive(false);
            allTarget[i].nameText.gameObject.SetActive(false);
            allTarget[i + 1].gameObject.SetActive(true);
            allTarget[i + 1].nameText.gameObject.SetActive(true);
        }
        for (int i = 0; i < 10; i += 2)
        {
            multBets[i].gameObject.SetActive(false);
            multBets[i + 1].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Mirror of evenButtons: hides odd-index buttons and labels and shows even ones, with multBets
    /// 0 to 9 likewise.
    /// </summary>
    public void oddButtons()
    {
        for (int i = 1; i < allTarget.Length; i += 2)
        {
            allTarget[i].gameObject.SetActive(false);
            allTarget[i].nameText.gameObject.SetActive(false);
            allTarget[i - 1].gameObject.SetActive(true);
            allTarget[i - 1].nameText.gameObject.SetActive(true);
        }
        for (int i = 1; i < 10; i += 2)
        {
            multBets[i].gameObject.SetActive(false);
            multBets[i - 1].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows every button, name label and multBets entry again.
    /// </summary>
    public void allButtons()
    {
        for (int i = 0; i < allTarget.Length; i++)
        {
            allTarget[i].gameObject.SetActive(true);
            allTarget[i].nameText.gameObject.SetActive(true);
        }
        for (int i = 0; i < multBets.Length; i++)
        {
            multBets[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Thin wrapper so a UI event can run tripleLogicSeriesCheck.
    /// </summary>
    public void seriesChanges()
    {
        tripleLogicSeriesCheck();
    }

    /// <summary>
    /// Thin wrapper so a UI event can run tripleLogicSetsCheck.
    /// </summary>
    public void setsChanges()
    {
        tripleLogicSetsCheck();
    }

    /// <summary>
    /// Runs assignMoneyFunc on ten consecutive buttons from the index in the clicked object's name:
    /// "30" covers buttons 30 to 39, so the start can be at most allTarget.Length - 10.
    /// </summary>
    public void horiZontalRows()
    {
        int start = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        for (int i = start; i < start + 10; i++)
        {
            allTarget[i].assignMoneyFunc();
        }
    }

    /// <summary>
    /// Runs assignMoneyFunc down one column: "3" covers buttons 3, 13, ..., 93, stopping below
    /// index 100.
    /// </summary>
    public void verticalRows()
    {
        int i = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        while (i < 100)
        {
            allTarget[i].assignMoneyFunc();
            i += 10;
        }
    }

    /// <summary>
    /// Runs assignMoneyFunc on every button in order.
    /// </summary>
    public void allRowsthree()
    {
        for (int i = 0; i < allTarget.Length; i++)
        {
            allTarget[i].assignMoneyFunc();
        }
    }

    /// <summary>
    /// Resets the sheet. Scene 1 empties betvalue, rows, buttons and every toggle, then reselects
    /// the series and set of the displayed codes; other scenes reset the apimain entry fields. Both
    /// end with advancebet.clearAll.
    /// </summary>
    public void clearFunc()
    {
        // toggleYes is raised for the scene 1 reset so toggles switched off here do not take names
        // from the clicked object.
        if (sceneNum == 1)
        {
            betvalue.Clear();
            toggleYes = true;
            for (int i = 0; i < multBets.Length; i++)
            {
                multBets[i].money = 0;
                multBets[i].tmpIn.text = "";
            }
            for (int i = 0; i < allTarget.Length; i++)
            {
                allTarget[i].Money = 0;
                allTarget[i].middleMoney = 0;
                allTarget[i].thisVal = 0;
                allTarget[i].inputField.text = "";
            }
            for (int i = 0; i < rowInts.Length; i++)
            {
                rowInts[i] = 0;
                rowTexts[i].text = "";
                if (sceneNum == 1)
                {
                    rowRangeTwo[i].text = "";
                }
            }
            betMoney = 0;
            // Indexed by sets.Length but also clears series, seriesBool, setsBool and colorSets,
            // so all five need that length.
            for (int i = 0; i < sets.Length; i++)
            {
                sets[i].isOn = false;
                series[i].isOn = false;
                seriesBool[i] = false;
                setsBool[i] = false;
                colorSets[i].color = Color.white;
            }
            toggleYes = false;
            mainmoneyText.text = mainMoney.ToString();
            betText.text = betMoney.ToString();
            betDoubleText.text = (betMoney * 2).ToString();
            allSeries.isOn = false;
            allSets.isOn = false;
            // Reselects from the unchanged codes: button 0 "3500" gives series 3 and button 1
            // "3501" gives set 5, whose image is made transparent.
            if (sceneNum == 1)
            {
                seriesBool[int.Parse(allTarget[0].nameInt[0].ToString())] = true;
                setsBool[int.Parse(allTarget[1].nameInt[1].ToString())] = true;
                colorSets[int.Parse(allTarget[1].nameInt[1].ToString())].color = alphaCol;
                betDoubleText.text = (betMoney * 10).ToString();
                betDoubleText.text = (betMoney * multiplier).ToString();
            }
            else
            {
                seriesBool[0] = true;
                if (sceneNum == 3)
                {
                    if (!BoxButton.interactable || !stanButton.interactable)
                    {
                        setsBool[alphaNames.IndexOf(allTarget[1].nameInt[0].ToString())] = true;
                    }
                }
                else
                {
                    Debug.Log(alphaNames.IndexOf(allTarget[1].nameInt[0].ToString()));
                    setsBool[alphaNames.IndexOf(allTarget[1].nameInt[0].ToString())] = true;
                }
            }
            if (sceneNum == 2)
            {
                if (familyTogg.isOn)
                {
                    familyTogg.isOn = false;
                }
                half.isOn = false;
                secondHalf.isOn = false;
                apimain.advancebet.outSelectNums.text = "";
            }
            apimain.advancebet.selectNums.text = "";
        }
        else
        {
            // Outside scene 1 each entry field's lists are emptied, grouping dropped, its from,
            // numbers and tick controls reopened, the money field locked, texts blanked and
            // counters zeroed.
            for (int i = 0; i < apimain.fields.Length; i++)
            {
                apimain.fields[i].fromSort.Clear();
                apimain.fields[i].allValues.Clear();
                apimain.fields[i].allValuesSend.Clear();
                apimain.fields[i].allinOne.Clear();
                apimain.fields[i].nums.Clear();
                apimain.fields[i].finalCal.Clear();
                apimain.fields[i].finalval.Clear();
                apimain.fields[i].isGroup = false;
                apimain.fields[i].fromfield.interactable = true;
                apimain.fields[i].numbers.interactable = true;
                apimain.fields[i].tick.interactable = true;
                apimain.fields[i].moneyField.interactable = false;
                apimain.fields[i].tick.isOn = false;
                apimain.fields[i].fromfield.text = "";
                apimain.fields[i].moneyField.text = "";
                apimain.fields[i].numbers.text = "";
                apimain.fields[i].monText.text = "";
                betDoubleText.text = "";
                apimain.fields[i].monNums = 0;
                apimain.fields[i].fromNums = 0;
            }
            // Resets the chip to 10, which also reruns apimain.calculateTotal.
            tenCoins();
            betMoney = 0;
            betText.text = "";
        }
        // Runs in every scene, so advance-bet draw selections are always dropped by a clear.
        apimain.advancebet.clearAll();
    }

    /// <summary>
    /// Each chip method sets multiplier to its value, lights only its highlight slot and reruns
    /// apimain.calculateTotal; 30 uses slot 2, so chipHighlights needs at least eight entries for
    /// the 500 chip.
    /// </summary>
    public void thirtyCoins()
    {
        multiplier = 30;
        for (int i = 0; i < chipHighlights.Length; i++)
        {
            chipHighlights[i].gameObject.SetActive(false);
        }
        chipHighlights[2].gameObject.SetActive(true);
        apimain.calculateTotal();
    }

    /// <summary>
    /// Chip 500, highlight slot 7.
    /// </summary>
    public void fiveHundredCoins()
    {
        multiplier = 500;
        for (int i = 0; i < chipHighlights.Length; i++)
        {
            chipHighlights[i].gameObject.SetActive(false);
        }
        chipHighlights[7].gameObject.SetActive(true);
        apimain.calculateTotal();
    }

    /// <summary>
    /// Chip 10, highlight slot 0; clearFunc uses this outside scene 1.
    /// </summary>
    public void tenCoins()
    {
        multiplier = 10;
        for (int i = 0; i < chipHighlights.Length; i++)
        {
            chipHighlights[i].gameObject.SetActive(false);
        }
        chipHighlights[0].gameObject.SetActive(true);
        apimain.calculateTotal();
    }

    /// <summary>
    /// Chip 20, highlight slot 1.
    /// </summary>
    public void twentyCoins()
    {
        multiplier = 20;
        for (int i = 0; i < chipHighlights.Length; i++)
        {
            chipHighlights[i].gameObject.SetActive(false);
        }
        chipHighlights[1].gameObject.SetActive(true);
        apimain.calculateTotal();
    }

    /// <summary>
    /// Chip 40, highlight slot 3.
    /// </summary>
    public void fourtyCoins()
    {
        multiplier = 40;
        for (int i = 0; i < chipHighlights.Length; i++)
        {
            chipHighlights[i].gameObject.SetActive(false);
        }
        chipHighlights[3].gameObject.SetActive(true);
        apimain.calculateTotal();
    }

    /// <summary>
    /// Chip 70, highlight slot 5.
    /// </summary>
    public void seventyoins()
    {
        multiplier = 70;
        for (int i = 0; i < chipHighlights.Length; i++)
        {
            chipHighlights[i].gameObject.SetActive(false);
        }
        chipHighlights[5].gameObject.SetActive(true);
        apimain.calculateTotal();
    }

    /// <summary>
    /// Chip 50, highlight slot 4.
    /// </summary>
    public void fifityCoins()
    {
        multiplier = 50;
        for (int i = 0; i < chipHighlights.Length; i++)
        {
            chipHighlights[i].gameObject.SetActive(false);
        }
        chipHighlights[4].gameObject.SetActive(true);
        apimain.calculateTotal();
    }

    /// <summary>
    /// Chip 100, highlight slot 6.
    /// </summary>
    public void hundredCoins()
    {
        multiplier = 100;
        for (int i = 0; i < chipHighlights.Length; i++)
        {
            chipHighlights[i].gameObject.SetActive(false);
        }
        chipHighlights[6].gameObject.SetActive(true);
        apimain.calculateTotal();
    }

    /// <summary>
    /// Only shows the advance-bet panel; F5 calls this too.
    /// </summary>
    public void advancedBetFunc()
    {
        advanceObj.SetActive(true);
    }

    /// <summary>
    /// Blanks every button's stake fields without touching betvalue or row totals, so stored stakes
    /// stay.
    /// </summary>
    public void cancelBetRight()
    {
        for (int i = 0; i < allTarget.Length; i++)
        {
            allTarget[i].inputField.text = "";
            allTarget[i].Money = 0;
            allTarget[i].thisVal = 0;
            allTarget[i].middleMoney = 0;
        }
    }

    /// <summary>
    /// Like cancelBetRight but also deletes the PlayerPrefs key per button, "allTarget0",
    /// "allTarget1" and so on.
    /// </summary>
    public void cancelbetClear()
    {
        for (int i = 0; i < allTarget.Length; i++)
        {
            allTarget[i].inputField.text = "";
            allTarget[i].Money = 0;
            allTarget[i].thisVal = 0;
            allTarget[i].middleMoney = 0;
            PlayerPrefs.DeleteKey("allTarget" + i.ToString());
        }
    }

}
