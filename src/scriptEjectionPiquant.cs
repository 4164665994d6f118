/// <summary>
/// Starting tempsPremierObjetLancer seconds in and then every Temps_Entre_Deux_Projectile seconds,
/// Wait saves the scriptEnnemiGlobal Direction and zeroes it. One second later it throws two
/// copies, to the left and to the right, and one second after that it restores the saved Direction.
/// The object needs a scriptEnnemiGlobal and an AudioSource.
/// </summary>
[System.Serializable]
public class scriptEjectionPiquant : UnityEngine.MonoBehaviour {
    public UnityEngine.Rigidbody projectile;
    public int Temps_Entre_Deux_Projectile;
    public UnityEngine.Vector3 AngleEjectionProjectile;
    public float ForceDeProjection;
    public int tempsPremierObjetLancer;
    public bool AjoutRotation;
    public int AngleDeRotation;
    public UnityEngine.AudioClip audioClip;
    /// <summary>
    /// Holds the Direction between Wait and the end of Wait2. With the 3-second default period, the
    /// 2-second sequence ends before the next Wait; with a period under 2 seconds, Wait would save
    /// the zeroed Direction instead.
    /// </summary>
    public UnityEngine.Vector3 DirectionTempo;
    public float AjoutSurZ;
    public scriptEjectionPiquant() {
        Temps_Entre_Deux_Projectile = 3;
        AngleEjectionProjectile = new UnityEngine.Vector3(-0.5f, 0.5f, 0);
        ForceDeProjection = 100f;
        tempsPremierObjetLancer = 2;
        AngleDeRotation = 350;
    }
    /// <summary>
    /// The method is invoked by its name as a string, so renaming Wait stops the repeats without
    /// any compile error.
    /// </summary>
    public virtual void Start() => InvokeRepeating("Wait", tempsPremierObjetLancer, Temps_Entre_Deux_Projectile);
    public virtual void Wait() {
        DirectionTempo = ((scriptEnnemiGlobal)this.GetComponent(typeof(scriptEnnemiGlobal))).Direction;
        ((scriptEnnemiGlobal)this.GetComponent(typeof(scriptEnnemiGlobal))).Direction = UnityEngine.Vector3.zero;
        StartCoroutine(Wait2());
    }
    public virtual System.Collections.IEnumerator Wait2() {
        yield return new UnityEngine.WaitForSeconds(1);
        LaunchProjectile();
        LaunchProjectile3();
        yield return new UnityEngine.WaitForSeconds(1);
        ((scriptEnnemiGlobal)this.GetComponent(typeof(scriptEnnemiGlobal))).Direction = DirectionTempo;
    }
    public virtual void LaunchProjectile() {
        // Only the left throw plays the clip, so it sounds once per volley.
        this.audio.PlayOneShot(audioClip);
        // Spawns 5 to the left and 3 above; z is AjoutSurZ itself, not an offset from this
        // object's z. With a force of 100, the velocity is (-50, 50, 0).
        UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, new UnityEngine.Vector3(this.transform.position.x - 5, this.transform.position.y + 3, AjoutSurZ), UnityEngine.Quaternion.identity));
        if (AjoutRotation) instance.angularVelocity = new UnityEngine.Vector3(0, 0, AngleDeRotation);
        instance.velocity = new UnityEngine.Vector3(-0.5f, 0.5f, 0) * ForceDeProjection;
    }
    public virtual void LaunchProjectile2() {
        UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 4, AjoutSurZ), UnityEngine.Quaternion.identity));
        if (AjoutRotation) instance.angularVelocity = new UnityEngine.Vector3(0, 0, AngleDeRotation);
        instance.velocity = new UnityEngine.Vector3(0, 0.5f, 0) * ForceDeProjection;
    }
    public virtual void LaunchProjectile3() {
        UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, new UnityEngine.Vector3(this.transform.position.x + 5, this.transform.position.y + 3, AjoutSurZ), UnityEngine.Quaternion.identity));
        if (AjoutRotation) instance.angularVelocity = new UnityEngine.Vector3(0, 0, AngleDeRotation);
        instance.velocity = new UnityEngine.Vector3(0.5f, 0.5f, 0) * ForceDeProjection;
    }
}
