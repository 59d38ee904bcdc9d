using UnityEngine;

public class AdMobScript : MonoBehaviour
{
	#region Fields

	#endregion


	// Use this for initialization
	void Start ()
	{
		AdMobAndroid.init ("YOUR_ADMOB_BANNER_UNIT_ID");
		AdMobAndroid.createBanner (AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
		AdMobAndroid.hideBanner (false);

		// The interstitial is displayed only once the plug-in reports it loaded.
		if (AdMobAndroid.isInterstitalReady ())
			AdMobAndroid.displayInterstital ();
		ModeSelector.GamesPlayedADMOB = PlayerPrefs.GetInt (ModeSelector.GAMESPLAYEDADMOB_KEY, ModeSelector.GamesPlayedADMOB);

		// A new interstitial is requested only after six stored games, so it is ready for a later
		// Start.
		if (ModeSelector.GamesPlayedADMOB >= 6)
			AdMobAndroid.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
	}
}
