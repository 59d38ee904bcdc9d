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
		Run (0.02f);

		Engine.Trigger (trigger.gameObject, other);
		Assert.Equal (0, Player.Score);
		Engine.Trigger (trigger.gameObject, bullet);
		Assert.Equal (1, Player.Score);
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
}
