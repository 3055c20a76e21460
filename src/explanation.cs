/*
 * Press-and-release button that shows its pressed texture while held and loads the info scene on
 * release after a press over an object named explanation.
 */
using UnityEngine;

public class explanation : MonoBehaviour {
	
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
			if (hit.transform.gameObject.name == "explanation") {
				if (Input.GetMouseButtonDown (0)){
					gameObject.renderer.material.mainTexture = onTexture;
					btn_f=true;
				}
				if(Input.GetMouseButtonUp(0)){
					if(btn_f){
						Application.LoadLevel("info");
					}
				}
			} else {
				//ボタン以外をタップ
				gameObject.renderer.material.mainTexture = offTexture;
				// Only a hit on another object resets the button; a ray that hits nothing leaves
				// the flag and texture as they are.
				btn_f=false;
			}
		}
	}
}
