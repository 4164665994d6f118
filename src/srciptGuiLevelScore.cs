/*
 * Builds the end-of-level score or lose screen. On Start it plays a clip on this object, stops any
 * audio on the main camera and the hurry-up clock, and then uses the MenuScore and MenuYouLose
 * flags and the level name stored under NiveauEnCours to reposition buttons, tutorial and help
 * objects and to update PlayerPrefs counters. About 0.3 seconds later, Comptage sums the best star
 * values of the current universe's nine levels for the selected difficulty. If that sum reaches a
 * per-universe threshold, it moves the bonus-level object into place and reveals a second bonus
 * marker once per universe and difficulty. The state these screens share across sessions lives in
 * PlayerPrefs keys.
 */
using UnityEngine;

public class srciptGuiLevelScore : MonoBehaviour
{
		public GameObject objGUI;
		public GameObject objTuto_01;
		public GameObject objBonus_01; 
	
		/// <summary>
		/// Running star total filled by Comptage. Comptage adds onto the field's current value and
		/// never clears it, so any value set in the inspector counts toward the bonus thresholds.
		/// </summary>
		public float compteurEtoileUnivers;
		public GameObject ObjNiveauBonus;
		public GameObject ObjNiveauBonus2;
		public GameObject ObjNextButton;
		public GameObject ObjNextButton2; 
		
		/// <summary>
		/// Together with MenuYouLose, this selects which branches of Start and Comptage run for
		/// this instance. With neither set, Start only handles sound and the iPad layout, and
		/// Comptage adds nothing.
		/// </summary>
		public bool MenuScore;
		public bool MenuYouLose;
		
		public GameObject instance; 
	
		public GameObject GUI_Help; 

		public GameObject Scene;
		public GameObject HurryClock;
		public GameObject NextButton;
		public GameObject NextButtonGris; 
		public AudioClip Amazonie;

		void Start()
		{
				// Comptage runs 0.3 seconds later, after Start has returned, so the PlayerPrefs
				// writes below are already done when the star count is read.
				Invoke ("Comptage",0.3f);
				PlayAmazonieSound ();
			
				// Camera and clock audio are stopped only if those objects exist and are playing.
				// The clip just started uses this object's own audio source, so it keeps playing
				// unless this object is one of those two.
				Scene = GameObject.Find("CameraMainCamera");
				if(Scene!= null)
				{
						if(Scene.audio.isPlaying)
						{
								Scene.audio.Stop();
						}
				}
				HurryClock= GameObject.Find("HurryUp(Clone)");
				if(HurryClock!= null)
				{
						if(HurryClock.audio.isPlaying)
						{
								HurryClock.audio.Stop();
						}
				}
			
				if(MenuYouLose == true)
				{
						// After a loss, the bonus keys and the float Malus are cleared, so no
						// bonus or penalty carries into the next attempt.
						PlayerPrefs.SetInt ("BonusAjoutTemps", 0); 
						PlayerPrefs.SetInt ("JumpPlayerPlusUn", 0); 
						PlayerPrefs.SetInt ("BonusMoinsOeufs", 0); 
	
						PlayerPrefs.SetFloat ("Malus", 0); 
				}
			
				// On the score screen of Level_18, the first next button is moved to y 1000 and
				// the second is placed at a fixed height, so the second button takes the first
				// one's place.
				if ((PlayerPrefs.GetString ("NiveauEnCours") == "Level_18(Clone)") && MenuScore == true)
				{
						ObjNextButton.transform.localPosition = new Vector3 (ObjNextButton.transform.localPosition.x, 1000, ObjNextButton.transform.localPosition.z);  
						ObjNextButton2.transform.localPosition = new Vector3 (ObjNextButton.transform.localPosition.x,-58.52271f, ObjNextButton.transform.localPosition.z); 
				}
	
				if ((PlayerPrefs.GetString ("NiveauEnCours") == "NiveauBonusUnivers01(Clone)" ||
				 		PlayerPrefs.GetString ("NiveauEnCours") == "NiveauBonusUnivers02(Clone)" || 
				 		PlayerPrefs.GetString ("NiveauEnCours") == "NiveauBonusUnivers03(Clone)" ||  
					 	PlayerPrefs.GetString ("NiveauEnCours") == "NiveauBonusUnivers04(Clone)" ||
					 	PlayerPrefs.GetString ("NiveauEnCours") == "NiveauBonusUnivers05(Clone)" ||  
					 	PlayerPrefs.GetString ("NiveauEnCours") == "NiveauBonusUnivers06(Clone)") && MenuYouLose == true) 
				{ 
				 
						// This runs only on the lose screen of one of the six NiveauBonusUnivers
						// levels. It relies on a scene object named GUI_Help existing when Start
						// runs.
						GUI_Help = GameObject.Find ("GUI_Help"); 
						GUI_Help.transform.localPosition = new Vector3 (transform.localPosition.x, 1000, transform.localPosition.z);  
				} 

				if (PlayerPrefs.GetString ("NiveauEnCours") == "Level_18(Clone)" && MenuYouLose == true)
				{
						// This counts losses on Level_18. The first loss creates the key with 1
						// and the second sets it to 2. From the third loss on, the value stays 2,
						// so the promo prefab is instantiated on every later loss while
						// MerciPourAvoirAcheteLeJeu is not "Achete".
						if(PlayerPrefs.HasKey("Niveau18YouLose") == false)
						{
								PlayerPrefs.SetInt ("Niveau18YouLose",1); 
						}
						else if (PlayerPrefs.GetInt("Niveau18YouLose") == 1)
						{
								PlayerPrefs.SetInt ("Niveau18YouLose",2); 
						}
						else if (PlayerPrefs.GetInt("Niveau18YouLose") == 2 && PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") != "Achete")
						{ 
							instance = Instantiate(Resources.Load("Score/Store_InGame_Promo")) as GameObject;
						}
				}
				if (MenuYouLose == true)
				{ 
						if (PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers01(Clone)" || 
					    	PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers02(Clone)"||  
					  		PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers03(Clone)" ||  
					    	PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers04(Clone)" ||  
					    	PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers05(Clone)" ||  
					    	PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers06(Clone)")  
						{
				    			// When losing a bonus level, the grey next button (if assigned) is
				    			// moved to y 10 and the normal next button is placed at a fixed
				    			// height.
				    			if (NextButtonGris){ 
									NextButtonGris.transform.localPosition = new Vector3 (NextButtonGris.transform.localPosition.x,10, NextButtonGris.transform.localPosition.z); 
									} 
				    			NextButton.transform.localPosition = new Vector3 (NextButton.transform.localPosition.x, -0.08633149f, NextButton.transform.localPosition.z);  
				 
						}
						else
				 		{
							// The key is created with 0 on the first loss in a regular level and
							// set to 1 on every later one. That makes the tutorial block below
							// show only once per install.
							if(PlayerPrefs.HasKey("TutoYouLose") == false)
							{
									PlayerPrefs.SetInt ("TutoYouLose", 0); 
							}
							else  
							{
									PlayerPrefs.SetInt ("TutoYouLose", 1);			
							}
				 
							// Only on that first loss is the tutorial object moved into place and
							// the bonus object pushed to z -17. A play-count key is also set to 1,
							// built from NextLevel plus the difficulty number; for example,
							// NextLevel "X" with difficulty 1 gives key
							// "NiveauJoueNombreDeFoisX1".
							if(objTuto_01  && PlayerPrefs.GetInt ("TutoYouLose") == 0)
							{
								objTuto_01.transform.localPosition = new Vector3(objTuto_01.transform.localPosition.x,-1.003974f,objTuto_01.transform.localPosition.z);
								objBonus_01.transform.localPosition = new Vector3(objBonus_01.transform.localPosition.x,objBonus_01.transform.localPosition.y,-17); 
								PlayerPrefs.SetInt ("NiveauJoueNombreDeFois" + PlayerPrefs.GetString ("NextLevel") + PlayerPrefs.GetInt ("ModeDifficulte") , 1);  
							}
						}
				} 
				// When VersionIPad is 1, four named objects are moved to y 1000. Each one is
				// looked up by name, so renaming them in the scene breaks this block.
				if(PlayerPrefs.GetInt ("VersionIPad")==1)
				{		
						GameObject gameObj1 = GameObject.Find("01_Button");
						gameObj1.transform.localPosition = new Vector3(gameObj1.transform.localPosition.x, 1000, gameObj1.transform.localPosition.z);
						GameObject gameObj2 = GameObject.Find("01_ButtonUnivers");
						gameObj2.transform.localPosition = new Vector3(gameObj2.transform.localPosition.x, 1000, gameObj2.transform.localPosition.z);
						GameObject gameObj3 = GameObject.Find("Clock");
						gameObj3.transform.localPosition = new Vector3(gameObj3.transform.localPosition.x, 1000, gameObj3.transform.localPosition.z);
						GameObject gameObj4 = GameObject.Find("Egg");
						gameObj4.transform.localPosition = new Vector3(gameObj4.transform.localPosition.x, 1000, gameObj4.transform.localPosition.z);
				} 
		} 
	
		/// <summary>
		/// Reads Univers (1 to 6) and ModeDifficulte (0, 1 or 2) from PlayerPrefs and sums nine
		/// stored best-star floats. Keys that are missing read as 0. Any other Univers or
		/// difficulty value adds nothing, and it does nothing unless MenuScore is set.
		/// </summary>
		void Comptage()
		{
				int y=1; 
	
				if(MenuScore == true)
				{
						if(PlayerPrefs.GetInt ("Univers") == 1)   
						{
							y = 1;
							// Universe 1 covers levels 1 to 9 and pads the number with "0". In
							// mode 0, for example, y = 3 reads "BestEtoile_Level_03(Clone)".
							for(;y <= 9;y++)
							{  
								if(PlayerPrefs.GetInt("ModeDifficulte") == 0 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Level_0" + y.ToString()+ "(Clone)");   
								}

								if(PlayerPrefs.GetInt("ModeDifficulte") == 1 )
								{
										// In mode 1, levels 1 and 2 use keys with an extra
										// "Spicy_" segment, such as
										// "BestEtoile_Spicy_Level_Spicy_01(Clone)". Levels 3 to 9
										// use "BestEtoile_Spicy_Level_03(Clone)" and so on.
										if(y==1|| y == 2)
										{
											 compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_Spicy_0" + y.ToString()+ "(Clone)");   
										}
								   		else
								    	{
										    compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_0" + y.ToString()+ "(Clone)");    	

								    	}
								} 
								if(PlayerPrefs.GetInt("ModeDifficulte") == 2)
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_UltraSpicy_Level_0" + y.ToString()+ "(Clone)");
								}
							}

							// The universe 1 threshold is 11 stars. For example, nine levels at 1
							// star each total 9, which is not enough, while adding 2 more stars
							// reaches it.
							if(compteurEtoileUnivers >= 9+2)
							{ 
								// Reaching the threshold moves the bonus-level object to a fixed
								// height on every visit.
								ObjNiveauBonus.transform.localPosition = new Vector3(ObjNiveauBonus.transform.localPosition.x, 37.99897f, ObjNiveauBonus.transform.localPosition.z);
		  						// The second marker shows only while its per-universe,
		  						// per-difficulty flag is still 0. The flag is then set to 1, so
		  						// the marker appears once per universe and difficulty.
		  						if(PlayerPrefs.GetInt("ModeDifficulte")==0 && PlayerPrefs.GetInt("ObjNiveauBonus2_U1")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U1",1); 
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==1 && PlayerPrefs.GetInt("ObjNiveauBonus2_U1_Spicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U1_Spicy",1); 
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==2 && PlayerPrefs.GetInt("ObjNiveauBonus2_U1_UltraSpicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U1_UltraSpicy",1);  

								} 
							}  
						}
						if(PlayerPrefs.GetInt ("Univers") == 2)   
						{  
							// Universes 2 to 6 each cover nine consecutive levels: 10–18, 19–27,
							// 28–36, 37–45 and 46–54. They use unpadded numbers, such as
							// "BestEtoile_Level_10(Clone)", with no special case for any level.
							y = 10;
							for(;y <= 18;y++)
							{ 
								if(PlayerPrefs.GetInt("ModeDifficulte") == 0 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Level_" + y.ToString()+ "(Clone)");   
								}
								if(PlayerPrefs.GetInt("ModeDifficulte") == 1 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_" + y.ToString()+ "(Clone)");    	
								}
								if(PlayerPrefs.GetInt("ModeDifficulte") == 2)
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_UltraSpicy_Level_" + y.ToString()+ "(Clone)");   
									 
								}
							}
							
							// Universe 2 needs 18 stars, for example all nine levels at 2 stars
							// each.
							if(compteurEtoileUnivers >= 9+9)
							{
								ObjNiveauBonus.transform.localPosition = new Vector3(ObjNiveauBonus.transform.localPosition.x, 37.99897f, ObjNiveauBonus.transform.localPosition.z);
		  						if(PlayerPrefs.GetInt("ModeDifficulte")==0 && PlayerPrefs.GetInt("ObjNiveauBonus2_U2")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U2",1); 
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==1 && PlayerPrefs.GetInt("ObjNiveauBonus2_U2_Spicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U2_Spicy",1); 
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==2 && PlayerPrefs.GetInt("ObjNiveauBonus2_U2_UltraSpicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U2_UltraSpicy",1);   
								} 

							} 
						}
						if(PlayerPrefs.GetInt ("Univers") == 3)   
						{  
							y = 19;
							for(;y <= 27;y++)
							{ 
								if(PlayerPrefs.GetInt("ModeDifficulte") == 0 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Level_" + y.ToString()+ "(Clone)");   
								}
								if(PlayerPrefs.GetInt("ModeDifficulte") == 1 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_" + y.ToString()+ "(Clone)");    	
								}
								if(PlayerPrefs.GetInt("ModeDifficulte") == 2)
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_UltraSpicy_Level_" + y.ToString()+ "(Clone)");    	 
								}
							}
							
							// Universe 3 also needs 18 stars.
							if(compteurEtoileUnivers >= 9+9)
							{ 
								ObjNiveauBonus.transform.localPosition = new Vector3(ObjNiveauBonus.transform.localPosition.x, 37.99897f, ObjNiveauBonus.transform.localPosition.z);
		  						if(PlayerPrefs.GetInt("ModeDifficulte")==0 && PlayerPrefs.GetInt("ObjNiveauBonus2_U3")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U3",1); 
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==1 && PlayerPrefs.GetInt("ObjNiveauBonus2_U3_Spicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U3_Spicy",1);  
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==2 && PlayerPrefs.GetInt("ObjNiveauBonus2_U3_UltraSpicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U3_UltraSpicy",1);   
								} 
							}
						}
						if(PlayerPrefs.GetInt ("Univers") == 4)   
						{   
							y = 28;
							for(;y <= 36;y++)
							{ 
								if(PlayerPrefs.GetInt("ModeDifficulte") == 0 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Level_" + y.ToString()+ "(Clone)");   
								}
								if(PlayerPrefs.GetInt("ModeDifficulte") == 1 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_" + y.ToString()+ "(Clone)");    	
								}
								if(PlayerPrefs.GetInt("ModeDifficulte") == 2)
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_UltraSpicy_Level_" + y.ToString()+ "(Clone)");    	 
								}
							}
							
							// Universe 4 needs 21 stars.
							if(compteurEtoileUnivers >= 9+9+3)
							{ 
								ObjNiveauBonus.transform.localPosition = new Vector3(ObjNiveauBonus.transform.localPosition.x, 37.99897f, ObjNiveauBonus.transform.localPosition.z);
		  						if(PlayerPrefs.GetInt("ModeDifficulte")==0 && PlayerPrefs.GetInt("ObjNiveauBonus2_U4")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U4",1); 
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==1 && PlayerPrefs.GetInt("ObjNiveauBonus2_U4_Spicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U4_Spicy",1);  
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==2 && PlayerPrefs.GetInt("ObjNiveauBonus2_U4_UltraSpicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U4_UltraSpicy",1);  
								} 
							}

						} 
						if(PlayerPrefs.GetInt ("Univers") == 5)   
						{  
							y = 37;
							for(;y <= 45;y++)
							{ 
								if(PlayerPrefs.GetInt("ModeDifficulte") == 0 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Level_" + y.ToString()+ "(Clone)");   
								}
								if(PlayerPrefs.GetInt("ModeDifficulte") == 1 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_" + y.ToString()+ "(Clone)");    	
								}
								if(PlayerPrefs.GetInt("ModeDifficulte") == 2)
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_UltraSpicy_Level_" + y.ToString()+ "(Clone)");   
 								}
							}
							
							// Universe 5 needs 22 stars.
							if(compteurEtoileUnivers >= 9+9+4)
							{
								ObjNiveauBonus.transform.localPosition = new Vector3(ObjNiveauBonus.transform.localPosition.x, 37.99897f, ObjNiveauBonus.transform.localPosition.z);
		  						if(PlayerPrefs.GetInt("ModeDifficulte")==0 && PlayerPrefs.GetInt("ObjNiveauBonus2_U5")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U5",1); 
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==1 && PlayerPrefs.GetInt("ObjNiveauBonus2_U5_Spicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U5_Spicy",1);  
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==2 && PlayerPrefs.GetInt("ObjNiveauBonus2_U5_UltraSpicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U5_UltraSpicy",1);  

								} 
							}

						} 
						if(PlayerPrefs.GetInt ("Univers") == 6)   
						{   
							y = 46; 
							for(;y <= 54;y++)
							{ 
								if(PlayerPrefs.GetInt("ModeDifficulte") == 0 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Level_" + y.ToString()+ "(Clone)");   
								}
								if(PlayerPrefs.GetInt("ModeDifficulte") == 1 )
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Spicy_Level_" + y.ToString()+ "(Clone)");    	
								}
								if(PlayerPrefs.GetInt("ModeDifficulte") == 2)
								{
									compteurEtoileUnivers = compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_UltraSpicy_Level_" + y.ToString()+ "(Clone)");    	 
 								}
							}
							
							// Universe 6 needs 25 stars. Beyond the threshold, level range and key
							// suffix, each universe block works the same way as the universe 1
							// block.
							if(compteurEtoileUnivers >= 9+9+7)
							{ 
								ObjNiveauBonus.transform.localPosition = new Vector3(ObjNiveauBonus.transform.localPosition.x, 37.99897f, ObjNiveauBonus.transform.localPosition.z);
		  						if(PlayerPrefs.GetInt("ModeDifficulte")==0 && PlayerPrefs.GetInt("ObjNiveauBonus2_U6")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U6",1); 
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==1 && PlayerPrefs.GetInt("ObjNiveauBonus2_U6_Spicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U6_Spicy",1);  
								} 
								else if(PlayerPrefs.GetInt("ModeDifficulte")==2 && PlayerPrefs.GetInt("ObjNiveauBonus2_U6_UltraSpicy")==0) 
								{
									ObjNiveauBonus2.renderer.enabled = true; 
									PlayerPrefs.SetInt("ObjNiveauBonus2_U6_UltraSpicy",1);  
								} 
							}
						}    
				}   
		} 

		/// <summary>
		/// PlayOneShot plays the assigned clip on this object's audio source without replacing a
		/// clip already playing there. Start calls it once, before it stops the camera and clock
		/// audio.
		/// </summary>
		void PlayAmazonieSound() 
		{   
				audio.PlayOneShot(Amazonie);   
		}
}
