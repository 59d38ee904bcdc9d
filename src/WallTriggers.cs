/*
 * An empty component: both Unity callbacks do nothing.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class WallTriggers	: MonoBehaviour 
{
	
	public void  Start (){}
	
	public void  Update (){}
}
