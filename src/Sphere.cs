using UnityEngine;

[System.Serializable]
public class Sphere : MonoBehaviour {
	public Transform Explosion;
	public bool IfParent;

	public float TempsAvantExplosion =5;
	public float TempsAvantExplosion2 =5;
	public Transform boulet;
	public Vector3 InitPositionBoulet= new Vector3(-127.0258f,58.45988f,0);
	void Start () {
		// The explosion timer starts when the ball is spawned.
		Invoke("DestroyObject", TempsAvantExplosion);



	}
	
	/// <summary>
	/// A new ball is spawned at InitPositionBoulet only when both Explosion and boulet are set;
	/// this object is always destroyed.
	/// </summary>
	public virtual void DestroyObject ()
		//ATTENTION !! Liaison avec Hierarchie. Le Boulet est un GameObject deja present en scene,
		//car les triggers ne fonctionnent pas avec des clones
	{
		

		
		if (Explosion) {
				Instantiate(Explosion, transform.position, Quaternion.identity);
					

						if (boulet) 
						Instantiate (boulet, InitPositionBoulet, Quaternion.identity);
		

						
						
						
						
						
				}
		Destroy (gameObject);


				

	}


	public virtual void DestroyObject2 ()
			//ATTENTION !! Liaison avec Hierarchie. Le Boulet est un GameObject deja present en scene,
				//car les triggers ne fonctionnent pas avec des clones
	{
		
		// A second Invoke may run next to the first, so DestroyObject can be called twice.
		Invoke("DestroyObject", TempsAvantExplosion2);

		
	}
	void OnTriggerExit(Collider other) {

		// Leaving the launch trigger starts the second timer.
		if (other.name == "BouletExitInitPosition")
		{
			DestroyObject2();
		}

}
}
