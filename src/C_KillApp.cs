/*
 * Freezes the title scene and then quits. KillApp looks up sixteen decor objects and the Pili and
 * Minka characters by name, stops the Animation on each decor object, and sends
 * StopAnimReapparition to both characters. It then waits for the end of the frame and calls
 * Application.Quit. The lookups overwrite whatever the public fields held before.
 */
using UnityEngine;
using System.Collections;

public class C_KillApp : MonoBehaviour {

	public GameObject _01;
	public GameObject _02;
	public GameObject _03;
	public GameObject _04;
	public GameObject _05;
	public GameObject _06;
	public GameObject _07;
	public GameObject _08;
	public GameObject _09;
	public GameObject _10;
	public GameObject _11;
	public GameObject _12;
	public GameObject _13;
	public GameObject _14;
	public GameObject _15;
	public GameObject _16;
	
	
	
	public GameObject Pili;
	public GameObject Poule;
		
	public bool animi = false;

	IEnumerator KillApp () {
		
		// GameObject.Find matches the exact name and returns null if the object is missing or
		// inactive; a Stop call below on such an object throws, which ends the coroutine before
		// Quit.
		_01 = GameObject.Find ("Small_Flowers_Glob_Grp_01");
		_02 = GameObject.Find ("Small_Flower_01");
		_03 = GameObject.Find ("Small_Flower_02");
		_04 = GameObject.Find ("Small_Flower_03");
		
		_05 = GameObject.Find ("Small_Flowers_Glob_Grp_02");
		// These names end in an underscore, so they find different objects from Small_Flower_01 to
		// 03 above.
		_06 = GameObject.Find ("Small_Flower_01_");
		_07 = GameObject.Find ("Small_Flower_02_");
		_08 = GameObject.Find ("Small_Flower_03_");
		
		
		_09 = GameObject.Find ("Parent_");
		
		_10 = GameObject.Find ("Rayon_Grp");
		_11 = GameObject.Find ("Start_Fleur_Play_Grp");
		_12 = GameObject.Find ("Start_Plantes_Anima_A_Grp");
		_13 = GameObject.Find ("Start_Plantes_Anima_B_Grp");
		_14 = GameObject.Find ("Start_Title");
		
		_15 = GameObject.Find ("Tree_Grp");
		_16 = GameObject.Find ("Cube_");
		
		Pili = GameObject.Find ("Pili");
		Poule = GameObject.Find ("Minka");		
		
		
		_01.animation.Stop ();
	    _02.animation.Stop ();
	    _03.animation.Stop ();
	    _04.animation.Stop ();
	
	    _05.animation.Stop ();
	    _06.animation.Stop ();
	    _07.animation.Stop ();
	    _08.animation.Stop ();

	    _09.animation.Stop ();
		
	    _10.animation.Stop ();
	    _11.animation.Stop ();
	    _12.animation.Stop ();
	    _13.animation.Stop ();
	    _14.animation.Stop ();
	
	    _15.animation.Stop ();
	    _16.animation.Stop ();
		
		Pili.SendMessage("StopAnimReapparition");
		Poule.SendMessage("StopAnimReapparition");
		
		
		// Quit is requested only after the current frame has finished rendering with everything
		// stopped.
		yield return new WaitForEndOfFrame();
		Application.Quit();
	}
}
