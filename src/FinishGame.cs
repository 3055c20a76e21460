/*
 * Ends a run when finishGame arrives. It sends initEnemie and bgmstop, plays the lose sound, shows
 * a splash chosen by score, turns off life loss and loads ScoreScene after 2.4 seconds.
 */
using UnityEngine;
using System.Collections;

public class FinishGame : MonoBehaviour {
	
	//死亡時に表示する演出
	public GameObject specialSplash;
	public AudioClip audioLoseshot;
	
	void finishGame()
	{
		int _area = PlayerPrefs.GetInt("area", 1);
		
		
		int score = GameinfoScript.getScore();
		base.gameObject.SendMessage("initEnemie");
		base.gameObject.SendMessage("bgmstop");
		
		base.gameObject.audio.PlayOneShot(audioLoseshot);
		
		// Scores above 400 get the win image, and a score of exactly 400 gets the other one.
		if(score>400)
		{
		specialSplash.renderer.material.mainTexture = Resources.Load("Materials/GameScene/back5_win") as Texture;
		}
		else
		{
		specialSplash.renderer.material.mainTexture = Resources.Load("Materials/GameScene/bad_4s") as Texture;
		}
		
		specialSplash.active=true;
		GameinfoScript.setLifeflg(false);
		 StartCoroutine("SceneMove");
	}
	
	IEnumerator SceneMove()
	{
		yield return new WaitForSeconds(2.4f);
		Application.LoadLevel("ScoreScene");
	}
}
