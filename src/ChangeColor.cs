/*
 * Picks a new random opaque colour every five seconds and paints it onto colorChnager, but only on
 * frames where Player.Score is exactly 10.
 */
using System;
using UnityEngine;

public class ChangeColor : MonoBehaviour
{
	#region Fields

	public SpriteRenderer colorChnager;
	public bool flag;
	public Color RandomColor;
	public float Timer;

	#endregion

	// Use this for initialization
	void Start ()
	{
	
		flag = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Timer += Time.deltaTime;

		if (Timer >= 5) {

			RandomColor =  new Color (UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1);
			Timer = 0;
		}

		if (Player.Score == 10)
	
			colorChnager.color = RandomColor;
		
	}
}
