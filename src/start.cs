/*
 * Press-and-release button that switches to its pressed texture on a left press over an object
 * named start and loads GameScene when the button is released there.
 */
using UnityEngine;

public class start : MonoBehaviour {
	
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
			if (hit.transform.gameObject.name == "start") {
				if (Input.GetMouseButtonDown (0)){
					gameObject.renderer.material.mainTexture = onTexture;
					btn_f=true;
				}
				if(Input.GetMouseButtonUp(0)){
					// A release counts only after a press over the same object; a release without
					// one does nothing.
					if(btn_f){
						Application.LoadLevel("GameScene");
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
