/*
 * Makes a sprite blink after a delay. Temps seconds after Start, Zero runs Transparent, which
 * switches between opaque and half-transparent white every 0.5 s and ends half-transparent.
 * Revient restores opaque white.
 */
using UnityEngine;
using System.Collections;

public class TK2BonusClignotte : MonoBehaviour {

	tk2dSprite sprite;
	public Color color = Color.white;
	public float Temps = 3f;

	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dSprite>();
		Invoke("Zero",Temps);

	}

	IEnumerator Transparent () {
	sprite.color = Color.white;
	yield return new WaitForSeconds (0.5f);
		sprite.color = new Color (1f, 1f, 1f, 0.5f);
	yield return new WaitForSeconds (0.5f);
		sprite.color = Color.white;
	yield return new WaitForSeconds (0.5f);
		sprite.color = new Color (1f, 1f, 1f, 0.5f);
	yield return new WaitForSeconds (0.5f);
	}

	void Zero () {
		StartCoroutine(Transparent());
	}

	void Revient () {
		sprite.color = Color.white;
	}
}
