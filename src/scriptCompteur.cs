/*
 * Keeps a score counter and a life count for a Unity scene, and draws both as textures taken from
 * scriptSystemAnimation2DNew frame lists. Every counter change goes through AddScore, which adds
 * addToCompteur to compteur, caps the result at limiteCompteur and redraws up to seven decimal
 * digit objects; Start, Decompte, AddOneEgg and InitCompteur all route into it. Lives change
 * through LifeEnInit, LifeEnPlus and LifeMoins, and each repaints objLife with the frame whose
 * index equals the new count. Update polls these values every frame to show the game-over or win
 * image, freeze time, or load Next_Level.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptCompteur : MonoBehaviour
{
	/// <summary>
	/// Per-place digits of compteur. NonSerialized keeps them out of scene data, so they start at
	/// zero and are filled only by AddScore.
	/// </summary>
	[NonSerialized]
	public int unite;

	[NonSerialized]
	public int dixaine;

	[NonSerialized]
	public int centaine;

	[NonSerialized]
	public int millier;

	[NonSerialized]
	public int dixK;

	[NonSerialized]
	public int centK;

	[NonSerialized]
	public int million;

	/// <summary>
	/// Renderers for each decimal place, and AddScore skips any that is left unassigned. objUnite
	/// also supplies the digit frames for every other place, so it must carry a
	/// scriptSystemAnimation2DNew with at least ten entries whenever any place object is set.
	/// </summary>
	public Transform objUnite;

	public Transform objDixaine;

	public Transform objCentaine;

	public Transform objMillier;

	public Transform objDixK;

	public Transform objCentK;

	public Transform objMillion;

	/// <summary>
	/// Upper cap for compteur. AddScore stores exactly this value once the next sum would reach or
	/// pass it.
	/// </summary>
	public int limiteCompteur;

	/// <summary>
	/// Shows the life count. Its scriptSystemAnimation2DNew needs an entry for every count that can
	/// occur, which is indices 0 through 9 given the cap in LifeEnPlus.
	/// </summary>
	public Transform objLife;

	public Transform Player;

	[NonSerialized]
	public bool OeufPhaseDeuxCasse;

	[NonSerialized]
	public bool OeufPhaseCatch;

	[NonSerialized]
	public bool BombPhaseDeuxCasse;

	[NonSerialized]
	public bool OeufHorsLimit;

	[NonSerialized]
	public bool BombHorsLimit;

	[NonSerialized]
	public bool BombLimit;

	[NonSerialized]
	public bool PoussinMort;

	[NonSerialized]
	public bool BombMort;

	/// <summary>
	/// Gate for LifeMoins. Each hit clears it, and FunctionPerteDeVieEnable sets it back one second
	/// later. The initializer takes effect because the field is not serialized.
	/// </summary>
	[NonSerialized]
	public bool PerteVieEnable = true;

	[NonSerialized]
	public bool DansLePanier;

	[NonSerialized]
	public bool create;

	public Transform objGUI;

	/// <summary>
	/// Current value shown by the digit objects. Update compares it with zero in both timer mode
	/// and egg mode.
	/// </summary>
	public int compteur;

	/// <summary>
	/// Step added by each AddScore call. A negative value makes the counter run down, because
	/// AddScore only caps from above.
	/// </summary>
	public int addToCompteur;

	/// <summary>
	/// Life count, which is also the frame index used on objLife. When it reaches zero, Update ends
	/// the game.
	/// </summary>
	public int nombreDeVie = 3;

	public AudioClip PouleHurt;

	public AudioClip PouleWinLife;

	/// <summary>
	/// When set, Start begins a once-per-second call to Decompte, and Update treats compteur
	/// reaching zero as game over.
	/// </summary>
	public bool DecompteTimer;

	public Transform objGameOver;

	public Transform YouWin;

	public bool AddAtStart;

	/// <summary>
	/// When set, Update treats compteur reaching zero as a win and loads Next_Level.
	/// </summary>
	public bool DecompteOeuf;

	public string Next_Level;

	public void Start()
	{
		if (objLife)
		{
			// Shows the starting life count, which is three unless changed in the inspector.
			objLife.renderer.material.mainTexture = (objLife.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[nombreDeVie].textures[0];
		}
		if (DecompteTimer)
		{
			// Applies one step right away so the display is filled before the repeating call
			// starts. Decompte then runs first after one second and every second after that.
			AddScore();
			InvokeRepeating("Decompte", 1f, 1f);
		}
		if (AddAtStart)
		{
			// If DecompteTimer is also set, this is a second step at start, so the counter moves
			// by two steps before the first tick.
			AddScore();
		}
	}

	public void Update()
	{
		// Checked every frame. Setting Time.timeScale to zero halts scaled-time work, such as the
		// repeating Decompte and WaitForSeconds waits, which leaves the scene frozen on the
		// game-over image.
		if (DecompteTimer && compteur == 0)
		{
			objGameOver.renderer.enabled = true;
			Time.timeScale = 0f;
		}
		// Reached through LifeMoins taking the last life. Because nombreDeVie never goes below
		// zero there, this equality check is enough.
		if (nombreDeVie == 0)
		{
			objGameOver.renderer.enabled = true;
			Time.timeScale = 0f;
		}
		// Win check for egg mode. It repeats every frame while compteur stays zero, so
		// StartCoroutine is called again on each of those frames until the new level loads.
		if (DecompteOeuf && compteur == 0)
		{
			YouWin.renderer.enabled = true;
			StartCoroutine("NextLevel");
		}
	}

	public System.Collections.IEnumerator NextLevel()
	{
		// Pause so the win image is visible before Application.LoadLevel replaces the scene. The
		// wait counts scaled time.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(Next_Level);
	}

	/// <summary>
	/// Adds addToCompteur, whatever its value, through the same capped path as every other counter
	/// change.
	/// </summary>
	public void AddOneEgg()
	{
		AddScore();
	}

	/// <summary>
	/// Target of the InvokeRepeating call in Start. The name string there must match this method
	/// name.
	/// </summary>
	public void Decompte()
	{
		AddScore();
	}

	public void LifeEnInit()
	{
		// Forces lives to four regardless of the current count, then repaints objLife with frame
		// 4.
		nombreDeVie = 4;
		objLife.renderer.material.mainTexture = (objLife.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[nombreDeVie].textures[0];
	}

	public void LifeEnPlus()
	{
		// Caps lives at nine, so a call at nine plays no sound and changes nothing. Example: 8
		// becomes 9 and shows frame 9, and a further call is ignored. PlayOneShot needs an
		// AudioSource on this object.
		if (nombreDeVie < 9)
		{
			audio.PlayOneShot(PouleWinLife);
			nombreDeVie++;
			objLife.renderer.material.mainTexture = (objLife.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[nombreDeVie].textures[0];
		}
	}

	public void LifeMoins()
	{
		// A hit counts only when a life is left and the one-second grace period is over. Hits
		// during the grace period are dropped, not queued. Example: at 1 life, a hit makes 0,
		// shows frame 0, and Update then shows game over.
		if (nombreDeVie >= 1 && PerteVieEnable)
		{
			nombreDeVie--;
			objLife.renderer.material.mainTexture = (objLife.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[nombreDeVie].textures[0];
			PerteVieEnable = false;
			// The coroutine runs on this component. If the object is deactivated before the second
			// passes, the coroutine stops and PerteVieEnable stays false.
			StartCoroutine("FunctionPerteDeVieEnable");
		}
	}

	public System.Collections.IEnumerator FunctionPerteDeVieEnable()
	{
		yield return new WaitForSeconds(1f);
		PerteVieEnable = true;
	}

	/// <summary>
	/// Zeroes both the counter and its step, then calls AddScore only to redraw every digit as 0,
	/// provided limiteCompteur is positive. The step stays zero afterwards, so later AddScore calls
	/// leave compteur unchanged until addToCompteur is set again.
	/// </summary>
	public void InitCompteur()
	{
		addToCompteur = 0;
		compteur = 0;
		AddScore();
	}

	public void AddScore()
	{
		// A sum equal to or above limiteCompteur stores the limit itself, and nothing sets a lower
		// bound. Example with a limit of 100: 95 + 10 gives 100, and 95 + 3 gives 98.
		if (compteur + addToCompteur < limiteCompteur)
		{
			compteur += addToCompteur;
		}
		else
		{
			compteur = limiteCompteur;
		}
		// Splits compteur into decimal places by integer division and remainder. Example: 4072
		// gives unite 2, dixaine 7, centaine 0, millier 4 and zero in every higher place.
		unite = compteur % 10;
		dixaine = compteur / 10 % 10;
		centaine = compteur / 100 % 10;
		millier = compteur / 1000 % 10;
		dixK = compteur / 10000 % 10;
		centK = compteur / 100000 % 10;
		million = compteur / 1000000 % 10;
		// Each place shows frame n of the digit list for digit n. A digit outside 0 to 9 matches
		// no branch and leaves that texture as it was. This happens when compteur is negative,
		// because the C# remainder keeps the sign.
		if (objUnite)
		{
			if (unite == 0)
			{
				objUnite.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[0].textures[0];
			}
			else if (unite == 1)
			{
				objUnite.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[1].textures[0];
			}
			else if (unite == 2)
			{
				objUnite.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[2].textures[0];
			}
			else if (unite == 3)
			{
				objUnite.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[3].textures[0];
			}
			else if (unite == 4)
			{
				objUnite.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[4].textures[0];
			}
			else if (unite == 5)
			{
				objUnite.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[5].textures[0];
			}
			else if (unite == 6)
			{
				objUnite.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[6].textures[0];
			}
			else if (unite == 7)
			{
				objUnite.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[7].textures[0];
			}
			else if (unite == 8)
			{
				objUnite.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[8].textures[0];
			}
			else if (unite == 9)
			{
				objUnite.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[9].textures[0];
			}
		}
		// This place object and every higher one read their frames from objUnite's component, so
		// all places share one digit set and objUnite must be assigned for them to draw.
		if (objDixaine)
		{
			if (dixaine == 0)
			{
				objDixaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[0].textures[0];
			}
			else if (dixaine == 1)
			{
				objDixaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[1].textures[0];
			}
			else if (dixaine == 2)
			{
				objDixaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[2].textures[0];
			}
			else if (dixaine == 3)
			{
				objDixaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[3].textures[0];
			}
			else if (dixaine == 4)
			{
				objDixaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[4].textures[0];
			}
			else if (dixaine == 5)
			{
				objDixaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[5].textures[0];
			}
			else if (dixaine == 6)
			{
				objDixaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[6].textures[0];
			}
			else if (dixaine == 7)
			{
				objDixaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[7].textures[0];
			}
			else if (dixaine == 8)
			{
				objDixaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[8].textures[0];
			}
			else if (dixaine == 9)
			{
				objDixaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[9].textures[0];
			}
		}
		if (objCentaine)
		{
			if (centaine == 0)
			{
				objCentaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[0].textures[0];
			}
			else if (centaine == 1)
			{
				objCentaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[1].textures[0];
			}
			else if (centaine == 2)
			{
				objCentaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[2].textures[0];
			}
			else if (centaine == 3)
			{
				objCentaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[3].textures[0];
			}
			else if (centaine == 4)
			{
				objCentaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[4].textures[0];
			}
			else if (centaine == 5)
			{
				objCentaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[5].textures[0];
			}
			else if (centaine == 6)
			{
				objCentaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[6].textures[0];
			}
			else if (centaine == 7)
			{
				objCentaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[7].textures[0];
			}
			else if (centaine == 8)
			{
				objCentaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[8].textures[0];
			}
			else if (centaine == 9)
			{
				objCentaine.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[9].textures[0];
			}
		}
		if (objMillier)
		{
			if (millier == 0)
			{
				objMillier.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[0].textures[0];
			}
			else if (millier == 1)
			{
				objMillier.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[1].textures[0];
			}
			else if (millier == 2)
			{
				objMillier.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[2].textures[0];
			}
			else if (millier == 3)
			{
				objMillier.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[3].textures[0];
			}
			else if (millier == 4)
			{
				objMillier.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[4].textures[0];
			}
			else if (millier == 5)
			{
				objMillier.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[5].textures[0];
			}
			else if (millier == 6)
			{
				objMillier.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[6].textures[0];
			}
			else if (millier == 7)
			{
				objMillier.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[7].textures[0];
			}
			else if (millier == 8)
			{
				objMillier.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[8].textures[0];
			}
			else if (millier == 9)
			{
				objMillier.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[9].textures[0];
			}
		}
		if (objDixK)
		{
			if (dixK == 0)
			{
				objDixK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[0].textures[0];
			}
			else if (dixK == 1)
			{
				objDixK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[1].textures[0];
			}
			else if (dixK == 2)
			{
				objDixK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[2].textures[0];
			}
			else if (dixK == 3)
			{
				objDixK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[3].textures[0];
			}
			else if (dixK == 4)
			{
				objDixK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[4].textures[0];
			}
			else if (dixK == 5)
			{
				objDixK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[5].textures[0];
			}
			else if (dixK == 6)
			{
				objDixK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[6].textures[0];
			}
			else if (dixK == 7)
			{
				objDixK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[7].textures[0];
			}
			else if (dixK == 8)
			{
				objDixK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[8].textures[0];
			}
			else if (dixK == 9)
			{
				objDixK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[9].textures[0];
			}
		}
		if (objCentK)
		{
			if (centK == 0)
			{
				objCentK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[0].textures[0];
			}
			else if (centK == 1)
			{
				objCentK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[1].textures[0];
			}
			else if (centK == 2)
			{
				objCentK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[2].textures[0];
			}
			else if (centK == 3)
			{
				objCentK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[3].textures[0];
			}
			else if (centK == 4)
			{
				objCentK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[4].textures[0];
			}
			else if (centK == 5)
			{
				objCentK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[5].textures[0];
			}
			else if (centK == 6)
			{
				objCentK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[6].textures[0];
			}
			else if (centK == 7)
			{
				objCentK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[7].textures[0];
			}
			else if (centK == 8)
			{
				objCentK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[8].textures[0];
			}
			else if (centK == 9)
			{
				objCentK.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[9].textures[0];
			}
		}
		// Highest place shown, read as compteur / 1000000 % 10. Values of ten million or more wrap
		// in the display, for example 12345678 shows 2 here, while compteur itself keeps the full
		// value.
		if (objMillion)
		{
			if (million == 0)
			{
				objMillion.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[0].textures[0];
			}
			else if (million == 1)
			{
				objMillion.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[1].textures[0];
			}
			else if (million == 2)
			{
				objMillion.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[2].textures[0];
			}
			else if (million == 3)
			{
				objMillion.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[3].textures[0];
			}
			else if (million == 4)
			{
				objMillion.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[4].textures[0];
			}
			else if (million == 5)
			{
				objMillion.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[5].textures[0];
			}
			else if (million == 6)
			{
				objMillion.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[6].textures[0];
			}
			else if (million == 7)
			{
				objMillion.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[7].textures[0];
			}
			else if (million == 8)
			{
				objMillion.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[8].textures[0];
			}
			else if (million == 9)
			{
				objMillion.renderer.material.mainTexture = (objUnite.GetComponent<scriptSystemAnimation2DNew>() as scriptSystemAnimation2DNew).systemAnimNew[9].textures[0];
			}
		}
	}
}
