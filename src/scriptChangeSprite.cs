/*
 * Swaps a tk2d sprite between two frames named in the inspector, looking up each name in the
 * sprite's collection when its method is called.
 */
using UnityEngine;

public class scriptChangeSprite : MonoBehaviour {

	private tk2dSprite sprite;

	public string NomImage_01 = "";
	public string NomImage_02 = "";

	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dSprite>();
	}
	
	private void AffichageImage_01()
	{
		sprite.spriteId = sprite.GetSpriteIdByName(NomImage_01);	
	}

	private void AffichageImage_02()
	{
	    sprite.spriteId = sprite.GetSpriteIdByName(NomImage_02);		
	}

}
