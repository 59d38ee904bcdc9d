using UnityEngine;

/// <summary>
/// The player's state that the scripts share: the score, the deaths counted for ads, and the flags for
/// game over, the start, rush mode and each wall's move.
/// </summary>
public class Player : MonoBehaviour
{
	#region Fields

	public const string PLAYERDEAD_KEY = "PlayerDead";
	public static int Score;
	public static int DeadPlayer;
	public static bool gameover;
	public static bool StartTheGame;
	public static bool RushModeON;
	public static bool MoveWall1;
	public static bool MoveWall2;
	public static bool MoveWall3;
	public static bool MoveWall4;

	#endregion
}
