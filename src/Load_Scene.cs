/*
 * Start runs as a coroutine: after three seconds it loads the scene SceneTestPlatformer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Load_Scene : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("SceneTestPlatformer");
	}

	public virtual void Update()
	{
	}
}
