/*
 * Captures the screen with the promos object shown, saves the capture as a PNG under the app's
 * persistent data folder, and hands the file to an Android share intent. takeScreenShotAndShare
 * starts the capture coroutine, which starts the share coroutine once the file is written. In the
 * editor the image is still saved, but no intent is sent.
 */
using System.Collections; 
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class ShareImage : MonoBehaviour {
public GameObject promos;
    public void takeScreenShotAndShare()
    {
        StartCoroutine(takeScreenshotAndSave());
    }

    private IEnumerator takeScreenshotAndSave()
    {
        string path = string.Empty;
        
promos.SetActive(true);
        // ReadPixels has to run after rendering finishes, so the coroutine waits for the end of
        // the frame; promos is enabled before the wait so it is drawn in the captured frame.
        yield return new WaitForEndOfFrame();
		promos.SetActive(true);

        Texture2D screenImage = new Texture2D(Screen.width, Screen.height);
        
		screenImage.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenImage.Apply();
		// promos is hidden as soon as the pixels are read, so it stays on screen only for the
		// captured frame.
		promos.SetActive(false);
        byte[] imageBytes = screenImage.EncodeToPNG();
        // The texture is destroyed once it is encoded, because only the PNG bytes are used after
        // this point.
        Destroy(screenImage);
		// CreateDirectory does nothing when the folder already exists, and the file name is fixed,
		// so each share overwrites the same file.
		Directory.CreateDirectory(Application.persistentDataPath+ "/Renlano");
	   path = Application.persistentDataPath + "/Renlano/GamePromo.png";
        //Save Image
        File.WriteAllBytes(path, imageBytes);

        StartCoroutine(shareScreenshot(path));
    }

    private IEnumerator shareScreenshot(string destination)    {
	
		string ShareSubject = "Real car parking simulator 3d";
		string shareLink = "Link: \nhttps://play.google.com/store/apps/details?id=com.example.car.parking";
        string textToShare = "Download and play top game from PlayStore.";
		
		Debug.Log(destination);

        if (!Application.isEditor) {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));


            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), textToShare + shareLink);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), ShareSubject);
			intentObject.Call<AndroidJavaObject>("setType", "image/png");

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

            currentActivity.Call("startActivity", intentObject);
        }
        yield return null;
    }
}
