/*
 * Drives one tk2d text label that shows a number, chosen by inspector flags: a per-second
 * countdown, an egg counter, a life counter, a level's best score with its stars, a completion
 * percentage, or score-menu figures. Start reads and writes PlayerPrefs to seed the value. When
 * TimerDecompte is set, Start schedules Decompte every second. Decompte lowers the value, spawns
 * the hurry-up effect and sends YouLose or YouWin to the object named CameraMainCamera. The shared
 * PlayerPrefs counter Un_Ecran_YouLose_Ou_YouWin_Affiche lets only the first end screen fire. The
 * private methods with no caller here can be reached by name through Unity's SendMessage, Invoke
 * or StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public class TextMeshExample : MonoBehaviour
{

	private tk2dTextMesh textMesh;
	/// <summary>
	/// Starting value set in the inspector. Start adds mode bonuses to it or replaces it from
	/// PlayerPrefs before it is displayed.
	/// </summary>
	public int score = 45;
	public bool TimerDecompte	= false;
	public bool LifeDecompte	= false;
	public bool OeufDecompte	= false;

	/// <summary>
	/// Makes Start show the stored best score and stars for NomDuNiveau instead of a counter.
	/// </summary>
	public bool Afficher_Best_Score_D_Un_Niveau	= false;
	public string NomDuNiveau					= "";

	public bool stopTimerB							= false;

	public GameObject sceneManager;
	
	public GameObject Star_01;
	public GameObject Star_02;
	public GameObject Star_03;

	/// <summary>
	/// Lets the life branch of Decompte subtract one life. It is cleared after that single
	/// decrement, and nothing in this class sets it back.
	/// </summary>
	public bool Lose_Life_Enable_ = true;
	public float Duree_Invinsibilite = 2;

	public GameObject CompteurEggNiveau;
	
	public int PointPourLesOeufs;

	public bool TempsRestantMenuScrore = false;
	public bool OeufsRestantMenuScrore = false;
	public bool PointsItems = false;
	
	public bool CompteurOeufDansScene = true;

	public bool BestScore = false;
	public bool Basic = false;
	public bool Tuto = false;

	public bool NombreOeufsARecolterBool = true;

	public GameObject Scene;
	public GameObject Hurry;
	
	/// <summary>
	/// Set to 1 once the hurry-up effect has been spawned, so it fires at most once per object.
	/// </summary>
	public int MenuScore_01 = 0;
	
	public int Tempo_Supp_Niveau_Bonus = 39;

	public bool NiveauBonus = false;

	
	public bool CompletionBoolNormal = false;
	public bool CompletionBoolSpicy = false;
	public int Completion;
	/// <summary>
	/// Accumulates best-star values from PlayerPrefs and is then replaced by the rounded
	/// percentage.
	/// </summary>
	public float compteurEtoileUnivers = 0.0f;
	
	public int EggSuppModeSpicy;
	
	
	
	public int Tempo_Supp_Mode_Spicy = 0;
	
	
	
	
	
	
	
	
	
	// Use this for initialization
	void Start()
	{
		textMesh = GetComponent<tk2dTextMesh>();

	
		// Timer bonuses apply only in ModeDifficulte 1, and a bonus level adds
		// Tempo_Supp_Niveau_Bonus as well. With the defaults, 45 + 39 + 0 gives 84 seconds before
		// BonusAjoutTemps is added further down.
		if (TimerDecompte) {
			if (NiveauBonus) {
				if (PlayerPrefs.GetInt ("ModeDifficulte") == 1) {
					score += Tempo_Supp_Niveau_Bonus;
				}
			}
		}
		
		if (TimerDecompte) {
			if (PlayerPrefs.GetInt ("ModeDifficulte") == 1) {
				score += Tempo_Supp_Mode_Spicy;
			} 
		}
		
		// On bonus levels the egg target grows by 1 in mode 1 and by 2 in mode 2. Mode 1 also adds
		// EggSuppModeSpicy, and BonusMoinsOeufs is taken off. For example, 20 eggs on a bonus
		// level in mode 2 with BonusMoinsOeufs at 3 gives 19.
		if (OeufDecompte)
		{
			if (NiveauBonus) {
				if (PlayerPrefs.GetInt ("ModeDifficulte") == 1) {
					score += 1;
				}
				if (PlayerPrefs.GetInt ("ModeDifficulte") == 2) {
					score += 2;
				}
			}
			if (PlayerPrefs.GetInt ("ModeDifficulte") == 1) {
				score += EggSuppModeSpicy;
			}
	      	score -= PlayerPrefs.GetInt("BonusMoinsOeufs");
			textMesh.text = score.ToString();
		}
		
		// Basic labels show only a completion percentage and skip all the counter setup in the
		// else branch.
		if (Basic) {
			if (CompletionBoolNormal) {
				// Level numbers under 10 are zero-padded, so keys run from Level_01 to Level_60 in
				// the same form NiveauEnCours takes in Decompte.
				for (int i = 1; i <=60; i++) {
					if (i < 10) {
						compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Level_0"+i.ToString()+"(Clone)");
					} else {
						compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Level_"+i.ToString()+"(Clone)");
					}
				}
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_NiveauBonusUnivers01(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_NiveauBonusUnivers02(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_NiveauBonusUnivers03(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_NiveauBonusUnivers04(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_NiveauBonusUnivers05(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_NiveauBonusUnivers06(Clone)");
				// The star sum is scaled against 180 and rounded, so a sum of 90 shows as 50%.
				compteurEtoileUnivers = Mathf.Round ((compteurEtoileUnivers * 100)/180);
				textMesh.text = compteurEtoileUnivers.ToString()+"%";
			}
			if (CompletionBoolSpicy) {
				// The spicy tally starts at level 3, adds two Level_Spicy keys and six bonus keys,
				// then uses the same 180 scale.
				for (int i = 3; i <=60; i++) {
					if (i < 10) {
						compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_0"+i.ToString()+"(Clone)");
					} else {
						compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_"+i.ToString()+"(Clone)");
					}
				}
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_Spicy_01(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_Spicy_02(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Spicy_NiveauBonusUnivers01(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Spicy_NiveauBonusUnivers02(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Spicy_NiveauBonusUnivers03(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Spicy_NiveauBonusUnivers04(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Spicy_NiveauBonusUnivers05(Clone)");
				compteurEtoileUnivers += PlayerPrefs.GetFloat("BestEtoile_Spicy_NiveauBonusUnivers06(Clone)");
				compteurEtoileUnivers = Mathf.Round ((compteurEtoileUnivers * 100)/180);
				textMesh.text = compteurEtoileUnivers.ToString()+"%";
			}
		}
		
		else {
		
		
			PointPourLesOeufs = 0;
			if (NombreOeufsARecolterBool) {
				// The adjusted egg target is stored and the collected count reset before both are
				// read back below, so this order decides the displayed count.
				PlayerPrefs.SetInt("CompteurOeufT", score);
			}
			if (CompteurOeufDansScene) {
				PlayerPrefs.SetInt("CompteurOeufRecolte", 0);
			}
			
			// Cached for the YouLose and YouWin messages that Decompte sends.
			sceneManager = GameObject.Find("CameraMainCamera");
		
			if(TimerDecompte) // Si c'est un timer, alors tu calcul le bonus 
			{
				// BonusAjoutTemps extends the timer. Decompte first runs one second later and then
				// repeats every second.
				score += PlayerPrefs.GetInt("BonusAjoutTemps");
				InvokeRepeating("Decompte", 1, 1);
				textMesh.text = score.ToString();
			}
		
			if (!TimerDecompte && !PointsItems)
			{
				// Eggs left equals the target minus collected minus pending special eggs.
				// Collected was just reset to 0, so a target of 12 with 2 pending shows 10.
				score = PlayerPrefs.GetInt("CompteurOeufT") - PlayerPrefs.GetInt("CompteurOeufRecolte") - PlayerPrefs.GetInt("CompteurOeufEnCoursSpeEgg");
				
				// Labels other than best-score and remaining-time ones go to positive z when
				// nothing is left and to negative z otherwise.
				if (!BestScore) {
					if(score < 1 && TempsRestantMenuScrore != true)
					{
						transform.localPosition = new Vector3(0, -1.582474f, 4.146194f);
					}
					else if (TempsRestantMenuScrore != true)
					{
						transform.localPosition = new Vector3(0, -1.582474f, -4.146194f);
					}
				}
				// Attente re-applies the same placement 0.1 s later, using whatever score holds by
				// then.
				Invoke("Attente", 0.1f);
				
				textMesh.text = score.ToString();
			}
		
			// The key prefix follows ModeDifficulte: none for 0, Spicy_ for 1 and UltraSpicy_ for
			// 2. A missing best-score key shows 0.
			if (Afficher_Best_Score_D_Un_Niveau)
			{
		           if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
				    {
						if(PlayerPrefs.HasKey("BestScore_"+NomDuNiveau))
						{
							textMesh.text = PlayerPrefs.GetFloat("BestScore_"+NomDuNiveau).ToString();
						}
						else
						{
							textMesh.text = "0";
						}
						
						// Stars are touched only when all three references are set. A value of 1,
						// 2 or 3 enables that many renderers from Star_01 up, and any other value
						// leaves them as they were.
						if(PlayerPrefs.HasKey("BestEtoile_"+NomDuNiveau) && Star_01 && Star_02 && Star_03)
						{
							if(PlayerPrefs.GetFloat("BestEtoile_"+NomDuNiveau) == 0)
							{
								
							}
							else if(PlayerPrefs.GetFloat("BestEtoile_"+NomDuNiveau) == 1)
							{
								Star_01.renderer.enabled = true;
							}
							else if(PlayerPrefs.GetFloat("BestEtoile_"+NomDuNiveau) == 2)
							{
								Star_01.renderer.enabled = true;
								Star_02.renderer.enabled = true;
							}
							else if(PlayerPrefs.GetFloat("BestEtoile_"+NomDuNiveau) == 3)
							{
								Star_01.renderer.enabled = true;
								Star_02.renderer.enabled = true;
								Star_03.renderer.enabled = true;
							}
						}
				   
					}
					   
				    if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
				    {
						if(PlayerPrefs.HasKey("BestScore_Spicy_"+NomDuNiveau))
						{
						textMesh.text = PlayerPrefs.GetFloat("BestScore_Spicy_"+NomDuNiveau).ToString();
						}
						else
						{
							textMesh.text = "0";
						}
						
						if(PlayerPrefs.HasKey("BestEtoile_Spicy_"+NomDuNiveau) && Star_01 && Star_02 && Star_03)
						{
							if(PlayerPrefs.GetFloat("BestEtoile_Spicy_"+NomDuNiveau) == 0)
							{
								
							}
							else if(PlayerPrefs.GetFloat("BestEtoile_Spicy_"+NomDuNiveau) == 1)
							{
								Star_01.renderer.enabled = true;
							}
							else if(PlayerPrefs.GetFloat("BestEtoile_Spicy_"+NomDuNiveau) == 2)
							{
								Star_01.renderer.enabled = true;
								Star_02.renderer.enabled = true;
							}
							else if(PlayerPrefs.GetFloat("BestEtoile_Spicy_"+NomDuNiveau) == 3)
							{
								Star_01.renderer.enabled = true;
								Star_02.renderer.enabled = true;
								Star_03.renderer.enabled = true;
							}
						}
				    }   

				    if (PlayerPrefs.GetInt("ModeDifficulte") == 2)
				    {
						if(PlayerPrefs.HasKey("BestScore_UltraSpicy_"+NomDuNiveau))
						{
						textMesh.text = PlayerPrefs.GetFloat("BestScore_UltraSpicy_"+NomDuNiveau).ToString();
						}
						else
						{
							textMesh.text = "0";
						}
						
						if(PlayerPrefs.HasKey("BestEtoile_UltraSpicy_"+NomDuNiveau) && Star_01 && Star_02 && Star_03)
						{
							if(PlayerPrefs.GetFloat("BestEtoile_UltraSpicy_"+NomDuNiveau) == 0)
							{
								
							}
							else if(PlayerPrefs.GetFloat("BestEtoile_UltraSpicy_"+NomDuNiveau) == 1)
							{
								Star_01.renderer.enabled = true;
							}
							else if(PlayerPrefs.GetFloat("BestEtoile_UltraSpicy_"+NomDuNiveau) == 2)
							{
								Star_01.renderer.enabled = true;
								Star_02.renderer.enabled = true;
							}
							else if(PlayerPrefs.GetFloat("BestEtoile_UltraSpicy_"+NomDuNiveau) == 3)
							{
								Star_01.renderer.enabled = true;
								Star_02.renderer.enabled = true;
								Star_03.renderer.enabled = true;
							}
						}
				    }   

				
			}
			
		// TempsRestant stores remaining time as score * 100, so dividing by 100 gives back the
		// seconds: 3700 shows 37. Egg points are divided by 200 instead.
		if (TempsRestantMenuScrore) {
			if (OeufsRestantMenuScrore != true) {
				textMesh.text = (PlayerPrefs.GetFloat ("TimeRestantDuNiveauEnCours") / 100).ToString ();
			} else {
				textMesh.text = (PlayerPrefs.GetFloat ("NombrePointsOeufs")/200).ToString ();
				}
		}
			
		if(PointsItems)
			{
			// When PointsItems is set, score is not recomputed from PlayerPrefs, so the inspector
			// value is shown with a leading plus sign.
			textMesh.text = "+"+score.ToString(); 
		}
		
		}
		
		// One Commit applies whichever text was set last in Start. A Basic label with neither
		// completion flag set keeps its existing text.
		textMesh.Commit();
	}

	/// <summary>
	/// Only the first matching branch acts: a one-time life loss, an egg count reduced by
	/// CompteurOeufEnCours, holding at zero, or a one-second tick unless StopTimer has been called.
	/// </summary>
	private void Decompte()
	{
		if (LifeDecompte) {
			if(Lose_Life_Enable_ == true)
			{
				score--;
				Lose_Life_Enable_ = false;
			}
		}
		else if (OeufDecompte)
		{

			score -= PlayerPrefs.GetInt("CompteurOeufEnCours");
			PlayerPrefs.SetInt("CompteurOeufRestantTotal", score);
			// The animation plays when one egg remains and stops once the count goes negative,
			// which is then clamped to 0.
			if (score == 1)
			{
				animation.Play();
			}
			
			if(score < 0)
			{
				animation.Stop();
				score = 0;
			}
		}
		else if (score <= 0)
		{
			score =0; // Si le compteur est arrivé a 0 on arrête
			animation.Stop();
		}
		else if (stopTimerB == false)
		{
			score--;
		}

		textMesh.text = score.ToString();
		textMesh.Commit();
		
		if (TimerDecompte) {
			// At 10 seconds left, outside the tutorial and levels 01 and 02, the music on
			// CameraMainCamera fades and the HurryUp prefab is spawned once.
			if (score == 10 && Tuto != true) {
				if (PlayerPrefs.GetString ("NiveauEnCours") != "Level_01(Clone)" && PlayerPrefs.GetString ("NiveauEnCours") != "Level_02(Clone)") {
					if (MenuScore_01 == 0) {
					
						Scene = GameObject.Find ("CameraMainCamera");
				
						Scene.SendMessage ("FadeOutMusic");
				
						Instantiate (Resources.Load ("HurryUp"));
						MenuScore_01 = 1;
					}
				}
			}
	    }		
		// Each end condition increments the shared counter and sends its message only when the
		// counter becomes 1, so whichever screen claims it first wins. Because Decompte keeps
		// running after reaching 0, later ticks push the counter past 1 and send nothing.
		if (TimerDecompte && score == 0 && PlayerPrefs.GetFloat("LeTempsEstPasPrisEnCompte") == 0)
		{
				PlayerPrefs.SetInt("Un_Ecran_YouLose_Ou_YouWin_Affiche", PlayerPrefs.GetInt("Un_Ecran_YouLose_Ou_YouWin_Affiche")+1);
			    if(PlayerPrefs.GetInt("Un_Ecran_YouLose_Ou_YouWin_Affiche") == 1)
			    {
					sceneManager.SendMessage ("YouLose");
				}
		}
		
	    if (OeufDecompte && score == 0)
		{
		    // Clears the time bonus before announcing the win.
		    PlayerPrefs.SetInt("BonusAjoutTemps", 0);
			
			PlayerPrefs.SetInt("Un_Ecran_YouLose_Ou_YouWin_Affiche", PlayerPrefs.GetInt("Un_Ecran_YouLose_Ou_YouWin_Affiche")+1);
			if(PlayerPrefs.GetInt("Un_Ecran_YouLose_Ou_YouWin_Affiche") == 1)
			{
			sceneManager.SendMessage ("YouWin");
			}
	    }
	}
	
	
	
    private void TempsRestant()
	{
	   // Stores seconds multiplied by 100, which the score-menu label divides back out.
	   PlayerPrefs.SetFloat("TimeRestantDuNiveauEnCours", (score * 100));
	}
	
	private void StopTimer()
	{
		stopTimerB = true;
	}


	
	/// <summary>
	/// Waits 0.1 s and folds pending special eggs into the count. It then zeroes the key so those
	/// eggs are not added twice.
	/// </summary>
	private IEnumerator ReactuNombreOeuf() 
	{
		yield return new WaitForSeconds(0.1f);
		score += PlayerPrefs.GetInt("CompteurOeufEnCoursSpeEgg");
		textMesh.text = score.ToString();
		textMesh.Commit();
		PlayerPrefs.SetInt("CompteurOeufEnCoursSpeEgg", 0);
		Attente();
	}
	
	/// <summary>
	/// Uses the same placement rule as Start, based on the current score.
	/// </summary>
	private void Attente()
	{
		if (!BestScore) {
			if (score < 1 && TempsRestantMenuScrore != true)
			{
				transform.localPosition = new Vector3 (0, -1.582474f, 4.146194f);
			}
			else if (TempsRestantMenuScrore != true)
			{
				transform.localPosition = new Vector3 (0, -1.582474f, -4.146194f);
			}
		}
	}
	
	private void NombreEtoileRestantAvantunlockNiveauBonus(int RestantAvantUnlockNiveauBonus)
	{
		// Replaces the displayed value with the number passed in and commits it at once.
		score = RestantAvantUnlockNiveauBonus;
		textMesh.text = score.ToString();
		textMesh.Commit();
				
	}
}
