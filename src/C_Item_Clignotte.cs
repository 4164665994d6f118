/*
 * Fades an item's sprite in five alpha steps of 0.2 near the end of its lifetime. The first step
 * comes DureeDeVie minus TotalTempsClignotte seconds after Start, then one every
 * TempsUnClignottement seconds.
 */
using UnityEngine;
using System.Collections;

public class C_Item_Clignotte : MonoBehaviour {

	tk2dSprite sprite;
	public Color color = Color.white;
	public float DureeDeVie = 3f;
	public float TotalTempsClignotte = 2f;
	public float TempsUnClignottement = 0.4f;


	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dSprite>();
		StartCoroutine(Clignotte(2f));
	}
	
	IEnumerator Clignotte(float waitTime) {
		
		// With the defaults the first step comes 1 s after Start and the last at 2.6 s; from alpha
		// 1 the five steps reach 0.
		yield return new WaitForSeconds(DureeDeVie - TotalTempsClignotte);
			sprite.color -=  new Color (0f, 0f, 0f, 0.2f);
		
		yield return new WaitForSeconds(TempsUnClignottement);
			sprite.color -=  new Color (0f, 0f, 0f, 0.2f);
			
		yield return new WaitForSeconds(TempsUnClignottement);
			sprite.color -=  new Color (0f, 0f, 0f, 0.2f);
			
		yield return new WaitForSeconds(TempsUnClignottement);
			sprite.color -=  new Color (0f, 0f, 0f, 0.2f);
			
		yield return new WaitForSeconds(TempsUnClignottement);
			sprite.color -=  new Color (0f, 0f, 0f, 0.2f);
	}
}
