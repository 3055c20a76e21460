/*
 * Reads the stored high score, defaulting to 0, and shows it as a black DynamicNumber when the
 * scene starts.
 */
using UnityEngine;

public class MaxScore : MonoBehaviour {
	// Use this for initialization
	void Start () {
		int max = PlayerPrefs.GetInt("highScore",0);

		DynamicNumber obj = new DynamicNumber (
			new Vector3(0.77f,2.3f,-3.78f),
			new Vector3(0.0184f,0.001f,0.0254f),
			new Vector3(90f,180f,0f),
			Color.black,
			"dynamicNumber");
		obj.dispDynamicNumber(max);
	}
}
