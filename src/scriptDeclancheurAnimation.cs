using UnityEngine;
using System.Collections;


[System.Serializable]
public class scriptDeclancheurAnimation : MonoBehaviour
{
	public bool DeclancheurMines;
	public Transform Explo_Mine;
	public bool DeclancheurBouletNiveauBonus;
	public Transform objEjectProjectile;
	public float TempsRespawnMineSpicy = 2.5f;
	public AudioClip Whoosh;

	//lien vers le parent
	public GameObject parent;

	public Transform Explosion;

	//Lien vers l'objet qui  gere le temps restant
	public GameObject objVie;

	//temps d'animation en seconde
	public int TempsAnimation;

	//Temps avant de lancer l'animation
	public float TempsAvantAnimation;

	//Objet a aniimée par le declancheur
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
	//les deux animations doivent etre repertorieés dans la même die animation de l'objet en question
	//Et chaque animation doit avoir bien entendu un cout de deux tours ! 
	//Penser egalemnt a bien placer l'objet collider 
	public bool JouerDeuxAnimationDistincte;
	public int animEncours = 0;
	public string nomAnim_01;
	public string nomAnim_02;
	
	

	
	
	void Start()
	{	
		//Optimisation temporaire pour gagner + ou - 10 fps
		objVie = GameObject.Find("Vie");

		PlayerPrefs.SetInt("Compte_A_Rebour_Boulet", 0);

		

	}
	void Update()
	{
	}
	public virtual void CreationBoulet()
	{
	}
	
	/// <summary>
	/// Runs every physics step while the player is inside, so each branch must block re-entry: the
	/// mine branch switches the collider off, the other branches rely on DeposerBomb doing it.
	/// </summary>
	public virtual IEnumerator OnTriggerStay(Collider other)
	
	{

		//On verifie que c elle bien le personnage qui cogne
		if(other.name == "Player")
		
	      {
				if (DeclancheurBouletNiveauBonus)
				{
					objEjectProjectile.GetComponent<scriptTirerDesProjectiles>().LaunchProjectile();
					StartCoroutine(DeposerBomb());
				}
				else if (DeclancheurMines)
				{
					// Collider off before the first yield, so the shake, explosion and respawn
					// start only once per touch.
					collider.enabled = false;
					animation.Play("Mine_Shake");
					gameObject.SendMessage("AffichageImage_02");
					yield return new WaitForSeconds(TempsAvantAnimation + .5f);
					Instantiate(Explo_Mine, new Vector3(transform.position.x, transform.position.y + 8, transform.position.z), Quaternion.identity);
					// The mine is hidden by moving it to local y 1000 rather than destroyed, so
					// the same object can respawn at local y 0.
					Vector3 positionCachee = transform.localPosition;
					positionCachee.y = 1000;
					transform.localPosition = positionCachee;
					
					gameObject.SendMessage("AffichageImage_01");
					animation.Stop();

					// ModeDifficulte 0 gives a 5 s respawn (5 - 0), 1 gives 2.5 s (5 - 2.5); any
					// other value keeps the current field value.
					if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
						TempsRespawnMineSpicy = 0;
					
					if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
						TempsRespawnMineSpicy = 2.5f;
					
					yield return new WaitForSeconds(5 - TempsRespawnMineSpicy);
					Vector3 positionRespawn = transform.localPosition;
					positionRespawn.y = 0;
					transform.localPosition = positionRespawn;
					
					animation.Play("Respawn_Mine");
					if (Whoosh != null) audio.PlayOneShot(Whoosh);

					// The collider comes back 0.4 s after the respawn animation starts.
					yield return new WaitForSeconds(.4f);
					collider.enabled = true;
				}	

				else if (!ObjAnimationDeclancher || !ObjAnimationDeclancher.animation.isPlaying)
				{
					StartCoroutine(DeposerBomb());
				}
			
		
		
		}

		
	}
	
	
	
	/// <summary>
	/// Switch sound at 0 s, door sound at 0.2 s, animation at TempsAvantAnimation in total, because
	/// the second wait subtracts the 0.2 s already spent.
	/// </summary>
	public virtual IEnumerator DeposerBomb()
	{
		collider.enabled = false;
		
		audio.PlayOneShot(audio_Interupteur);
		
		
		gameObject.SendMessage("AffichageImage_01");
		
		yield return new WaitForSeconds(.2f);
		audio.PlayOneShot(audio_Porte_Double);
		
		yield return new WaitForSeconds (TempsAvantAnimation - .2f);
		
		if(JouerDeuxAnimationDistincte)
		{
			
			if(animEncours ==0 && ObjAnimationDeclancher)
			ObjAnimationDeclancher.animation.Play(nomAnim_01);
			
			
			if(animEncours ==1 && ObjAnimationDeclancher)
			ObjAnimationDeclancher.animation.Play(nomAnim_02);
			
		}
		else if (ObjAnimationDeclancher)
		ObjAnimationDeclancher.animation.Play();
		
		// Whole seconds only; the switch stays inactive until this ends.
		yield return new WaitForSeconds(TempsAnimation);
		collider.enabled = true;
		
		// Flips 0↔1 so the next touch plays the other clip; any other value is left unchanged.
		if(animEncours ==0)
			animEncours=1;
		
			
			else if (animEncours ==1)
			animEncours =0;
		
		
		gameObject.SendMessage("AffichageImage_02");
		
		
		
	}
}
