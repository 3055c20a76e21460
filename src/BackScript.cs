/*
 * Makes the object named back act as a button: a press over it dims this script's own object, and
 * a release after that press restores it and loads TopScene.
 */
using UnityEngine;

public class BackScript : MonoBehaviour {

	RaycastHit hit = new RaycastHit ();
	Ray ray = new Ray ();
	/// <summary>
	/// Set by a press over back and cleared when the ray hits another collider, so a release only
	/// counts after a press that began on back.
	/// </summary>
	private bool btn_f;
	
	// Update is called once per frame
	void Update () {
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		//Rayを投射してHitするかどうかを調べる
		if (Physics.Raycast (ray, out hit, 100))
		{
			if (hit.transform.gameObject.name=="back") {
				
				//もしボタンを押下したら
				if(Input.GetMouseButtonDown(0))
				{
					//エフェクト用のColor設定を透明にしとく
					gameObject.renderer.material.color = new Color(1f,1f,1f,.4f);
					
					btn_f=true;
				}
				//もしボタンを離したら
				if(Input.GetMouseButtonUp(0) && btn_f)
				{
					gameObject.renderer.material.color = new Color(1f,1f,1f,1f);
					Application.LoadLevel ("TopScene");
				}
			}
			else{
				btn_f=false;
			}
		}
	}
}
