/*
 * On start, reparents this object under CameraMainCamera so that it moves with it.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptParent : MonoBehaviour
{
	public void Start()
	{
		transform.parent = GameObject.Find("CameraMainCamera").transform;
	}
}
