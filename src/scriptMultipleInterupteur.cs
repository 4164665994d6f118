/*
 * Moves a rigidbody along Direction after a start delay and reacts to named trigger volumes by
 * reversing or zeroing its motion. Start applies InitDirection and initRotation, then a coroutine
 * waits TempsDepartPerso seconds before setting StartMovingPerso, which FixedUpdate checks on
 * every physics step. InitPositionEnnemi runs a respawn cycle: it halts and parks the object,
 * plays an effect on Reaparition, restores the start state, and restarts movement through the same
 * flag. The ChangeDirection methods and OnTriggerEnter all rewrite Direction, so whichever writes
 * last sets the heading for the next FixedUpdate.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptMultipleInterupteur : MonoBehaviour
{
    public GameObject objLife;

    public GameObject Player;

    public GameObject Parent;

    public bool toucher;

    /// <summary>
    /// Copied into Direction by Start and again on each respawn, so changes made to Direction are
    /// undone at respawn.
    /// </summary>
    public Vector3 InitDirection = new Vector3(1f, 0f, 0f);

    public int initRotation;

    public Vector3 Direction = new Vector3(1f, 0f, 0f);

    public int TempsDepartPerso;

    public int TempsReaparitionPerso = 2;

    public bool StartMovingPerso;

    public Vector3 positionInit;

    public Transform TriggerInit;

    public int vitesseEnnemi = 10;

    public int vitesseEnnemiInit = 10;

    public GameObject Reaparition;

    public string GaucheDroiteHautBas;

    public AudioClip audioKill;

    public bool AutoMove;

    public Transform obj_Bonus;

    public GameObject objAudioGestionSfx;

    public void Start()
    {
        Direction = InitDirection;
        Vector3 rotation = transform.eulerAngles;
        rotation.y = initRotation;
        transform.eulerAngles = rotation;
        // Turns off collisions between layer 18 and layers 0, 13 and 12 for the whole physics
        // scene, not only for this object.
        Physics.IgnoreLayerCollision(0, 18, true);
        Physics.IgnoreLayerCollision(13, 18, true);
        Physics.IgnoreLayerCollision(12, 18, true);
        Player = GameObject.Find("Player");
        objAudioGestionSfx = GameObject.Find("SceneAudioGestionSfx");
        StartCoroutine(StartMoving());
    }

    public void FixedUpdate()
    {
        if (StartMovingPerso)
        {
            // Speed is a fixed 3 units per second scaled by the length of Direction. Inside
            // FixedUpdate, Time.deltaTime returns the fixed step, so Direction (1,0,0) with a 0.02
            // step moves 0.06 units.
            rigidbody.MovePosition(rigidbody.position + 3 * Direction * Time.deltaTime);
        }
    }

    public IEnumerator StartMoving()
    {
        yield return new WaitForSeconds(TempsDepartPerso);
        StartMovingPerso = true;
    }

    public IEnumerator InitPositionEnnemi()
    {
        if (audioKill)
        {
            audio.PlayOneShot(audioKill);
        }
        Instantiate(obj_Bonus, transform.position, Quaternion.identity);
        StartMovingPerso = false;
        rigidbody.isKinematic = true;
        // While kinematic, the object is parked far away at (1000, 1000, 0), so it stays out of
        // play until the wait ends.
        transform.position = new Vector3(1000f, 1000f, 0f);
        yield return new WaitForSeconds(TempsReaparitionPerso);
        Reaparition.renderer.enabled = true;
        Reaparition.SendMessage("PlayAnimReapparition");
        yield return new WaitForSeconds(1f);
        Reaparition.renderer.enabled = false;
        Reaparition.SendMessage("StopAnimReapparition");
        Direction = InitDirection;
        // If TriggerInit is set, it takes priority over positionInit as the respawn point.
        if (TriggerInit)
        {
            transform.position = TriggerInit.transform.position;
        }
        else
        {
            transform.position = positionInit;
        }
        Vector3 rotation = transform.eulerAngles;
        rotation.y = initRotation;
        transform.eulerAngles = rotation;
        rigidbody.isKinematic = false;
        // This is integer division: with the default TempsReaparitionPerso of 2 it waits 0
        // seconds, and with 8 it waits 2.
        yield return new WaitForSeconds(TempsReaparitionPerso / 4);
        yield return new WaitForSeconds(TempsDepartPerso);
        StartMovingPerso = true;
    }

    public void ChangeDirectionParceQueToucheNegatif()
    {
        Direction.x = 0f - Direction.x;
        Vector3 rotation = transform.eulerAngles;
        rotation.y = 0;
        transform.eulerAngles = rotation;
    }

    public void ChangeDirectionParceQueTouchePositif()
    {
        Direction.x = 0f - Direction.x;
        Vector3 rotation = transform.eulerAngles;
        rotation.y = 180;
        transform.eulerAngles = rotation;
    }

    public void ChangeDirectionParceQueTouche()
    {
        Direction.x = 0f - Direction.x;
        // Rounding absorbs drift, so 179.6 counts as 180. A yaw that rounds to neither 0 nor 180
        // is left unchanged, although x still flips.
        if (Mathf.Round(transform.eulerAngles.y) == 180)
        {
            Vector3 rotation = transform.eulerAngles;
            rotation.y = 0;
            transform.eulerAngles = rotation;
        }
        else if (Mathf.Round(transform.eulerAngles.y) == 0)
        {
            Vector3 rotation = transform.eulerAngles;
            rotation.y = 180;
            transform.eulerAngles = rotation;
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        // With AutoMove, the side triggers reverse x so the object bounces between them, and
        // entering the same trigger again flips it again.
        if (AutoMove)
        {
            if (other.name == "TriggerDroite")
            {
                GaucheDroiteHautBas = "Droit";
                Direction.x = 0f - Direction.x;
            }
            if (other.name == "TriggerGauche")
            {
                GaucheDroiteHautBas = "Gauche";
                Direction.x = 0f - Direction.x;
            }
        }
        else
        {
            // Without AutoMove, each trigger zeroes its matching axis so the object stops there,
            // and GaucheDroiteHautBas keeps the label of the last trigger entered.
            if (other.name == "TriggerDroite")
            {
                GaucheDroiteHautBas = "Droit";
                Direction.x = 0f;
            }
            if (other.name == "TriggerGauche")
            {
                GaucheDroiteHautBas = "Gauche";
                Direction.x = 0f;
            }
            if (other.name == "TriggerVersBas")
            {
                GaucheDroiteHautBas = "Bas";
                Direction.y = 0f;
            }
            if (other.name == "TriggerVersHaut")
            {
                GaucheDroiteHautBas = "Haut";
                Direction.y = 0f;
            }
        }
    }
}
