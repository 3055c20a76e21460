/*
 * Shows the before material for the stage saved in col_stage, sending the player back to TopScene
 * when that stage's colkey value is not 1.
 */
using UnityEngine;

public class CollectinDetailBgPlane : MonoBehaviour {
	public Material before1;
	public Material before2;
	public Material before3;
	public Material before4;
	public Material before5;
	public Material before6;

	// Use this for initialization
	void Start () {

	// Written by CollectionScript when a stage is released; the chain below tests 6 down to 2.
	int col_stage = PlayerPrefs.GetInt ("col_stage");
				

		if (col_stage == 6) {
						int count = PlayerPrefs.GetInt ("colkey6");
				// LoadLevel does not end the method, so the material below is still assigned
				// before the scene changes.
				if (count != 1) {
						Application.LoadLevel ("TopScene");
				}
						this.gameObject.renderer.material = before6;
				} else if (col_stage == 5) {
				int count = PlayerPrefs.GetInt ("colkey5");
				if (count != 1) {
						Application.LoadLevel ("TopScene");
				}
						this.gameObject.renderer.material = before5;
				} else if (col_stage == 4) {
				int count = PlayerPrefs.GetInt ("colkey4");
				if (count != 1) {
						Application.LoadLevel ("TopScene");
				}
						this.gameObject.renderer.material = before4;
				} else if (col_stage == 3) {
				int count = PlayerPrefs.GetInt ("colkey3");
				if (count != 1) {
						Application.LoadLevel ("TopScene");
				}
						this.gameObject.renderer.material = before3;
				} else if (col_stage == 2) {
				int count = PlayerPrefs.GetInt ("colkey2");
				if (count != 1) {
						Application.LoadLevel ("TopScene");
				}
							this.gameObject.renderer.material = before2;
				} else {
				// Any value other than 2 to 6, including 0 from a missing key, is treated as stage
				// 1 and checked against colkey1.
				int count = PlayerPrefs.GetInt ("colkey1");
				if (count != 1) {
						Application.LoadLevel ("TopScene");
				}
						this.gameObject.renderer.material = before1;
				}
		}
}
