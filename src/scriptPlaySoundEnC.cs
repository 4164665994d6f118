/*
 * After a FadeOutMusic message, fades the attached audio out by one volume unit per second. The
 * fade stops once the volume reads zero.
 */
using UnityEngine;

public class scriptPlaySoundEnC : MonoBehaviour {

	public bool FadeOut = false;
	
	void PlayoneSound()
	{
		Debug.Log("Yep");
		
	}
	
	
	void FadeOutMusic()
	{
		FadeOut = true;
	}
	
	void Update()
	{
	    if (FadeOut)
		{
			audio.volume -= Time.deltaTime;
			
	        if(audio.volume == 0)
			{
				FadeOut = false;
			}
		}
	}
}
