/*
 * Makes an object act as a press-and-release button that swaps textures and loads CollectionScene
 * when a left click both starts and ends over an object named collection.
 */
using UnityEngine;

public class collection : MonoBehaviour {
	
	public Texture onTexture;
	public Texture offTexture;
	
	/// <summary>
	/// Set on press over the button, so a release navigates only if the press also began there.
	/// </summary>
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
			if (hit.transform.gameObject.name == "collection") {
				if (Input.GetMouseButtonDown (0)){
					gameObject.renderer.material.mainTexture = onTexture;
					btn_f=true;
				}
				if(Input.GetMouseButtonUp(0)){
					if(btn_f){
						gameObject.renderer.material.mainTexture = offTexture;
						btn_f=false;
						Application.LoadLevel("CollectionScene");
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
