/*
 * Moves its rigidbody straight down at 10 units per second on each physics step, using
 * MovePosition.
 */
using UnityEngine;
using System;

[System.Serializable]
public class _A : MonoBehaviour {

	private Vector3 speed;
	
	public _A (){
		speed=new Vector3(0,-10,0);
	}
	
	public virtual void FixedUpdate (){
		rigidbody.MovePosition(rigidbody.position + speed * Time.deltaTime);
	}
	
	public virtual void Main (){
	}
	
}
