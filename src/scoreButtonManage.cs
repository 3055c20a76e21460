/*
 * Drives the result screen's four buttons with press-then-release. A press over retry, goodApp,
 * top or ranking shows that button's on texture and sets its flag, and a release over the same
 * button acts. Retry loads GameScene and top loads TopScene. goodApp and ranking call static Java
 * methods with the current activity, then reset their own texture and flag, since the scene stays.
 * Any other collider under the pointer clears every highlight through init.
 */
using UnityEngine;

public class scoreButtonManage : MonoBehaviour
{
    private GameObject retryButton;
    private GameObject goodAppButton;
    private GameObject topButton;
    private GameObject rnkButton;
	
    public Texture onTextureRetry;
    public Texture offTextureRetry;
    
    public Texture onTextureGoodApp;
    public Texture offTextureGoodApp;
    
    public Texture onTextureTop;
    public Texture offTextureTop;
	
	public Texture onTextureRnk;
	public Texture offTextureRnk;
	
    private bool btnRetry_f = false;
    private bool btnGoodApp_f = false;
    private bool btnTop_f = false;
    private bool btnRnk_f = false;
    
	private RaycastHit hit = new RaycastHit ();
	private Ray ray = new Ray ();

	void Start ()
	{
        // All four children must exist under these names, because init touches each of them.
        retryButton = gameObject.transform.FindChild ("retry").gameObject;
        goodAppButton = gameObject.transform.FindChild ("goodApp").gameObject;
        topButton = gameObject.transform.FindChild ("top").gameObject;
        rnkButton = gameObject.transform.FindChild ("ranking").gameObject;
	}

	void Update ()
	{
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit, 100)) {
			if (hit.transform.gameObject.name == "retry") {
				if (Input.GetMouseButtonDown (0)) {
					retryButton.renderer.material.mainTexture = onTextureRetry;
					btnRetry_f = true;
				}
				// No reset is done here, since loading the scene replaces these objects.
				if (Input.GetMouseButtonUp (0) && btnRetry_f) {
			    	Application.LoadLevel("GameScene");
				}
			} else if (hit.transform.gameObject.name== "goodApp") {
				if (Input.GetMouseButtonDown (0)) {
					goodAppButton.renderer.material.mainTexture = onTextureGoodApp;
					btnGoodApp_f = true;
				}
				if (Input.GetMouseButtonUp (0) && btnGoodApp_f) {
					// The Java class handles are created on each release and work only on Android.
					AndroidJavaClass goodApp = new AndroidJavaClass("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
					AndroidJavaClass playerCLass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject currentActivity = playerCLass.GetStatic<AndroidJavaObject>("currentActivity");
					goodApp.CallStatic("show",currentActivity);
					goodAppButton.renderer.material.mainTexture = offTextureGoodApp;
					btnGoodApp_f = false;
				}
			} else if (hit.transform.gameObject.name == "top") {
				if (Input.GetMouseButtonDown (0)) {
					topButton.renderer.material.mainTexture = onTextureTop;
					btnTop_f = true;
				}
				if (Input.GetMouseButtonUp (0) && btnTop_f) {
				Application.LoadLevel("TopScene");
				}
			} else if (hit.transform.gameObject.name == "ranking") {
				if (Input.GetMouseButtonDown (0)) {
					rnkButton.renderer.material.mainTexture = onTextureRnk;
					btnRnk_f = true;
				}
				if (Input.GetMouseButtonUp (0) && btnRnk_f) {
					AndroidJavaClass scoreBoardController = new AndroidJavaClass("com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin");
					AndroidJavaClass playerCLass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject currentActivity = playerCLass.GetStatic<AndroidJavaObject>("currentActivity");
					// Passes the same identifier string that resulScore sends along with scores.
					scoreBoardController.CallStatic("showScoreBoard",currentActivity,"com.boots.hazard");
					rnkButton.renderer.material.mainTexture = offTextureRnk;
					btnRnk_f = false;
				}
			}else {
				// Reached only when the ray hits another collider; with no hit at all, highlights
				// and flags are kept.
				init ();
			}
		}
	}

	private void init ()
	{
        retryButton.renderer.material.mainTexture = offTextureRetry;
		goodAppButton.renderer.material.mainTexture = offTextureGoodApp;
		topButton.renderer.material.mainTexture = offTextureTop;
		rnkButton.renderer.material.mainTexture = offTextureRnk;
		btnRetry_f = false;
		btnGoodApp_f = false;
		btnTop_f = false;
		btnRnk_f = false;
	}
}
