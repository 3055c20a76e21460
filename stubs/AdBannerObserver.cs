// Stand-in for the ad banner plug-in's AdBannerObserver: logs the call; no banner is shown.
using UnityEngine;

public static class AdBannerObserver
{
	public static void Initialize(string mediaId, int spotId, float rotationTime)
	{
		Engine.Write("ad init " + mediaId + " " + spotId + " " + rotationTime);
	}
}
