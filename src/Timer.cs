/*
 * Counts down five seconds after startTimer, then sends finishRendaMode to its own object once and
 * stops.
 */
using UnityEngine;

//対象のオブジェクトにつける
public class Timer : MonoBehaviour {
	//制限時間
	private float countTime = 5.0f;

	private float timer;
	private bool timerFlg;

	void Update () {
		if (timerFlg == true) {
			timer -= Time.deltaTime;
			if( timer <= 0){
				timerFlg = false;
				gameObject.SendMessage("finishRendaMode");
			}
		}
	}

	void startTimer(){
		reset ();
		timerFlg = true;
	}

	private void reset(){
		timer = countTime;
	}
}
