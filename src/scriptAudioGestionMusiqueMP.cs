/*
 * Fades out and stops the attached source like the plain audio manager but restores volume to 0.5,
 * restarts Music_MP whenever the source is idle, and in Start can write unlock entries for
 * numbered and Bis level keys into PlayerPrefs when debloqueCadenas is set. InitPlayerPrefs is
 * checked after those writes, so enabling it clears them along with everything else.
 */
using UnityEngine;

[System.Serializable]
public class scriptAudioGestionMusiqueMP : MonoBehaviour
{
    public AudioClip AudioCatchCoin;
    public AudioClip AmbianceSonore;
    public AudioClip Music_MP;
    public bool InitPlayerPrefs;
    public bool PubEnabled;
    public bool debloqueCadenas;
    public bool FadeOut;

    public virtual void Start()
    {
        PlayerPrefs.SetInt("ModeSpicyDebloque", 1);
        PlayerPrefs.SetString("MerciPourAvoirAcheteLeJeu", "Achete");

        if (debloqueCadenas)
        {
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_09Bis", "NiveauDeverouille");
            // Each index writes two keys that differ in a trailing 1 or 0: i=3 gives Level_031 and
            // Level_030, and i=12 gives Level_121 and Level_120.
            for (int i = 0; i < 60; i++)
            {
                // Indices below 10 get a leading zero so every level number is two digits wide.
                if (i < 10)
                {
                    PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_0" + i.ToString() + "1", "NiveauDeverouille");
                    PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_0" + i.ToString() + "0", "NiveauDeverouille");
                }
                else
                {
                    PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_" + i.ToString() + "1", "NiveauDeverouille");
                    PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_" + i.ToString() + "0", "NiveauDeverouille");
                }
            }

            // The Bis keys fall outside the numeric pattern, so each one is written by hand with
            // both suffixes.
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_18Bis1", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_09Bis1", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_27Bis1", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_36Bis1", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_45Bis1", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_54Bis1", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_18Bis0", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_09Bis0", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_27Bis0", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_36Bis0", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_45Bis0", "NiveauDeverouille");
            PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_54Bis0", "NiveauDeverouille");
        }

        if (InitPlayerPrefs)
            PlayerPrefs.DeleteAll();
    }

    public virtual void PlayOneShot()
    {
        this.audio.PlayOneShot(AudioCatchCoin);
    }

    public virtual void VerifierQueAmbianceEstJoue()
    {
    }

    public virtual void VerifierQueMusicMPJoue()
    {
        // A fading track still counts as playing, so this restarts Music_MP only after Update has
        // stopped the source or when nothing was playing.
        if (!this.audio.isPlaying)
        {
            this.audio.clip = Music_MP;
            this.audio.Play();
        }
    }

    public virtual void Update()
    {
        if (FadeOut)
        {
            if (this.audio.volume > 0)
            {
                this.audio.volume -= 1 * Time.deltaTime;
            }
            else
            {
                this.audio.Stop();
                // The next restart plays at half volume, and a later fade from there lasts about
                // half a second.
                this.audio.volume = 0.5f;
                FadeOut = false;
            }
        }
    }

    public virtual void ArretMusique()
    {
        FadeOut = true;
    }

    public virtual void PlayOneShotHurtSound()
    {
    }

    public virtual void Main()
    {
    }
}
