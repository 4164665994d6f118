/*
 * At start, spawns one unrotated copy of the Resources prefab "Stars" at the position of each
 * object named Trigger01 to Trigger08 that exists in the scene.
 */
using UnityEngine;
using System;

[System.Serializable]
public class _ScriptEggTest : MonoBehaviour {

	public GameObject Stars;
	public GameObject Trigger01;
	public GameObject Trigger02;
	public GameObject Trigger03;
	public GameObject Trigger04;
	public GameObject Trigger05;
	public GameObject Trigger06;
	public GameObject Trigger07;
	public GameObject Trigger08;
	
	/// <summary>
	/// Any trigger objects assigned in the Inspector are replaced by the lookups below.
	/// </summary>
	public virtual void Start (){
		// GameObject.Find returns null for an object that is missing or inactive.
		Trigger01=GameObject.Find("Trigger01");
		Trigger02=GameObject.Find("Trigger02");
		Trigger03=GameObject.Find("Trigger03");
		Trigger04=GameObject.Find("Trigger04");
		Trigger05=GameObject.Find("Trigger05");
		Trigger06=GameObject.Find("Trigger06");
		Trigger07=GameObject.Find("Trigger07");
		Trigger08=GameObject.Find("Trigger08");
		
		// Unity's object-to-bool test skips triggers that were not found, so a scene with only
		// three of them gets three Stars.
		if(Trigger01){
		Instantiate(Resources.Load("Stars"),Trigger01.transform.position, Quaternion.identity);
		}
		
		if(Trigger02){
		Instantiate(Resources.Load("Stars"),Trigger02.transform.position, Quaternion.identity);
		}
		
		if(Trigger03){
		Instantiate(Resources.Load("Stars"),Trigger03.transform.position, Quaternion.identity);
		}
		
		if(Trigger04){
		Instantiate(Resources.Load("Stars"),Trigger04.transform.position, Quaternion.identity);
		}
		
		if(Trigger05){
		Instantiate(Resources.Load("Stars"),Trigger05.transform.position, Quaternion.identity);
		}
		
		if(Trigger06){
		Instantiate(Resources.Load("Stars"),Trigger06.transform.position, Quaternion.identity);
		}
		
		if(Trigger07){
		Instantiate(Resources.Load("Stars"),Trigger07.transform.position, Quaternion.identity);
		}
		
		if(Trigger08){
		Instantiate(Resources.Load("Stars"),Trigger08.transform.position, Quaternion.identity);
		}
	}
	
	public virtual void Update (){
	}
	
	public virtual void Main (){
	}
	
}
