/*
 * Keyboard-driven controller for a tk2d animated sprite. A plays the hit clip and then returns to
 * Cat or Pilid, depending on whether D or F was pressed last. D switches to Cat and F to Pili.
 */
using UnityEngine;

public class TutorialAnimController : MonoBehaviour
{
	private tk2dAnimatedSprite anim;
	private bool walking = false;

	void Start ()
	{
		anim = (tk2dAnimatedSprite)GetComponent( typeof( tk2dAnimatedSprite ) );
	}
	
	void HitCompleteDelegate( tk2dAnimatedSprite sprite, int clipId )
	{
		if( walking )
			anim.Play( "Cat" );
		else
			anim.Play( "Pilid" );
	}

	void CatKitty()
	{
		anim.Play( "Cat" );
		// Clearing the delegate keeps a pending hit completion from replacing this clip.
		anim.animationCompleteDelegate = null;
		walking = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if( Input.GetKeyDown( KeyCode.A ) )
		{
			anim.Play( "hit" );
			anim.animationCompleteDelegate = HitCompleteDelegate;
		}
	
		if( Input.GetKeyDown( KeyCode.D ) )
		{
			anim.Play( "Cat" );
			anim.animationCompleteDelegate = null;
			walking = true;
		}
		
		
		if( Input.GetKeyDown( KeyCode.F ) )
		{
			anim.Play( "Pili" );
			anim.animationCompleteDelegate = null;
			walking = false;
		}
	}
}
