/// <summary>
/// On Start, throws nombreOeufEjecte copies of projectile from this position with fixed velocities
/// and spins, then destroys its own object. Only counts of 1, 2 and 3 throw anything; any other
/// count throws nothing but the object is still destroyed.
/// </summary>
[System.Serializable]
public class scriptEjectionEggCasse : UnityEngine.MonoBehaviour {
    public UnityEngine.Rigidbody projectile;
    public int forceExpulsionCoin;
    public int nombreOeufEjecte;
    public scriptEjectionEggCasse() {
        forceExpulsionCoin = 90;
        nombreOeufEjecte = 1;
    }
    public virtual void Start() => Piece();
    public virtual void Piece() {
        // One copy goes straight up at (0, 63, 0), since 0.7 times 90 is 63.
        if (nombreOeufEjecte == 1) {
            UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(0, 0.7f, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
        }
        // Two copies at (-9, 63, 0) and (27, 54, 0), spinning in opposite directions.
        if (nombreOeufEjecte == 2) {
            UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(-0.1f, 0.7f, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
            instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(0.3f, 0.6f, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, -350);
        }
        // Three copies at (-9, 63, 0), (0, 45, 0) and (31.5, 54, 0), with spins of 350, -350 and
        // 350.
        if (nombreOeufEjecte == 3) {
            UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(-0.1f, 0.7f, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
            instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(0, 0.5f, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, -350);
            instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(0.35f, 0.6f, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
        }
        // The thrown copies are independent objects and remain after this one is gone.
        Destroy(this.gameObject);
    }
}
