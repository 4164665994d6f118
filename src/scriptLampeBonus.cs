/*
 * Raises a bonus platform by 15 units once GoGoBonus is called. Update hides this object, fixes
 * the target once from the platform's current height, and moves the platform there at speed units
 * per second.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptLampeBonus : MonoBehaviour
{
	public Transform objPlancheBonus;

	public Vector3 TargetVector3;

	public float speed = 15f;

	public bool Monter;

	public bool NewTarget;

	public void Start()
	{
	}

	public void Update()
	{
		if (NewTarget)
		{
			base.collider.enabled = false;
			base.renderer.enabled = false;
			if (Monter)
			{
				TargetVector3.y = objPlancheBonus.transform.position.y + 15f;
				Monter = false;
			}
			float y = Mathf.MoveTowards(objPlancheBonus.transform.position.y, TargetVector3.y, speed * Time.deltaTime);
			Vector3 position = objPlancheBonus.transform.position;
			position.y = y;
			objPlancheBonus.transform.position = position;
			// MoveTowards returns the target exactly once it is within reach, so this equality
			// ends the move; at speed 15, the rise takes one second.
			if (objPlancheBonus.transform.position.y == TargetVector3.y)
			{
				Vector3 position2 = objPlancheBonus.transform.position;
				position2.y = TargetVector3.y;
				objPlancheBonus.transform.position = position2;
				Monter = false;
				NewTarget = false;
			}
		}
	}

	public void GoGoBonus()
	{
		Monter = true;
		NewTarget = true;
	}
}
