/*
 * On Awake, swaps this object for bgplane4s when height is exactly 1.5 times width, e.g. 640×960.
 */
using UnityEngine;

public class topScene : MonoBehaviour {

	public GameObject bgplane4s;

	// Use this for initialization
	void Awake () {
		float h = Screen.height;
		float w = Screen.width;
		
		//画面の縦横比を算出
		float ratio = 3*w/2;
		
		if(ratio == h) {
			gameObject.active = false;
			bgplane4s.active = true;
		}
	}
}
