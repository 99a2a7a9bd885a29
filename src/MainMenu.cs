/*
 * Main menu controller: on start it leaves fullscreen and, if GameManager's myad flag is set,
 * initializes the AdMob interstitial, and each frame it reapplies landscape-left orientation.
 * btnPlay loads build index 1 and btnRateUs hands off to MyAdsManager.RateUs.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	private AndroidJavaObject currentActivity;
	string toastString;

	// Use this for initialization
	void Start () {
		Screen.fullScreen = false;

		if (GameManager.Instance.myad) 
		{
			MyAdsManager.InitializeAdmobInterstitial();
		}
	}
	public void MyShowToastMethod() { 
		showToastOnUiThread ("It worked");
	}
	
	void showToastOnUiThread(string toastString) { 
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		
		this.toastString = toastString;
		// showToast runs later on the Android UI thread and reads the toastString and
		// currentActivity fields, so both are set before the runnable is posted.
		currentActivity.Call( "runOnUiThread", new AndroidJavaRunnable(showToast));
	}
	
	
	void showToast() { 
		Debug.Log ("Running on UI thread");
		
		AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
		AndroidJavaClass Toast = new AndroidJavaClass("android.widget.Toast");
		AndroidJavaObject javaString = new AndroidJavaObject("java.lang.String", toastString);
		AndroidJavaObject toast = Toast.CallStatic<AndroidJavaObject>("makeText", context, javaString, Toast.GetStatic<int>("LENGTH_SHORT"));
		toast.Call("show"); 
	}

	
	
	void btnPlay () 
	{
		Application.LoadLevel(1);
	}

	void btnRateUs () 
	{
		Debug.Log("rate us");
		MyAdsManager.RateUs();
	}
	
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
