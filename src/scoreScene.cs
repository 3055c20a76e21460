/*
 * Turns the icon view on as the scene awakes and, on a screen exactly 2:3 width to height, swaps
 * bgPlane for bgplane4s.
 */
using UnityEngine;

public class scoreScene : MonoBehaviour {
    public GameObject bgplane4s;
	void Awake () {
        //startにやるとユニティちゃんマイルームがロードされてしまう
        ImobileIconController.setIconViewEnabled(1234567899,true);
		
		float screHeight = Screen.height;
		float screHeight1 = Screen.width;
		float wh_2 = screHeight1 * 3 / 2;
		if (wh_2 == screHeight) {
			GameObject normalPlaneManage = GameObject.Find("bgPlane").gameObject;
			normalPlaneManage.active = false;
			bgplane4s.active = true;
		}
	}
}
