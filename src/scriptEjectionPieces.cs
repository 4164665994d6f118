/// <summary>
/// Start switches off four layer-collision pairs and runs Piece as a coroutine. Piece throws two
/// copies, one up-left and one up-right, each after its own RandomBonus roll of prefab and speed
/// factor. After 0.3 seconds it restores the 9-13 and 13-2 collisions and destroys itself.
/// </summary>
[System.Serializable]
public class scriptEjectionPieces : UnityEngine.MonoBehaviour {
    public UnityEngine.Rigidbody projectile;
    public int forceExpulsionCoin;
    public UnityEngine.Rigidbody projectile_01;
    public UnityEngine.Rigidbody projectile_02;
    public UnityEngine.Rigidbody projectile_03;
    public int random;
    public float random2;
    public scriptEjectionPieces() {
        forceExpulsionCoin = 90;
        random = 1;
        random2 = 1;
    }
    public virtual void Start() {
        UnityEngine.Physics.IgnoreLayerCollision(12, 12, true);
        UnityEngine.Physics.IgnoreLayerCollision(12, 9, true);
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, true);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, true);
        StartCoroutine(Piece());
    }
    public virtual System.Collections.IEnumerator Piece() {
        RandomBonus();
        UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
        // For example, with random2 at 1.2 the velocity is (-0.3, 1, 0) × 90 × 1.2 = (-32.4, 108,
        // 0).
        instance.velocity = new UnityEngine.Vector3(-0.3f, 1, 0) * forceExpulsionCoin * random2;
        RandomBonus();
        instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
        instance.velocity = new UnityEngine.Vector3(0.3f, 1, 0) * forceExpulsionCoin * random2;
        yield return new UnityEngine.WaitForSeconds(0.3f);
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, false);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, false);
        Destroy(this.gameObject);
    }
    public virtual void RandomBonus() {
        // random is 1 to 6: 1 picks projectile_01 and 2 picks projectile_02 (1 in 6 each), while 3
        // to 6 pick projectile_03 (4 in 6). The float Range gives random2 between 1 and 1.5.
        random = UnityEngine.Random.Range(1, 7);
        if (random == 1) projectile = projectile_01;
        if (random == 2) projectile = projectile_02;
        if (random >= 3) projectile = projectile_03;
        random2 = UnityEngine.Random.Range(1f, 1.5f);
    }
}
