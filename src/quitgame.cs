/*
 * Button handlers that quit the application or load scene index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class quitGame : MonoBehaviour
{
    public void quit()
    {
        Application.Quit();
    }

    public void openResult()
    {
        SceneManager.LoadScene(2);
    }

}
