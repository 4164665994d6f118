/*
 * Plays named clips, with sound, on a tk2d animated sprite, through methods called by name or
 * started as coroutines. The WaitTime coroutines play a catch clip with a random sound and return
 * to FireBird_Idle after 1.2 s. With End_Minka set, FinalSpicy repeats every 1.1 s from the start.
 */
using UnityEngine;
using System.Collections;

public class scriptPlayAnimWithTK2D : MonoBehaviour {

	private tk2dAnimatedSprite anim;
	public bool End_Minka = false;
	private bool walking = false;
	public AudioClip audioClip;
	
	public AudioClip audioPoulet;
	public AudioClip audioPoulet1;
	public int random;
	
	void Start () {
		anim = GetComponent<tk2dAnimatedSprite>();
		
		if (End_Minka) {
			InvokeRepeating("FinalSpicy", 0, 1.1f);
			
		}
		
		
	}
	
	void HitCompleteDelegate( tk2dAnimatedSprite sprite, int clipId )
	{
		if( walking )
			anim.Play( "walk" );
		else
			anim.Play( "Cat" );
	}
	
	   private void PlayAnimReapparition()
	{
		// The respawn sound is optional; without a clip, only the Respawn animation plays.
		if(audioClip)
		{
		    audio.PlayOneShot(audioClip);
		}
		anim.Play("Respawn");  
		

	}
	
	private void StopAnimReapparition()
	{
		anim.Stop();
	}
	
	
	 private void PlayAnimPili()
	{
		anim.Play("Pili");
		

	}
	
	    private void PlayAnimPiliCat()
	{
		anim.Play("Cat");
		

	}
	
	    private void PlayAnimPiliOnFire()
	{
		anim.Play("PiliMask");
		

	}
	
	
	 private void FinalSpicy()
	 {
		// A new clip starts only after the previous sound has finished. Random.Range with int
		// bounds returns 0 or 1, and either branch plays audioPoulet1.
		if(!audio.isPlaying)
		    {
	
	       random = Random.Range(0,2);
			
	        if(random == 0){anim.Play ("Poulet_Catch_Egg2"); audio.clip = audioPoulet1; audio.Play();}
			
			if(random == 1){anim.Play ("Poulet_Catch_Egg3"); audio.clip = audioPoulet1; audio.Play();}
            }
		 
	 }
	
	 private IEnumerator WaitTime () {
		 
	      anim.Play ("Poulet_Catch_Egg");
		 
		  // When audio is already playing, the catch clip still starts, but the coroutine ends
		  // without waiting or switching back to FireBird_Idle.
		  if(!audio.isPlaying)
		  {
		      random = Random.Range(0,2);
			  if (random == 0) 
		      {
				audio.clip = audioPoulet; audio.Play ();
		      }
		      if (random == 1) 
		      {
				audio.clip = audioPoulet1; audio.Play ();
		      }
		      yield return new WaitForSeconds (1.2f);
		      anim.Play ("FireBird_Idle");
		  }
	 }
	 
	 private IEnumerator WaitTime2 () {
		 
	      anim.Play ("Poulet_Catch_Egg2");
		 
		  if(!audio.isPlaying)
		  {
		      random = Random.Range(0,2);
			  if (random == 0) 
		      {
				audio.clip = audioPoulet; audio.Play ();
		      }
		      if (random == 1) 
		      {
				audio.clip = audioPoulet1; audio.Play ();
		      }
		      yield return new WaitForSeconds (1.2f);
		      anim.Play ("FireBird_Idle");
		  }
	 }
	 
	 private IEnumerator WaitTime3 () {
		 
	      anim.Play ("Poulet_Catch_Egg3");
		 
		  if(!audio.isPlaying)
		  {
		      random = Random.Range(0,2);
			  if (random == 0) 
		      {
				audio.clip = audioPoulet; audio.Play ();
		      }
		      if (random == 1) 
		      {
				audio.clip = audioPoulet1; audio.Play ();
		      }
		      yield return new WaitForSeconds (1.2f);
		      anim.Play ("FireBird_Idle");
		  }
	  }
	 
	 /// <summary>
	 /// Shows the hurt clip for 0.3 s, then returns to walk.
	 /// </summary>
	 private IEnumerator PiliPiliHurt () {
		 
	      anim.Play ("PiliPilHurt");
		
		  yield return new WaitForSeconds (0.3f);
		  anim.Play ("walk");
	 }
}
