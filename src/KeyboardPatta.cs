/*
 * Moves keyboard focus around the 60 TMP input fields in tmp using the arrow keys, treating them
 * as a grid of rows of ten. Update calls arrowKeys each frame only while mainPanel is true and
 * thousandml's touchDisable object is inactive in the hierarchy. field holds the focused index.
 * Left and right step by one and up and down by ten. A vertical and a horizontal arrow pressed in
 * the same frame step diagonally by nine or eleven.
 */
using UnityEngine;
using TMPro;

public class keyboardPatta : MonoBehaviour
{
    public TMP_InputField[] tmp;
    public TMP_InputField[] tmpTwo;
    public thousandmainLogic thousandml;
    /// <summary>
    /// Focused index into tmp; each single-step branch undoes a move that would leave 0 to 59.
    /// </summary>
    public int field;
    public bool mainPanel=true;
    /// <summary>
    /// Scratch index for diagonal moves, set back to field after every move so the next diagonal
    /// starts from the focused field.
    /// </summary>
    public int calKun;

    // Update is called once per frame
    public void Update()
    {
        if(!thousandml.touchDisable.activeInHierarchy)
        {
        if (mainPanel)
        {
            arrowKeys();
        }
        }
    }

    public void arrowKeys()
    {
        // Both keys must go down in the same frame. The target is tried on calKun first, and field
        // only moves if the target stays in range. For example, from field 25 Up+Right goes to 16,
        // while from field 5 it would give -4, so focus stays on 5.
        if (Input.GetKeyDown(KeyCode.UpArrow) && Input.GetKeyDown(KeyCode.RightArrow))
        {
            calKun -= 9;
            if(calKun<0)
            {
                calKun = field;
            }
            else
            {
                field -= 9;
                Debug.Log(field);
                calKun = field;
                tmp[field].ActivateInputField();
            }
            // Returning here keeps the single-arrow checks below from acting on the same key
            // presses.
            return;
        }
        else if (Input.GetKeyDown(KeyCode.UpArrow) && Input.GetKeyDown(KeyCode.LeftArrow))
        {
            calKun -= 11;
            if (calKun<0)
            {
                calKun = field;
            }
            else
            {
                       
                field -= 11;
                Debug.Log(field);
                calKun = field;
                tmp[field].ActivateInputField();
            }
            return;
        }
        else if (Input.GetKeyDown(KeyCode.DownArrow) && Input.GetKeyDown(KeyCode.LeftArrow))
        {
            calKun += 9;
            if(calKun>59)
            {
                calKun = field;
            }
            else
            {
                field += 9;
                Debug.Log(field);
                calKun = field;
                tmp[field].ActivateInputField();
            }
            return;
        }
        else if (Input.GetKeyDown(KeyCode.DownArrow) && Input.GetKeyDown(KeyCode.RightArrow))
        {
            calKun += 11;
            if(calKun>59)
            {
                calKun = field;
            }
            else
            {
                field += 11;
                Debug.Log(field);
                calKun = field;
                tmp[field].ActivateInputField();
            }
            return;
        }
        else if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            field++;
            // Past the last field the step is undone, so focus stays on 59.
            if (field > 59)
            {
                field--;
                return;
            }
            else
            {

                calKun = field;
                tmp[field].ActivateInputField();

            }

        }

        // The checks below are separate ifs, not part of the chain above, so more than one single
        // arrow can move focus in the same frame.
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            // Moves one row down, for example 45 to 55; from 55 the target 65 is undone.
            field += 10;
            if (field > 59)
            {
                field -= 10;
                return;
            }
            else
            {
                calKun = field;
                tmp[field].ActivateInputField();

            }

        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            field--;
            if (field < 0)
            {
                field++;
                return;
            }
            else
            {
                        
                calKun = field;
                tmp[field].ActivateInputField();
            }
        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            field -= 10;
            if (field < 0)
            {
                field += 10;
                return;
            }
            else
            {
                calKun = field;
                tmp[field].ActivateInputField();

            }


        }
    }

}
