using UnityEngine;

public class ImobileIconFalse : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// This view id must match the one used when the icons were created, or nothing is hidden.
		ImobileIconController.setIconViewEnabled(1234567899,false);
	
	}
}
