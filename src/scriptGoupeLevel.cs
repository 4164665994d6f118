/// <summary>
/// Start asks the music script on S_GestionMusicMP to check its music, destroys "Rideau(Clone)",
/// and has Touch1 check the camera. It then shows the normal or spicy marker according to the
/// ModeDifficulte pref, 0 or 1. With NormalVsSpicy in mode 1, it moves G_01 to local y 1000 and
/// G_02 to y 47.4168, keeping x and z. On Android, the first Escape release sets Unique to 0, loads
/// scene_a_charger and destroys scene_a_detruire.
/// </summary>
[System.Serializable]
public class scriptGoupeLevel : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Rideau;
    public bool NormalVsSpicy;
    public UnityEngine.GameObject objNormal;
    public UnityEngine.GameObject objModeNormal;
    public UnityEngine.GameObject objModeSpicy;
    public UnityEngine.GameObject CheckCamera;
    public bool UneFoisSeulement;
    public string scene_a_charger;
    public string scene_a_detruire;
    /// <summary>
    /// Cleared on the first Escape so that later presses do nothing.
    /// </summary>
    public scriptGoupeLevel() => UneFoisSeulement = true;
    public virtual void Start() {
        // Needs S_GestionMusicMP in the scene with that script; Level.Build creates one with the
        // script disabled.
        UnityEngine.GameObject obj = UnityEngine.GameObject.Find("S_GestionMusicMP");
        ((scriptAudioGestionMusiqueMP)obj.GetComponent(typeof(scriptAudioGestionMusiqueMP))).VerifierQueMusicMPJoue();
        Rideau = UnityEngine.GameObject.Find("Rideau(Clone)");
        Destroy(Rideau);
        ((Touch1)this.GetComponent(typeof(Touch1))).CheckTheGoodCamera();
        if (objModeNormal != null && UnityEngine.PlayerPrefs.GetInt("ModeDifficulte") == 0) objModeNormal.renderer.enabled = true;
        if (objModeSpicy != null && UnityEngine.PlayerPrefs.GetInt("ModeDifficulte") == 1) objModeSpicy.renderer.enabled = true;
        if (NormalVsSpicy && UnityEngine.PlayerPrefs.GetInt("ModeDifficulte") == 1) {
            objNormal = UnityEngine.GameObject.Find("G_01");
            UnityEngine.Vector3 position = objNormal.transform.localPosition;
            position.y = 1000;
            objNormal.transform.localPosition = position;
            objNormal = UnityEngine.GameObject.Find("G_02");
            position = objNormal.transform.localPosition;
            position.y = 47.4168f;
            objNormal.transform.localPosition = position;
        }
    }
    public virtual void Update() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android && UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape) && UneFoisSeulement) {
            UneFoisSeulement = false;
            UnityEngine.PlayerPrefs.SetInt("Unique", 0);
            Instantiate(UnityEngine.Resources.Load(scene_a_charger));
            Destroy(UnityEngine.GameObject.Find(scene_a_detruire));
        }
    }
    /// <summary>
    /// Plays the opening animation, waits 0.5 seconds and destroys the curtain; it does nothing
    /// when Rideau is null.
    /// </summary>
    public virtual System.Collections.IEnumerator DetruirRideau() {
        if (Rideau != null) {
            Rideau.animation.Play("animRideauOuverture");
            yield return new UnityEngine.WaitForSeconds(0.5f);
            Destroy(Rideau);
        }
    }
}
