/*
 * Shows the average frame rate in this object's GUIText, refreshed every updateInterval seconds,
 * and disables itself if no GUIText is present.
 */
using UnityEngine;

public class FPSScript : MonoBehaviour
{
	#region Fields

	public float updateInterval = 0.5F;
	private float accum = 0;
	private int frames = 0;
	private float timeleft;

	#endregion

	void Start ()
	{
		if (!GetComponent (typeof(GUIText))) {
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}

	void Update ()
	{
		timeleft -= Time.deltaTime;
		// Per-frame rates are summed: at 60 fps with timeScale 1, 30 frames in 0.5 seconds sum to
		// 1800, shown as 60.00.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
 
		if (timeleft <= 0) {
			GetComponent<GUIText>().text = "" + (accum / frames).ToString ("f2");
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
}
