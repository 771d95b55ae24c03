/*
 * Spreads a three-character entry typed into tmpIn across five linked fields and moves input to
 * the next row of thousandml.kpatta, using this GameObject's name as the row index.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class pattaMultBets : MonoBehaviour
{
    public thousandmainLogic thousandml;
    public TMP_InputField tmpIn;
    public TMP_InputField straight;
    public TMP_InputField box;
    public TMP_InputField fp;
    public TMP_InputField bp;
    public TMP_InputField sp;
    public int Name;

    public void setInput()
    {
        // Exactly three characters: "123" puts 123 in straight and box, 12 in fp, 23 in bp and 13
        // in sp, then locks all five.
        if (tmpIn.text.Length == 3)
        {
            string thisTmp = tmpIn.text;
            straight.text= thisTmp;
            box.text= thisTmp;
            fp.text= thisTmp.Substring(0,2);
            bp.text= thisTmp.Substring(1,2);
            sp.text=thisTmp[0]+thisTmp[thisTmp.Length-1].ToString();
            straight.interactable = false;
            box.interactable = false;
            fp.interactable = false;
            bp.interactable = false;
            sp.interactable = false;

            //nextrow
            thousandml.kpatta.calKun= int.Parse(gameObject.name)+1;
            thousandml.kpatta.field = thousandml.kpatta.calKun;
            thousandml.kpatta.tmp[thousandml.kpatta.field].ActivateInputField();
            Debug.Log(thousandml.kpatta.tmp[thousandml.kpatta.field].isActiveAndEnabled);

        }
        else if (tmpIn.text.Length < 3)
        {
            // Fewer than three characters clears and unlocks the five fields; longer text matches
            // neither branch and changes nothing.
            straight.text = "";
            box.text = "";
            fp.text = "";
            bp.text = "";
            sp.text = "";
            straight.interactable=true;
            box.interactable=true;
            fp.interactable = true;
            bp.interactable = true;
            sp.interactable = true;
        }
    }
    /// <summary>
    /// Makes this row current in kpatta and marks its five fields yellow until
    /// selectInputfieldVerticalDeselect restores white.
    /// </summary>
    public void selectInputfieldVertical()
    {
        thousandml.kpatta.mainPanel = true;
        thousandml.kpatta.calKun = int.Parse(gameObject.name);
        thousandml.kpatta.field = thousandml.kpatta.calKun;
        straight.image.color = Color.yellow;
        box.image.color = Color.yellow;
        fp.image.color = Color.yellow;
        bp.image.color = Color.yellow;
        sp.image.color = Color.yellow;
    }
    public void selectInputfieldVerticalDeselect()
    {
        straight.image.color = Color.white;
        box.image.color = Color.white;
        fp.image.color = Color.white;
        bp.image.color = Color.white;
        sp.image.color = Color.white;
    }
    
}
