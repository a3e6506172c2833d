/*
 * Takes a full-screen screenshot, saves it as a PNG in the app's persistent data folder and, on a
 * device, passes it to another Android app with an ACTION_SEND intent. Two things start a capture:
 * a touch released over this object's GUITexture, or a call to ShareButton. ShareButton also hides
 * the photo panel and shows the watermark first, so the capture shows that layout. Both paths run
 * the same coroutine, which shows the panel and hides the watermark again when it ends.
 * isProcessing stops a second capture from starting while one is running.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System;

public class AndroidShare : MonoBehaviour
{
    /// <summary>
    /// The coroutine sets this to true in its first statement, before its first yield.
    /// StartCoroutine runs that part at once, so a second request in the same frame already sees
    /// true.
    /// </summary>
    bool isProcessing = false;
    private int Score = 3;
    public GameObject PhotoPanel;
    public GameObject WaterMark;

    void Update()
    {
        if (Input.touches.Length > 0 && GetComponent<GUITexture>().HitTest(Input.touches[0].position))
        {
            if (Input.touches[0].phase == TouchPhase.Began)
            {
                GetComponent<GUITexture>().enabled = false;
            }
            if (Input.touches[0].phase == TouchPhase.Ended && !isProcessing)
            {
                StartCoroutine(ShareScreenshot());
            }
        }
    }
    public void ShareButton()
    {
        PhotoPanel.SetActive(false);
        WaterMark.SetActive(true);
        if (!isProcessing)
        {
            StartCoroutine(ShareScreenshot());
        }
    }

    public IEnumerator ShareScreenshot()
    {
        isProcessing = true;

        // The 0.6 second wait gives the panel and watermark changes time to render. ReadPixels
        // then waits for the end of the frame, when the frame has finished drawing.
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForEndOfFrame();

        // The texture is RGB24 with no alpha and matches the screen size. On a 1080x1920 screen
        // that is 1080*1920*3 = 6,220,800 raw bytes before PNG compression.
        Texture2D screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
        screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenTexture.Apply();

        byte[] dataToSave = screenTexture.EncodeToPNG();
        // The PNG bytes are already held in dataToSave, so the texture can be destroyed now to
        // free its memory.
        Destroy(screenTexture);
        // The file name is the local time to the second. Two captures within the same second get
        // the same name, and WriteAllBytes overwrites the earlier file.
        string destination = Path.Combine(Application.persistentDataPath, System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
        File.WriteAllBytes(destination, dataToSave);

        // In the editor the file is only saved; the Java calls run only on a device.
        if (!Application.isEditor)
        {

            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            // The Intent setters return the intent itself, so Call is typed to AndroidJavaObject
            // and the returned value is ignored.
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject curActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

            // Android 7 and later refuse a file:// URI handed to another app, so the file goes out
            // through the FileProvider that Plugins/Android declares, readable by the receiver.
            AndroidJavaClass fileProvider = new AndroidJavaClass("androidx.core.content.FileProvider");
            // The authority string is the app identifier plus ".fileprovider". It must match the
            // authority of the provider declared for the app, or getUriForFile fails.
            AndroidJavaObject uriObject = fileProvider.CallStatic<AndroidJavaObject>("getUriForFile", curActivity, Application.identifier + ".fileprovider", new AndroidJavaObject("java.io.File", destination));
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("addFlags", 1); // Intent.FLAG_GRANT_READ_URI_PERMISSION
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "I created this with 'Build Craft Exploration' on Android https://play.google.com/store/apps/details?id=com.example.buildcraftexploration");
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "SUBJECT");
            intentObject.Call<AndroidJavaObject>("setType", "image/png");
            // startActivity returns without waiting for the share to finish, so the lines below
            // run right after the intent is sent.
            curActivity.Call("startActivity", intentObject);
        }
        isProcessing = false;
        PhotoPanel.SetActive(true);
        WaterMark.SetActive(false);
    }
}
