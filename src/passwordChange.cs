/*
 * Changes the logged-in account's password through a web request. updatePassword starts
 * changePasswordAPI only when the new and confirmation fields match; otherwise it reports the
 * mismatch in passResult. The request sends loginID.logedId and the old and new passwords as
 * escaped query parameters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using TMPro;

public class passwordChange : MonoBehaviour
{
    public TMP_InputField oldPassword;
    public TMP_InputField newPassword;
    public TMP_InputField confirmPassword;
    public GameObject passwordChanged;
    public TextMeshProUGUI passResult;


    public void resetPassword()
    {
        // Both new fields are set to the same single space, so they compare equal in
        // updatePassword.
        newPassword.text = " ";
        confirmPassword.text = " ";
        oldPassword.text = " ";
    }
    public void updatePassword()
    {
        if (newPassword.text == confirmPassword.text)
        {
            StartCoroutine(changePasswordAPI());
        }
        else
        {
            passResult.text = "New Passwords do not match";
        }
    }

    IEnumerator changePasswordAPI()
    {
        using UnityWebRequest www = UnityWebRequest.Get("http://api.drawserver.example/Home/Fun_Change_Password_admin/?retailerid=" + UnityWebRequest.EscapeURL(loginID.logedId) + "&oldpassword=" + UnityWebRequest.EscapeURL(oldPassword.text) + "&newpassword=" + UnityWebRequest.EscapeURL(newPassword.text));
        Debug.Log("http://api.drawserver.example/Home/Fun_Change_Password/?retailerid=" + loginID.logedId);

        yield return www.SendWebRequest();
        // A transport error stores a message in loginID.networkError and reloads scene 0.
        if (www.error != null)
        {
            loginID.networkError = "Slow Connection Detected";
            Debug.Log("Error" + www.error);
            SceneManager.LoadScene(0);
            yield break;
        }
        // JsonUtility cannot read a top-level JSON array, so the reply is wrapped as the Items
        // field of passwordObj.
        string json = "{\"Items\":" + www.downloadHandler.text + "}";
        Debug.Log(www.downloadHandler.text);
        passwordObj answer = JsonUtility.FromJson<passwordObj>(json);
        // Success needs that exact text in the first row; an empty reply or any other text is
        // reported as an invalid password.
        if (answer.Items != null && answer.Items.Length > 0 && answer.Items[0].Column1 == "Password updated.")
        {
            Debug.Log("Password updated");
            passwordChanged.SetActive(true);
            passResult.text = "Password Updated";
        }
        else
        {
            passResult.text = "Invalid Password";
            Debug.Log("password not updated");
        }
    }

    [System.Serializable]
    public class passwordclass
    {
        public string Column1;
    }
    [System.Serializable]
    public class passwordObj
    {
        public passwordclass[] Items;
    }
}
