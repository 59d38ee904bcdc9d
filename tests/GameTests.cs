/*
 * Drives the game's scripts without a scene: each test builds bare objects in code, steps
 * Engine.Frame in 0.02 s frames, feeds taps and trigger hits through Engine.Click and
 * Engine.Trigger, then checks the shared statics, PlayerPrefs, colours and transforms. Because
 * that state is static, the constructor resets it before every test and parallel runs are turned
 * off, so no test sees another's values.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test lays out its objects, runs them through the frame step, the host's click and trigger calls
/// and the stand-ins, and starts from reset static state.
/// </summary>
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every one; Engine.Clear drops
	/// the previous test's objects so their behaviours stop running.
	/// </summary>
	public GameTests ()
	{
		Engine.Clear ();
		PlayerPrefs.DeleteAll ();
		Player.Score = Player.DeadPlayer = 0;
		Player.gameover = Player.StartTheGame = Player.RushModeON = false;
		Player.MoveWall1 = Player.MoveWall2 = Player.MoveWall3 = Player.MoveWall4 = false;
		ModeSelector.GamesPlayed = ModeSelector.GamesPlayedADMOB = 0;
		Screen.width = 960;
		Screen.height = 1360;
		Application.loadedLevelName = "";
		Camera.main = null;
	}

	static T Add<T> () where T : Component, new ()
	{
		return new GameObject (typeof (T).Name).AddComponent<T> ();
	}

	// As the scene would: each GameObject field gets an object, each SpriteRenderer field a renderer of its own.
	static T Circle<T> () where T : MonoBehaviour, new ()
	{
		// GetFields sees public fields only, and the renderers made here get no Sprite.
		var circle = Add<T> ();
		foreach (var field in typeof (T).GetFields ())
			if (field.FieldType == typeof (GameObject))
				field.SetValue (circle, new GameObject (field.Name));
			else if (field.FieldType == typeof (SpriteRenderer))
				field.SetValue (circle, Add<SpriteRenderer> ());
		return circle;
	}

	/// <summary>
	/// Rounds to whole frames: Run (5.02f) is 251 frames, Run (0.14f) is 7.
	/// </summary>
	static void Run (float seconds)
	{
		for (int i = 0; i < Math.Round (seconds / 0.02f); i++)
			Engine.Frame (0.02f);
	}

	[Fact]
	public void ScoreTriggerScoresABulletOnceWhileItsColliderIsOff ()
	{
		var trigger = Add<Collider2D> ();
		trigger.gameObject.AddComponent<AudioSource> ();
		trigger.gameObject.AddComponent<ScoreTrigger> ().ScoreFX = new AudioClip ();
		var bullet = new GameObject ("Bullet") { tag = "Bullet" }.AddComponent<Collider2D> ();
		var other = Add<Collider2D> ();
		// One frame so Awake and Start run before the first hit; the untagged collider then scores
		// nothing.
		Run (0.02f);

		Engine.Trigger (trigger.gameObject, other);
		Assert.Equal (0, Player.Score);
		Engine.Trigger (trigger.gameObject, bullet);
		Assert.Equal (1, Player.Score);
		// One frame later the collider is off, and a hit 0.2 s after that is dropped by
		// Engine.Trigger; by 0.36 s after the scoring hit it is on again.
		Run (0.02f);
		Assert.False (trigger.enabled);
		Run (0.2f);
		Engine.Trigger (trigger.gameObject, bullet);
		Assert.Equal (1, Player.Score);
		Run (0.14f);
		Assert.True (trigger.enabled);
		Engine.Trigger (trigger.gameObject, bullet);
		Assert.Equal (2, Player.Score);
	}

	[Fact]
	public void AdBuzScriptResetsSixStoredDeathsAndThreeGamesOnlyOnTheMenu ()
	{
		PlayerPrefs.SetInt (Player.PLAYERDEAD_KEY, 6);
		PlayerPrefs.SetInt (ModeSelector.GAMESPLAYED_KEY, 3);
		Application.loadedLevelName = "Classic";
		Add<AdBuzScript> ();
		// On Classic the stored deaths go to 0 while the games played stay at 3.
		Run (0.02f);
		Assert.Equal (0, PlayerPrefs.GetInt (Player.PLAYERDEAD_KEY, -1));
		Assert.Equal (3, PlayerPrefs.GetInt (ModeSelector.GAMESPLAYED_KEY, -1));

		Application.loadedLevelName = "Menu001";
		// A second instance, since Awake and Start run only once per behaviour.
		Add<AdBuzScript> ();
		Run (0.02f);
		Assert.Equal (0, PlayerPrefs.GetInt (ModeSelector.GAMESPLAYED_KEY, -1));
	}

	[Fact]
	public void AdMobScriptReadsTheStoredGamesPlayed ()
	{
		PlayerPrefs.SetInt (ModeSelector.GAMESPLAYEDADMOB_KEY, 7);
		Add<AdMobScript> ();
		Run (0.02f);
		Assert.Equal (7, ModeSelector.GamesPlayedADMOB);
	}

	[Fact]
	public void CameraScriptFactorsFollowTheScreenSize ()
	{
		Add<CameraScript> ();
		Run (0.02f);
		// 960 × 1360 gives 2 and 2; after the resize, 480 × 1020 gives 1 and 1.5 on the next
		// frame, without a second Start.
		Assert.Equal ((2f, 2f), (CameraScript.x, CameraScript.y));
		Screen.width = 480;
		Screen.height = 1020;
		Run (0.02f);
		Assert.Equal ((1f, 1.5f), (CameraScript.x, CameraScript.y));
	}

	[Fact]
	public void ChangeColorAppliesTheNewColourOnlyWhileTheScoreIsTen ()
	{
		var sprite = Add<SpriteRenderer> ();
		var changer = sprite.gameObject.AddComponent<ChangeColor> ();
		changer.colorChnager = sprite;
		Player.Score = 9;
		// 251 frames at score 9 leave the sprite white; one frame at 10 applies RandomColor, whose
		// alpha is 1.
		Run (5.02f);
		Assert.Equal (new Color (1, 1, 1, 1), sprite.color);
		Assert.Equal (1, changer.RandomColor.a);
		Player.Score = 10;
		Run (0.02f);
		Assert.Equal (changer.RandomColor, sprite.color);
	}

	[Fact]
	public void CircleScriptMovesTheHoldersOnceFrom15SecondsStopsThemFrom45AndRecolours ()
	{
		Player.RushModeON = true;
		var circle = Circle<CircleScript> ();
		// The first frame clears RushModeON and picks eight speeds from 0.1 to 0.5.
		Run (0.02f);
		Assert.False (Player.RushModeON);
		foreach (var speed in new[] { circle.WallSpeed1, circle.WallSpeed2, circle.WallSpeed3, circle.WallSpeed4, circle.WallSpeed5, circle.WallSpeed6, circle.WallSpeed7, circle.WallSpeed8 })
			Assert.InRange (speed, 0.1f, 0.5f);

		// At 14.92 s the holders are still at 0; WallSpeed1 is fixed at 0.5 before 15 s.
		Run (14.9f);
		Assert.Equal (0, circle.Wall1Holder.transform.position.y);
		circle.WallSpeed1 = 0.5f;
		Run (0.5f);
		Assert.InRange (circle.Wall1Holder.transform.position.y, -0.3f, -0.01f);
		// By 15.42 s the background is no longer white, and the circle and walls share its colour.
		Assert.NotEqual (new Color (1, 1, 1, 1), circle.CircleBackground.color);
		foreach (var sprite in new[] { circle.Circle, circle.Wall1, circle.Wall4OP })
			Assert.Equal (circle.CircleBackground.color, sprite.color);

		// Down to -0.7 in 1.4 s, then back up: a move started once, not replaced each frame.
		Run (2);
		Assert.InRange (circle.Wall1Holder.transform.position.y, -0.3f, -0.1f);

		Run (27.7f);
		var holders = new[] { circle.Wall1Holder, circle.Wall2Holder, circle.Wall3Holder, circle.Wall4Holder };
		// Holders put back to 0 at 45.12 s stay there for a second, so the moves have stopped.
		foreach (var holder in holders)
			holder.transform.position = new Vector3 (0, 0, 0);
		Run (1);
		foreach (var holder in holders)
			Assert.Equal (new Vector3 (0, 0, 0), holder.transform.position);
		Run (50);
		Assert.True (circle.Wall1Holder.transform.position.y < -0.05f, "the walls move again after the 80 s cycle starts over");
	}

	[Fact]
	public void CircleScript2TurnsAtScore30AndMovesWall1HolderAt35 ()
	{
		var circle = Circle<CircleScript2> ();
		Player.Score = 30;
		Run (1);
		// Score 30 turns the circle 15 to 30 degrees within a second but leaves the holder; score
		// 35 moves it down within 0.2 s.
		Assert.InRange (circle.transform.eulerAngles.z, 15, 30);
		Assert.Equal (0, circle.Wall1Holder.transform.position.y);
		Player.Score = 35;
		Run (0.2f);
		Assert.InRange (circle.Wall1Holder.transform.position.y, -0.2f, -0.05f);
	}

	[Fact]
	public void FPSScriptShowsTheMeanRateOrDisablesItselfWithoutAGUIText ()
	{
		var text = Add<GUIText> ();
		text.gameObject.AddComponent<FPSScript> ();
		var alone = Add<FPSScript> ();
		Run (0.6f);
		// 30 frames of 0.02 s give 50.00 frames a second; the FPSScript with no GUIText disables
		// itself.
		Assert.Equal ("50.00", text.text);
		Assert.False (alone.enabled);
	}

	[Fact]
	public void GUIScriptShowsRunAgainOnlyAtGameOverAndDrawsTheScore ()
	{
		var gui = Add<GUIScript> ();
		gui.RunAgain = new GameObject ("RunAgain");
		Player.Score = 4;
		Run (0.02f);
		// Not game over: RunAgain is hidden and the score is the only label drawn.
		Assert.False (gui.RunAgain.activeSelf);
		Assert.Equal (new[] { "Score : 4" }, GUI.drawn);
		Player.gameover = true;
		Run (0.02f);
		Assert.True (gui.RunAgain.activeSelf);
	}

	[Fact]
	public void TapToStartStartsTheGameOnceAndTurnsItsColliderOff ()
	{
		var collider = Add<Collider2D> ();
		collider.gameObject.AddComponent<TapToStartScript> ();
		Engine.Click (collider.gameObject);
		Assert.True (Player.StartTheGame);
		// The collider is off after the first tap, so Engine.Click drops the second and
		// StartTheGame stays false.
		Assert.False (collider.enabled);
		Player.StartTheGame = false;
		Engine.Click (collider.gameObject);
		Assert.False (Player.StartTheGame);
	}

	[Fact]
	public void Test5ReachesX3AfterItsDelayAndFourSecondsThenMovesBack ()
	{
		var mover = Add<Test5> ().transform;
		Run (1.02f);
		// Still at 0 after 1.02 s, near 3 at 5.04 s, and about 2.25 one second later.
		Assert.Equal (0, mover.position.x);
		Run (4.02f);
		Assert.InRange (mover.position.x, 2.95f, 3);
		Run (1);
		Assert.InRange (mover.position.x, 2.2f, 2.3f);
	}

	[Fact]
	public void Test55ScalesTheSpriteToTheViewLessItsMargins ()
	{
		Camera.main = Add<Camera> ();
		Camera.main.orthographicSize = 5;
		Screen.width = 1920;
		Screen.height = 1080;
		var sprite = Add<SpriteRenderer> ();
		sprite.sprite = new Sprite { bounds = new Bounds { size = new Vector3 (2, 4, 0) } };
		var fit = sprite.gameObject.AddComponent<Test55> ();
		fit.Num = 1;
		fit.Num2 = 2;
		var bare = Add<Test55> ();
		Run (0.02f);
		// Camera size 5 gives a view 10 high and 10 × 1920 / 1080 ≈ 17.78 wide; (17.78 − 1) / 2 ≈
		// 8.39 and (10 − 2) / 4 = 2 match Num 1, Num2 2 and the 2 × 4 sprite, while the object
		// without a SpriteRenderer keeps scale 1.
		Assert.Equal (8.39, sprite.transform.localScale.x, 2);
		Assert.Equal (2, sprite.transform.localScale.y, 4);
		Assert.Equal (new Vector3 (1, 1, 1), bare.transform.localScale);
	}

	[Fact]
	public void WallsScriptShowsAndSlidesEachFlaggedWallUntilItPassesOne ()
	{
		var walls = Add<WallsScript> ();
		walls.Wall1OP = new GameObject ("Wall1OP");
		var all = new[] { walls.Wall1 = new GameObject ("Wall1"), walls.Wall2 = new GameObject ("Wall2"), walls.Wall3 = new GameObject ("Wall3"), walls.Wall4 = new GameObject ("Wall4") };
		// With every flag off, the first frame hides all four walls.
		Run (0.02f);
		Assert.All (all, wall => Assert.False (wall.activeSelf));

		Player.MoveWall1 = Player.MoveWall2 = Player.MoveWall3 = Player.MoveWall4 = true;
		// Five frames show the walls and move each 0.2 toward the centre, with the flags still
		// set.
		Run (0.1f);
		Assert.All (all, wall => Assert.True (wall.activeSelf));
		Assert.Equal (-0.2f, walls.Wall1.transform.position.y, 3);
		Assert.Equal (-0.2f, walls.Wall2.transform.position.x, 3);
		Assert.Equal (0.2f, walls.Wall3.transform.position.y, 3);
		Assert.Equal (0.2f, walls.Wall4.transform.position.x, 3);
		Assert.True (Player.MoveWall1);
		Run (0.44f);
		// By 0.54 s the flags are off, and Wall1 and Wall4 stay just past 1, within 0.05.
		Assert.False (Player.MoveWall1 || Player.MoveWall2 || Player.MoveWall3 || Player.MoveWall4);
		Run (0.1f);
		Assert.InRange (walls.Wall1.transform.position.y, -1.05f, -1);
		Assert.InRange (walls.Wall4.transform.position.x, 1, 1.05f);
	}
}
