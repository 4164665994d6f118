/*
 * Clears UneFoisSeulement on the camera's scenemanager, finding the camera by name unless manuel
 * is set.
 */
using UnityEngine;

[System.Serializable]
public class Android_Interdire_Back : MonoBehaviour
{
	public GameObject objMainCamera;
	public bool manuel;

	public virtual void Start()
	{
		if (!manuel)
		{
			objMainCamera = GameObject.Find("CameraMainCamera");
		}
		objMainCamera.GetComponent<scenemanager>().UneFoisSeulement = false;
	}
}
