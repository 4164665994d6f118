/*
 * Lifts a bonus platform to local height 34 when GoGoBonus is called or when this object's own
 * local height reaches 16, hiding this object's collider and renderer while it does so.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptLampeBonus1 : MonoBehaviour
{
	public Transform objPlancheBonus;

	public Vector3 TargetVector3;

	public float speed = 15f;

	public bool Monter;

	public bool NewTarget;

	public AudioClip gear;

	public bool NewTargetInitPos;

	public void Start()
	{
	}

	public void Update()
	{
		// Checked every frame, so while this object stays at or above 16 the move restarts each
		// frame, which only re-clamps the platform at 34.
		if (base.transform.localPosition.y >= 16f)
		{
			NewTarget = true;
		}
		if (!NewTarget)
		{
			return;
		}
		base.collider.enabled = false;
		base.renderer.enabled = false;
		float y = Mathf.MoveTowards(objPlancheBonus.transform.localPosition.y, 34f, speed * Time.deltaTime);
		Vector3 localPosition = objPlancheBonus.transform.localPosition;
		localPosition.y = y;
		objPlancheBonus.transform.localPosition = localPosition;
		if (objPlancheBonus.transform.localPosition.y >= 34f)
		{
			Vector3 localPosition2 = objPlancheBonus.transform.localPosition;
			localPosition2.y = 34;
			objPlancheBonus.transform.localPosition = localPosition2;
			Monter = false;
			NewTarget = false;
		}
	}

	public void GoGoBonus()
	{
		Monter = true;
		NewTarget = true;
	}

	public void JouerUnSon()
	{
	}
}
