/*
 * Reparents this object under the object named Clock, then zeroes its local x and y one at a time,
 * keeping its local z.
 */
using UnityEngine;

[System.Serializable]
public class HurryUp : MonoBehaviour
{
	public GameObject clock;

	public virtual void Start()
	{
		clock = GameObject.Find("Clock");
		transform.parent = clock.transform;
		Vector3 position = transform.localPosition;
		position.x = 0;
		transform.localPosition = position;
		position = transform.localPosition;
		position.y = 0;
		transform.localPosition = position;
	}
}
