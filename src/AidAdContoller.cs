/*
 * Counts starts in PlayerPrefs and, on every third one, creates an ad through an Android plugin
 * with aid_id and shows its exit dialog.
 */
using UnityEngine;

public class AidAdContoller : MonoBehaviour {

	public string aid_id;
	
	// Use this for initialization
	void Start () {
		int count=PlayerPrefs.GetInt("playCount", 0);
		count++;
		// Stored 0 becomes 1, then 2, then 3; at 3 the ad runs and 0 is saved, so the cycle
		// repeats.
		if(count%3==0)
			{
				count = 0;
		
					AndroidJavaClass Sample = new AndroidJavaClass("com.garvolio.aidplugin.AidPlugin");
					AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = unity.GetStatic<AndroidJavaObject>("currentActivity");

					Sample.CallStatic("createAid", jo,aid_id);
			
		
			     Sample.CallStatic("showExitDialog", jo);}
		
	PlayerPrefs.SetInt("playCount",count);
			
	}
}
