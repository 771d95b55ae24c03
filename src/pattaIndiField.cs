/*
 * Drives one row of the bet grid held in thousandml.apimain.fields: the from field takes two-digit
 * numbers and aa-bb ranges, the numbers field takes single digits, and the tick closes a group
 * with the unticked rows above it. calculateMoney expands the from text into allValuesSend and
 * drops values other editable rows hold; checkforrepeat drops digits whose value-plus-digit code
 * is already in the shared pbNums list. tickFunc locks the group and opens the money field, then
 * showMoney prices it from pair products and writes the scaled grand total to thousandml. Field
 * rewrites are deferred to the end of the frame by coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class pattaIndiField : MonoBehaviour
{
    /// <summary>
    /// Index of this row inside thousandml.apimain.fields; the group walks step from here down to
    /// 0.
    /// </summary>
    public int row;
    /// <summary>
    /// Copied into keyPb.betrow by most handlers and doubled to pick the kb.Row slot in setRowFrom
    /// and setRowTo.
    /// </summary>
    public int keyboard;
    /// <summary>
    /// Re-entry guard shared by numberGaps and otherSplit.
    /// </summary>
    private bool isUpdatingText;
    public TMP_InputField fromfield;
    public TMP_InputField numbers;
    public TMP_InputField moneyField;
    public TextMeshProUGUI monText;
    public Toggle tick;
    public int limit;
    public int arraystart;
    public thousandmainLogic thousandml;
    public keyboardPB keyPb;
    /// <summary>
    /// Count of digits left in the numbers field after checkforrepeat removes repeated codes.
    /// </summary>
    public int monNums;
    /// <summary>
    /// Count of distinct two-digit values left in allValuesSend after calculateMoney.
    /// </summary>
    public int fromNums;
    public int money;
    /// <summary>
    /// Set when this row's tick is accepted; group walks in showMoney and tickFunc stop at an
    /// earlier row with this flag.
    /// </summary>
    public bool isGroup;
    /// <summary>
    /// Tokens of the from text: single numbers, aa-bb ranges, or "aa-" for a descending range;
    /// joined back with spaces to rewrite the field.
    /// </summary>
    public List<string> fromSort=new List<string>(); 
    /// <summary>
    /// Only the values produced by expanding ranges, used to drop single tokens a range already
    /// covers.
    /// </summary>
    public List<string> allValues = new List<string>();
    /// <summary>
    /// Every two-digit value this row contributes, zero-padded; other rows read it to build pbNums.
    /// </summary>
    public List<string> allValuesSend= new List<string>();
    public List<string> nums = new List<string>();
    public List<string> finalval= new List<string>();
    public List<string> finalCal= new List<string>();
    /// <summary>
    /// One monNums entry per value, per row in the group, so showMoney can multiply every pair of
    /// entries.
    /// </summary>
    public List<int> allinOne= new List<int>();
    /// <summary>
    /// Handle of the pending deferred write to fromfield, stopped before a new one starts so only
    /// the newest text lands.
    /// </summary>
    private Coroutine updateCoroutine;
    private Coroutine updateCoroutineTwo;
    public keyboardPB kb;


    void Update()
    {

        
    }
    /// <summary>
    /// Parses fromfield into values, removes those already used by other editable rows, and
    /// schedules the cleaned text to be written back.
    /// </summary>
    public void calculateMoney()
    {
        
        keyPb.betrow = keyboard;
        // Text shorter than two characters falls to the else branch, which resets this row's lists
        // and counts.
        if (!string.IsNullOrWhiteSpace(fromfield.text) && fromfield.text.Length >= 2)
        {

            // Drops a dash trailing a completed range, e.g. "10-20-" becomes "10-20", then spaces
            // are stripped and doubled dashes merged.
            string pattern = @"-(\d+)-$";
            string result = Regex.Replace(fromfield.text, pattern, "-$1");
            result = result.Replace(" ", "");
            result = result.Replace("--", "-");

            // Every third position should be a separator, so a space is inserted where no dash is:
            // "1020-25" becomes "10 20-25". Each insertion shifts later characters, which keeps
            // the next separator at az+3.
            for (int az=2; az< result.Length; az+=3)
            {
                if (result[az] != '-')
                {
                    result = result.Insert(az, " ");
                }
            }
            allValues.Clear();
            allValuesSend.Clear();
            finalval.Clear();
            fromSort = result.Split(" ").ToList();
            for (int t = 0; t < fromSort.Count; t++)
            {
                // A five-character dashed token is a range; the range "20-25" adds 20, 21, 22, 23,
                // 24 and 25 to both lists.
                if ((fromSort[t].Contains("-") == true) && fromSort[t].Length == 5)
                {
                    string[] ends = fromSort[t].Split("-");
                    // A descending range such as "30-10" adds no values and is kept only as its
                    // start followed by a dash.
                    if (int.Parse(ends[0]) > int.Parse(ends[1]))
                    {
                        fromSort[t] = ends[0] + "-";
                    }
                    else
                    {
                        // Values below 10 get a leading zero so every entry is two characters,
                        // e.g. 5 becomes "05".
                        for (int z = int.Parse(ends[0]); z <= int.Parse(ends[1]); z++)
                        {
                            if (z > 9)
                            {
                                allValues.Add(z.ToString());
                                allValuesSend.Add(z.ToString());
                            }
                            else
                            {
                                allValues.Add("0" + z.ToString());
                                allValuesSend.Add("0" + z.ToString());
                            }

                        }
                    }

                }
                else if ((fromSort[t].Contains("-") == true) && fromSort[t].Length == 2)
                {
                    // A two-character token with a dash is dropped, and t is stepped back so the
                    // element that shifts into this index is still checked.
                    fromSort.RemoveAt(t);
                    t--;
                }
                else if(fromSort[t].Length == 2)
                {
                    // A plain two-character token is already a padded value and is added as is.
                    allValuesSend.Add(fromSort[t]);
                }
                else
                {
                    // Any other token gets a leading zero, so a lone digit "7" is added as "07".
                    allValuesSend.Add("0"+fromSort[t]);
                }
            }
            // Duplicates are removed from both lists, so "12 12" counts once.
            fromSort=fromSort.Distinct().ToList();
            allValuesSend = allValuesSend.Distinct().ToList();
            // A single number that one of this row's ranges already covers is removed from the
            // tokens, though its value stays in allValuesSend.
            for (int t = 0; t < fromSort.Count;t++)
            {
                if (fromSort[t].Contains("-") == false && allValues.Contains(fromSort[t]))
                {
                    fromSort.RemoveAt(t);
                    t--;
                }
            }
            // pbNums is rebuilt from the values of every other row whose from field is still
            // interactable; locked rows do not take part in the conflict check.
            thousandml.apimain.pbNums.Clear();
            for (int x = 0; x < thousandml.apimain.fields.Length; x++)
            {
                if (x != row && thousandml.apimain.fields[x].fromfield.IsInteractable())
                {
                    for (int y = 0; y < thousandml.apimain.fields[x].allValuesSend.Count; y++)
                    {
                        thousandml.apimain.pbNums.Add(thousandml.apimain.fields[x].allValuesSend[y]);
                    }
                }
            }
            // For each of this row's values already used elsewhere, conflicting tokens are dropped
            // from the displayed text and the value is removed from allValuesSend, with c stepped
            // back to revisit the shifted index.
            for (int c = 0; c < allValuesSend.Count; c++)
            {


                if (thousandml.apimain.pbNums.Contains(allValuesSend[c]))
                {
                    for (int g = 0; g < fromSort.Count; g++)
                    {
                        if ((fromSort[g].Contains("-") == true) && fromSort[g].Length == 5)
                        {
                            string[] ends = fromSort[g].Split("-");
                            // A range token is dropped only if the value is strictly inside it:
                            // with "22" in another row, "20-25" is removed, while "22-25" is not
                            // removed on this test.
                            if (int.Parse(allValuesSend[c]) < int.Parse(ends[1]) && int.Parse(allValuesSend[c]) > int.Parse(ends[0]))
                            {
                                fromSort.RemoveAt(g);
                                g--;
                            }
                        }
                        else if (thousandml.apimain.pbNums.Contains(fromSort[g]) == true)
                        {
                            fromSort.RemoveAt(g);
                            g--;
                        }
                    }
                    allValuesSend.Remove(allValuesSend[c]);
                    c--;
                }

            }
            for (int f = 0; f < allValuesSend.Count; f++)
            {
                finalval.Add(allValuesSend[f]);
            }

            result = "";
            for (int s = 0; s < fromSort.Count; s++)
            {
                if (s != fromSort.Count - 1)
                {
                    result = result + fromSort[s] + " ";
                }
                else
                {
                    result += fromSort[s];
                }
            }
            // fromNums counts the values after conflict removal and is read by showMoney when it
            // builds allinOne.
            fromNums = allValuesSend.Count;
            // Stopping the pending write first means a fast second edit cannot be overwritten by
            // an older result.
            if (updateCoroutine != null)
            {
                StopCoroutine(updateCoroutine);
            }
            updateCoroutine = StartCoroutine(UpdateInputField(result));
            // Any edit of the numbers resets the tick, so the row must be ticked again before it
            // is priced.
            tick.isOn = false;
            
        }
        else
        {
            
            // Empty or one-character input clears the cost label and every value list so other
            // rows stop seeing this row's numbers.
            monText.text = "";
            fromSort.Clear();
            allValues.Clear();
            allValuesSend.Clear();
            finalval.Clear();
            fromNums = 0;
        }

    }
   
    /// <summary>
    /// Runs the same token parsing as calculateMoney on the joined text of a whole group, without
    /// conflict removal, then hands the joined digits to otherSplit.
    /// </summary>
    private void anothercalculate(string otherString,string otherSplitText)
    {
        keyPb.betrow = keyboard;
        // The length guard tests this row's own fromfield, not otherString.
        if (!string.IsNullOrWhiteSpace(fromfield.text) && fromfield.text.Length >= 2)
        {

            string pattern = @"-(\d+)-$";
            string result = Regex.Replace(otherString, pattern, "-$1");
            result = result.Replace(" ", "");
            result = result.Replace("--", "-");

            for (int az = 2; az < result.Length; az += 3)
            {
                if (result[az] != '-')
                {
                    result = result.Insert(az, " ");
                }
            }
            allValues.Clear();
            allValuesSend.Clear();
            fromSort = result.Split(" ").ToList();
            for (int t = 0; t < fromSort.Count; t++)
            {
                if ((fromSort[t].Contains("-") == true) && fromSort[t].Length == 5)
                {
                    string[] ends = fromSort[t].Split("-");
                    if (int.Parse(ends[0]) > int.Parse(ends[1]))
                    {
                        fromSort[t] = ends[0] + "-";
                    }
                    else
                    {
                        for (int z = int.Parse(ends[0]); z <= int.Parse(ends[1]); z++)
                        {
                            if (z > 9)
                            {
                                allValues.Add(z.ToString());
                                allValuesSend.Add(z.ToString());
                            }
                            else
                            {
                                allValues.Add("0" + z.ToString());
                                allValuesSend.Add("0" + z.ToString());
                            }

                        }
                    }

                }
                else if ((fromSort[t].Contains("-") == true) && fromSort[t].Length == 2)
                {
                    fromSort.RemoveAt(t);
                    t--;
                }
                else if (fromSort[t].Length == 2)
                {
                    allValuesSend.Add(fromSort[t]);
                }
                else
                {
                    allValuesSend.Add("0" + fromSort[t]);
                }
            }

            // otherSplit spaces out the digits and resets pbNums and nums through otherCheckFor.
            otherSplit(otherSplitText);


        }
        else
        {
            allValues.Clear();
            allValuesSend.Clear();
            fromSort.Clear();
            finalval.Clear();
            monText.text = "";
        }
            
    }
    /// <summary>
    /// Waits until the end of the frame before writing the text and moving the caret to its end.
    /// </summary>
    private IEnumerator UpdateInputField(string num)
    {
        yield return new WaitForEndOfFrame(); // Wait for the end of the frame
        fromfield.text = num;
        fromfield.caretPosition = num.Length;
    }
    /// <summary>
    /// Odd-length text loses its last character, e.g. "102" becomes "10"; the caret is then placed
    /// one past the text length.
    /// </summary>
    public void caretEnd()
    {
        if (fromfield.text.Length % 2 == 1)
        {
            fromfield.text = fromfield.text.Substring(0, fromfield.text.Length - 1);
        }
        fromfield.caretPosition = fromfield.text.Length + 1;
    }
    public void moneyEmpty()
    {
    }
    /// <summary>
    /// Prices this row's group when the tick is on and money is entered, then totals every row's
    /// cost into thousandml.
    /// </summary>
    public void showMoney()
    {
        // The shared total and its label are cleared first, so they stay empty when the tick is
        // off.
        thousandml.betMoney = 0;
        thousandml.betDoubleText.text = "";
        
        
        if (tick.isOn)
        {
            if (moneyField.text.Length > 0)
            {
               
                
                if (row != 0)
                {
                    string textfield = "";
                    string numsfield = "";
                    int pairs = 0;
                    // With the row above unticked, this row closes a new group that reaches back
                    // to the row after the previous group.
                    if (thousandml.apimain.fields[row - 1].tick.isOn == false)
                    {
                        allValuesSend.Clear();
                        allinOne.Clear();
                        // Walks upward from this row, stopping before any earlier row already
                        // marked as a group, and locks each visited row's inputs.
                        for (int i = row; i >= 0; i--)
                        {
                            Debug.Log(i);
                            if (thousandml.apimain.fields[i].isGroup==true && i!=row)
                            {
                                break;
                            }
                            thousandml.apimain.fields[i].fromfield.interactable = false;
                            thousandml.apimain.fields[i].numbers.interactable = false;
                            thousandml.apimain.fields[i].tick.interactable = false;
                            // Prepending keeps the joined text in top-to-bottom row order.
                            textfield = thousandml.apimain.fields[i].fromfield.text + textfield;
                            numsfield = thousandml.apimain.fields[i].numbers.text + numsfield;
                            
                            // Each row adds its monNums once per value, e.g. 2 values with 3
                            // digits add [3, 3].
                            for(int t = 0; t < thousandml.apimain.fields[i].fromNums; t++)
                            {
                                allinOne.Add(thousandml.apimain.fields[i].monNums);
                            }
                        }
                        
                        // Sums the product of every unordered pair: [3, 3, 2] gives 3*3 + 3*2 +
                        // 3*2 = 21.
                        for(int j=0;j< allinOne.Count-1; j ++)
                        {
                            for(int k = j+1; k < allinOne.Count; k++)
                            {
                                pairs += (allinOne[j] * allinOne[k]);
                                Debug.Log(j.ToString() + "*" + k.ToString() + "="+ (allinOne[j] * allinOne[k]).ToString());
                            }
                        }

                        if (string.IsNullOrWhiteSpace(moneyField.text) == false)
                        {
                            // The cost is the entered amount times the pair sum, e.g. 10 * 21 =
                            // 210; int.Parse throws on non-numeric text.
                            monText.text = (int.Parse(moneyField.text) * pairs).ToString();
                        }
                        else
                        {
                            monText.text = "";
                        }
                        
                        // The group's joined text is then parsed as one row, refilling this row's
                        // lists with the group's values.
                        anothercalculate(textfield,numsfield);
                        
                    }
                    else
                    {
                        
                        allinOne.Clear();
                        for (int t = 0; t < allValuesSend.Count; t++)
                        {
                            allinOne.Add(monNums);
                        }
                        // When the row above is ticked, only this row is priced: n values give
                        // n(n-1)/2 pairs times monNums squared, e.g. 4 values and 2 digits give 6
                        // * 4 = 24.
                        pairs = ((allValuesSend.Count) * (allValuesSend.Count - 1)) / 2;
                        pairs *= (monNums * monNums);
                        fromfield.interactable = false;
                        numbers.interactable = false;
                        tick.interactable = false;
                        if (string.IsNullOrWhiteSpace(moneyField.text) == false)
                        {
                            monText.text = (int.Parse(moneyField.text) * pairs).ToString();
                        }
                        else
                        {
                            monText.text = "";
                        }
                    }
                    
                }
                else
                {
                    
                    // The first row has no row above, so it is priced alone with the same pair
                    // formula.
                    allinOne.Clear();
                    for (int t = 0; t < allValuesSend.Count; t++)
                    {
                        allinOne.Add(monNums);
                    }
                    fromfield.interactable = false;
                    numbers.interactable = false;
                    tick.interactable = false;
                    int j = ((allValuesSend.Count) * (allValuesSend.Count-1))/2;
                    j *= (monNums * monNums);
                    if (string.IsNullOrWhiteSpace(moneyField.text) == false)
                    {
                        monText.text = (int.Parse(moneyField.text) * j).ToString();
                    }
                    else
                    {
                        monText.text = "";
                    }
                }
                // The grand total adds every row's non-empty cost label, so rows priced earlier
                // still count.
                thousandml.betMoney = 0;
                for (int i=0;i<thousandml.apimain.fields.Length;i ++)
                {
                    if (thousandml.apimain.fields[i].monText.text.Length > 0)
                    {
                        Debug.Log(thousandml.apimain.fields[i].monText.text.Length);
                        thousandml.betMoney += int.Parse(thousandml.apimain.fields[i].monText.text);
                    }
                    
                }
                
                // The total is multiplied by the number of selected times, with zero treated as
                // one: 45 with 3 times shows 135.
                int d = thousandml.apimain.advancebet.selectedTimes.Count;
                
                if (d == 0)
                {
                    d = 1;
                }
                Debug.Log(thousandml.betMoney);
                thousandml.betDoubleText.text = (thousandml.betMoney*d).ToString();
            }
            else
            {
                monText.text = "";
            }
        }


    }
    /// <summary>
    /// Unlike the other handlers, this copies row rather than keyboard into keyPb.betrow.
    /// </summary>
    public void setbetrow()
    {
        keyPb.betrow = row;
    }
    /// <summary>
    /// Deferred write to the numbers field, used by numberGaps.
    /// </summary>
    private IEnumerator UpdateInputFieldTwo(string num)
    {
        yield return new WaitForEndOfFrame(); // Wait for the end of the frame
        numbers.text = num;
        numbers.caretPosition = num.Length;
    }
    /// <summary>
    /// Each row has two kb.Row slots: keyboard*2 here and keyboard*2+1 in setRowTo, so keyboard 3
    /// maps to 6 and 7.
    /// </summary>
    public void setRowFrom()
    {
        kb.Row = (keyboard*2);
        
    }
    public void setRowTo()
    {
        kb.Row = (keyboard * 2)+1;

    }
    /// <summary>
    /// Validates a tick on this row; on success it marks the row as a group end, locks the group's
    /// inputs, opens the money field, and clears every row below.
    /// </summary>
    public void tickFunc()
    {
        keyPb.betrow = keyboard;
        
        int singleValueRows=0;
        string fromString= "";
        string numsString="";
        bool isAvailable = false;
        int lastField=0;
        // Counts editable rows holding a single two-character entry and records the last editable
        // row holding any entry of two or more characters.
        for (int i = 0; i < thousandml.apimain.fields.Length; i++)
        {
            if (thousandml.apimain.fields[i].fromfield.text.Length==2 && thousandml.apimain.fields[i].fromfield.IsInteractable()==true)
            {
                singleValueRows++;
                lastField = i;
            }
            else if(thousandml.apimain.fields[i].fromfield.text.Length>2 && thousandml.apimain.fields[i].fromfield.IsInteractable() == true)
            {
                lastField = i;
                isAvailable = true;
            }
        }
        Debug.Log(row.ToString()+ " " + lastField.ToString());
        // A row with at most two characters cannot be ticked while an editable row with an entry
        // lies below it.
        if (thousandml.apimain.fields[row].fromfield.text.Length <= 2 && row < lastField)
        {
            Debug.Log("asdasda");
            tick.isOn = false;
            return;

        }
        // A lone single-value row with no longer entry anywhere is unticked; execution continues
        // so the tick-off branch clears the money inputs.
        if (singleValueRows == 1 && isAvailable == false)
        {
            Debug.Log("djh");
            tick.isOn = false;
        }
        else
        {
            for (int i = row; i >= 0; i--)
            {
                if (thousandml.apimain.fields[i].fromfield.text.Length > 0)
                {
                    if (thousandml.apimain.fields[i].tick.interactable == false)
                    {
                        break;
                    }
                    fromString += thousandml.apimain.fields[i].fromfield.text;
                    numsString += thousandml.apimain.fields[i].numbers.text;
                }
            }
        }

        


        // An unticked row closes its money field and clears its amount and cost, then returns.
        if (tick.isOn == false)
        {
            Debug.Log("fdih");
            moneyField.interactable = false;
            moneyField.text = "";
            monText.text = "";
            return;
        }
        else
        {
            // Evaluates as (tick on and from empty) or numbers empty; since the tick is on here,
            // either empty field rejects it.
            if (tick.isOn == true && string.IsNullOrWhiteSpace(fromfield.text) || string.IsNullOrWhiteSpace(numbers.text))
            {
                Debug.Log("fdih");
                tick.isOn = false;
                moneyField.text = "";
                monText.text = "";
                return;
            }
            else
            {
                // Locks the tick and moves focus to the money field so the amount can be typed
                // next.
                isGroup = true;
                tick.interactable = false;
                moneyField.interactable = true;
                moneyField.ActivateInputField();
                if (row != 0)
                {
                    // With the row above unticked, every row back to the previous group end is
                    // locked, matching the group showMoney prices.
                    if (thousandml.apimain.fields[row - 1].tick.isOn == false)
                    {
                        for (int i = row; i >= 0; i--)
                        {
                            if (thousandml.apimain.fields[i].isGroup == true && i != row)
                            {
                                break;
                            }
                            thousandml.apimain.fields[i].fromfield.interactable = false;
                            thousandml.apimain.fields[i].numbers.interactable = false;
                            thousandml.apimain.fields[i].tick.interactable = false;
                        }
                    }
                    else
                    {
                        // With the row above ticked, this row forms a group of its own, so only it
                        // is locked.
                        thousandml.apimain.fields[row].fromfield.interactable = false;
                        thousandml.apimain.fields[row].numbers.interactable = false;
                        thousandml.apimain.fields[row].tick.interactable = false;
                    }
                }
                else
                {
                    thousandml.apimain.fields[row].fromfield.interactable = false;
                    thousandml.apimain.fields[row].numbers.interactable = false;
                    thousandml.apimain.fields[row].tick.interactable = false;
                }
                
            }
        }

        // Reached only on a successful tick: every row below loses its text and tick, so groups
        // are built strictly from top to bottom.
        for (int i = row+1; i < thousandml.apimain.fields.Length; i++)
        {
            thousandml.apimain.fields[i].fromfield.text = "";
            thousandml.apimain.fields[i].numbers.text = "";
            thousandml.apimain.fields[i].tick.isOn = false;

        }
        

    }
    /// <summary>
    /// Respaces the numbers field so each character is separated by a single space, e.g. "123" or
    /// "1 23" becomes "1 2 3".
    /// </summary>
    public void numberGaps()
    {
        // The flag is cleared before the deferred write runs, so it only blocks re-entry during
        // this call.
        if (!isUpdatingText) // Prevent infinite loop
        {
            
            keyPb.betrow = keyboard;
            isUpdatingText = true;
            // Remove existing spaces from the input
            string input = numbers.text.Replace(" ", "");

            // Split the input string into its individual characters and rejoin them with spaces
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < input.Length; i++)
            {
                char currentChar = input[i];
                sb.Append(currentChar);

                if (i < input.Length - 1)
                {
                    sb.Append(" ");
                }
            }

            // Convert the StringBuilder to a string
            string result = sb.ToString();
            if (updateCoroutineTwo != null)
            {
                StopCoroutine(updateCoroutineTwo);
            }
            updateCoroutineTwo = StartCoroutine(UpdateInputFieldTwo(result));
            // Changing the digits resets the tick, so the row has to be ticked again before it is
            // priced.
            tick.isOn = false;
            isUpdatingText=false;
        }
    }
    /// <summary>
    /// Tidies a half-typed from field, then removes digits whose value-plus-digit code is already
    /// taken by earlier rows of the same group or by this row.
    /// </summary>
    public void checkforrepeat()
    {
        if (fromfield.text.Length > 2)
        {
            // A dash in the last two characters removes the last three, then one more if the
            // length is odd: "10 20-" becomes "10 " and then "10".
            if (fromfield.text.Substring(fromfield.text.Length-2).Contains("-"))
            {
                fromfield.text = fromfield.text.Substring(0, fromfield.text.Length-3);
                if (fromfield.text.Length % 2 != 0)
                {
                    fromfield.text = fromfield.text.Substring(0, fromfield.text.Length - 1);
                }
            }
            else if (fromfield.text.Substring(fromfield.text.Length-2).Contains(" "))
            {
                // A trailing partial entry loses its last character, e.g. "10 2" becomes "10 ".
                fromfield.text = fromfield.text.Substring(0, fromfield.text.Length - 1);
            }
        }
        else if(fromfield.text.Length == 1)
        {
            // A lone digit is padded, so "5" becomes "05".
            fromfield.text ="0" + fromfield.text;
        }
        // pbNums is rebuilt from the earlier rows back to the last locked one; each code joins a
        // value and a digit, so value "12" with digit "3" gives "123".
        thousandml.apimain.pbNums.Clear();
        for (int i = row; i >= 0; i--)
        {
            if (thousandml.apimain.fields[i].tick.interactable == false && i != row)
            {
                break;
            }
            if (i != row && thousandml.apimain.fields[i].allValuesSend.Count > 0)
            {
                List<string> digits = thousandml.apimain.fields[i].numbers.text.Split(" ").ToList();
                for (int z = 0; z < digits.Count; z++)
                {
                    for (int zt = 0; zt < thousandml.apimain.fields[i].allValuesSend.Count; zt++)
                    {
                        string code = thousandml.apimain.fields[i].allValuesSend[zt] + digits[z];
                        thousandml.apimain.pbNums.Add(code);
                    }
                }
            }

        }
        
        // Example: earlier codes hold "123"; this row has values 12 and 14 with digits "3 4".
        // "123" is found so 3 is marked, "143", "124" and "144" are added, and the field becomes
        // "4".
        if (fromfield.text.Length >= 2 && numbers.text.Length > 0)
        {
            nums = numbers.text.Split(" ").ToList();
            List<string> numsToRemove = new List<string>();
            for (int i = 0; i < nums.Count; i++)
            {
                for (int z = 0; z < allValuesSend.Count; z++)
                {
                    string code = allValuesSend[z] + nums[i];
                    if (thousandml.apimain.pbNums.Contains(code) == false)
                    {
                        thousandml.apimain.pbNums.Add(code);
                    }
                    else
                    {
                        numsToRemove.Add(nums[i]);
                    }
                }
            }
            // List.Remove drops one occurrence per call, so a digit marked once for each clashing
            // value is removed that many times.
            for(int k = 0; k < numsToRemove.Count; k++)
            {
                nums.Remove(numsToRemove[k]);
            }

            string result = "";
            // monNums is the digit count showMoney multiplies; finalCal receives a copy of the
            // kept digits.
            monNums = nums.Count;
            finalCal.Clear();
            for (int i=0;i < nums.Count; i++)
            {
                finalCal.Add(nums[i]);
                if (i != nums.Count - 1)
                {
                    result = result + nums[i] + " ";
                }
                else
                {
                    result += nums[i];
                }
            }
            numbers.text = (result);

        }
        else
        {
            // With too short a from entry but digits present, nums and monNums keep their previous
            // values; only an empty numbers field resets them.
            if (numbers.text.Length == 0)
            {
                nums.Clear();
                monNums = 0;
            }
            
        }

    }
    /// <summary>
    /// Synchronous counterpart of numberGaps: spaces the given digits and passes them to
    /// otherCheckFor instead of writing to a field.
    /// </summary>
    public void otherSplit(string digits)
    {
        if (!isUpdatingText) // Prevent infinite loop
        {
            
            
            
            keyPb.betrow = keyboard;
            isUpdatingText = true;
            // Remove existing spaces from the input
            string input = digits.Replace(" ", "");

            // Split the input string into its individual characters and rejoin them with spaces
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < input.Length; i++)
            {
                char currentChar = input[i];
                sb.Append(currentChar);

                if (i < input.Length - 1)
                {
                    sb.Append(" ");
                }
            }

            // Convert the StringBuilder to a string
            string result = sb.ToString();
            otherCheckFor(result);
            isUpdatingText = false;
        }
    }
    /// <summary>
    /// Clears the shared pbNums list and replaces nums with the space-separated digits.
    /// </summary>
    public void otherCheckFor(string numsText)
    {
        thousandml.apimain.pbNums.Clear();
        nums = ((numsText).Split(" ")).ToList();
    }
    /// <summary>
    /// Keeps the first occurrence of each character in order, e.g. "3323" returns "32".
    /// </summary>
    private string RemoveDuplicateCharacters(string input)
    {
        HashSet<char> seen = new HashSet<char>();
        List<char> unique = new List<char>();
        foreach (char c in input)
        {
            if (seen.Add(c))
            {
                unique.Add(c);
            }
        }
        return new string(unique.ToArray());
    }
}
