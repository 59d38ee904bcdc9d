// Stand-ins for the AdBuddiz and AdMob Android plug-ins: ad services are not rebuilt here. Each call is
// printed on the console and no ad is shown; no interstitial is ever ready.
using System;

public static class AdBuddizBinding
{
	public static void SetAndroidPublisherKey (string key)
	{
		Console.WriteLine ("AdBuddiz: SetAndroidPublisherKey " + key);
	}

	public static void CacheAds ()
	{
		Console.WriteLine ("AdBuddiz: CacheAds");
	}

	public static void ShowAd ()
	{
		Console.WriteLine ("AdBuddiz: ShowAd (no ad is shown)");
	}
}

public enum AdMobAndroidAd { smartBanner }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	public static void init (string unitId)
	{
		Console.WriteLine ("AdMob: init " + unitId);
	}

	public static void createBanner (AdMobAndroidAd ad, AdMobAdPlacement placement)
	{
		Console.WriteLine ("AdMob: createBanner " + ad + " " + placement);
	}

	public static void hideBanner (bool hide)
	{
		Console.WriteLine ("AdMob: hideBanner " + hide);
	}

	public static bool isInterstitalReady ()
	{
		Console.WriteLine ("AdMob: isInterstitalReady False");
		return false;
	}

	public static void displayInterstital ()
	{
		Console.WriteLine ("AdMob: displayInterstital (none is ready, nothing is shown)");
	}

	public static void requestInterstital (string unitId)
	{
		Console.WriteLine ("AdMob: requestInterstital " + unitId);
	}
}
