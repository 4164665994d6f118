/*
 * Eases this object's x toward a twentieth of the Player's x while leaving y and z alone. If no
 * Player is found, Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow2D : MonoBehaviour
{
	public GameObject target;
	public float smoothTime;
	private Transform thisTransform;
	private Vector2 velocity;

	public SmoothFollow2D()
	{
		smoothTime = 0.3f;
	}

	public virtual void Start()
	{
		target = GameObject.Find("Player");
		thisTransform = transform;
	}

	public virtual void Update()
	{
		if (target)
		{
			// The target is divided by 20, so a player at x 100 draws this toward 5; velocity.x
			// carries SmoothDamp's speed from frame to frame.
			float x = Mathf.SmoothDamp(thisTransform.position.x, target.transform.position.x / 20, ref velocity.x, smoothTime);
			Vector3 position = thisTransform.position;
			position.x = x;
			thisTransform.position = position;
		}
	}
}
