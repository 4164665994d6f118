/*
 * Declares public fields for the Inspector; its Start and Main methods are empty.
 */
using UnityEngine;
using System;

[System.Serializable]
public class scriptPlayerTriggerPlateform : MonoBehaviour {

	public Transform Player;
	public bool SautEnable;
	public int Plusplus;
	public GameObject ObjAVirer;
	
	public virtual void Start (){
	}
	
	public virtual void Main (){
	}
	
}
