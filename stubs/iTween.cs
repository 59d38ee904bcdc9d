// Stand-in for iTween, the tweening library, which no registry serves: a small replacement that really
// moves and turns an object, frame by frame, as a component that the frame step runs. It reads the keys
// "x", "y", "z", "time", "speed", "delay" and "looptype" ("pingpong"), and ignores the others.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool rotate;
	Hashtable args;
	float elapsed;
	bool begun;
	Vector3 from;
	Vector3 to;
	float duration;

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	/// <summary>
	/// Moves toward the given axes (the others stay), replacing the move running on the object.
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, false, args);
	}

	/// <summary>
	/// Turns toward the given angles in degrees, replacing the turn running on the object.
	/// </summary>
	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, true, args);
	}

	/// <summary>
	/// Ends every tween on the object where it stands.
	/// </summary>
	public static void Stop (GameObject target)
	{
		foreach (var tween in target.components.OfType<iTween> ())
			tween.enabled = false;
	}

	static void Launch (GameObject target, bool rotate, Hashtable args)
	{
		var tween = target.components.OfType<iTween> ().FirstOrDefault (t => t.rotate == rotate) ?? target.AddComponent<iTween> ();
		tween.rotate = rotate;
		tween.args = args;
		tween.elapsed = 0;
		tween.begun = false;
		tween.enabled = true;
	}

	float Number (string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	Vector3 Current {
		get { return rotate ? transform.eulerAngles : transform.position; }
		set {
			if (rotate)
				transform.eulerAngles = value;
			else
				transform.position = value;
		}
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float delay = Number ("delay", 0);
		if (elapsed < delay)
			return;
		if (!begun) {
			begun = true;
			from = Current;
			to = new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
			// Linear: "speed" units a second when it is given, else over "time" seconds.
			duration = args.ContainsKey ("speed") ? Vector3.Distance (from, to) / Number ("speed", 1) : Number ("time", 1);
		}
		float part = duration > 0 ? (elapsed - delay) / duration : 1;
		if ("pingpong".Equals (args ["looptype"])) {
			part %= 2;
			if (part > 1)
				part = 2 - part;
		} else if (part >= 1) {
			part = 1;
			enabled = false;
		}
		Current = new Vector3 (from.x + (to.x - from.x) * part, from.y + (to.y - from.y) * part, from.z + (to.z - from.z) * part);
	}
}
