/*
 * Clears the text of every entry in pbad.texts on the first Update after each enable, in the
 * editor as well as in play, then does nothing until enabled again.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

[ExecuteInEditMode]
public class editHelp : MonoBehaviour
{
    public GameObject[] copys;

    [SerializeField] int yourParameter;
    public float ypos;
    public float yIn;
    public Transform parent;
    bool ena=true;
    public pbAdminScript pbad;

    private void Update()
    {
        if(ena)
        {
            for (int i = 0; i < pbad.texts.Count; i++)
            {
                pbad.texts[i].text="";
            }
            ena = false;
        }
    }
    private void OnEnable()
    {
        ena = true;
    }
}
