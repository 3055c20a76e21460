/*
 * Each frame, casts a ray up to 100 units from the mouse position; a left-button press over an
 * object named affiliate opens a fixed URL outside the app.
 */
using UnityEngine;

public class affiliate : MonoBehaviour {
	private RaycastHit hit = new RaycastHit ();
	private Ray ray = new Ray ();
	
	// Update is called once per frame
	void Update () {
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray ,out hit , 100.0f)) {
			if (hit.transform.gameObject.name == "affiliate") {
				if (Input.GetMouseButtonDown (0)){
					Application.OpenURL("http://hb.afl.rakuten.co.jp/hgc/YOUR_AFFILIATE_ID/?pc=http%3a%2f%2fitem.rakuten.co.jp%2famiami%2ftvg-ps3-1745%2f%3fscid%3daf_link_tbl&m=http%3a%2f%2fm.rakuten.co.jp%2famiami%2fi%2f10382390%2f");
				}
			}
		}
	}
}
