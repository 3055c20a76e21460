/*
 * Shows a splash for the current stage, then moves to ScoreScene. Awake applies the exact 2:3
 * plane swap. Start sets splash1 to splash3 for stages 1 to 3 and leaves the material unchanged
 * otherwise, then starts the two-second wait.
 */
using UnityEngine;
using System.Collections;

public class splashScene : MonoBehaviour {
public GameObject bgplane4s;
public Material splash1;
public Material splash2;
public Material splash3;

void Awake(){
float screHeight = Screen.height;
float screHeight1 = Screen.width;
float wh_2 = screHeight1 * 3 / 2;
	if (wh_2 == screHeight) {
		GameObject normalPlaneManage = GameObject.Find("bgPlane").gameObject;
		normalPlaneManage.active = false;
		bgplane4s.active = true;
	}
}

	void Start () {
        int stageNo= GameinfoScript.getStage();
        if(stageNo ==1){
            gameObject.renderer.material = splash1;
        }else if(stageNo ==2){
            gameObject.renderer.material = splash2;
        }else if(stageNo ==3){
            gameObject.renderer.material = splash3;
        }
        StartCoroutine("splashOn");
	}
	IEnumerator splashOn(){
	    // WaitForSeconds uses scaled time, so the two seconds pass only while Time.timeScale is
	    // above zero.
	    yield return new WaitForSeconds(2);
        nextLevel();
	}

	void nextLevel(){
        Application.LoadLevel("ScoreScene");
	}
}
