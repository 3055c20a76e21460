/*
 * Score() writes the current score to the highScore preference only when it beats the stored
 * value.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour {

    void Score(){
        int highscore = PlayerPrefs.GetInt("highScore", 0);
        int score = GameinfoScript.getScore();
        if (score > highscore)//もしscoreがhighScoreよりも大きかったら
        {
            PlayerPrefs.SetInt("highScore", score);//highScoreの情報を新しくする
        }
    }
}
