/*
 * Ejects the player when its touch trigger enters, playing audioClipHurt if one is set. Unlike the
 * body script, it never turns a parent enemy.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptEnnemiHerse : MonoBehaviour
{
	public GameObject Player;
	public GameObject Parent;
	public bool toucher;
	public bool TriggerPorte;
	public AudioClip audioClipHurt;
	public bool PasDePerteOeuf;

	public scriptEnnemiHerse()
	{
		PasDePerteOeuf = true;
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
				audio.PlayOneShot(audioClipHurt);
			}
			// Without TriggerPorte the standard ejection runs; with it, the other ejection runs
			// only while PasDePerteOeuf is true.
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
