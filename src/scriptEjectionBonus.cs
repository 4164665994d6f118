using UnityEngine;
using System.Collections;

public class scriptEjectionBonus : MonoBehaviour  {
   
	
	//cest le projectile des objets
	public Rigidbody projectile;
	
	public int forceExpulsionCoin = 90;
	//Projectile_ Bonus :
	public Rigidbody projectile_01;
    public Rigidbody projectile_02;
	public Rigidbody projectile_03;
    public Rigidbody projectile_04;
	public Rigidbody projectile_05;
	
	public Rigidbody projectile_Coin;
	

	public int nombreBonusEjection = 2;
	public int CompteurBonus;
	public int LimiteRandom = 7;
	
	
	// Use this for initialization
	void Start (){
		
		// These settings are global to all objects. Pairs 9–13 and 13–2 are restored after 0.7 s
		// in Piece; the layer 12 pairs stay ignored.
		Physics.IgnoreLayerCollision(12, 12, true);
		Physics.IgnoreLayerCollision(12, 9, true);
		Physics.IgnoreLayerCollision(9, 13, true);
		Physics.IgnoreLayerCollision(13, 2, true);
		
		// Each box ejects once, as soon as it exists, then destroys itself.
		StartCoroutine(Piece());
	
		}
	
	
	/// <summary>
	/// Three throws: left, straight up, right. With force 90 the first velocity is (-27, 90, 0).
	/// </summary>
	public virtual IEnumerator Piece ()
	{
		
			
			//Aleatoire 
		RandomBonus();
			Rigidbody instance = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
			// vélocité en x ,y =0,z
			instance.velocity = new Vector3(-0.3f, 1, 0) * forceExpulsionCoin;
			// + vitesse de rotation (1er - 2eme  = sense de translation) Vector3(0,1,0) = (de gauche a drt 1); Vector3(0,-1,0) = (de drt a gcht -1)
			instance.angularVelocity = new Vector3 (0, 0, 350);
		
		
		// After a coin, LimiteRandom drops to 5, so the next draw can only pick one of the five
		// bonuses.
		if(projectile == projectile_Coin)
		{
			LimiteRandom = 5;
			RandomBonus();
		}
	 
		
		else
		RandomBonus();
			instance = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
			// vélocité en x ,y =0,z
			instance.velocity = new Vector3(0, 1, 0) * forceExpulsionCoin;
			// + vitesse de rotation (1er - 2eme  = sense de translation) Vector3(0,1,0) = (de gauche a drt 1); Vector3(0,-1,0) = (de drt a gcht -1)
			instance.angularVelocity = new Vector3 (0, 0, 350);
			
			
			
	if(projectile == projectile_Coin)
		{
			LimiteRandom = 5;
			RandomBonus();
		}
	 
		
		else
		RandomBonus();	
		
		instance = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
			// vélocité en x ,y =0,z
			instance.velocity = new Vector3(0.3f, 1, 0) * forceExpulsionCoin;
			// + vitesse de rotation (1er - 2eme  = sense de translation) Vector3(0,1,0) = (de gauche a drt 1); Vector3(0,-1,0) = (de drt a gcht -1)
			instance.angularVelocity = new Vector3 (0, 0, 350);
		

				// The layer collisions are restored and the box is destroyed 0.7 s after the last
				// throw.
				yield return new WaitForSeconds(.7f);
		Physics.IgnoreLayerCollision(9, 13, false);
		Physics.IgnoreLayerCollision(13, 2, false);
		Destroy(gameObject);
	
		}
	

		
		public virtual void RandomBonus ()

		{
		
			// The integer overload excludes the maximum: with 7, indices 0–4 give bonuses and 5–6
			// give a coin.
			var RandomBonusIndex  = Random.Range(0,LimiteRandom);
		
		//l'utilisation du CompteurBonus  est pas infaillibnle pour l apparition de bonus singulier on peut retirer a l'aide de cette ligne (if(CompteurBonus < 2){}else ...)

		if (CompteurBonus < 2){
		
			
			// aleatoire :
			
			
			
			if (RandomBonusIndex == 0)
			{
				projectile = projectile_01;
				CompteurBonus ++;
			
			}
			
			
			if (RandomBonusIndex ==1)
			{
				projectile = projectile_02;				
				CompteurBonus ++;
			
			}
			if (RandomBonusIndex ==2)
			{
				projectile = projectile_03;			
				CompteurBonus ++;
			
			}
			if (RandomBonusIndex ==3)
			{
				projectile = projectile_04;			
				CompteurBonus ++;
			
			}
			if (RandomBonusIndex ==4)
			{
				projectile = projectile_05;				
				CompteurBonus ++;
			
			}
			if (RandomBonusIndex >=5)
			{
				projectile = projectile_Coin;
			LimiteRandom = 5;
				
			}
		}
			else
			projectile = projectile_Coin;
			
}

		
		
	}
