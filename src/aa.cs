/*
 * Removes its own GameObject, at the end of the frame, when detruirRideau is called.
 */
using UnityEngine;
using System;

[System.Serializable]
public class aa : MonoBehaviour {

	public virtual void Start (){
	}
	
	public virtual void detruirRideau (){
		Destroy(gameObject);
	}
	
	public virtual void Main (){
	}
	
}
