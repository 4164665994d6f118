using UnityEngine;

/// <summary>
/// A launcher: each call throws its projectile from its own position.
/// </summary>
[System.Serializable]
public class scriptTirerDesProjectiles : MonoBehaviour {
	
	public Rigidbody projectile;
	
	public Vector3 DirectionProjectile = new Vector3(0, 1, 0);
	
	public float ForceDeProjection = 100f;
	
	public virtual void LaunchProjectile () {
		Rigidbody instance = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
		instance.velocity = DirectionProjectile * ForceDeProjection;
	}
}
