/*
 * Shows a level's end-of-level score screen. Start reads the level results from PlayerPrefs,
 * stores the total, awards stars when the total beats the saved best for the current difficulty
 * mode, and fills the text. Update then rolls each displayed counter toward its stored value,
 * rebuilds a running total from them and grows the gauge. The gauge shows stars at one third, two
 * thirds and all of its width, and these match the star score thresholds.
 */
using UnityEngine;
using System.Collections;

public class scriptScoreMenuScore : MonoBehaviour {
	
	tk2dTextMesh		textMesh;
	/// <summary>
	/// Reference score for the level. Start replaces this default with the stored value, and the
	/// star thresholds and gauge scale are derived from it.
	/// </summary>
	float 				m_ref_Score_Niveau = 2000;
	
	float 				ScoreCoinsDuNiveauEnCours ;
	float 				TimeRestantDuNiveauEnCours ;
	float 				ItemRecupereDuNiveauEnCours ;
	float 				PointsOeufsRecolte;
	float 				Malus ;
	
	/// <summary>
	/// Running total built each frame from the animated counters. scoreTotal is the final total
	/// that Start computes once.
	/// </summary>
	float 				ScoreTotalDuNiveauEnCOurs ;
	float	 			scoreTotal;
	float 				time;
	
	public bool boolNombreStar = true;

	public GameObject Star_01;
	public GameObject Star_02;
	public GameObject Star_03;
	public GameObject Jauge;
	public GameObject Malus_01;
	public GameObject Malus_02;
	public GameObject Malus_03;
	
	/// <summary>
	/// Chooses between a single total and a four-line breakdown of coins, eggs, time and malus.
	/// </summary>
	public bool AfficheScoreUniquemement;
	/// <summary>
	/// Enables the star reveals on the gauge and stops the gauge sound once the running total
	/// reaches the final one.
	/// </summary>
	public bool SonJauge;
	
	public AudioClip	Star_Score;
	
	/// <summary>
	/// These must start true for each star sound to play. Each is cleared after its first play so
	/// the sound is not repeated.
	/// </summary>
	public bool One;
	public bool Two;
	public bool Three;

	// Use this for initialization
	void Start () 
	{
		// Each malus value lowers exactly one marker to a fixed height: 3000 moves Malus_01, 2500
		// moves Malus_02 and 2000 moves Malus_03. All three markers must be assigned.
		if(Malus_01 && Malus_02 && Malus_03 && PlayerPrefs.GetFloat("Malus") == 3000 )
		{
			Malus_01.transform.localPosition = new Vector3(	Malus_01.transform.localPosition.x,
															-0.1717183f,
																Malus_01.transform.localPosition.z);
		}
		
		if(Malus_01 && Malus_02 && Malus_03 && PlayerPrefs.GetFloat("Malus") == 2500 )
		{
			Malus_02.transform.localPosition = new Vector3(	Malus_02.transform.localPosition.x,
															-0.1717183f,
																Malus_02.transform.localPosition.z);
		}
		
		if(Malus_01 && Malus_02 && Malus_03 && PlayerPrefs.GetFloat("Malus") == 2000 )
		{
			Malus_03.transform.localPosition = new Vector3(	Malus_03.transform.localPosition.x,
															-0.1717183f,
																Malus_03.transform.localPosition.z);
		}
		
		m_ref_Score_Niveau = PlayerPrefs.GetFloat("ScoreRefDuNiveauEnCours");
		
		// Both keys are reset first, so a level that earns no stars leaves 0 instead of the
		// previous level's values.
		PlayerPrefs.SetFloat("ScoreTotalDuNiveauEnCOurs", 0);
		PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", 0);
		Malus = PlayerPrefs.GetFloat("Malus");
		
		// Example: 1200 coins + 500 time + 300 items + 400 eggs - 500 malus = 1900.
		scoreTotal = 	PlayerPrefs.GetFloat("ScoreCoinsDuNiveauEnCours") + 
						PlayerPrefs.GetFloat("TimeRestantDuNiveauEnCours") + 
						PlayerPrefs.GetFloat("ItemRecupereDuNiveauEnCours") + 
						PlayerPrefs.GetFloat("NombrePointsOeufs") -
						PlayerPrefs.GetFloat("Malus");
		
		// The star checks below read this stored value back. They run only when it beats
		// BestScore_ (mode 0) or BestScore_Spicy_ (mode 1) for the current level.
		PlayerPrefs.SetFloat("ScoreTotalDuNiveauEnCOurs", scoreTotal);
		
		
		// Gestion des étoiles obtenus 
		if(PlayerPrefs.GetInt("ModeDifficulte") == 0 && 
			PlayerPrefs.GetFloat("ScoreTotalDuNiveauEnCOurs") > 
			PlayerPrefs.GetFloat("BestScore_" + PlayerPrefs.GetString("NiveauEnCours")))
		{
			// Si pas une étoile	
			if(scoreTotal < m_ref_Score_Niveau/3)
			{
				// With a reference of 3000, the star count is 0 below 1000, 1 from 1000 to 1999, 2
				// from 2000 to 2999 and 3 from 3000. The best-star key is written only for 1 to 3
				// stars.
				PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", 0);
			}
			// Si 1 étoile 
			else if(scoreTotal >= m_ref_Score_Niveau/3 && scoreTotal < m_ref_Score_Niveau*2/3)
			{
				PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", 1);
				PlayerPrefs.SetFloat("BestEtoile_" + PlayerPrefs.GetString("NiveauEnCours"), 1);
			}
			// Si 2 étoiles 
			else if(scoreTotal >= m_ref_Score_Niveau*2/3 && scoreTotal < m_ref_Score_Niveau)
			{
				PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", 2);
				PlayerPrefs.SetFloat("BestEtoile_" + PlayerPrefs.GetString("NiveauEnCours"), 2);
			}
			// Si 3 étoiles 
			else if (scoreTotal >= m_ref_Score_Niveau)
			{
				PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", 3);
				PlayerPrefs.SetFloat("BestEtoile_" + PlayerPrefs.GetString("NiveauEnCours"), 3);
			}
		}
		
		// Gestion des étoiles obtenus 
		if(PlayerPrefs.GetInt("ModeDifficulte") == 1 && 
			PlayerPrefs.GetFloat("ScoreTotalDuNiveauEnCOurs") > 
			PlayerPrefs.GetFloat("BestScore_Spicy_" + PlayerPrefs.GetString("NiveauEnCours")))
		{
			// Si pas une étoile	
			if(scoreTotal < m_ref_Score_Niveau/3)
			{
				PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", 0);
			}
			// Si 1 étoile 
			else if(scoreTotal >= m_ref_Score_Niveau/3 && scoreTotal < m_ref_Score_Niveau*2/3)
			{
				PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", 1);
				PlayerPrefs.SetFloat("BestEtoile_Spicy_" + PlayerPrefs.GetString("NiveauEnCours"), 1);
			}
			// Si 2 étoiles 
			else if(scoreTotal >= m_ref_Score_Niveau*2/3 && scoreTotal < m_ref_Score_Niveau)
			{
				PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", 2);
				PlayerPrefs.SetFloat("BestEtoile_Spicy_" + PlayerPrefs.GetString("NiveauEnCours"), 2);
			}
			// Si 3 étoiles 
			else if (scoreTotal >= m_ref_Score_Niveau)
			{
				PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", 3);
				PlayerPrefs.SetFloat("BestEtoile_Spicy_" + PlayerPrefs.GetString("NiveauEnCours"), 3);
			}
		}
		
		// The tk2dTextMesh must sit on the same GameObject.
		textMesh = GetComponent<tk2dTextMesh>();
		
		// Texte normal s'il affiche le nombres de coins, le score des oeufs, le temps, et le malus .
		if(AfficheScoreUniquemement == false)
		{
			// A positive malus is shown with a leading minus. Each value is separated by a blank
			// line.
			if(Malus>0)
			{
				textMesh.text = ScoreCoinsDuNiveauEnCours.ToString() + "\n\n" +  PointsOeufsRecolte.ToString() + "\n\n" + TimeRestantDuNiveauEnCours.ToString() + "\n\n-" + Malus.ToString();
			}
			else
			{
				textMesh.text = ScoreCoinsDuNiveauEnCours.ToString() + "\n\n" + PointsOeufsRecolte.ToString() + "\n\n" + TimeRestantDuNiveauEnCours.ToString() + "\n\n" + Malus.ToString();
			}
		}
		else
		{
			// In Start this field is still at its default of 0, so "0" is shown until Update
			// builds the total.
			if(ScoreTotalDuNiveauEnCOurs > 0)
			 {
				textMesh.text = ScoreTotalDuNiveauEnCOurs.ToString();
			}
			else
			{
				textMesh.text = "0";
			}
		}
		
		// Commit pushes the text change to the mesh. Without it the new text would not appear.
		textMesh.Commit();
		
		StartCoroutine(Afficher_Les_Etoiles());
	}
	
	// Update is called once per frame
	void Update () 
	{
		// on incremente le timer 
	 	time += Time.deltaTime;
			
		// Update du score
		// on actualise le score affiché en fonction de l'arrivé des items 
		ScoreCoinsDuNiveauEnCours 	= Mathf.MoveTowards(ScoreCoinsDuNiveauEnCours, PlayerPrefs.GetFloat("ScoreCoinsDuNiveauEnCours") + PlayerPrefs.GetFloat("ItemRecupereDuNiveauEnCours"), 2000 * Time.deltaTime);
		// Coins (plus items) roll up at 2000 per second, and time and eggs at 1000 per second.
		// Each value is rounded every frame so only whole numbers appear.
		ScoreCoinsDuNiveauEnCours 	= Mathf.Round(ScoreCoinsDuNiveauEnCours) ;
		
		TimeRestantDuNiveauEnCours 	= Mathf.MoveTowards(TimeRestantDuNiveauEnCours, PlayerPrefs.GetFloat("TimeRestantDuNiveauEnCours"), 1000 * Time.deltaTime );
		TimeRestantDuNiveauEnCours 	= Mathf.Round(TimeRestantDuNiveauEnCours) ;
		
		PointsOeufsRecolte 			= Mathf.MoveTowards(PointsOeufsRecolte, PlayerPrefs.GetFloat("NombrePointsOeufs"),  1000 * Time.deltaTime);
		PointsOeufsRecolte 			= Mathf.Round(PointsOeufsRecolte) ;
		
		// ItemRecupereDuNiveauEnCours is never assigned, so it adds 0 here. Items reach the total
		// through the coin counter.
		ScoreTotalDuNiveauEnCOurs = 	ItemRecupereDuNiveauEnCours + 
										TimeRestantDuNiveauEnCours + 
										ScoreCoinsDuNiveauEnCours +
										PointsOeufsRecolte - Malus;
		
		if(AfficheScoreUniquemement == false)
		{
			if(Malus>0)
			{
				textMesh.text = ScoreCoinsDuNiveauEnCours.ToString() + "\n\n" +  PointsOeufsRecolte.ToString() + "\n\n" + TimeRestantDuNiveauEnCours.ToString() + "\n\n-" + Malus.ToString();
			}
			else
			{
				textMesh.text = ScoreCoinsDuNiveauEnCours.ToString() + "\n\n" +  PointsOeufsRecolte.ToString() + "\n\n" + TimeRestantDuNiveauEnCours.ToString() + "\n\n" + Malus.ToString();
			}
			
			// audio is this object's AudioSource.
			if(ScoreTotalDuNiveauEnCOurs >= scoreTotal && SonJauge)
			{
				audio.Stop();
			}
		}
		else
		{
			if(ScoreTotalDuNiveauEnCOurs > 0)
			{
				textMesh.text = ScoreTotalDuNiveauEnCOurs.ToString();
			}
			else
			{
				textMesh.text = "0";
			}
		}
		
		textMesh.Commit();
		
		// A gauge width of 12 stands for the reference score. The gauge grows only while its width
		// is above 0 and below 12. Otherwise it falls through and is snapped to 12.
		if(Jauge.transform.localScale.x < 12)
		{
			if(Jauge.transform.localScale.x > 0)
			{
				if(ScoreTotalDuNiveauEnCOurs > 0)
				{
					// Example: with a reference of 2000 and a running total of 1000, the target
					// width is 6, reached at 10 units per second.
					Jauge.transform.localScale = new Vector3(	Mathf.MoveTowards(Jauge.transform.localScale.x, ScoreTotalDuNiveauEnCOurs*12/m_ref_Score_Niveau , 10 * Time.deltaTime), //10 = temps d'animation
															Jauge.transform.localScale.y,
															Jauge.transform.localScale.z);
				}
				
				if(SonJauge == true)
				{
					// Width 4 is one third of 12 and width 8 is two thirds, matching the 1-star
					// and 2-star thresholds. The renderer and animation calls repeat every frame
					// above each width.
					if(Jauge.transform.localScale.x >= 4) // 4
					{
						if(Star_Score && One == true)
						{
							audio.PlayOneShot(Star_Score);
							One = false;
						}
						Star_01.renderer.enabled = true;
						Star_01.animation.Play();
					}
					
					if(Jauge.transform.localScale.x >= 8) // 8
					{
						if(Star_Score && Two == true)
						{
							audio.PlayOneShot(Star_Score);
							Two = false;
						}
						Star_02.renderer.enabled = true;
						Star_02.animation.Play();
					}
				}
				// Returning here keeps the gauge from being snapped to full width while it is
				// still filling.
				return;
			}
		}
		
		Jauge.transform.localScale = new Vector3(12, Jauge.transform.localScale.y, Jauge.transform.localScale.z); 
		
		// The third star appears only after the snap to full width.
		if(Jauge.transform.localScale.x >= 12 && SonJauge == true)
		{
			if(Star_Score && Three == true)
			{
				audio.PlayOneShot(Star_Score);
				Three = false;
			}
			Star_03.renderer.enabled = true;
			Star_03.animation.Play();
		}
	}
	
	IEnumerator Afficher_Les_Etoiles ()
	{
		// pas d'étoile on ne fait rien 
		if(scoreTotal < m_ref_Score_Niveau/3)
		{
		
		}
		else if(scoreTotal >= m_ref_Score_Niveau/3 && scoreTotal < m_ref_Score_Niveau/2)
		{
			yield return new WaitForSeconds(2.2f);
		}
		else if(scoreTotal >= m_ref_Score_Niveau/2 && scoreTotal < m_ref_Score_Niveau )
		{
			yield break;
		}
		else if(scoreTotal >= m_ref_Score_Niveau)
		{
			yield break;
		}
	}
}
