/*
 * Pause menu: stopButton sets Time.timeScale to 0, shows the menu, clears the shared life flag and
 * pauses audio; startButton undoes each step, and titleButton restores time and loads TopScene.
 */
using UnityEngine;

public class PoseMenuScript : MonoBehaviour {
	private GameObject stopButton;
	private GameObject menu;
	private RaycastHit hit;

	//スターとメニューの管理をする。
	public GameObject poseMenu;


	void Start () {
		stopButton = poseMenu.transform.FindChild("stopButton").gameObject;
		menu = poseMenu.transform.FindChild("menu").gameObject;
		stopButton.active = true;
		menu.SetActiveRecursively(false);
	}
	
	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Update and mouse input keep running at timeScale 0, so these clicks still register while
		// paused. Time scale is set back to 1 before TopScene loads because it carries across
		// scenes.
		if (Input.GetMouseButtonDown (0)) {
			if(Physics.Raycast (ray, out hit ,100)){
				GameObject poseButton = hit.collider.gameObject;
				if(poseButton.name == "stopButton"){
					Time.timeScale = 0;
					stopButton.active = false;
					menu.SetActiveRecursively(true);
					GameinfoScript.setLifeflg(false);
					gameObject.audio.Pause();
				}
				if(poseButton.name == "startButton"){
					Time.timeScale = 1;
					stopButton.active = true;
					menu.SetActiveRecursively(false);
					GameinfoScript.setLifeflg(true);
					gameObject.audio.Play();
				}
				if(poseButton.name == "titleButton"){
					Time.timeScale = 1;
					Application.LoadLevel("TopScene");
				}
			}
		}
	}
}
