/*
 * Scales the sprite to fill the orthographic camera's view, less Num world units of width and Num2
 * of height.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Test55	: MonoBehaviour 
{
	
	public float Num;
	
	public float Num2;
	
	public void  Start (){
		var TheSprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
		// Without a SpriteRenderer, the scale is left untouched.
		if(TheSprite == null) return;
		// Z stays 0 after this, because only x and y are set below.
		transform.localScale = new Vector3(0,0,0);
		var SpriteWith = TheSprite.sprite.bounds.size.x;
		var SpriteHeigh = TheSprite.sprite.bounds.size.y;
		var WorldHeigh = Camera.main.orthographicSize * 2f;
		// Example: orthographicSize 5 gives height 10, and at 1920x1080 the width is 10/1080*1920
		// ≈ 17.78.
		var WorldWith = WorldHeigh / Screen.height * Screen.width;
		var ObjWith = WorldWith - Num;
		var ScaleX = transform.localScale;
		ScaleX.x = ObjWith / SpriteWith;
		transform.localScale = ScaleX;
		var ObjHeigh = WorldHeigh - Num2;
		var ScaleY = transform.localScale;
		ScaleY.y = ObjHeigh / SpriteHeigh;
		transform.localScale = ScaleY;
	}
}
