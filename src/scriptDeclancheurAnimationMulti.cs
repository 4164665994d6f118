using UnityEngine;
using System.Collections;


[System.Serializable]
public class scriptDeclancheurAnimationMulti : MonoBehaviour
{
	public bool DeclancheurMines;
	public Transform Explo_Mine;
	/// <summary>
	/// Static, so shared by every switch using this script: while one switch animates, all the
	/// others are locked and show image 01.
	/// </summary>
	public static bool multiInter = true;
	public static int multiInterAnmEnCours = 0;
	public bool PasMultiInter = false;

	//lien vers le parent
	public GameObject parent;

	public Transform Explosion;
	
	//Lien vers l'objet qui  gere le temps restant
	public GameObject objVie;
	
	//temps d'animation en seconde
	public float TempsAnimation;
	
	//Temps avant de lancer l'animation
	public float TempsAvantAnimation;
	
	//Objet a aniimÃ©e par le declancheur
	public Transform ObjAnimationDeclancher;
	
	public int animDeDepartBouton;
	
	public int animDeFinBouton = 1;
	
	public bool Boulet;
	
	public Transform objBoulet;
	
	public Vector3 InitPositionBoulet = new Vector3(-127.0258f, 58.45988f, 0);
	
	public int TempsAvantExplosion = 10;
	
	public AudioClip audio_Porte_Double;
	public AudioClip audio_Interupteur;
	
	//un declancheur qui produira une 2eme animation sur un meme objet a la manier d'un multiinter
	//les deux animations doivent etre repertoriees dans la mÃªme die animation de l'objet en question
	//Et chaque animation doit avoir bien entendu un cout de deux tours ! 
	//Penser egalement Ã  bien placer l'objet collider 
	public bool JouerDeuxAnimationDistincte;
	public int animEncours = 0;
	public string nomAnim_01;
	public string nomAnim_02;
	
	
	
	
	void Start()
	{	
		// Statics outlive a scene reload, so Start puts them back to their unlocked state.
		multiInter = true;
		multiInterAnmEnCours = 0;
		
		
		
		//Optimisation temporaire pour gagner + ou - 10 fps
		objVie = GameObject.Find("Vie");
		
		PlayerPrefs.SetInt("Compte_A_Rebour_Boulet", 0);
		
		
		
		
	}
	/// <summary>
	/// Sends the image message every frame, so each switch reflects the shared lock state at all
	/// times.
	/// </summary>
	void Update()
	{

		if (multiInter == true)
			gameObject.SendMessage("AffichageImage_02");
		
		else gameObject.SendMessage("AffichageImage_01");
	}
	public virtual void CreationBoulet()
	{
	}
	
	public virtual IEnumerator OnTriggerEnter(Collider other)
	
	{
	
		
		//On verifie que c elle bien le personnage qui cogne
		if(multiInter == true & other.name == "Player")
			
		{
			if (DeclancheurMines)
			{
				collider.enabled = false;
				animation.Play();
				gameObject.SendMessage("AffichageImage_02");
				yield return new WaitForSeconds(TempsAvantAnimation + .5f);
				// Unlike the single switch, this mine re-enables its collider before exploding and
				// is never hidden or respawned.
				collider.enabled = true;
				Instantiate(Explo_Mine, new Vector3(transform.position.x, transform.position.y + 8, transform.position.z), Quaternion.identity);
				gameObject.SendMessage("AffichageImage_01");
				animation.Stop();
			}
			
			else if (!ObjAnimationDeclancher.animation.isPlaying)
			{
				StartCoroutine(DeposerBomb());
			}
		}
	}
	
	
	
	public virtual IEnumerator DeposerBomb()
	{
		collider.enabled = false;
		
		audio.PlayOneShot(audio_Interupteur);
		
		
		gameObject.SendMessage("AffichageImage_01");
		
		yield return new WaitForSeconds(.2f);
		
		if (audio_Porte_Double) audio.PlayOneShot(audio_Porte_Double);
		
		yield return new WaitForSeconds (TempsAvantAnimation - .2f);
		
		if(JouerDeuxAnimationDistincte )
		{
			
			if(multiInterAnmEnCours ==0)
			ObjAnimationDeclancher.animation.Play(nomAnim_01);
			
			
			if(multiInterAnmEnCours ==1)
			ObjAnimationDeclancher.animation.Play(nomAnim_02);
			
		}
		else
		ObjAnimationDeclancher.animation.Play();
		
		// With PasMultiInter set, the other switches stay usable while this animation plays.
		if(PasMultiInter  == false)
			multiInter = false;
		
		yield return new WaitForSeconds(TempsAnimation);
		if(PasMultiInter  == false)
			multiInter = true;
		collider.enabled = true;
		
		// Shared index: the next switch touched, whichever it is, plays the other clip.
		if(multiInterAnmEnCours ==0)
			multiInterAnmEnCours=1;
		
			
			else if (multiInterAnmEnCours ==1)
			multiInterAnmEnCours =0;
		
		
		gameObject.SendMessage("AffichageImage_02");
		
		
		
	}
	
}
