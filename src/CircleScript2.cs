/*
 * Drives the circle, its walls and their shared colour from Player.Score alone, with no stage
 * clock. Each frame compares the score with freshly drawn random integers, so a start, stop,
 * rotate or recolour fires with some chance per frame while the score is in that check's range.
 * Wall holders ping-pong along one axis and the circle turns with iTween.RotateTo. Fixed scores 30
 * and 35 to 38 fire on every frame they hold. A colour target is re-rolled every 2 seconds and
 * blended into all ten sprites in small per-frame steps.
 */
using System;
using UnityEngine;

public class CircleScript2 : MonoBehaviour
{
	#region Fields

	public GameObject Wall1Holder;
	public GameObject Wall2Holder;
	public GameObject Wall3Holder;
	public GameObject Wall4Holder;
	/// <summary>
	/// Each flag is set true just before it is tested, so every block below runs whenever its score
	/// check matches.
	/// </summary>
	public bool flag1;
	public bool flag2;
	public bool flag3;
	public bool flag4;

	public float WallSpeed1;
	public float WallSpeed2;
	public float WallSpeed3;
	public float WallSpeed4;

	/// <summary>
	/// These are integer draws from 20 to 24 and serve as the turn speeds for the two rotate
	/// stages.
	/// </summary>
	public float CircleRotate1;
	public float CircleRotate2;

	public float Timer;
	public Color RandomColor;
	/// <summary>
	/// CurrectColor holds the last blended colour, so each blend step starts from where the
	/// previous one ended.
	/// </summary>
	public Color CurrectColor;
	/// <summary>
	/// t is reset to one frame's deltaTime before each blend, so a step moves the colours only that
	/// fraction toward RandomColor, about 1.7% at 60 fps.
	/// </summary>
	public float t;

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

	#endregion


	void Start ()
	{

		// Walls here move faster than in CircleScript, from 0.5 to 1 unit a second.
		WallSpeed1 = UnityEngine.Random.Range (0.5F, 1);
		WallSpeed2 = UnityEngine.Random.Range (0.5F, 1);
		WallSpeed3 = UnityEngine.Random.Range (0.5F, 1);
		WallSpeed4 = UnityEngine.Random.Range (0.5F, 1);

		CircleRotate1 = UnityEngine.Random.Range (20, 25);
		CircleRotate2 = UnityEngine.Random.Range (20, 25);
		CurrectColor = CircleBackground.color;
	}

	void Update ()
	{
		Timer += Time.deltaTime;

		// RandomColor is re-rolled every 2 seconds here.
		if (Timer >= 2) {

			RandomColor = new Color (UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1);
			Timer = 0;
		}

		// Each check draws a fresh integer with the upper bound excluded, so while Score is 5 to
		// 29 this matches with a chance of 1 in 25 per frame. At a score of 10 and 60 fps, that is
		// roughly two or three frames a second that start Wall1Holder and take a blend step.
		if (Player.Score == UnityEngine.Random.Range (5, 30)) {
			//HOLDER1
			flag1 = true;
			if (flag1) {
				t = 0;
				t += Time.deltaTime;
				flag1 = false;
				// Wall1Holder ping-pongs toward y = -0.7; the other holders use x = -0.7, y = 0.7
				// and x = 0.7.
				iTween.MoveTo (Wall1Holder,
					iTween.Hash (
						"y", -0.7f,
						"time", 5,
						"speed", WallSpeed1,
						"easetype", "Linear",
						"looptype", "pingpong"));
				// Only this block, ROTATE1, ROTATE2 and Stage 3's HOLDER1 take a colour step; the
				// other holders move without recolouring.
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
				CurrectColor = CircleBackground.color;
			}
		}
		//HOLDER2
		if (Player.Score == UnityEngine.Random.Range (10, 30)) {
		
			// The draws here cover 10 to 29, for HOLDER3 15 to 29 and for HOLDER4 20 to 29, so
			// walls join as the score climbs. Each has a 1 in (upper minus lower) chance per
			// frame, for example 1 in 10 for HOLDER4 at a score of 25.
			flag2 = true;
			if (flag2) {
				flag2 = false;
				iTween.MoveTo (Wall2Holder,
					iTween.Hash (
						"x", -0.7f,
						"time", 5,
						"speed", WallSpeed2,
						"easetype", "Linear",
						"looptype", "pingpong"));
			}
		}
		//HOLDER3
		if (Player.Score == UnityEngine.Random.Range (15, 30)) {
		
			flag3 = true;
			if (flag3) {
				flag3 = false;
				iTween.MoveTo (Wall3Holder,
					iTween.Hash (
						"y", 0.7f,
						"time", 5,
						"speed", WallSpeed3,
						"easetype", "Linear",
						"looptype", "pingpong"));
			}
		}
		//HOLDER4
		if (Player.Score == UnityEngine.Random.Range (20, 30)) {

			flag4 = true;
			if (flag4) {
				flag4 = false;
				iTween.MoveTo (Wall4Holder,
					iTween.Hash (
						"x", 0.7f,
						"time", 5,
						"speed", WallSpeed4,
						"easetype", "Linear",
						"looptype", "pingpong"));
			}
		}
		//STOP HOLDER1
		if (Player.Score == UnityEngine.Random.Range (15, 40)) {
			// The four stop checks each draw from 15 to 39. From a score of 15 a running holder
			// can be halted on any frame, and while the score is below 30 a later start check may
			// set it moving again.
			flag1 = true; 
			if (flag1) {
				iTween.Stop (Wall1Holder);
				flag1 = false;
			}
			
		}
		//STOP HOLDER2
		if (Player.Score == UnityEngine.Random.Range (15, 40)) {
			flag2 = true;
			if (flag2) {
				iTween.Stop (Wall2Holder);
				flag2 = false;
			}
		}
		//STOP HOLDER3
		if (Player.Score == UnityEngine.Random.Range (15, 40)) {
			flag3 = true;
			if (flag3) {
				iTween.Stop (Wall3Holder);
				flag3 = false;
			}
			
		}
		//STOP HOLDER4
		if (Player.Score == UnityEngine.Random.Range (15, 40)) {
			flag4 = true;
			if (flag4) {
				iTween.Stop (Wall4Holder);	
				flag4 = false;
			}
		}   

		//new stage classic
		//ROTATE1
		if (Player.Score == UnityEngine.Random.Range (40, 70)) {
			// At scores 40 to 69, each frame has a 1 in 30 chance to turn the circle toward z = 90
			// at speed CircleRotate1 and take a colour step.
			flag1 = true;
			if (flag1) {
				t = 0;
				t += Time.deltaTime;
				flag1 = false;
				iTween.RotateTo (this.gameObject,
					iTween.Hash ("z", 90,
						"time", 5,
						"speed", CircleRotate1,
						"easetype", "Linear"));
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
				CurrectColor = CircleBackground.color;
			}
		}

		//ROTATE2
		if (Player.Score == 30) {
			// This runs on every frame while the score is exactly 30, re-issuing the turn toward z
			// = 360 and taking one colour step per frame.
			flag2 = true;
			if (flag2) {
				flag2 = false;
				t = 0;
				t += Time.deltaTime;
				flag2 = false;
				iTween.RotateTo (this.gameObject,
					iTween.Hash ("z", 360,
						"time", 5,
						"speed", CircleRotate2,
						"easetype", "Linear"));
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
				CurrectColor = CircleBackground.color;
			}
		}

		//Stage 3
		//HOLDER1
		if (Player.Score == 35) {
			// Stage 3 uses fixed scores: 35 to 38 each restart one holder, in order, on every
			// frame the score holds that value. The stop checks above still apply at these scores,
			// so a holder started here may be halted on a later frame.
			flag1 = true;
			if (flag1) {
				t = 0;
				t += Time.deltaTime;
				flag1 = false;
				iTween.MoveTo (Wall1Holder,
					iTween.Hash (
						"y", -0.7f,
						"time", 5,
						"speed", WallSpeed1,
						"easetype", "Linear",
						"looptype", "pingpong"));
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
				CurrectColor = CircleBackground.color;
			}
		}
		//HOLDER2
		if (Player.Score == 36) {
		
			flag2 = true;
			if (flag2) {
				flag2 = false;
				iTween.MoveTo (Wall2Holder,
					iTween.Hash (
						"x", -0.7f,
						"time", 5,
						"speed", WallSpeed2,
						"easetype", "Linear",
						"looptype", "pingpong"));
			}
		}
		//HOLDER3
		if (Player.Score == 37) {
		
			flag3 = true;
			if (flag3) {
				flag3 = false;
				iTween.MoveTo (Wall3Holder,
					iTween.Hash (
						"y", 0.7f,
						"time", 5,
						"speed", WallSpeed3,
						"easetype", "Linear",
						"looptype", "pingpong"));
			}
		}
		//HOLDER4
		if (Player.Score == 38) {
		
			flag4 = true;
			if (flag4) {
				flag4 = false;
				iTween.MoveTo (Wall4Holder,
					iTween.Hash (
						"x", 0.7f,
						"time", 5,
						"speed", WallSpeed4,
						"easetype", "Linear",
						"looptype", "pingpong"));
			}
		}
	}
}
