/*
 * Runs a fuse-and-respawn cycle. Leaving the BouletExitInitPosition trigger starts a timer, and
 * after TempsExplosion seconds (2 by default) an explosion spawns. Init then parks the object
 * until it returns to objInitposition.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptGrosBoulet : MonoBehaviour
{
	public bool booleanTimer;
	public float timer;
	public int TempsExplosion;
	public Transform objInitposition;
	public int TempsReaparitionPerso;
	public Transform Explosion;
	public AudioClip audio_Explosion;
	public bool collisionB;

	public scriptGrosBoulet()
	{
		TempsExplosion = 2;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (booleanTimer)
		{
			timer += Time.deltaTime;
		}
		// Init clears timer and booleanTimer before its first wait, so this fires once per cycle
		// rather than every frame.
		if (!(timer < TempsExplosion))
		{
			Instantiate(Explosion, transform.position, Quaternion.identity);
			StartCoroutine(Init());
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.name == "BouletExitInitPosition")
		{
			booleanTimer = true;
		}
		collisionB = false;
	}

	public virtual IEnumerator Init()
	{
		booleanTimer = false;
		timer = 0;
		rigidbody.isKinematic = true;
		transform.position = new Vector3(1000, 1000, 0);
		yield return new WaitForSeconds(TempsReaparitionPerso);
		transform.position = objInitposition.transform.position;
		rigidbody.isKinematic = false;
	}
}
