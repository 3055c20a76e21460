/*
 * Runs a menu of six stage buttons, each usable only when its saved colkey value is 1. Start reads
 * the six values once and hides the matching loc objects for enabled stages. Each frame a ray from
 * the mouse finds the stage under the cursor: a press dims it and sets its btn flag, and a release
 * while that flag is set saves the stage number under col_stage, sets GameinfoScript's collection
 * flag and loads CollectinDetail. Any mouse release also restores all six stage objects to full
 * opacity.
 */
using UnityEngine;

public class CollectionScript: MonoBehaviour {

	RaycastHit hit;
	Ray ray;
	/// <summary>
	/// Hidden at start for each stage whose colkey is 1; locN pairs with stageN.
	/// </summary>
	public GameObject loc1;
	public GameObject loc2;
	public GameObject loc3;
	public GameObject loc4;
	public GameObject loc5;
	public GameObject loc6;

	/// <summary>
	/// One press flag per stage, so pressing on stage1 and releasing on stage2 opens nothing.
	/// </summary>
	bool btn_1 = false;
	bool btn_2 = false;
	bool btn_3 = false;
	bool btn_4 = false;
	bool btn_5 = false;
	bool btn_6 = false;
	/// <summary>
	/// Snapshot taken in Start; only the value 1 enables a stage, and later changes during the
	/// scene are not picked up.
	/// </summary>
	private int colkey1;
	private int colkey2;
	private int colkey3;
	private int colkey4;
	private int colkey5;
	private int colkey6;


	// Use this for initialization
	void Start () {
		// GetInt yields 0 for keys never saved, so a stage stays disabled until its colkey is set
		// to 1.
		colkey1 = PlayerPrefs.GetInt("colkey1");
		colkey2 = PlayerPrefs.GetInt("colkey2");
		colkey3 = PlayerPrefs.GetInt("colkey3");
		colkey4 = PlayerPrefs.GetInt("colkey4");
		colkey5 = PlayerPrefs.GetInt("colkey5");
		colkey6 = PlayerPrefs.GetInt("colkey6");
		
		if(colkey1==1){
			loc1.SetActiveRecursively(false);
		}
		if(colkey2==1){

			loc2.SetActiveRecursively(false);
		}
		if(colkey3==1){
			loc3.SetActiveRecursively(false);
		}
		if(colkey4==1){
			loc4.SetActiveRecursively(false);
		}
		if(colkey5==1){
			loc5.SetActiveRecursively(false);
		}
		if(colkey6==1){
			loc6.SetActiveRecursively(false);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		
		//Rayを投射してHitするかどうかを調べる
		if (Physics.Raycast (ray, out hit, 100))
						{

				// A hit on a stage whose colkey is not 1 fails every test in this chain and falls
				// to the final else, clearing all press flags.
				if (hit.transform.gameObject.name == "stage1" && colkey1==1) {
					
						//もしボタンを押下したら
						if (Input.GetMouseButtonDown (0)) {
								//エフェクト用のColor設定を透明にしとく
							hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, .4f);
							
							// Stays set while the ray keeps hitting any enabled stage or nothing
							// at all, since only the final else clears it.
							btn_1 = true;
						}
						//もしボタンを離したら
						if (Input.GetMouseButtonUp (0) && btn_1) {
								hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f);
							
							GameinfoScript.setCollectionflg(true);
							// CollectinDetailBgPlane and buttonManageCollection read this key to
							// pick the stage's images.
							PlayerPrefs.SetInt ("col_stage", 1);

							Application.LoadLevel ("CollectinDetail");
						}
			} else if (hit.transform.gameObject.name == "stage2" && colkey2==1) {
					//もしボタンを押下したら
					if (Input.GetMouseButtonDown (0)) {
							//エフェクト用のColor設定を透明にしとく
							hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, .4f);
							
							btn_2 = true;
					}
					//もしボタンを離したら
					if (Input.GetMouseButtonUp (0) && btn_2) {
							hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f);
							
							GameinfoScript.setCollectionflg(true);
							// Each branch stores its own number, e.g. releasing on stage2 saves 2,
							// so the detail scene checks colkey2 and shows before2.
							PlayerPrefs.SetInt ("col_stage", 2);

							Application.LoadLevel ("CollectinDetail");
					}
			} else if (hit.transform.gameObject.name == "stage3" && colkey3==1) {
					//もしボタンを押下したら
					if (Input.GetMouseButtonDown (0)) {
							//エフェクト用のColor設定を透明にしとく
							hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, .4f);
							
							btn_3 = true;
					}
					//もしボタンを離したら
					if (Input.GetMouseButtonUp (0) && btn_3) {
							hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f);
							
							GameinfoScript.setCollectionflg(true);
							PlayerPrefs.SetInt ("col_stage", 3);

							Application.LoadLevel ("CollectinDetail");
					}
			} else if (hit.transform.gameObject.name == "stage4" && colkey4==1) {
					//もしボタンを押下したら
					if (Input.GetMouseButtonDown (0)) {
							//エフェクト用のColor設定を透明にしとく
							hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, .4f);
							
							btn_4 = true;
					}
					//もしボタンを離したら
					if (Input.GetMouseButtonUp (0) && btn_4) {
							hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f);
							
							GameinfoScript.setCollectionflg(true);
							PlayerPrefs.SetInt ("col_stage", 4);
							
							Application.LoadLevel ("CollectinDetail");
					}
			} else if (hit.transform.gameObject.name == "stage5" && colkey5==1) {
					//もしボタンを押下したら
					if (Input.GetMouseButtonDown (0)) {
							//エフェクト用のColor設定を透明にしとく
							hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, .4f);
							
							btn_5 = true;
					}
					//もしボタンを離したら
					if (Input.GetMouseButtonUp (0) && btn_5) {
							hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f);
							
							GameinfoScript.setCollectionflg(true);
							PlayerPrefs.SetInt ("col_stage", 5);
							
							Application.LoadLevel ("CollectinDetail");
					}
			} else if (hit.transform.gameObject.name == "stage6" && colkey6==1) {
				//もしボタンを押下したら
				if (Input.GetMouseButtonDown (0)) {
					//エフェクト用のColor設定を透明にしとく
					hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, .4f);
					
					btn_6 = true;
				}
				//もしボタンを離したら
				if (Input.GetMouseButtonUp (0) && btn_6) {
					hit.transform.gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f);
					
					GameinfoScript.setCollectionflg(true);
					PlayerPrefs.SetInt ("col_stage", 6);
					
					Application.LoadLevel ("CollectinDetail");
				}
			}else {
					// Reached when the ray hits something other than an enabled stage, such as the
					// background or a stage with colkey 0.
					btn_1 = false;
					btn_2 = false;
					btn_3 = false;
					btn_4 = false;
					btn_5 = false;
					btn_6 = false;
			}
					
		
		}
				//もしボタンを離したら
				if (Input.GetMouseButtonUp (0)) {
					// Runs on every release, hit or not, undoing the 0.4 alpha dim; Find returns
					// only active objects, so all six stage objects must stay active or the
					// chained renderer access throws.
					GameObject.Find ("stage1").gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f); 
					GameObject.Find ("stage2").gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f); 
					GameObject.Find ("stage3").gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f); 
					GameObject.Find ("stage4").gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f); 
					GameObject.Find ("stage5").gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f); 
					GameObject.Find ("stage6").gameObject.renderer.material.color = new Color (1f, 1f, 1f, 1f); 
			
						} 
		
	}
}
