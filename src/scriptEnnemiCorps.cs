/*
 * Reacts when the player's touch trigger enters this enemy body. It plays a hurt clip, may turn
 * the parent enemy through its scriptEnnemiGlobal according to the player's DirectionX, then
 * ejects the player through scriptPlayer. Player is found by name in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptEnnemiCorps : MonoBehaviour
{
	public GameObject objLife;
	public GameObject Player;
	public GameObject Parent;
	public bool toucher;
	public bool TriggerPorte;
	public AudioClip audioClipHurt;
	public bool PasDePerteOeuf;
	public bool EnnemiHorizontal;

	public scriptEnnemiCorps()
	{
		PasDePerteOeuf = true;
		EnnemiHorizontal = true;
	}

	public virtual void Start()
	{
		Player = GameObject.Find("Player");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name == "PlayerTriggerTouch")
		{
			if (audioClipHurt)
			{
				// The direction reactions below sit inside this clip check, so an enemy without
				// audioClipHurt never turns on contact.
				audio.PlayOneShot(audioClipHurt);
				// Player moving right (DirectionX 1) while the enemy heads left flips it and faces
				// it at 180 degrees.
				if (EnnemiHorizontal && Parent && !(Parent.GetComponent<scriptEnnemiGlobal>().Direction.x >= 0) && Player.GetComponent<scriptPlayer>().DirectionX == 1)
				{
					Parent.GetComponent<scriptEnnemiGlobal>().ChangeDirectionParceQueTouchePositif();
				}
				// Mirror case: the player moves left while the enemy heads toward +x.
				if (EnnemiHorizontal && Parent && !(Parent.GetComponent<scriptEnnemiGlobal>().Direction.x <= 0) && Player.GetComponent<scriptPlayer>().DirectionX == -1)
				{
					Parent.GetComponent<scriptEnnemiGlobal>().ChangeDirectionParceQueToucheNegatif();
				}
				// A player standing still reverses the enemy whichever way it heads.
				if (EnnemiHorizontal && Parent && Player.GetComponent<scriptPlayer>().DirectionX == 0)
				{
					Parent.GetComponent<scriptEnnemiGlobal>().ChangeDirectionParceQueTouche();
				}
			}
			// With TriggerPorte set and PasDePerteOeuf cleared, contact ejects nobody.
			if (!TriggerPorte)
			{
				Player.GetComponent<scriptPlayer>().EjectionPlayerF();
			}
			else if (PasDePerteOeuf)
			{
				Player.GetComponent<scriptPlayer>().EjectionPlayerSansPerdreOeufs();
			}
		}
	}

	public virtual IEnumerator Attente()
	{
		toucher = true;
		yield return new WaitForSeconds(0.05f);
		toucher = false;
	}
}
