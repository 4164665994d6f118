/*
 * At start, destroys every active object tagged Oeufs and retags every active Animaux object as
 * AVirerInit, leaving those animals in the scene.
 */
using UnityEngine;

[System.Serializable]
public class Destruction_D_Objet_Dans_Une_Scene : MonoBehaviour
{
	public virtual void Start()
	{
		GameObject[] oeufs = GameObject.FindGameObjectsWithTag("Oeufs");
		foreach (GameObject oeuf in oeufs)
		{
			Destroy(oeuf);
		}

		GameObject[] animaux = GameObject.FindGameObjectsWithTag("Animaux");
		foreach (GameObject animal in animaux)
		{
			animal.tag = "AVirerInit";
		}
	}
}
