/*
 * Sets this object's texture to the current stage's speech image from Resources, using the stage
 * held by GameinfoScript.
 */
using UnityEngine;

public class CommentScript : MonoBehaviour {
	
	GameObject comment;

	// Use this for initialization
	void Start () {
		int stage = GameinfoScript.getStage();
		gameObject.renderer.material.mainTexture = Resources.Load("Materials/GameScene/back_0"+stage+"_serifu") as Texture;   
	}
}
