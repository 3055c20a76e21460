/*
 * Drives stage effects for the object holding it. cutinAnimation shows a stage cut-in for 2.3
 * seconds, then sends finishCutinAnimation. winCutin shows a clear splash, hides the banner ad
 * and, after three seconds, turns the splash into a tap prompt. After that, Update raycasts each
 * click, and a hit on the splash spawns the CountDown prefab, re-enables life loss, shows the
 * banner and sends bgmChenge. Other behaviours on the same object receive the bgmstop, initEnemie
 * and LifeDownNotActive messages.
 */
using UnityEngine;
using System.Collections;

public class CutInEffect : MonoBehaviour {

	public GameObject cutinStage;
	//カットイン用オブジェクト
	public GameObject cutinObj;
	//カウントダウン
	GameObject CountDown;
	//ステージクリアの時に出る演出用
	public GameObject specialSplash;
	public GameObject bgplane;

	bool TapNextflg = false;

	RaycastHit hit;
	Ray ray;

	public AudioClip audioClip;
	public AudioClip WinClip;

	// Update is called once per frame
    void Update () {
		if(TapNextflg == true)
		{
			NextStageCreate();
		}
	}
	//ラスボスのカットインの表示、Animationの再生
	void cutinAnimation()
	{
		cutinStage.active=true;
		int stage = GameinfoScript.getStage();
		//カットイン用のマテリアル
		bgplane.renderer.material.mainTexture = Resources.Load("Materials/GameScene/back"+stage+"_renda") as Texture;

		cutinObj.animation.Play("cutinAnimation01");

		base.gameObject.SendMessage("bgmstop");
		//カットインサウンド
		base.gameObject.audio.PlayOneShot(audioClip);
		StartCoroutine("cutinAnimationstop");
	}
	//クリア
	void winCutin()
	{
		// The image comes from the stage minus one, so for stage 3 this loads back2_win.
		int stage = GameinfoScript.getStage()-1;
		//クリア用のマテリアル
		specialSplash.renderer.material.mainTexture = Resources.Load("Materials/GameScene/back"+stage+"_win") as Texture;

		base.gameObject.SendMessage("bgmstop");
		base.gameObject.audio.PlayOneShot(WinClip);
		

		GameinfoScript.setLifeflg(false);
		base.gameObject.SendMessage("LifeDownNotActive");

		// Sending Start by message runs the background plane's Start method again.
		bgplane.SendMessage("Start");
		base.gameObject.SendMessage("initEnemie");


		specialSplash.active=true;

		Advisible(false);
		StartCoroutine("winCutinStop");
	}
	
	//2.3秒後カットイン非表示
	IEnumerator cutinAnimationstop()
	{
		yield return new WaitForSeconds(2.3f);
		cutinStage.active=false;

		base.gameObject.SendMessage("finishCutinAnimation");
	}
	//3秒後クリア演出

	IEnumerator winCutinStop()
	{
		yield return new WaitForSeconds(3.0f);

		
		base.gameObject.SendMessage("bgmstop");
		specialSplash.renderer.material.mainTexture = Resources.Load("Materials/GameScene/taptonextstage") as Texture;
		
		TapNextflg = true;
		// NextStageCreate checks this tag, so the splash only becomes tappable after the
		// three-second wait.
		specialSplash.tag = "specialSplash";
	}
	
	/*
	 * ステージクリア演出での処理
	 * Tanしてステージスタートを押すと次のステージへ
	 */
	private void NextStageCreate()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// GetMouseButtonDown is true only on the press frame, and the ray reaches 100 units from
		// the main camera.
		if (Input.GetMouseButtonDown(0) &&
		    Physics.Raycast(ray,out hit,100))
		{
			GameObject obj = hit.transform.gameObject;
			if (obj.transform.tag.Equals("specialSplash")) {
				
				CountDown = Resources.Load("Prefab/GameScene/CountDown") as GameObject;
				Instantiate(CountDown);				
				
				GameinfoScript.setLifeflg(true);
				
				Advisible(true);
				specialSplash.active=false;
				// Changing the tag back means the splash no longer matches the tap check.
				specialSplash.tag="MainCamera";
				
				base.gameObject.SendMessage("bgmChenge");
				}
		}
		
	}
	//AD系統
	private void Advisible(bool adflg)
	{
		// Passes the flag to the plugin's setVisibility with the current activity; winCutin hides
		// the banner and a successful tap shows it again.
		if(adflg==true)
		{
			//アドスターの表示
			AndroidJavaClass Sample = new AndroidJavaClass("com.gogame.adstirplugins.AdStirBannerController");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = unity.GetStatic<AndroidJavaObject>("currentActivity");
			
			Sample.CallStatic("setVisibility",jo,true);

		}
		else{
			//アドスターの非表示
			AndroidJavaClass Sample = new AndroidJavaClass("com.gogame.adstirplugins.AdStirBannerController");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = unity.GetStatic<AndroidJavaObject>("currentActivity");

			Sample.CallStatic("setVisibility",jo,false);
		}
	}
}
