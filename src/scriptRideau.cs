/*
 * Counts starts in PlayerPrefs to send a message every second time, and reloads the level after
 * RideauFermetureTermine is called. That call only sets a flag; Update then starts
 * Resources.UnloadUnusedAssets, polls it, and runs RideauFermetureTermine2 once it is done. The
 * coroutine saves best results, resets the player, destroys the current level and leftovers, then
 * instantiates the level prefab named in PlayerPrefs. The other methods play the opening animation
 * or a sound, or destroy this object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptRideau : MonoBehaviour
{
    public Transform parent;

    public GameObject Player;

    public Vector3 InitPositionPlayer = new Vector3(0f, -70f, 0f);

    public AudioClip Door_Slide;

    public bool Rideau2;

    public AsyncOperation async;

    public bool UnloadMemory;

    public bool chargement;

    public int C_Pub;

    public void Start()
    {
        // Example: a stored 1 becomes 2, so the message is sent and 0 is saved. A stored 0 becomes
        // 1 and is saved, so the message goes out on every second start.
        C_Pub = PlayerPrefs.GetInt("CompteurPub");
        C_Pub++;
        if (C_Pub == 2)
        {
            GameObject.Find("AdBuddiz").SendMessage("ShowAdBud");
            C_Pub = 0;
        }
        PlayerPrefs.SetInt("CompteurPub", C_Pub);
    }

    public void LoadLevel()
    {
    }

    public void RideauFermetureTermine()
    {
        UnloadMemory = true;
    }

    public IEnumerator RideauFermetureTermine2()
    {
        GameObject SceneEnCours = GameObject.Find(PlayerPrefs.GetString("NiveauEnCours"));
        // Best values are written only after a win, and only when strictly higher: a score of 1200
        // over a best of 1000 is saved, but an equal score is not. A missing best key reads as 0.
        if (PlayerPrefs.GetFloat("On_A_Gagner_Un_Niveau") == 1.0)
        {
            if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
            {
                if (!(PlayerPrefs.GetFloat("ScoreTotalDuNiveauEnCOurs") <= PlayerPrefs.GetFloat("BestScore_" + PlayerPrefs.GetString("NiveauEnCours"))))
                {
                    PlayerPrefs.SetFloat("BestScore_" + PlayerPrefs.GetString("NiveauEnCours"), PlayerPrefs.GetFloat("ScoreTotalDuNiveauEnCOurs"));
                }
                if (!(PlayerPrefs.GetFloat("EtoileTotalDuNiveauEnCOurs") <= PlayerPrefs.GetFloat("BestEtoile_" + PlayerPrefs.GetString("NiveauEnCours"))))
                {
                    PlayerPrefs.SetFloat("BestEtoile_" + PlayerPrefs.GetString("NiveauEnCours"), PlayerPrefs.GetFloat("EtoileTotalDuNiveauEnCOurs"));
                }
            }
            // Mode 1 keeps separate records under keys with the Spicy_ prefix, and any other mode
            // value saves nothing.
            if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
            {
                if (!(PlayerPrefs.GetFloat("ScoreTotalDuNiveauEnCOurs") <= PlayerPrefs.GetFloat("BestScore_Spicy_" + PlayerPrefs.GetString("NiveauEnCours"))))
                {
                    PlayerPrefs.SetFloat("BestScore_Spicy_" + PlayerPrefs.GetString("NiveauEnCours"), PlayerPrefs.GetFloat("ScoreTotalDuNiveauEnCOurs"));
                }
                if (!(PlayerPrefs.GetFloat("EtoileTotalDuNiveauEnCOurs") <= PlayerPrefs.GetFloat("BestEtoile_Spicy_" + PlayerPrefs.GetString("NiveauEnCours"))))
                {
                    PlayerPrefs.SetFloat("BestEtoile_Spicy_" + PlayerPrefs.GetString("NiveauEnCours"), PlayerPrefs.GetFloat("EtoileTotalDuNiveauEnCOurs"));
                }
            }
        }
        Player = GameObject.Find("Player");
        // Detaching first keeps the player alive when the level object it may be parented to is
        // destroyed below.
        if (Player.transform.parent != null)
        {
            Player.transform.parent = null;
        }
        (Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).enabled = false;
        (Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).speed = 0;
        Player.transform.position = InitPositionPlayer;
        UnityEngine.Object.Destroy(SceneEnCours);
        // Object.Destroy takes effect at the end of the frame, so after this wait the old level is
        // gone before leftovers are cleared and the new prefab is spawned.
        yield return new WaitForSeconds(0.3f);
        Destroy();
        // The prefab path comes from PrefabNiveauEnCours, and the prefab is always placed at the
        // same fixed position.
        UnityEngine.Object.Instantiate(Resources.Load(PlayerPrefs.GetString("PrefabNiveauEnCours")), new Vector3(0f, -42.00427f, -151.3629f), Quaternion.identity);
    }

    public void Update()
    {
        if (UnloadMemory)
        {
            async = Resources.UnloadUnusedAssets();
            chargement = true;
            UnloadMemory = false;
        }
        // chargement guards the read of async, which stays null until the first unload starts; the
        // && skips isDone while chargement is false.
        if (chargement && async.isDone)
        {
            chargement = false;
            StartCoroutine(RideauFermetureTermine2());
        }
    }

    public void RideauFermetureOuverture()
    {
        animation.Play("animRideauOuverture");
    }

    public IEnumerator RideauFermetureOuverture2()
    {
        animation.Play("animRideauOuverture");
        // After half a second of the opening animation, detruirRideau is called through the aa
        // component on the object named Rideau(Clone).
        yield return new WaitForSeconds(0.5f);
        GameObject RideauParent = GameObject.Find("Rideau(Clone)");
        (RideauParent.GetComponent(typeof(aa)) as aa).detruirRideau();
    }

    public void Destroy()
    {
        // Removes every object tagged Oeufs or Animaux and any score menu clone, so none of them
        // carry over into the reloaded level.
        GameObject[] oeufs = GameObject.FindGameObjectsWithTag("Oeufs");
        foreach (GameObject oeuf in oeufs)
        {
            UnityEngine.Object.Destroy(oeuf);
        }
        GameObject[] animaux = GameObject.FindGameObjectsWithTag("Animaux");
        foreach (GameObject animal in animaux)
        {
            UnityEngine.Object.Destroy(animal);
        }
        if (GameObject.Find("MenuScore(Clone)"))
        {
            UnityEngine.Object.Destroy(GameObject.Find("MenuScore(Clone)"));
        }
        if (GameObject.Find("MenuScoreYouLose(Clone)"))
        {
            UnityEngine.Object.Destroy(GameObject.Find("MenuScoreYouLose(Clone)"));
        }
    }

    public void Detruire()
    {
    }

    public void Detruire1()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public void PlaySoundOneShot()
    {
        audio.PlayOneShot(Door_Slide);
    }
}
