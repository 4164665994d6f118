/*
 * While LePersoFaitRotation is set, turns the object 30 degrees about z each frame. Starting from
 * 0, it stops after 12 frames, at -360.
 */
using UnityEngine;

[System.Serializable]
public class scriptDessinPerso : MonoBehaviour
{
	public bool LePersoFaitRotation;
	public float angle;

	public virtual void Update()
	{
		if (LePersoFaitRotation)
		{
			angle -= 30;
			transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, angle);
			if (angle == -360)
			{
				angle = 0;
				LePersoFaitRotation = false;
			}
		}
	}
}
