/*
 * On start, pauses whichever of the CameraMainCamera and HurryUp(Clone) audio sources exist and
 * are playing; nothing here resumes them.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptPause : MonoBehaviour
{
    public GameObject musicScene;

    public GameObject MusicHurry;

    public void Start()
    {
        musicScene = GameObject.Find("CameraMainCamera");
        // The null checks let either object be absent without causing an error.
        if (musicScene != null && musicScene.audio.isPlaying)
        {
            musicScene.audio.Pause();
        }
        MusicHurry = GameObject.Find("HurryUp(Clone)");
        if (MusicHurry != null && MusicHurry.audio.isPlaying)
        {
            MusicHurry.audio.Pause();
        }
    }

    public void Update()
    {
    }
}
