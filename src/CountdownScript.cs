/*
 * Runs a four-second countdown on elapsed time, swapping the digit material each second and
 * showing countStart at three seconds. It then destroys itself and sends setEnemy and
 * LifeDownActive to MainCamera.
 */
using UnityEngine;

public class CountdownScript : MonoBehaviour {
	
	public GameObject countdown;
	public GameObject countStart;
	private GameObject maincamera;
	public Material count2;
	public Material count1;
	
	float Times = 0;
	
	int flg = 0;
	
	// Use this for initialization
	void Start ()
	{
		countStart.active=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Times += Time.deltaTime;
		//カウントダウン用マテリアルの変更
		if(Times>1 && Times<2)
		{
		countdown.renderer.material = count2;
		}
		if(Times>2 && Times<3)
		{
		countdown.renderer.material = count1;
		}
		//フリック可能
		if(Times>3 && Times<4)
		{
			countdown.active=false;
		 	countStart.active=true;	
		}
		//シーン終了
		if(Times>4 && flg==0)
		{
			// The flag keeps the camera messages from being sent again if Update runs before
			// Destroy takes effect at frame end.
			flg = 1;
		
			Destroy(gameObject);
			maincamera = GameObject.Find("MainCamera").gameObject;
			maincamera.SendMessage("setEnemy");
			maincamera.SendMessage("LifeDownActive");
		}
	}
}
