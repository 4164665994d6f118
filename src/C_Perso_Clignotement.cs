/*
 * Flashes a character sprite. Clignotement switches between a half-transparent pink tint and plain
 * white, 0.2 s apart. Start must run first, because it caches the sprite that the coroutine writes
 * to.
 */
using UnityEngine;
using System.Collections;

public class C_Perso_Clignotement : MonoBehaviour {
	
	tk2dSprite sprite;
	public Color color = Color.white;
	public float DureeDeVie = 3f;
	public float TotalTempsClignotte = 2f;
	public float TempsUnClignottement = 0.4f;


	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dSprite>();
	}
	
	IEnumerator Clignotement () {
		// Red stays at 1, green and blue are halved, and alpha is 0.5. Eight color changes with
		// seven waits make the flash last 1.4 s, and it always ends on white.
		sprite.color = new Color (1f, 0.5f, 0.5f, 0.5f);
		yield return new WaitForSeconds(0.2f);
			sprite.color =  Color.white;
		yield return new WaitForSeconds(0.2f);
			sprite.color =  new Color (1f, 0.5f, 0.5f, 0.5f);
		yield return new WaitForSeconds(0.2f);
			sprite.color =  Color.white;
		yield return new WaitForSeconds(0.2f);
			sprite.color =  new Color (1f, 0.5f, 0.5f, 0.5f);
		yield return new WaitForSeconds(0.2f);
			sprite.color =  Color.white;
		yield return new WaitForSeconds(0.2f);
			sprite.color =  new Color (1f, 0.5f, 0.5f, 0.5f);
		yield return new WaitForSeconds(0.2f);
			sprite.color =  Color.white;
	}
}
