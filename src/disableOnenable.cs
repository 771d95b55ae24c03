/*
 * Hides its own GameObject three seconds after each time it is enabled, using a coroutine started
 * in OnEnable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class disableOnenable : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine(disableObj());
    }

    IEnumerator disableObj()
    {
        yield return new WaitForSeconds(3f);
        gameObject.SetActive(false);
    }
}
