/*
 * Plays audioClip once on the attached AudioSource whenever PlayOneShot is called, layered over
 * any sound already playing.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptPlayASound : MonoBehaviour
{
	public AudioClip audioClip;

	public void PlayOneShot()
	{
		audio.PlayOneShot(audioClip);
	}
}
