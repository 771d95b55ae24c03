/*
 * Exposes DownloadToFile, which takes three strings and performs no work.
 */
using UnityEngine;

public class newTabWebgl : MonoBehaviour
{
    public void DownloadToFile(string content, string tickNum, string time)
    {
    }
}
