/*
 * A component whose Start and Main methods are empty, so it adds no behaviour.
 */
using UnityEngine;
using System;

[System.Serializable]
public class garbage : MonoBehaviour {

	public virtual void Start (){
	}
	
	public virtual void Main (){
	}
	
}
