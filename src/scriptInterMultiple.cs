/*
 * Acts as a floor switch: while the object named PlayerTriggerTouch stays inside its trigger, it
 * changes the movement of up to five platforms through the scriptMultipleInterupteur component on
 * each one. For each assigned platform, the component's GaucheDroiteHautBas string picks the axis
 * and the starting sign. A platform at rest then starts at vitesseEnnemiInit, and a moving one has
 * its Direction on that axis reversed. After the platforms are handled, the Wait coroutine plays a
 * sound, swaps the switch image through two messages and holds the shared static EnableB flag
 * false for a short cooldown, so a press toggles once per cooldown rather than once per physics
 * step.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptInterMultiple : MonoBehaviour
{
	/// <summary>
	/// Optional targets. An empty slot is skipped, and so is a slot whose object has no
	/// scriptMultipleInterupteur. The same platform in two slots is handled twice per press: a
	/// moving one ends with its direction unchanged, and one at rest ends moving at the opposite
	/// sign (for Droit with speed 5, 0 becomes 5 and then -5).
	/// </summary>
	public Transform Plateform_01;

	public Transform Plateform_02;

	public Transform Plateform_03;

	public Transform Plateform_04;

	public Transform Plateform_05;

	/// <summary>
	/// Played once through this object's AudioSource at the start of each cooldown; the legacy
	/// audio property needs an AudioSource on the same GameObject.
	/// </summary>
	public AudioClip audioON_OFF;

	/// <summary>
	/// Cooldown length in seconds, split 60/30 across the two image steps in Wait. With the default
	/// 0.2, the first image shows for 0.12 s and the second for 0.06 s. A player standing on the
	/// switch therefore toggles the platforms roughly every 0.18 s plus frame delay, because only
	/// 90 percent of the value is waited.
	/// </summary>
	public float TempEntreDeclanchement = 0.2f;

	/// <summary>
	/// Static, so one flag gates every scriptInterMultiple in the scene: while any switch is
	/// cooling down, none of them reacts. Static fields keep their value across scene loads, which
	/// is why Start forces it back to true.
	/// </summary>
	[NonSerialized]
	public static bool EnableB = true;

	/// <summary>
	/// Resets the shared flag when this switch starts, so a cooldown cut short by a scene change
	/// does not leave every switch locked. Every instance does this, so a switch that starts
	/// mid-cooldown ends that cooldown for the others too.
	/// </summary>
	public void Start()
	{
		EnableB = true;
	}

	/// <summary>
	/// Empty; all behaviour comes from the trigger callback and the coroutine.
	/// </summary>
	public void Update()
	{
	}

	/// <summary>
	/// Runs every physics step while a collider remains in this trigger, not just on entry, so the
	/// EnableB cooldown is what limits how often a press registers. The check is on the exact
	/// GameObject name PlayerTriggerTouch, not on a tag.
	/// </summary>
	public void OnTriggerStay(Collider other)
	{
		if (other.name == "PlayerTriggerTouch" && EnableB)
		{
			// The five platform blocks below are identical apart from the slot they read. The
			// Transform test uses Unity's object truthiness, so an unassigned slot or a destroyed
			// platform is skipped.
			if (Plateform_01 && EnableB)
			{
				// Droit starts rightward. The component must exist, because the cast of a missing
				// component is null and the field access would otherwise throw. A platform at rest
				// (Direction.x exactly 0) starts at +vitesseEnnemiInit, and a moving one has its x
				// reversed. With vitesseEnnemiInit 5, 0 becomes 5, and each later press flips 5 to
				// -5 and back.
				if ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Droit")
				{
					// Only an exact zero counts as rest; any other x, however small, is negated
					// rather than reset to the initial speed.
					if (((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x == 0f)
					{
						((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x;
					}
				}
				// Gauche mirrors Droit with the opposite starting sign: with speed 5, the first
				// press gives -5 and the next gives 5. The four direction tests are separate ifs,
				// but the string equals at most one literal, so at most one branch runs. Any other
				// value, including a different spelling or case, leaves the platform alone.
				if ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Gauche")
				{
					if (((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x == 0f)
					{
						((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x;
					}
				}
				// Haut works on the vertical axis: a y of exactly 0 becomes +vitesseEnnemiInit,
				// otherwise y is negated. Direction.x is not touched, so any horizontal motion
				// continues.
				if ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Haut")
				{
					if (((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y == 0f)
					{
						((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y;
					}
				}
				// Bas starts downward, so with speed 5 successive presses give -5, 5, -5.
				if ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Bas")
				{
					if (((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y == 0f)
					{
						((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_01.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y;
					}
				}
			}
			// Same rules applied to the second slot. All five slots are handled in one callback,
			// so every assigned platform toggles on the same press.
			if (Plateform_02 && EnableB)
			{
				if ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Droit")
				{
					if (((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x == 0f)
					{
						((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Gauche")
				{
					if (((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x == 0f)
					{
						((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Haut")
				{
					if (((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y == 0f)
					{
						((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Bas")
				{
					if (((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y == 0f)
					{
						((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_02.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y;
					}
				}
			}
			// Third slot, same handling.
			if (Plateform_03 && EnableB)
			{
				if ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Droit")
				{
					if (((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x == 0f)
					{
						((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Gauche")
				{
					if (((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x == 0f)
					{
						((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Haut")
				{
					if (((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y == 0f)
					{
						((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Bas")
				{
					if (((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y == 0f)
					{
						((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_03.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y;
					}
				}
			}
			// Fourth slot, same handling.
			if (Plateform_04 && EnableB)
			{
				if ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Droit")
				{
					if (((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x == 0f)
					{
						((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Gauche")
				{
					if (((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x == 0f)
					{
						((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Haut")
				{
					if (((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y == 0f)
					{
						((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Bas")
				{
					if (((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y == 0f)
					{
						((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_04.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y;
					}
				}
			}
			// Fifth slot. Slot order does not matter, because each block touches only its own
			// platform's component.
			if (Plateform_05 && EnableB)
			{
				if ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Droit")
				{
					if (((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x == 0f)
					{
						((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Gauche")
				{
					if (((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x == 0f)
					{
						((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x = 0f - ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.x;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Haut")
				{
					if (((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y == 0f)
					{
						((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y;
					}
				}
				if ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur)) != null && ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).GaucheDroiteHautBas == "Bas")
				{
					if (((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y == 0f)
					{
						((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).vitesseEnnemiInit;
					}
					else
					{
						((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y = 0f - ((scriptMultipleInterupteur)Plateform_05.GetComponent(typeof(scriptMultipleInterupteur))).Direction.y;
					}
				}
			}
			// Reached for every accepted press, even when no platform matched, so the sound and
			// image swap still play. StartCoroutine runs Wait up to its first yield before
			// returning, so EnableB is already false within this call and the later trigger
			// callbacks of the same physics step are blocked.
			StartCoroutine(Wait());
		}
	}

	/// <summary>
	/// Cooldown sequence for one press. EnableB must go false before the first yield, and it
	/// returns to true only after both waits, about 0.9 × TempEntreDeclanchement later.
	/// </summary>
	public IEnumerator Wait()
	{
		audio.PlayOneShot(audioON_OFF);
		// With default options, SendMessage expects a receiver on this same GameObject and logs an
		// error if no component defines the method. AffichageImage_02 follows after 60 percent of
		// the cooldown.
		base.gameObject.SendMessage("AffichageImage_01");
		// Set before any yield, so no further press can register this frame.
		EnableB = false;
		// If this GameObject is deactivated or destroyed during either wait, the coroutine stops
		// and EnableB stays false until some instance's Start runs.
		yield return new WaitForSeconds(TempEntreDeclanchement * 0.6f);
		base.gameObject.SendMessage("AffichageImage_02");
		yield return new WaitForSeconds(TempEntreDeclanchement * 0.3f);
		// Re-arms every switch at once, because the flag is shared.
		EnableB = true;
	}
}
