/*
 * Each GUI pass shows RunAgain only while Player.gameover is set and draws the score in a
 * 100-pixel-wide label centred at the top of the screen.
 */
using UnityEngine;

public class GUIScript : MonoBehaviour
{
	#region Fields

	public GUIStyle myStyle;
	public GameObject RunAgain;
	#endregion

	// Use this for initialization
	void Start ()
	{
		RunAgain.SetActive (false);

	}
	
	void OnGUI ()
	{
		if (Player.gameover)
			RunAgain.SetActive (true);

		else
			RunAgain.SetActive (false);
	
		GUIStyle Score = GUI.skin.GetStyle ("Label");
		Score.alignment = TextAnchor.UpperCenter;
		GUI.Label (new Rect (Screen.width / 2 - 50, 0, 100, 50), "Score : " + Player.Score, myStyle);
	}
}
