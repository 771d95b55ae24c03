/*
 * Copies a toggle's state into thousandml's series or sets flag arrays, using the GameObject's
 * name as the array index.
 */
using UnityEngine;
using UnityEngine.UI;

public class toggleThousand : MonoBehaviour
{
    public Toggle toggle;
    public Button Parent;
    public thousandmainLogic thousandml;


    public void toggleEnabled()
    {
        // Nothing happens while thousandml.toggleYes is true. Turning on clears the flag of every
        // series whose toggle is off, then sets this one, e.g. an object named 2 sets
        // seriesBool[2], and calls seriesChanges.
        if (!thousandml.toggleYes)
        {
            if (toggle.isOn)
            {
                for (int i = 0; i < thousandml.seriesBool.Length; i++)
                {
                    if (thousandml.series[i].isOn == false)
                    {
                        thousandml.seriesBool[i] = false;
                    }
                }
                thousandml.seriesBool[int.Parse(gameObject.name)] = true;
                thousandml.seriesChanges();
            }
            else
            {
                // Turning off clears only this index and passes the name string to
                // seriesIndiClear.
                thousandml.seriesBool[int.Parse(gameObject.name)] = false;
                thousandml.seriesIndiClear(gameObject.name);
            }
        }
    }
    public void toggleEnabledTwo()
    {
        // Same flow as toggleEnabled, applied to setsBool, sets, setsChanges and setsIndiClear.
        if(!thousandml.toggleYes)
        {
            if (toggle.isOn)
            {
                for (int i = 0; i < thousandml.setsBool.Length; i++)
                {
                    if (thousandml.sets[i].isOn == false)
                    {
                        thousandml.setsBool[i] = false;
                    }
                }
                thousandml.setsBool[int.Parse(gameObject.name)] = true;
                thousandml.setsChanges();
            }
            else
            {
                thousandml.setsBool[int.Parse(gameObject.name)] = false;
                thousandml.setsIndiClear(gameObject.name);
                Debug.Log("fascfsdfsf");
            }
        }
    }
   
    
}
