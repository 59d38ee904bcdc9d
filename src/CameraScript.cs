/*
 * Keeps static scale factors x and y, the screen size divided by a 480 by 680 reference, and
 * recomputes them whenever the screen size changes; it also caches AdBuddiz ads at start.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour
{
	#region Fields

	public static float x;
	public static float y;
	public static Vector2 resolution;
	public static bool MainStarted;
	public int ADtimer;
	public bool ShowAdOnce;

	#endregion

	void Awake ()
	{
	}

	void Start ()
	{


		AdBuddizBinding.SetAndroidPublisherKey ("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.CacheAds ();
		resolution = new Vector2 (Screen.width, Screen.height);
		// For example, a 960 by 1360 screen gives x = 2 and y = 2.
		x = Screen.width / 480f;
		y = Screen.height / 680f;

	}

	void Update ()
	{
		ScreenResUpdate ();

	}

	void ScreenResUpdate ()
	{
		if (Screen.width != resolution.x || Screen.height != resolution.y) {
			resolution = new Vector2 (Screen.width, Screen.height);
			x = resolution.x / 480;
			y = resolution.y / 680;
		}
	}
}
