/*
 * Plays ExpulsionSound once on the attached AudioSource when JustOneSound is called.
 */
using UnityEngine;

[System.Serializable]
public class n : MonoBehaviour
{
	public AudioClip ExpulsionSound;

	public virtual void JustOneSound()
	{
		audio.PlayOneShot(ExpulsionSound);
	}

	public virtual void Update()
	{
	}
}
