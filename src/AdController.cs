/*
 * Hands the inspector-set media ID, spot ID and rotation time to AdBannerObserver.Initialize once,
 * when the component starts.
 */
using UnityEngine;

public class AdController : MonoBehaviour {

	//　メディアID
	public string mediaId;
	// スポットID
	public int spotId;
	// バナーの回転時間（秒単位です。0以下を指定した場合、回転しません)
	public float rotationTime;

	//スポットバナー用のメソッド
	void Start () {
		AdBannerObserver.Initialize(mediaId, spotId, rotationTime);
	}	
}
