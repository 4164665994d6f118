/*
 * Drives a patrolling enemy: after a start delay it moves its rigidbody each physics step along
 * Direction, which trigger zones and the body and head scripts change. Facing follows the x sign:
 * yaw 180 when heading toward +x, 0 toward -x. InitPositionEnnemi runs the kill-and-respawn cycle,
 * and Start picks the respawn delay from the stored difficulty mode.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptEnnemiGlobal : MonoBehaviour
{
	public GameObject objLife;
	public GameObject Player;
	public GameObject Parent;
	public bool toucher;
	public Vector3 InitDirection;
	public int initRotation;
	public Vector3 Direction;
	public int TempsDepartPerso;
	public int TempsReaparitionPerso;
	public int TempsReaparitionNormal;
	public int TempsReaparitionSpicy_1;
	public bool StartMovingPerso;
	public Vector3 positionInit;
	public Transform TriggerInit;
	public int vitesseEnnemi;
	public GameObject Reaparition;
	public AudioClip audioKill;
	public Transform obj_Bonus;
	public GameObject objAudioGestionSfx;

	/// <summary>
	/// These serialized defaults hold only where the inspector leaves the fields unchanged; Start
	/// then copies InitDirection into Direction.
	/// </summary>
	public scriptEnnemiGlobal()
	{
		InitDirection = new Vector3(1, 0, 0);
		Direction = new Vector3(1, 0, 0);
		TempsReaparitionPerso = 2;
		TempsReaparitionNormal = 10;
		TempsReaparitionSpicy_1 = 5;
		vitesseEnnemi = 10;
	}

	public virtual void Start()
	{
		// Mode 0, also the result when no mode is stored, gives TempsReaparitionNormal (10 by
		// default) and mode 1 gives TempsReaparitionSpicy_1 (5). Any other mode keeps
		// TempsReaparitionPerso as set.
		if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
		{
			TempsReaparitionPerso = TempsReaparitionNormal;
		}
		if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
		{
			TempsReaparitionPerso = TempsReaparitionSpicy_1;
		}
		Direction = InitDirection;
		Vector3 angles = transform.eulerAngles;
		angles.y = initRotation;
		transform.eulerAngles = angles;
		// Turns off collisions between layer 18 and layers 0, 13 and 12 for the whole physics
		// setup, not only for this enemy.
		Physics.IgnoreLayerCollision(0, 18, true);
		Physics.IgnoreLayerCollision(13, 18, true);
		Physics.IgnoreLayerCollision(12, 18, true);
		Player = GameObject.Find("Player");
		objAudioGestionSfx = GameObject.Find("SceneAudioGestionSfx");
		StartCoroutine(StartMoving());
	}

	public virtual void FixedUpdate()
	{
		if (StartMovingPerso)
		{
			// With Direction (1, 0, 0) the step is 3 units per second. Once a trigger sets
			// Direction.x to vitesseEnnemi 10, it becomes 30, or 0.6 units per step at a 0.02
			// second fixed step.
			rigidbody.MovePosition(rigidbody.position + 3 * Direction * Time.deltaTime);
		}
	}

	public virtual IEnumerator StartMoving()
	{
		yield return new WaitForSeconds(TempsDepartPerso);
		StartMovingPerso = true;
	}

	/// <summary>
	/// Plays the sound and spawns the bonus at the death spot, freezes the enemy and parks it at
	/// (1000, 1000, 0), and waits TempsReaparitionPerso. It then shows Reaparition with its
	/// animation for one second, restores Direction, position and yaw, unfreezes, and waits
	/// TempsDepartPerso before moving again.
	/// </summary>
	public virtual IEnumerator InitPositionEnnemi()
	{
		if (audioKill)
		{
			audio.PlayOneShot(audioKill);
		}
		Instantiate(obj_Bonus, transform.position, Quaternion.identity);
		rigidbody.isKinematic = true;
		StartMovingPerso = false;
		transform.position = new Vector3(1000, 1000, 0);
		yield return new WaitForSeconds(TempsReaparitionPerso);
		StartMovingPerso = false;
		transform.position = new Vector3(1000, 1000, 0);
		Reaparition.renderer.enabled = true;
		Reaparition.SendMessage("PlayAnimReapparition");
		yield return new WaitForSeconds(1);
		Reaparition.renderer.enabled = false;
		Reaparition.SendMessage("StopAnimReapparition");
		Direction = InitDirection;
		// TriggerInit, when assigned, takes precedence over positionInit as the respawn point.
		if (TriggerInit)
		{
			transform.position = TriggerInit.transform.position;
		}
		else
		{
			transform.position = positionInit;
		}
		Vector3 angles = transform.eulerAngles;
		angles.y = initRotation;
		transform.eulerAngles = angles;
		rigidbody.isKinematic = false;
		yield return new WaitForSeconds(TempsDepartPerso);
		StartMovingPerso = true;
	}

	/// <summary>
	/// Called while the enemy heads toward +x; after the flip it heads toward -x and faces yaw 0.
	/// </summary>
	public virtual void ChangeDirectionParceQueToucheNegatif()
	{
		Direction.x = -Direction.x;
		Vector3 angles = transform.eulerAngles;
		angles.y = 0;
		transform.eulerAngles = angles;
	}

	public virtual void ChangeDirectionParceQueTouchePositif()
	{
		Direction.x = -Direction.x;
		Vector3 angles = transform.eulerAngles;
		angles.y = 180;
		transform.eulerAngles = angles;
	}

	public virtual void ChangeDirectionParceQueTouche()
	{
		Direction.x = -Direction.x;
		// Compares the facing angle, rounded, with 180 and 0; for any other value the facing stays
		// unchanged while the direction still flips.
		if (Mathf.Round(transform.eulerAngles.y) == 180)
		{
			Vector3 angles = transform.eulerAngles;
			angles.y = 0;
			transform.eulerAngles = angles;
		}
		else if (Mathf.Round(transform.eulerAngles.y) == 0)
		{
			Vector3 angles = transform.eulerAngles;
			angles.y = 180;
			transform.eulerAngles = angles;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name == "PlayerTriggerTete")
		{
			// Direction.y stays 0 unless a vertical trigger set it, so for a horizontal walker
			// this flip changes nothing.
			Direction.y = -Direction.y;
			objAudioGestionSfx.GetComponent<scriptAudioGestionSfx>().PlayOneShotHurtSound();
			Player.GetComponent<scriptPlayer>().EjectionPlayerBasEnnemiToucheF();
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		// Runs every physics step during overlap; each zone sets a speed component outright to
		// plus or minus vitesseEnnemi rather than flipping it.
		if (other.name == "TriggerDroite")
		{
			Direction.x = vitesseEnnemi;
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y = 180;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		}
		if (other.name == "TriggerGauche")
		{
			Direction.x = -vitesseEnnemi;
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y = 0;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		}
		if (other.name == "TriggerVersBas")
		{
			Direction.y = -vitesseEnnemi;
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y = 0;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		}
		if (other.name == "TriggerVersHaut")
		{
			Direction.y = vitesseEnnemi;
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y = 0;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		}
	}
}
