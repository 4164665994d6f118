/*
 * Destroys its GameObject once more than five seconds of frame time have built up while Timer is
 * true.
 */
using UnityEngine;
using System;

[System.Serializable]
public class autodestruction : MonoBehaviour {

	public bool Timer;
	public float Timer_Destruction;
	
	public autodestruction (){
		Timer=true;
	}
	
	public virtual void Update (){
		if(Timer){
		Timer_Destruction+=Time.deltaTime;
		if(Timer_Destruction>5){
		// Timer is cleared first so that Destroy is requested only once.
		Timer=false;
		Autodestruction();
		}
		}
	}
	
	public virtual void Autodestruction (){
		Destroy(gameObject);
	}
	
	public virtual void Main (){
	}
	
}
