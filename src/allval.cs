using System.IO;
using UnityEngine;

public class allval : MonoBehaviour
{
    /// <summary>
    /// Deletes the files kept in the "tent" folder under persistentDataPath.
    /// </summary>
    public void deleteData()
    {
        DirectoryInfo dir = new DirectoryInfo(Application.persistentDataPath + "/tent/");
        if (dir.Exists)
        {
            foreach (FileInfo f in dir.GetFiles())
            {
                f.Delete();
            }
        }
    }
}
