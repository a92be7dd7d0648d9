/*
 * Takes a screenshot and, on a device, hands it with the link text to the Android share chooser
 * through an ACTION_SEND intent. ShareBtnPress starts the ShareScreenshot coroutine only while
 * isProcessing is false, so presses made during a share are ignored. The coroutine clears
 * isProcessing only after OnApplicationFocus has set isFocus back to true.
 */
using System.Collections;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Social_Media_Share : MonoBehaviour
{
    private bool isProcessing = false;
    private bool isFocus = false;
    [HideInInspector] public string link = string.Empty;
    [HideInInspector] public string destination = "screenshot.png";

    public void ShareBtnPress()
    {
        if (!isProcessing)
            StartCoroutine(ShareScreenshot());
    }

    IEnumerator ShareScreenshot()
    {
        isProcessing = true;

        // Waiting for the end of the frame lets the capture hold a fully rendered frame.
        yield return new WaitForEndOfFrame();

        // A bare file name lands under persistentDataPath, where the share finds it.
        ScreenCapture.CaptureScreenshot(destination);
        string path = Path.Combine(Application.persistentDataPath, destination);

        // In the editor no intent is built, and the coroutine goes straight to the focus wait.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + path);

            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), link);

            intentObject.Call<AndroidJavaObject>("setType", "image/jpeg");

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

            AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Explore More Creativity");
            currentActivity.Call("startActivity", chooser);

            // Gives the chooser a real-time second before the focus wait below begins.
            yield return new WaitForSecondsRealtime(1);
        }



        // Another share is allowed only after focus comes back.
        yield return new WaitUntil(() => isFocus);
        isProcessing = false;
    }

    void OnApplicationFocus(bool focus)
    {
        isFocus = focus;
    }
}
