/*
 * Runs one play session of the game scene. Update spawns a new wave of numbered enemies once the
 * last one is hit. It sends clicks to the normal hit test or, while rendaModeFlg is set, to the
 * renda button test, and calls nextStage when the shared score reaches nextStageNumber. When
 * stageCount reaches a nonzero multiple of 4, a cutin starts by message instead;
 * finishCutinAnimation then turns renda mode on and finishRendaMode turns it off. Life, timer and
 * cutin effects are reached with SendMessage, so their receivers must sit on this same object.
 */
using UnityEngine;
using System.Collections;

public class GameMaster : MonoBehaviour
{
	public GameObject missplane;
	public GameObject bgplane4s;
	public GameObject bgplane;
	public GameObject rendaObj;
	public GameObject rendaObjAndroid;
	public GameObject starplatinum;
	public AudioClip bgmClip;
	public AudioClip audioClipHit;
	private RaycastHit hit;
	private Ray ray;
	private AudioSource bgm;

    private GameObject[] enemies;
	private Vector3[] enemyLocations;
	private Vector3[] defaultLocations;
	/// <summary>
	/// The 1-based number of the enemy that must be hit next; a value above numcount means the wave
	/// is cleared.
	/// </summary>
	private int nextNumber = 1;
	//殴るたびに加算
	private int scoreCount;
	/// <summary>
	/// Counts waves outside renda mode; it drives both the wave size in countup and the cutin at
	/// every nonzero multiple of 4.
	/// </summary>
	private int stageCount;
	/// <summary>
	/// A cumulative score total needed to leave the current stage; StageCoutUp raises it for each
	/// new stage.
	/// </summary>
	private int nextStageNumber = 40;
	//１WAVEの敵の数。３→
	private int numcount = 3;
	private bool rendaModeFlg;
	private bool cutinAnimationFlg;
	private GameObject enemy;
	private DynamicNumber dynamicNumber;
	private Vector3 usedLocation;

	/// <summary>
	/// Resets stage and score for a new run. The 2:3 check is an exact float comparison: 640 wide
	/// by 960 high gives 960 == 960 and swaps bgPlane for bgplane4s, and Start then places the
	/// score number according to which plane is active.
	/// </summary>
	private void Awake(){
		GameinfoScript.setStage (1);
		GameinfoScript.setScore (0);
		float screHeight = Screen.height;
		float screHeight1 = Screen.width;
		float wh_2 = screHeight1 * 3 / 2;
		if (wh_2 == screHeight) {
			GameObject normalPlaneManage = GameObject.Find("bgPlane").gameObject;
			normalPlaneManage.active = false;
			bgplane4s.active = true;
		}
	}

	void Start ()
	{
		bgm = gameObject.audio;
		bgm.clip = bgmClip;
		bgm.loop = true;
		bgmstart();

		// Ten spawn spots; setEnemy shuffles them and uses the first numcount, so numcount must
		// stay at or below 10, which countup keeps.
		enemyLocations = new Vector3[]
		{
		                           	new Vector3 (1.31f,0.96f,-2.11f),
			                        new Vector3 (0.07f,0.96f,-2.842455f),
			                        new Vector3 (0.32f,0.96f,-1.33f),
			                        new Vector3 (1.27504f,0.96f,-3.99655f),
			                        new Vector3 (0.8126462f,0.96f,-3.374991f),
			                        new Vector3 (-0.35f,0.96f,-0.42f),
			                        new Vector3 (-1.01f,0.96f,-2.26f),
			                        new Vector3 (1.233f,0.96f,-0.6058806f),
			                        new Vector3 (-1.402583f,0.96f,-3.504925f),
			                        new Vector3 (-1.31f,0.96f,-1.0f)
		};
		defaultLocations = new Vector3[]
		{
		new Vector3 (-1.4f,1.15f,-6.4f),
		new Vector3 (1.4f, 1.15f,-6.4f),
		new Vector3 (0.03f, 1.15f,-6.4f)
		};
		enemy = Resources.Load ("Prefab/GameScene/enemy")as GameObject;
		dynamicNumber = new DynamicNumber (new Vector3(1.195215f,1f,0.8070682f),
		                                   new Vector3(0.021f,1f,0.029f),
		                                   new Vector3(0f,180f,0f),
		                                   Color.white,
		                                   "dynamicNumber");


		if (bgplane4s.active) {
			dynamicNumber.setNumberPosition (new Vector3 (1.86f, 1f, 0.658f));
		} else {
			dynamicNumber.setNumberPosition (new Vector3 (1.195215f, 1f, 0.76f));
		}
	}

	//アニメーション再生中はゲームを動かさない
	void Update ()
	{
		// Returning here also skips the wave check, so a cleared wave stays pending until
		// finishCutinAnimation clears the flag and the next Update spawns it.
		if(cutinAnimationFlg == true) return;

		if (nextNumber > numcount) {
			nextEnemy();
		}

		if(rendaModeFlg == true){
			hitJudgEnemyRendaMode();
		}else{
			hitJudgEnemyNormalMode();
		}

		int scoreNum = GameinfoScript.getScore();
		// Checked after the hit test, so a hit that reaches the threshold switches stage in the
		// same frame. At stage 5 nextStage only sets colkey6, so this runs every frame once 220 is
		// reached.
		if(nextStageNumber <= scoreNum){
			nextStage();
		}
	}

	//ゲーム中BGM止める
	void bgmstop(){
		bgm.Pause ();
	}

	//ゲーム中BGM再生開始
	void bgmstart(){
		bgm.Play ();
	}

	/// <summary>
	/// Swaps the looping clip for audio/bgm followed by the stage number, for example audio/bgm3 at
	/// stage 3.
	/// </summary>
	void bgmChenge(){
		int stageNo = GameinfoScript.getStage();
		bgm.Pause();
		bgm.clip = Resources.Load("audio/bgm" + stageNo)as AudioClip;
		bgmstart ();
	}

	//NEXTSTAGE
	void nextStage(){
		int stageNo = GameinfoScript.getStage();
		// Marks the stage just cleared under colkey plus its number; the write happens only when
		// the key is not already 1.
		int colkey = PlayerPrefs.GetInt("colkey" + stageNo);
		if (colkey != 1) {
			PlayerPrefs.SetInt("colkey" + stageNo,1);
		}

		if (stageNo < 5) {
			stageNo++;
			StageCoutUp(stageNo);
			Debug.Log("stage" + stageNo);
			GameinfoScript.setStage(stageNo);
			// Leaving renda mode also loads the background texture for the new stage, which is why
			// setStage comes first.
			finishRendaMode();
			nextNumber = 1;
			starplatinum.active = false;
			gameObject.SendMessage("winCutin");
		} else {
			int colkeyAllclear = PlayerPrefs.GetInt("colkey6");
			if(colkeyAllclear != 1){
				PlayerPrefs.SetInt("colkey6",1);
			}
		}
	}

	/// <summary>
	/// Destroys the enemies not yet hit in the current wave, from the current target at index
	/// nextNumber-1 up to numcount-1.
	/// </summary>
	void initEnemie(){
		for (int i = nextNumber-1; i < numcount; i++) {
			Destroy (enemies[i]);
		}
	}

	//WAVEの数を上げつつ、敵の生成
	void nextEnemy()
	{
		// Cutin case, for example stageCount 4 outside renda mode: no enemies spawn and stageCount
		// moves to 5. The wave check in Update stays true, so the next call after the cutin takes
		// the spawn branch.
		if(stageCount != 0 && stageCount % 4 == 0 && rendaModeFlg == false){
			cutinAnimationFlg = true;
			gameObject.SendMessage("cutinAnimation");
			Binding.offBanner();
			gameObject.SendMessage("LifeDownNotActive");
			stageCount++;
		}else{
		    gameObject.SendMessage("LifeUp");
			countup();
			setEnemy();
			nextNumber = 1;
			// During renda mode waves keep spawning, but stageCount is frozen, so the wave size
			// does not grow until finishRendaMode.
			if(rendaModeFlg == false){
				stageCount++;
			}
		}
	}

	void finishRendaMode(){
		// BGM restarts only if it has stopped and the life flag is on; the pause menu clears that
		// flag, so a paused game stays silent.
		if (!bgm.isPlaying && GameinfoScript.getLifeflg ()) {
			bgmstart ();
		}
		Binding.onBanner();
		int stageNo = GameinfoScript.getStage();
		bgplane.renderer.material.mainTexture = Resources.Load("Materials/GameScene/back" + stageNo)as Texture;

		if(Application.platform == RuntimePlatform.Android){
			rendaObjAndroid.SetActiveRecursively(false);
		}else{
			rendaObj.SetActiveRecursively(false);
		}
		rendaModeFlg = false;
	}

	void finishCutinAnimation(){
		if(Application.platform == RuntimePlatform.Android){
			rendaObjAndroid.SetActiveRecursively(true);
		}else{
			rendaObj.SetActiveRecursively(true);
		}
		cutinAnimationFlg = false;
		rendaModeFlg = true;
		gameObject.SendMessage("LifeDownActive");
		// Timer counts down and sends finishRendaMode back to this object, which closes the mode
		// opened here.
		gameObject.SendMessage("startTimer");
		//finishRendaModeでフラグをfalseにして、終了させる。
	}

	//通常モードの時の当たり判定
	void hitJudgEnemyNormalMode(){
		// While the miss plane is visible (0.2 s, see MissChenge), clicks are ignored as the
		// penalty for a wrong hit.
		if(missplane.active) return;
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		if (Input.GetMouseButtonDown (0)) {
			if(Physics.Raycast (ray, out hit ,100)){
				GameObject enemy = hit.transform.gameObject;
				if(enemy.transform.name.Equals ("number") 
				   ||enemy.transform.name.Equals("numberStage") 
				   || enemy.transform.name.Equals ("target")) 
					{
					// Clicked parts are children of an enemy whose tag is its 1-based number from
					// enemyGenerate; a tag that is not an integer makes int.Parse throw.
					if(int.Parse(enemy.transform.parent.gameObject.tag).Equals(nextNumber)){
						hitEnemy ();
					}else{
	                    missplane.active = true;
	                    StartCoroutine("MissChenge");
					}
			    } 
			}
		}
	}

	//パワーボタンにタッチしたら殴る
	//アニメーション中は判定無効化
	void hitJudgEnemyRendaMode(){
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		if (Input.GetMouseButtonDown (0)) {
			if(Physics.Raycast (ray, out hit ,100)){
				GameObject rendaBtn = hit.transform.gameObject;
				if(rendaBtn.tag.Equals("rendaBtn")) 
				{
		            hitEnemy ();
			    } 
			}
		}
	}

	//敵にあたったときの処理
	void hitEnemy(){
		         	// Damages the current enemy, moves the highlight to the next one unless this
		         	// was the last, then advances nextNumber. After the last hit nextNumber is
		         	// numcount + 1, so Update spawns a new wave.
		         	kabeshake();
	         		enemies[nextNumber-1].SendMessage("enemyDamage");
	         		scoreCount++;
		         	GameinfoScript.setScore(scoreCount);
		         	dynamicNumber.dispDynamicNumber(scoreCount);
		        	changeEnemyNumberStageMaterial(enemies[nextNumber-1],false);
		        	if(nextNumber != numcount){
			     		changeEnemyNumberStageMaterial(enemies[nextNumber],true);
		        	}
		        	nextNumber++;
			  		// GetInt returns 0 for a missing key, so the hit sound plays unless the sound
			  		// preference holds another value.
			  		if(PlayerPrefs.GetInt("sound") == 0){
			        	gameObject.audio.PlayOneShot(audioClipHit);//SEちぎれ防止
			  		}
	}

	//敵の配置
	//ここ間違って殴る可能性あるから、一瞬でする
	void setEnemy(){
		enemies = enemyGenerate(numcount);
		starplatinum.active = true;
		changeEnemyNumberStageMaterial(enemies[0],true);

		//ごりごり番地変え
		for (var i = 0; i < enemyLocations.Length; i++)
		{
		    // Fisher–Yates shuffle: each slot i swaps with a random slot from i to 9, because the
		    // int overload of Range excludes its max. usedLocation is only the swap temporary.
		    var j = UnityEngine.Random.Range(i, enemyLocations.Length);
		    usedLocation = enemyLocations[i];
		    enemyLocations[i] = enemyLocations[j];
		    enemyLocations[j] = usedLocation;
		}

		//敵の移動
		for (int i = 0; i < enemies.Length; i++) {
			iTween.MoveTo(enemies[i],enemyLocations[i],0);
		}
	}

	IEnumerator MissChenge () {
		yield return new WaitForSeconds(0.2f);
		missplane.active = false;
	}

	//敵の生成配置
	GameObject[] enemyGenerate(int enemySu){
		GameObject[] enemies = new GameObject[enemySu];
		for (int i = 0; i < enemySu; i++) {
			int random = Random.Range(1, defaultLocations.Length);
			GameObject enemyClone = Instantiate(enemy,
			                                    defaultLocations[random],
			                                    Quaternion.identity) as GameObject;
			//生成した敵オブジェクトを格納
			enemyClone.tag = "" + (i + 1);
			// The tag set just above, 1 through enemySu, is what the normal hit test compares with
			// nextNumber.
			enemyClone.SendMessage("init");
			enemies[i] = enemyClone;
		}
		return enemies;
	}

	//出現する数の処理
	void countup(){
		// Wave size grows by one every three counted waves: stageCount 0–2 keeps 3, 3–5 gives 4,
		// and so on up to 10 from 21; for example, stageCount 7 yields 5.
		if(stageCount >= 3 && stageCount < 6){
			numcount = 4;
		}else if(stageCount >= 6 && stageCount < 9){
			numcount = 5;
		}else if(stageCount >= 9 && stageCount < 12){
			numcount = 6;
		}else if(stageCount >= 12 && stageCount < 15){
			numcount = 7;
		}else if(stageCount >= 15 && stageCount < 18){
			numcount = 8;
		}else if(stageCount >= 18 && stageCount < 21){
			numcount = 9;
		}else if(stageCount >= 21){
		numcount = 10;
		}
	}

	//ステージクリア
	void StageCoutUp(int stagenum){
		// Thresholds are cumulative score totals, not per stage: reaching 40 in stage 1 moves to
		// stage 2, which then ends at 90.
		if (stagenum == 2) {
			nextStageNumber = 90;
		}
		if(stagenum == 3){
			nextStageNumber = 140;
		}
		if(stagenum == 4){
			nextStageNumber = 200;
		}
		if(stagenum == 5){
			nextStageNumber = 220;
		}
	}

	void changeEnemyNumberStageMaterial(GameObject enemy,bool targetOn){
		Material nextMaterial;
		if(targetOn){
			nextMaterial = Resources.Load("Materials/GameScene/NemberStage/targetNumberStage")as Material;
			}else{
			nextMaterial = Resources.Load("Materials/GameScene/NemberStage/numberStage")as Material;
			}
		// Requires a child named numberStage; the material is reloaded from Resources on every
		// call.
		GameObject numberStage = enemy.transform.FindChild("numberStage").gameObject;
		numberStage.renderer.material = nextMaterial;
	}

	void kabeshake(){
		StartCoroutine("shake");
	}

	IEnumerator shake(){
        // The offsets sum to zero (-0.1, +0.2, -0.05, -0.05), so the object returns to its start
        // after 0.3 s, even when overlapping shakes all finish.
        this.gameObject.transform.position -=new Vector3(0.1F,0,0);
        yield return new WaitForSeconds(0.1f);
        this.gameObject.transform.position +=new Vector3(0.2F,0,0);
        yield return new WaitForSeconds(0.1f);
        this.gameObject.transform.position -=new Vector3(0.05F,0,0);
        yield return new WaitForSeconds(0.1f);
        this.gameObject.transform.position -=new Vector3(0.05F,0,0);
	}
}
