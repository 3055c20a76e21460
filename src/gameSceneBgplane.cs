/*
 * Picks the wall material for the current stage when the object starts: stages 2 to 5 get wall2 to
 * wall5, and any other value, including 1, falls back to wall1.
 */
using UnityEngine;

public class gameSceneBgplane : MonoBehaviour {
    public Material wall1;
    public Material wall2;
    public Material wall3;
    public Material wall4;
    public Material wall5;
	// Use this for initialization
	void Start () {
        int stageNo = GameinfoScript.getStage();
        if(stageNo == 5){
            gameObject.renderer.material = wall5;
        }else if(stageNo == 4){
            gameObject.renderer.material = wall4;
        }else if(stageNo == 3){
            gameObject.renderer.material = wall3;
        }else if(stageNo == 2){
            gameObject.renderer.material = wall2;
        }else{
            gameObject.renderer.material = wall1;
        }
	}
}
