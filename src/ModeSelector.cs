using UnityEngine;

/// <summary>
/// The games played that the ad scripts count, with their PlayerPrefs keys.
/// </summary>
public class ModeSelector : MonoBehaviour
{
	#region Fields

	public const string GAMESPLAYED_KEY = "GamesPlayed";
	public const string GAMESPLAYEDADMOB_KEY = "GamesPlayedADMOB";
	public static int GamesPlayed;
	public static int GamesPlayedADMOB;

	#endregion
}
