using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptDeclancheurBonusNiveauSpe : MonoBehaviour {
	
	//Lance par le cte un changement de animation de l'objet ;)
	
	//Pour les objst deplaceable ms rapide a lutiliser que les anim héhé
	
	
public ClassDeclancheurItem[] declancheurItem;	
	
	public int NombreItem;
	
public GameObject	Item;	

	public string Name;
	
	
	//Temps avant de lancer l'animation
	public float TempsAvantAnimation = 6;
	
	public AudioClip audio_Interupteur;
	
	
	/// <summary>
	/// Matches by tag, not name; the collider stays off for TempsAvantAnimation (6 s by default),
	/// so one trigger per interval.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other){
		
	
       //On verifie que c elle bien le personnage qui cogne
     if(other.tag == "Player")
     {

			
			
		audio.PlayOneShot(audio_Interupteur);
		
		collider.enabled = false;
		
		gameObject.SendMessage("AffichageImage_01");

		// NombreItem must be at most declancheurItem.Length, and each nom must name an active
		// scene object that carries scriptEjectionBonusNiveauSpe.
		for (var i = 0; i < NombreItem; i ++)
		
		{
			
			Name = declancheurItem[i].nom;
			 
			Item = GameObject.Find(Name);
			
						
			Item.GetComponent<scriptEjectionBonusNiveauSpe>().Piece();
			


			
		}
		
			yield return new WaitForSeconds(TempsAvantAnimation);
		
		collider.enabled = true;
		
		gameObject.SendMessage("AffichageImage_02");
		
	}
	
	}
	
}
