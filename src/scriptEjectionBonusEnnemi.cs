/// <summary>
/// On Start, switches off physics collisions for four layer pairs and runs RandomBonus as a
/// coroutine. RandomBonus throws two rigidbody copies from this position, one up-left and one
/// up-right, choosing between five bonus prefabs and a coin. After 0.7 seconds it switches the 9-13
/// and 13-2 pairs back on and destroys its own object.
/// </summary>
[System.Serializable]
public class scriptEjectionBonusEnnemi : UnityEngine.MonoBehaviour {
    public UnityEngine.Rigidbody projectile;
    /// <summary>
    /// Scales the launch direction: (-0.3, 1, 0) times 90 throws the first copy at (-27, 90, 0).
    /// </summary>
    public int forceExpulsionCoin;
    public UnityEngine.Rigidbody projectile_01;
    public UnityEngine.Rigidbody projectile_02;
    public UnityEngine.Rigidbody projectile_03;
    public UnityEngine.Rigidbody projectile_04;
    public UnityEngine.Rigidbody projectile_05;
    public UnityEngine.Rigidbody projectile_Coin;
    public int nombreBonusEjection;
    /// <summary>
    /// Counts picks of the five bonus prefabs; once it reaches 2, the first throw is always the
    /// coin.
    /// </summary>
    public int CompteurBonus;
    public scriptEjectionBonusEnnemi() {
        forceExpulsionCoin = 90;
        nombreBonusEjection = 2;
    }
    public virtual void Start() {
        // These calls change the global layer-collision matrix, so they affect every object on
        // these layers; the 12-12 and 12-9 pairs are not switched back here.
        UnityEngine.Physics.IgnoreLayerCollision(12, 12, true);
        UnityEngine.Physics.IgnoreLayerCollision(12, 9, true);
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, true);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, true);
        Piece();
    }
    public virtual void Piece() => StartCoroutine(RandomBonus());
    public virtual System.Collections.IEnumerator RandomBonus() {
        // Range with ints excludes its maximum, so random is 0 to 15: each value from 0 to 4 picks
        // one bonus (1 in 16), and 5 to 15 pick the coin (11 in 16).
        int random = UnityEngine.Random.Range(0, 16);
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
        UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
        instance.velocity = new UnityEngine.Vector3(-0.3f, 1, 0) * forceExpulsionCoin;
        instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
        // The pair always holds one coin and one bonus. After a coin, Range(0, 5) yields 0 to 4,
        // every value picks a bonus, and that pick is counted even when CompteurBonus is already
        // 2.
        if (projectile == projectile_Coin) {
            random = UnityEngine.Random.Range(0, 5);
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
            instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(0.3f, 1, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
        } else {
            projectile = projectile_Coin;
            instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(0.3f, 1, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
        }
        // The 9-13 and 13-2 collisions stay off during this wait; the thrown copies outlive the
        // spawner.
        yield return new UnityEngine.WaitForSeconds(0.7f);
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, false);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, false);
        Destroy(this.gameObject);
    }
}
