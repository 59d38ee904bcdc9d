/*
 * Each Bullet-tagged object entering this trigger adds a point and plays ScoreFX; the next frame
 * switches the collider off for 0.3 seconds.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ScoreTrigger	: MonoBehaviour 
{
	
	public AudioClip ScoreFX;
	public bool Scored;
	
	public void  Start (){
		Scored = false;
	}
	
	public void  Update (){
		if(Scored == true)
		{
			// The flag is cleared first so only one coroutine starts per hit. The disabled
			// collider reports no entries until yieldFunc re-enables it.
			Scored = false;
			GetComponent<Collider2D>().enabled = false;
			StartCoroutine(yieldFunc());
		} 
	}
	
	public IEnumerator yieldFunc (){
		yield return new WaitForSeconds(0.3f);
		GetComponent<Collider2D>().enabled = true;
	}
	
	public void  OnTriggerEnter2D ( Collider2D col  ){
		if(col.gameObject.tag == "Bullet")
		{
			Scored = true;
			Player.Score ++;
			GetComponent<AudioSource>().PlayOneShot(ScoreFX);
		}
	
	}
}
