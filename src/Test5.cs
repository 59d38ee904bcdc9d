/*
 * Moves this object to x = 3 and back forever with iTween, 4 seconds per leg, after a 1-second
 * delay.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Test5	: MonoBehaviour 
{
	
	public void  Start (){
		iTween.MoveTo(gameObject, new Hash{{"x",3}, {"time",4}, {"delay",1}, {"onupdate","myUpdateFunction"}, {"looptype","pingpong"}});
	}
	
	public void  Update (){}
}
