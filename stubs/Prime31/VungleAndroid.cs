// Stand-in for Prime31's Vungle video ad plugin: it prints what the device would show.
// A plain stand-in written from the scripts' calls, not Prime31's code.
using UnityEngine;

public static class VungleAndroid
{
	static bool started;

	public static void init(string appId)
	{
		started = true;
		Debug.Log("[ad] vungle " + appId);
	}

	public static bool isVideoAvailable()
	{
		return started;
	}

	public static void playIncentivizedAd(string user, bool showCloseButtonOnIncentivizedAd)
	{
		Debug.Log("[ad] video");
	}
}
