/*
 * Handles the player's foot trigger entering an enemy head while toucher is clear. It spawns an
 * explosion, makes the player bounce through JumpEnnemiTuer and starts the parent's respawn
 * sequence.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptEnnemiTete : MonoBehaviour
{
	public GameObject objLife;
	public GameObject Player;
	public GameObject Parent;
	public bool toucher;
	public GameObject Prefab;
	public Vector3 PositionPrefab;
	public int numeroEnnemi;
	public GameObject Ennemi_Explosion;

	public virtual void Start()
	{
		Player = GameObject.Find("Player");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name == "PlayerTriggerPied" && !toucher)
		{
			Instantiate(Ennemi_Explosion, transform.position, Quaternion.identity);
			Player.GetComponent<scriptPlayer>().JumpEnnemiTuer();
			// InitPositionEnnemi runs at once up to its first wait, so the parent is already
			// parked at (1000, 1000, 0) before its rotation is zeroed; this component hosts the
			// coroutine.
			StartCoroutine(Parent.GetComponent<scriptEnnemiGlobal>().InitPositionEnnemi());
			Quaternion rotation = Parent.transform.rotation;
			rotation.eulerAngles = Vector3.zero;
			Parent.transform.rotation = rotation;
		}
	}

	/// <summary>
	/// Keeps toucher true for 0.05 seconds, so further foot contacts are ignored meanwhile.
	/// </summary>
	public virtual IEnumerator Attente()
	{
		toucher = true;
		yield return new WaitForSeconds(0.05f);
		toucher = false;
	}
}
