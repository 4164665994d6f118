/// <summary>
/// Throws one rigidbody copy per Piece call from its own position, choosing the prefab with
/// RandomBonus. Start sets the same layer-collision ignores as the other ejection scripts, but it
/// calls Piece only when ModeAuto is set; otherwise Piece waits for an outside caller. Piece
/// restores the 9-13 and 13-2 collisions straight after spawning, with no delay.
/// </summary>
[System.Serializable]
public class scriptEjectionBonusNiveauSpe : UnityEngine.MonoBehaviour {
    public UnityEngine.Rigidbody projectile;
    public int forceExpulsionCoin;
    public UnityEngine.Rigidbody projectile_01;
    public UnityEngine.Rigidbody projectile_02;
    public UnityEngine.Rigidbody projectile_03;
    public UnityEngine.Rigidbody projectile_04;
    public UnityEngine.Rigidbody projectile_05;
    public UnityEngine.Rigidbody projectile_Coin;
    public int nombreBonusEjection;
    public int CompteurBonus;
    public int temps_avant_New_Vague_Items;
    public float premiereVague;
    public bool ModeAuto;
    /// <summary>
    /// Keeps the last roll so Piece can check it after RandomBonus returns.
    /// </summary>
    public int random;
    public scriptEjectionBonusNiveauSpe() {
        forceExpulsionCoin = 90;
        nombreBonusEjection = 2;
        temps_avant_New_Vague_Items = 6;
        premiereVague = 1;
    }
    public virtual void Start() {
        UnityEngine.Physics.IgnoreLayerCollision(12, 12, true);
        UnityEngine.Physics.IgnoreLayerCollision(12, 9, true);
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, true);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, true);
        if (ModeAuto) Piece();
    }
    public virtual void Piece() {
        if (this.audio.clip != null) this.audio.Play();
        // Must run before Instantiate, because it sets projectile.
        RandomBonus();
        UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
        // random == 1 means either projectile_02 or, once CompteurBonus has reached 2, a coin;
        // both skip the spin. Otherwise the int Range gives a z spin from -15 to 14. The copy gets
        // no velocity here.
        if (ModeAuto == false && random != 1) instance.angularVelocity = new UnityEngine.Vector3(0, 0, UnityEngine.Random.Range(-15, 15));
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, false);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, false);
    }
    public virtual void RandomBonus() {
        // random is 0 to 6: each value from 0 to 4 picks a bonus (1 in 7), and 5 or 6 pick the
        // coin (2 in 7).
        random = UnityEngine.Random.Range(0, 7);
        if (CompteurBonus < 2) {
            if (random == 0) {
                projectile = projectile_01;
                CompteurBonus++;
            }
            if (random == 1) {
                projectile = projectile_02;
                CompteurBonus++;
            }
            if (random == 2) {
                projectile = projectile_03;
                CompteurBonus++;
            }
            if (random == 3) {
                projectile = projectile_04;
                CompteurBonus++;
            }
            if (random == 4) {
                projectile = projectile_05;
                CompteurBonus++;
            }
            if (random >= 5) projectile = projectile_Coin;
        } else projectile = projectile_Coin;
    }
}
