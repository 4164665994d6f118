/*
 * Reacts to contact with this object. The player plays a hurt sound, or a star burst for bonuses
 * in Univers 100, and a LampeBonus-tagged collider starts that lamp's platform rise. In both
 * cases, when an Explosion prefab is set, DeposerBomb runs after TempsAvantInstantiation seconds.
 * It may ask a spawner for a new boulet, spawns the explosion, adds to the level's coin or item
 * total in PlayerPrefs, raises LaPlanche, and destroys this object and its parent. DeposerBomb
 * relies on the scene objects that Start looks up.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptKillTheBomb : MonoBehaviour
{
	public GameObject parent;

	public Transform Explosion;

	public GameObject objVie;

	public int TempsAvantInstantiation;

	public bool Mine;

	public int TempsAvantNewInstantiationBoulet;

	public GameObject objDeclancheur;

	public GameObject objSceneManager;

	public string NomObjDeclancheur;

	public bool PasDexplosion;

	public bool objPiece;

	public AudioClip audioClip;

	public int nombrePointsAjouteAuScore = 10;

	public int CategoriePoints;

	public bool Item;

	public GameObject objAudioGestionSfx;

	public bool objBonus;

	public GameObject LaPlanche;

	public void Start()
	{
		objSceneManager = GameObject.Find("SceneManager");
		objVie = GameObject.Find("Vie");
		// If no object has this name, the result is null and the CreationBoulet step in
		// DeposerBomb is skipped.
		objDeclancheur = GameObject.Find(NomObjDeclancheur);
		objAudioGestionSfx = GameObject.Find("SceneAudioGestionSfx");
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.name == "PlayerTriggerTouch")
		{
			if (!objBonus && objAudioGestionSfx != null)
			{
				((scriptAudioGestionSfx)objAudioGestionSfx.GetComponent(typeof(scriptAudioGestionSfx))).PlayOneShotHurtSound();
			}
			if (objBonus && PlayerPrefs.GetInt("Univers") == 100)
			{
				UnityEngine.Object.Instantiate(Resources.Load("EclatEtoile"), new Vector3(base.transform.position.x, base.transform.position.y - 40f, base.transform.position.z), Quaternion.identity);
			}
			// Without an Explosion prefab nothing is scheduled, so this contact neither scores nor
			// destroys the object. Each entry schedules its own call, so two entries within the
			// delay run DeposerBomb twice.
			if (Explosion)
			{
				Invoke("DeposerBomb", TempsAvantInstantiation);
			}
		}
		// The other collider must carry scriptLampeBonus, not scriptLampeBonus1, for GoGoBonus to
		// be reached.
		if (other.tag == "LampeBonus")
		{
			((scriptLampeBonus)other.GetComponent(typeof(scriptLampeBonus))).GoGoBonus();
			if (Explosion)
			{
				Invoke("DeposerBomb", TempsAvantInstantiation);
			}
		}
	}

	public void DeposerBomb()
	{
		if (objDeclancheur)
		{
			((scriptDeclancheurAnimation)objDeclancheur.GetComponent(typeof(scriptDeclancheurAnimation))).CreationBoulet();
		}
		if (!PasDexplosion)
		{
			UnityEngine.Object.Instantiate(Explosion, base.transform.position, Quaternion.identity);
		}
		if (objPiece)
		{
			if (Item)
			{
				// Only categories 1 to 3 spawn a points popup; any other value still scores.
				if (CategoriePoints == 1)
				{
					UnityEngine.Object.Instantiate(Resources.Load("Score/G_Points_Items"), base.transform.position, Quaternion.identity);
				}
				if (CategoriePoints == 2)
				{
					UnityEngine.Object.Instantiate(Resources.Load("Score/G_Points_Items2"), base.transform.position, Quaternion.identity);
				}
				if (CategoriePoints == 3)
				{
					UnityEngine.Object.Instantiate(Resources.Load("Score/G_Points_Items3"), base.transform.position, Quaternion.identity);
				}
				PlayerPrefs.SetFloat("ItemRecupereDuNiveauEnCours", PlayerPrefs.GetFloat("ItemRecupereDuNiveauEnCours") + nombrePointsAjouteAuScore);
				((scriptAudioGestion)objSceneManager.GetComponent(typeof(scriptAudioGestion))).PlayOneShot();
				LaPlanche = GameObject.Find("LaPlanche");
				// The 16 limit is tested before adding, so the plank can end above it: from 15.8,
				// an item lifts it to 16.4.
				if (LaPlanche && !(LaPlanche.transform.localPosition.y >= 16f))
				{
					float y = LaPlanche.transform.localPosition.y + 0.6f;
					Vector3 localPosition = LaPlanche.transform.localPosition;
					localPosition.y = y;
					LaPlanche.transform.localPosition = localPosition;
				}
			}
			else
			{
				PlayerPrefs.SetFloat("ScoreCoinsDuNiveauEnCours", PlayerPrefs.GetFloat("ScoreCoinsDuNiveauEnCours") + nombrePointsAjouteAuScore);
				((scriptAudioGestion)objSceneManager.GetComponent(typeof(scriptAudioGestion))).PlayOneShot();
				LaPlanche = GameObject.Find("LaPlanche");
				if (LaPlanche && !(LaPlanche.transform.localPosition.y >= 16f))
				{
					float y = LaPlanche.transform.localPosition.y + 0.3f;
					Vector3 localPosition = LaPlanche.transform.localPosition;
					localPosition.y = y;
					LaPlanche.transform.localPosition = localPosition;
				}
			}
		}
		// The parent goes too, so the whole object disappears once its effects are done.
		UnityEngine.Object.Destroy(parent);
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
