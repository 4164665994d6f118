using UnityEngine;

/// <summary>
/// Only a name, resolved with GameObject.Find when the box is hit.
/// </summary>
[System.Serializable]
public class ClassDeclancheurItem
{
	//les donneÃ©es voulu sur l'objet
	public string nom;
}
