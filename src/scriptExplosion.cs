/// <summary>
/// Destroys Parent and then its own object 0.35 seconds after Start, through Invoke by method name.
/// </summary>
[System.Serializable]
public class scriptExplosion : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Parent;
    public scriptExplosion() {
    }
    public virtual void Start() => Invoke("DestroyObject", 0.35f);
    public virtual void DestroyObject() {
        Destroy(Parent);
        Destroy(this.gameObject);
    }
}
