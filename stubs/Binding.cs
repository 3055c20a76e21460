// Stand-in for the ad banner plug-in's Binding: logs the call; no banner is shown.
using UnityEngine;

public static class Binding
{
	public static void onBanner() { Engine.Write("banner on"); }
	public static void offBanner() { Engine.Write("banner off"); }
}
