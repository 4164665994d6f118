/*
 * While the player's touch trigger stays inside, calls EjectionPlayerFPorteGauche on the player
 * every physics step.
 */
using UnityEngine;

[System.Serializable]
public class scriptPorteGauche : MonoBehaviour
{
	public GameObject Player;

	public virtual void Start()
	{
		Player = GameObject.Find("Player");
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.name == "PlayerTriggerTouch")
		{
			Player.GetComponent<scriptPlayer>().EjectionPlayerFPorteGauche();
		}
	}
}
