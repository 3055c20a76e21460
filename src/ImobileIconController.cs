/*
 * Static wrappers over an Android icon-ad plugin class. createAdIcon builds an icon group inside a
 * view id using the given dp layout, and setIconViewEnabled shows or hides that group. Both look
 * up the current Unity activity on every call and pass it first, and icons created under a view id
 * are enabled through that same id.
 */
using UnityEngine;

public class ImobileIconController : MonoBehaviour {

	/// <summary>
	/// Both IDs are sent with every createAdIcon call, ahead of the layout arguments.
	/// </summary>
	private const int MEDIA_ID = 0;
	private const int SPOT_ID = 0;

	/*
	 * adIconの生成
	 * @adIconViewId	広告アイコン群を含めるビューのid
	 * @iconNumber	表示する広告アイコンの数(最小1～最大5)
	 * @adLayoutWidth	広告アイコンをいれるViewGroupの横サイズ(dp)
	 * @marginTop	広告アイコン群の上下余白(dp)
	 * @marginLeft    広告アイコン群とViewGroupの左の余白(dp)
	 * @marginRight	広告アイコン群とViewGroupの右の余白(dp)
	 * @iconSize	広告アイコンの大きさ(dp)
	 * @iconSpace	広告アイコン間のスペース(dp)
	 * @titleEnable 広告アイコンの広告名の可否
	 */
    public static void createAdIcon(int adIconViewId,int iconNumber,int adLayoutWidth,int marginTop,int marginLeft,int marginRight,int iconSize,int iconSpace,bool titleEnable)
	{
		// A fixed false follows titleEnable as the last argument of every call.
		AndroidJavaClass adIconControllerClass = new AndroidJavaClass("com.garvolio.imoblieiconplugin.IconController");
		AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
		AndroidJavaObject currentActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");		

		// ここからが本番(アイコンの生成のみ)
		adIconControllerClass.CallStatic("createAdIcon",currentActivity,MEDIA_ID,SPOT_ID,adIconViewId,iconNumber,adLayoutWidth,marginTop,marginLeft,marginRight,iconSize,iconSpace,titleEnable,false);
		
	}

	/*
	 * adIconの表示の有無
	 * @viewId	広告アイコン群を含めるビューのid
	 * @enable	表示するかどうか
	 */
	public static void setIconViewEnabled(int viewId,bool enable)
	{
		AndroidJavaClass adIconControllerClass = new AndroidJavaClass("com.garvolio.imoblieiconplugin.IconController");
		AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
		AndroidJavaObject currentActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");		
		
		// ここからが本番(enableないと見えないよ)
		adIconControllerClass.CallStatic("enableAdIcon",currentActivity,viewId,enable);
		
	}
}
