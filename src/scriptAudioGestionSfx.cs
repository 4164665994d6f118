/*
 * Sets the source to half volume, then plays AudioHurtPiliPili once, whenever PlayOneShotHurtSound
 * is called.
 */
using UnityEngine;

[System.Serializable]
public class scriptAudioGestionSfx : MonoBehaviour
{
    public AudioClip AudioHurtPiliPili;

    public virtual void Start()
    {
    }

    public virtual void PlayOneShotHurtSound()
    {
        this.audio.volume = 0.5f;
        this.audio.PlayOneShot(AudioHurtPiliPili);
    }

    public virtual void Main()
    {
    }
}
