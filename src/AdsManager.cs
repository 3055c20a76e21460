/*
 * Creates the ad prefab unless an object tagged Ad already exists, then creates an icon ad and
 * turns it on.
 */
using UnityEngine;

public class AdsManager : MonoBehaviour
{	
	public GameObject AdPrefab;
	
	void Awake()
	{	
		if( GameObject.FindWithTag("Ad") == null )
		{
			Instantiate(this.AdPrefab);
		}

		//画面の縦幅 画面の大きさから取得
		int height = Screen.height * 133 / 200;
		ImobileIconController.createAdIcon(1234567899, 5, 0, height, 0, 0, 0, 0, false);
		ImobileIconController.setIconViewEnabled(1234567899, true);
	}
}
