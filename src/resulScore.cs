/*
 * Shows the result score and the high score as two DynamicNumbers. On a new best, it stores the
 * score, reveals the bestScore child and sends the score to an Android scoreboard plugin.
 */
using UnityEngine;

public class resulScore : MonoBehaviour {
	void Start(){
        int highScore= PlayerPrefs.GetInt("highScore",0);
        int score = GameinfoScript.getScore();
		if (score > highScore){

			PlayerPrefs.SetInt("highScore",score);
			GameObject betsScoreImg = gameObject.transform.FindChild("bestScore").gameObject;
			betsScoreImg.active = true;
			// The plugin receives the current activity from the player class; AndroidJavaClass
			// works only in Android builds.
			AndroidJavaClass scoreBoardController = new AndroidJavaClass("com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin");
			AndroidJavaClass playerCLass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = playerCLass.GetStatic<AndroidJavaObject>("currentActivity");
			scoreBoardController.CallStatic("sendScore",currentActivity,"com.boots.hazard",score.ToString());
			scoreBoardController.CallStatic("sendHistoryScore",currentActivity,"com.boots.hazard",score.ToString());
		}

		DynamicNumber getScore = new DynamicNumber (
			new Vector3(-0.53f,1f,-1.91f),
			new Vector3(0.021f,0.001f,0.029f),
			new Vector3(0f,180f,0f),
			Color.black,
			"dynamicNumber");
		getScore.dispDynamicNumber(score);

		DynamicNumber highScoreNum = new DynamicNumber (
			new Vector3(1.05f,1f,-1.91f),
			new Vector3(0.021f,0.001f,0.029f),
			new Vector3(0f,180f,0f),
			Color.black,
			"dynamicNumber");
		// Reread after the possible update, so a new best shows the same value in both numbers.
		highScore= PlayerPrefs.GetInt("highScore",0);
		highScoreNum.dispDynamicNumber(highScore);
	}
}
