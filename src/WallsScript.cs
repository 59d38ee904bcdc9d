/*
 * Slides up to four walls while the static Player.MoveWall flags are set. Start hides every wall.
 * Each frame, MoveWalls shows each flagged wall and moves it 2 units per second: Wall1 down, Wall2
 * left, Wall3 up, Wall4 right. It clears that wall's flag once the wall reaches the 1-unit line on
 * its axis.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class WallsScript	: MonoBehaviour 
{
	
	public GameObject Wall1;
	
	public GameObject Wall2;
	
	public GameObject Wall3;
	
	public GameObject Wall4;
	
	public GameObject Wall1OP;
	
	public bool Stoping;
	
	public float Distance;
	
	public void  Start (){
		Distance = Vector3.Distance(Wall1.transform.position,  Wall1OP.transform.position);
		Stoping = false;
		// A wall stays hidden until its flag is first set, and nothing here hides it again.
		Wall1.SetActive(false);
		Wall2.SetActive(false);
		Wall3.SetActive(false);
		Wall4.SetActive(false);
	}
	
	public void  Update (){
		MoveWalls();
	}
	
	public void  MoveWalls (){
		if(Player.MoveWall1)
		{
			Wall1.SetActive(true);
			var TempPos1 = Wall1.transform.position;
			// At 60 fps each step is about 0.033 units.
			TempPos1.y -= Time.deltaTime * 2;
			Wall1.transform.position = TempPos1;
		} 
		// The check runs every frame. A flag set while Wall1 already sits at y ≤ -1 gets one step
		// and is then cleared in the same frame.
		if(!(Wall1.transform.position.y > -1)) Player.MoveWall1 = false;
		if(Player.MoveWall2)
		{
			Wall2.SetActive(true);
			var TempPos2 = Wall2.transform.position;
			TempPos2.x -= Time.deltaTime * 2;
			Wall2.transform.position = TempPos2;
		} 
		if(!(Wall2.transform.position.x > -1)) Player.MoveWall2 = false;
		if(Player.MoveWall3)
		{
			Wall3.SetActive(true);
			var TempPos3 = Wall3.transform.position;
			TempPos3.y += Time.deltaTime * 2;
			Wall3.transform.position = TempPos3;
		} 
		if(!(Wall3.transform.position.y < 1)) Player.MoveWall3 = false;
		if(Player.MoveWall4)
		{
			Wall4.SetActive(true);
			var TempPos4 = Wall4.transform.position;
			TempPos4.x += Time.deltaTime * 2;
			Wall4.transform.position = TempPos4;
		} 
		if(!(Wall4.transform.position.x < 1)) Player.MoveWall4 = false;
	}
}
