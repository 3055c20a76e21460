/*
 * Connects Android lifecycle and key events to a Java plugin class, fetching the current Unity
 * activity each time and passing it in. Awake creates the ad, Update asks for the exit dialog on
 * Home, Escape or Menu, and pause, resume and quit stop or restart the plugin's preloading.
 */
using UnityEngine;

public class AndroidBackBtn : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
			AndroidJavaClass Sample = new AndroidJavaClass("com.garvolio.aidplugin.AidPlugin");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject jo = unity.GetStatic<AndroidJavaObject>("currentActivity");
				
			// Running in Awake means the ad is set up before this component's Update can request
			// the exit dialog.
			Sample.CallStatic("createAid", jo,"YOUR_AID_MEDIA_CODE");
	}
	
	void Update()
	{
		
			// GetKeyDown is true only on the frame the key goes down, so showExitDialog is called
			// once per press.
			if (Input.GetKeyDown(KeyCode.Home)||Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.Menu))
			{
				
			AndroidJavaClass Sample = new AndroidJavaClass("com.garvolio.aidplugin.AidPlugin");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = unity.GetStatic<AndroidJavaObject>("currentActivity");

			Sample.CallStatic("showExitDialog", jo);
			}

		
	}

	void OnApplicationPause(bool pause)
	{
		// Unity passes true when the app goes to the background and false when it comes back, so
		// preloading is paused only while the app is hidden.
		if(pause == true)
		{

			AndroidJavaClass Sample = new AndroidJavaClass("com.garvolio.aidplugin.AidPlugin");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = unity.GetStatic<AndroidJavaObject>("currentActivity");
			Sample.CallStatic("stopPreloading", jo);
		}
		// activate again (emerge from pause)
		else
		{
			AndroidJavaClass Sample = new AndroidJavaClass("com.garvolio.aidplugin.AidPlugin");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = unity.GetStatic<AndroidJavaObject>("currentActivity");

      		Sample.CallStatic("startPreloading", jo);
		}
	}

	/// <summary>
	/// Preloading is stopped on quit as well as on pause.
	/// </summary>
	void OnApplicationQuit()
	{
		AndroidJavaClass Sample = new AndroidJavaClass("com.garvolio.aidplugin.AidPlugin");
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = unity.GetStatic<AndroidJavaObject>("currentActivity");
		Sample.CallStatic("stopPreloading", jo);
	}
}
