/*
 * Chooses this object's material from the stage number saved under col_stage, using name1 for 1
 * through name6 for 6.
 */
using UnityEngine;


public class ChengeNameScript : MonoBehaviour {

	int stagecount;
	public Material name1;
	public Material name2;
	public Material name3;
	public Material name4;
	public Material name5;
	public Material name6;
	// Use this for initialization
	void Start () {
		// A missing key reads as 0, and 0 or any value outside 1 to 6 keeps the current material.
		int count = PlayerPrefs.GetInt ("col_stage");
		if (count == 1) {
			this.gameObject.renderer.material = name1;
				} else if(count == 2){
				this.gameObject.renderer.material = name2;
				}else if(count == 3){
				this.gameObject.renderer.material = name3;
				}else if(count == 4){
				this.gameObject.renderer.material = name4;
				}else if(count == 5){
				this.gameObject.renderer.material = name5;
				}else if(count == 6){
				this.gameObject.renderer.material = name6;
	}
	}
}
