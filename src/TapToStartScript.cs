/*
 * A click disables this object's collider and sets Player.StartTheGame to begin play.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TapToStartScript	: MonoBehaviour 
{
	
	public void  OnMouseDown (){
		transform.collider2D.enabled = false;
		Player.StartTheGame = true;
	}
}
