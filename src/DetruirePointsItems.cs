/*
 * Destroys the assigned parent object whenever DestructionPointsItem is called; Start does
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class DetruirePointsItems : MonoBehaviour
{
	public GameObject parent;

	public virtual void Start()
	{
	}

	public virtual void DestructionPointsItem()
	{
		Destroy(parent);
	}
}
