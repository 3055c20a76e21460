/*
 * Press-and-release button over an object named ranking that, once released after a press there,
 * asks an Android Java plugin class to show a scoreboard, then returns to the unpressed texture.
 */
using UnityEngine;

public class ranking : MonoBehaviour {
	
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
			if (hit.transform.gameObject.name == "ranking") {
				if (Input.GetMouseButtonDown (0)){
					gameObject.renderer.material.mainTexture = onTexture;
					btn_f=true;
				}
				if(Input.GetMouseButtonUp(0)){
					if(btn_f){
						AndroidJavaClass gameFeatAppControllerClass = new AndroidJavaClass("com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin");
						
						AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
						AndroidJavaObject unityActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
						// The static call takes the current activity and a fixed package
						// identifier string as its two arguments.
						gameFeatAppControllerClass.CallStatic("showScoreBoard", unityActivity , "com.boots.hazard");
						gameObject.renderer.material.mainTexture = offTexture;
						btn_f=false;
					}
				}
			} else {
				//ボタン以外をタップ
				gameObject.renderer.material.mainTexture = offTexture;
				// A hit on any other object cancels a pending press, so releasing elsewhere does
				// nothing.
				btn_f=false;
			}
		}
	}
}
