/*
 * Press-and-release button over an object named goodApp that, on release after a press there,
 * calls the static show method of an Android Java class with the current activity, then restores
 * the unpressed texture.
 */
using UnityEngine;

public class goodApp : MonoBehaviour {
	
	public Texture onTexture;
	public Texture offTexture;
	
	bool btn_f;
	
	private RaycastHit hit = new RaycastHit ();
	private Ray ray = new Ray ();
	
	// Use this for initialization
	void Start () {
		gameObject.renderer.material.mainTexture = offTexture;
	}
	
	// Update is called once per frame
	void Update () {
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray ,out hit , 100.0f)) {
			if (hit.transform.gameObject.name == "goodApp") {
				if (Input.GetMouseButtonDown (0)){
					gameObject.renderer.material.mainTexture = onTexture;
					btn_f=true;
				}
				if(Input.GetMouseButtonUp(0)){
					if(btn_f){
						AndroidJavaClass gameFeatAppControllerClass = new AndroidJavaClass("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
						
						AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
						// The Java side receives the activity through UnityPlayer's static
						// currentActivity field.
						AndroidJavaObject unityActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
						gameFeatAppControllerClass.CallStatic("show", unityActivity);
						gameObject.renderer.material.mainTexture = offTexture;
						// Clearing the flag stops a later release from calling show again without
						// a new press.
						btn_f=false;
					}
				}
			} else {
				//ボタン以外をタップ
				gameObject.renderer.material.mainTexture = offTexture;
				btn_f=false;
			}
		}
	}
}
