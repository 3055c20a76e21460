/*
 * Keeps a life fraction from 0 to 1 that drains while enabled and is drawn as a bar in OnGUI.
 * GameMaster raises it with LifeUp on each wave and toggles the drain through LifeDownActive and
 * LifeDownNotActive. When the fraction reaches zero, it sends finishGame to its own object.
 */
using UnityEngine;

public class TimeLife : MonoBehaviour {
	private float lifeDown = 1.0f; //ライフ
	private bool onGuiflag = true;
	//GUIを表示させるかのフラグ
	//--- 見た目の調整用の値、UnityのGUIを参考に調節。
	private int lifeBarBgWidth = 265;
	private int lifeBarBgHeight = 20;
	private int lifeBarFgWidth = 260;
	private int lifeBarFgHeight = 15;
	Texture2D bgImage;//背景のテクスチャ
	Texture2D fgImage;//ライフのテクスチャ(画像差し替え用)
	private int screenHeight;
	private int screenWidth;

	private float timer;
	private bool lifeDownFlg;
	
	// Use this for initialization
	void Start () {
		timer = 9;
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		onGuiflag = true;
		GameinfoScript.setLifeflg(onGuiflag);
		bgImage = Resources.Load ("Texture/game_bar_back")as Texture2D;
		fgImage = Resources.Load ("Texture/game_bar")as Texture2D;
	}
	
	// Update is called once per frame
	void Update () {
		if (lifeDown > 0 && lifeDownFlg == true) { 
			// Dividing by timer (9) empties a full bar after nine seconds of drain.
			lifeDown -= Time.deltaTime / timer;
		}
		if (lifeDown <= 0 && onGuiflag)
		{
			onGuiflag = false;
			gameObject.SendMessage("finishGame");
		}
	}
	
	//ライフバーの表示
	void OnGUI(){
		onGuiflag = GameinfoScript.getLifeflg();
		if (onGuiflag)
		{
			//ライフバーの背景部分
			GUI.BeginGroup(new Rect(screenWidth / 2 - lifeBarBgWidth * 2.6f / 3, screenHeight*0.031f, lifeBarBgWidth, lifeBarBgHeight));
			GUI.color = Color.white ;
			GUI.DrawTexture( new Rect( 4, 4, lifeBarBgWidth, lifeBarBgHeight), bgImage, ScaleMode.StretchToFill, true, 10 );
				//ライフバー
			GUI.BeginGroup(new Rect(6, 6, lifeDown * lifeBarFgWidth, lifeBarFgHeight));
			GUI.DrawTexture( new Rect( 0, 0, lifeBarFgWidth, lifeBarFgHeight), fgImage, ScaleMode.StretchToFill, true, 10 );
			GUI.EndGroup();
			
			GUI.EndGroup();
		}
	}

	private void LifeUp(){

		// Same as lifeDown < 1; it adds 0.2 and clamps, so 0.9 becomes 1, not 1.1.
		if (lifeDown * lifeBarFgWidth < lifeBarFgWidth) {
			lifeDown += 0.2f;
			if(lifeDown > 1){
				lifeDown = 1;
			}
		}

	}


	private void LifeDownNotActive(){
	    lifeDownFlg = false;
	}

	private void LifeDownActive(){
	    lifeDownFlg = true;
	}


}
