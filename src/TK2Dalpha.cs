/*
 * Transparent fades the sprite by subtracting a fixed color five times, 0.1 s apart. Zero sets
 * alpha straight to 0, and Revient restores opaque white. Start must have cached the sprite before
 * any of these run.
 */
using UnityEngine;
using System.Collections;

public class TK2Dalpha : MonoBehaviour {

	tk2dSprite sprite;
	public Color color = Color.white;

	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dSprite>();
	}

	IEnumerator Transparent () {
		// From opaque white, the five steps take alpha to 0.8, 0.6, 0.4, 0.2 and then 0, over 0.4
		// s.
		sprite.color -= new Color (0.5f, 0.5f, 5f, 0.2f);
		yield return new WaitForSeconds (0.1f);
		sprite.color -= new Color (0.5f, 0.5f, 5f, 0.2f);
		yield return new WaitForSeconds (0.1f);
		sprite.color -= new Color (0.5f, 0.5f, 5f, 0.2f);
		yield return new WaitForSeconds (0.1f);
		sprite.color -= new Color (0.5f, 0.5f, 5f, 0.2f);
		yield return new WaitForSeconds (0.1f);
		sprite.color -= new Color (0.5f, 0.5f, 5f, 0.2f);
	}

	void Zero () {
		sprite.color = new Color (0.5f, 0.5f, 5f, 0f);
	}

	void Revient () {
		sprite.color = Color.white;
	}



}
