// The start: does the engine's part for the game's scripts through the UnityEngine stand-in. It loads
// LEVEL (Menu001, Classic or Rush) with its scene laid out in code, plays SECONDS in frames of 0.02 s,
// taps the tap-to-start object at one second and sends a bullet through the score trigger every half
// second after it, and prints what the screen shows every five seconds and at the end.
//   dotnet run --project example -- LEVEL [SECONDS] [KEY=VALUE ...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Length of each Engine.Frame step in seconds; Main counts frames against it, so frame 50 is 1
	/// s, 25 frames are 0.5 s and 250 frames are 5 s.
	/// </summary>
	const float FrameTime = 0.02f;

	/// <summary>
	/// Each new GameObject joins Engine's object list in its constructor, so the component made
	/// here is reached from the next Engine.Frame on.
	/// </summary>
	static T Add<T> (string name) where T : Component, new ()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>
	/// Gives the renderer a Sprite of its own, one unit square, so its sprite is never null.
	/// </summary>
	static SpriteRenderer Sprite (string name)
	{
		var renderer = Add<SpriteRenderer> (name);
		renderer.sprite = new Sprite ();
		return renderer;
	}

	static GameObject Wall (string name, float x, float y)
	{
		var wall = Sprite (name).gameObject;
		wall.transform.position = new Vector3 (x, y, 0);
		return wall;
	}

	/// <summary>
	/// Red, green and blue to two decimals in invariant culture, alpha left out: white prints as
	/// (1.00, 1.00, 1.00).
	/// </summary>
	static string Show (Color color)
	{
		return string.Format (CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", color.r, color.g, color.b);
	}

	/// <summary>
	/// Name and x, y position, with " hidden" once deactivated, as in "Wall3 (0.00, -2.00) hidden".
	/// </summary>
	static string Show (GameObject thing)
	{
		var position = thing.transform.position;
		return string.Format (CultureInfo.InvariantCulture, "{0} ({1:0.00}, {2:0.00}){3}", thing.name, position.x, position.y, thing.activeSelf ? "" : " hidden");
	}

	static void Main (string[] args)
	{
		string level = args.Length > 0 ? args [0] : "Classic";
		// Twenty seconds when none is given, so 1000 frames; rounding keeps a quotient that
		// 0.02f's binary error leaves just under a whole number from losing a frame.
		int frames = (int)Math.Round ((args.Length > 1 ? float.Parse (args [1], CultureInfo.InvariantCulture) : 20) / FrameTime);
		// Each further argument must be KEY=integer or parsing throws; values are stored before
		// any script starts, and each new key joins those printed at the end.
		var keys = new List<string> { Player.PLAYERDEAD_KEY, ModeSelector.GAMESPLAYED_KEY, ModeSelector.GAMESPLAYEDADMOB_KEY };
		foreach (var pair in args.Skip (2).Select (arg => arg.Split ('='))) {
			PlayerPrefs.SetInt (pair [0], int.Parse (pair [1]));
			if (!keys.Contains (pair [0]))
				keys.Add (pair [0]);
		}
		// Set before the first Engine.Frame, where every behaviour's Awake and Start run.
		Screen.width = 960;
		Screen.height = 1360;
		Application.loadedLevelName = level;
		Console.WriteLine ($"Level {level}, {frames * FrameTime:0.##} s on a {Screen.width} x {Screen.height} screen");

		Camera.main = Add<Camera> ("Main Camera");
		Camera.main.orthographicSize = 5;
		Camera.main.gameObject.AddComponent<CameraScript> ();
		Camera.main.gameObject.AddComponent<AdBuzScript> ();
		Camera.main.gameObject.AddComponent<AdMobScript> ();

		// Closures, so each printout reads the state of that moment.
		var report = new List<Func<string>> ();
		// Left null on Menu001; Object's conversion to bool then skips the tap and the bullet hits
		// in the loop.
		GameObject tap = null, trigger = null;
		if (level != "Menu001") {
			// Rush gets CircleScript and every other level name CircleScript2; one reflection loop
			// fills either.
			MonoBehaviour script = level == "Rush" ? Add<CircleScript> ("Circle") : Add<CircleScript2> ("Circle");
			// As the scene would: each wall holder is an object, each renderer a blank sprite of its own.
			foreach (var field in script.GetType ().GetFields ())
				if (field.FieldType == typeof (GameObject))
					field.SetValue (script, new GameObject (field.Name));
				else if (field.FieldType == typeof (SpriteRenderer))
					field.SetValue (script, Sprite (field.Name));
			// dynamic reads the holder and Circle fields by name at run time from whichever type
			// was chosen.
			dynamic circle = script;
			var holders = new GameObject[] { circle.Wall1Holder, circle.Wall2Holder, circle.Wall3Holder, circle.Wall4Holder };

			var walls = Add<WallsScript> ("Walls");
			walls.Wall1 = Wall ("Wall1", 0, 2);
			walls.Wall2 = Wall ("Wall2", 2, 0);
			walls.Wall3 = Wall ("Wall3", 0, -2);
			walls.Wall4 = Wall ("Wall4", -2, 0);
			walls.Wall1OP = Wall ("Wall1OP", 0, -2);

			// Engine.Trigger and Engine.Click reach an object's behaviours only while it has an
			// enabled Collider2D, so both targets get one.
			trigger = Add<Collider2D> ("ScoreTrigger").gameObject;
			trigger.AddComponent<AudioSource> ();
			trigger.AddComponent<ScoreTrigger> ().ScoreFX = new AudioClip ();
			tap = Add<Collider2D> ("TapToStart").gameObject;
			tap.AddComponent<TapToStartScript> ();
			var gui = Add<GUIScript> ("GUI");
			gui.RunAgain = new GameObject ("RunAgain");
			gui.myStyle = new GUIStyle ();
			var fps = Add<GUIText> ("FPS");
			fps.gameObject.AddComponent<FPSScript> ();
			var background = Sprite ("Background");
			var fit = background.gameObject.AddComponent<Test55> ();
			fit.Num = 0.5f;
			fit.Num2 = 0.5f;
			background.gameObject.AddComponent<ChangeColor> ().colorChnager = background;
			var test5 = Add<Test5> ("Test5").gameObject;
			Wall ("WallTrigger", 0, 3).AddComponent<WallTriggers> ();

			report.Add (() => $"RunAgain active: {gui.RunAgain.activeSelf}; FPS text: \"{fps.text}\"");
			report.Add (() => $"background {Show (background.color)}, scaled {background.transform.localScale.x:0.00} x {background.transform.localScale.y:0.00}; circle {Show ((Color)circle.Circle.color)}, turned {script.transform.eulerAngles.z:0.0} degrees");
			report.Add (() => "holders: " + string.Join ("; ", holders.Select (Show)));
			report.Add (() => "walls: " + string.Join ("; ", new[] { walls.Wall1, walls.Wall2, walls.Wall3, walls.Wall4, walls.Wall1OP, test5 }.Select (Show)));
		}

		var bullet = new GameObject ("Bullet") { tag = "Bullet" }.AddComponent<Collider2D> ();
		for (int frame = 1; frame <= frames; frame++) {
			Engine.Frame (FrameTime);
			// After that frame's step, so the tap lands at 1.00 s and updates first see it in
			// frame 51.
			if (tap && frame == 50)
				Engine.Click (tap);
			// Frames 50, 75, 100 and on: a hit every 0.5 s from 1 s, 39 of them in the default
			// 1000 frames.
			if (trigger && frame >= 50 && (frame - 50) % 25 == 0)
				Engine.Trigger (trigger, bullet);
			// Every 250 frames and on the last, once when they coincide; GUI.drawn holds only this
			// frame's labels.
			if (frame % 250 == 0 || frame == frames) {
				Console.WriteLine ($"-- {frame * FrameTime:0.00} s, labels: [{string.Join (", ", GUI.drawn)}]");
				foreach (var line in report)
					Console.WriteLine ("   " + line ());
			}
		}
		Console.WriteLine ("PlayerPrefs: " + string.Join (", ", keys.Select (key => key + " = " + PlayerPrefs.GetInt (key, 0))));
	}
}
