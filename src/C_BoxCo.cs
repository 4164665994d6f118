using UnityEngine;

/// <summary>
/// Needs a BoxCollider on this object; overwrites its center and size once.
/// </summary>
public class C_BoxCo : MonoBehaviour {

	public Vector3 Center;
	public Vector3 Size;

	// Use this for initialization
	void Start () {
		BoxCollider BCol = (BoxCollider) GetComponent(typeof(BoxCollider));
		BCol.center = Center;
		BCol.size = Size;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
