/*
 * Reads two saved counters when the scene starts and shows an AdBuddiz ad once deaths reach six,
 * or once games played reach three in the Menu001 scene, zeroing the stored counter that caused
 * it.
 */
using UnityEngine;

public class AdBuzScript : MonoBehaviour
{

	#region Fields

	#endregion


	void Start ()
	{
		
		// With no saved key, GetInt returns the current static value.
		ModeSelector.GamesPlayed = PlayerPrefs.GetInt (ModeSelector.GAMESPLAYED_KEY, ModeSelector.GamesPlayed);
		Player.DeadPlayer = PlayerPrefs.GetInt (Player.PLAYERDEAD_KEY, Player.DeadPlayer);
		if (Player.DeadPlayer >= 6) {
			PlayerPrefs.SetInt (Player.PLAYERDEAD_KEY, 0);
			AdBuddizBinding.SetAndroidPublisherKey ("YOUR_ADBUDDIZ_PUBLISHER_KEY");
			AdBuddizBinding.CacheAds ();
			AdBuddizBinding.ShowAd ();
		}
		if (ModeSelector.GamesPlayed >= 3 && (Application.loadedLevelName == "Menu001")) {
			PlayerPrefs.SetInt (ModeSelector.GAMESPLAYED_KEY, 0);
			AdBuddizBinding.SetAndroidPublisherKey ("YOUR_ADBUDDIZ_PUBLISHER_KEY");
			AdBuddizBinding.CacheAds ();
			AdBuddizBinding.ShowAd ();
		}
		
	}
}
