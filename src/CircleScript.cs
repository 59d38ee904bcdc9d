/*
 * Animates a circle and its four walls on three clocks inside Update. Every 10 seconds the wall
 * speeds are re-rolled. Every 5 seconds a colour target is re-rolled, and it is blended into all
 * ten sprites during a window that opens once ColorTimer reaches 15 seconds. An 80-second cycle
 * starts each wall holder ping-ponging in turn and then halts them. All timers advance by
 * Time.deltaTime, so they count game-time seconds, and Start also clears Player.RushModeON.
 */
using System;
using UnityEngine;
using System.Collections;

public class CircleScript : MonoBehaviour
{
	#region Fields

	public GameObject Wall1Holder;
	public GameObject Wall2Holder;
	public GameObject Wall3Holder;
	public GameObject Wall4Holder;
	/// <summary>
	/// flag1 to flag4 record that a wall's tween has been started in the current 80-second cycle;
	/// RandomMovingGenerator clears all four when the cycle restarts.
	/// </summary>
	bool flag1;
	bool flag2;
	bool flag3;
	bool flag4;

	public float WallSpeed1;
	public float WallSpeed2;
	public float WallSpeed3;
	public float WallSpeed4;
	public float WallSpeed5;
	public float WallSpeed6;
	public float WallSpeed7;
	public float WallSpeed8;

	float CircleRotate1;
	float CircleRotate2;

	float Timer;
	Color RandomColor;
	/// <summary>
	/// CurrectColor is the colour the last blend step ended on, so each step carries on from where
	/// the previous one stopped.
	/// </summary>
	Color CurrectColor;
	float t;

	public SpriteRenderer CircleBackground;
	public SpriteRenderer Circle;
	public SpriteRenderer Wall1;
	public SpriteRenderer Wall2;
	public SpriteRenderer Wall3;
	public SpriteRenderer Wall4;
	public SpriteRenderer Wall1OP;
	public SpriteRenderer Wall2OP;
	public SpriteRenderer Wall3OP;
	public SpriteRenderer Wall4OP;

	/// <summary>
	/// ColorTimer opens the blend window at 15 seconds, and ChangeColor asks the next Update to
	/// take one blend step.
	/// </summary>
	float ColorTimer;
	bool ChangeColor;

	public float RandomMovingTimer;
	public float RandomSpeedTimer;

	#endregion

	// Use this for initialization
	void Start ()
	{

		Player.RushModeON = false;

		// These are the same draws as RandomSpeedGenerator, so the walls have speeds before its
		// first re-roll at 10 seconds.
		WallSpeed1 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed2 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed3 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed4 = UnityEngine.Random.Range (0.1F, 0.5F);

		CircleRotate1 = UnityEngine.Random.Range (20, 25);
		CircleRotate2 = UnityEngine.Random.Range (20, 25);    

		WallSpeed5 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed6 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed7 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed8 = UnityEngine.Random.Range (0.1F, 0.5F);

		// Starting the blend from the background's current colour avoids a jump on the first step.
		CurrectColor = CircleBackground.color;
	}

	void ChangeColorFun ()
	{   
		// t is reset before the add, so each call blends by one frame's deltaTime: at 60 fps that
		// is about 1.7% of the remaining gap toward RandomColor.
		t = 0;
		t += Time.deltaTime;
		CircleBackground.color = Color.Lerp (CurrectColor, RandomColor, t);

		Circle.color = CircleBackground.color;
		Wall1.color = CircleBackground.color;
		Wall2.color = CircleBackground.color;
		Wall3.color = CircleBackground.color;
		Wall4.color = CircleBackground.color;
		Wall1OP.color = CircleBackground.color;
		Wall2OP.color = CircleBackground.color;
		Wall3OP.color = CircleBackground.color;
		Wall4OP.color = CircleBackground.color;
		// Saving the result makes the next call start from here, so repeated calls close in on
		// RandomColor; clearing ChangeColor leaves the next step to Update.
		CurrectColor = CircleBackground.color;
		ChangeColor = false;
	}

	IEnumerator YieldFunction ()
	{
		// Update starts one of these per frame while ColorTimer is at least 15. The first reset
		// comes about 5 seconds into the window, the later coroutines keep the timer near zero for
		// about 5 more seconds, and the window reopens around 40 seconds.
		yield return new WaitForSeconds (5);
		ColorTimer = 0;
	}

	void RandomColorGenerator ()
	{
		Timer += Time.deltaTime;

		// A new target every 5 seconds makes a blend in progress steer toward the new colour.
		if (Timer >= 5) {

			RandomColor =  new Color (UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1);
			Timer = 0;
		}
	}

	/// <summary>
	/// Running tweens keep the speed they were given when they started; only tweens started
	/// afterwards read the new values.
	/// </summary>
	void RandomSpeedGenerator ()
	{
		WallSpeed1 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed2 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed3 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed4 = UnityEngine.Random.Range (0.1F, 0.5F);
		
		CircleRotate1 = UnityEngine.Random.Range (20, 25);
		CircleRotate2 = UnityEngine.Random.Range (20, 25);    
		
		WallSpeed5 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed6 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed7 = UnityEngine.Random.Range (0.1F, 0.5F);
		WallSpeed8 = UnityEngine.Random.Range (0.1F, 0.5F);
	}

	void RandomMovingGenerator ()
	{
		// When the 80-second cycle ends, clearing all four flags lets each wall start again in the
		// next cycle.
		RandomMovingTimer += Time.deltaTime;
		if (RandomMovingTimer >= 80) {
			RandomMovingTimer = 0;
			flag1 = flag2 = flag3 = flag4 = false;
		}

		// Walls start one by one at 15, 20, 25 and 30 seconds, once a cycle: a wall's flag keeps its
		// running pingpong from being replaced on later frames.
		if (RandomMovingTimer >= 15 && !flag1) {
			flag1 = true;

			// Wall1Holder ping-pongs toward y = -0.7; the other holders use x = -0.7, y = 0.7 and
			// x = 0.7.
			iTween.MoveTo (Wall1Holder,
				iTween.Hash (
					"y", -0.7f,
					"time", WallSpeed1,
					"speed", WallSpeed1,
					"easetype", "Linear",
					"looptype", "pingpong"));
		}

		if (RandomMovingTimer >= 20 && !flag2) {
			flag2 = true;

			iTween.MoveTo (Wall2Holder,
				iTween.Hash (
					"x", -0.7f,
					"time", WallSpeed1,
					"speed", WallSpeed2,
					"easetype", "Linear",
					"looptype", "pingpong"));		
		}

		if (RandomMovingTimer >= 25 && !flag3) {
			flag3 = true;


			iTween.MoveTo (Wall3Holder,
				iTween.Hash (
					"y", 0.7f,
					"time", WallSpeed1,
					"speed", WallSpeed3,
					"easetype", "Linear",
					"looptype", "pingpong"));
		}

		if (RandomMovingTimer >= 30 && !flag4) {
			flag4 = true;


			iTween.MoveTo (Wall4Holder,
				iTween.Hash (
					"x", 0.7f,
					"time", WallSpeed1,
					"speed", WallSpeed4,
					"easetype", "Linear",
					"looptype", "pingpong"));
		}

		// From 45 seconds the walls stay where they stand until the cycle starts over.
		if (RandomMovingTimer >= 45) {

			iTween.Stop (Wall1Holder);
			iTween.Stop (Wall2Holder);
			iTween.Stop (Wall3Holder);
			iTween.Stop (Wall4Holder);

		}

	}

	// Update is called once per frame
	void Update ()
	{
		// Speeds are re-rolled every 10 seconds, independently of the moving cycle.
		RandomSpeedTimer += Time.deltaTime;
		if (RandomSpeedTimer >= 10) {
			RandomSpeedTimer = 0;
			RandomSpeedGenerator ();
		}

		// This is tested before ColorTimer is advanced, so a blend requested this frame is applied
		// on the next one.
		if (ChangeColor) {

			ChangeColorFun ();
		}

		//Interal - Random Color Change for background
		ColorTimer += Time.deltaTime;
		// While ColorTimer stays at or above 15, ChangeColor is re-armed each frame, so one blend
		// step runs per frame until the coroutine reset.
		if (ColorTimer >= 15) {
			ChangeColor = true;
			StartCoroutine (YieldFunction ());
		}
		//color change for circle and wall
		RandomColorGenerator ();

		//MOVING 
		RandomMovingGenerator ();

	}
}
