/*
 * Plays a coin clip on demand and, once ArretMusique sets FadeOut, fades the attached audio source
 * out in Update, then stops it; Start writes a PlayerPrefs flag and can wipe all prefs.
 */
using UnityEngine;

[System.Serializable]
public class scriptAudioGestion : MonoBehaviour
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

        // DeleteAll runs last, so the flag written just above is erased too.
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
    }

    public virtual void Update()
    {
        if (FadeOut)
        {
            if (this.audio.volume > 0)
            {
                // Loses one volume unit per second, so a fade from 1.0 lasts about one second.
                this.audio.volume -= 1 * Time.deltaTime;
            }
            else
            {
                this.audio.Stop();
                this.audio.volume = 1.0f;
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
