/*
 * Moves this object to y 1000 once the level named by nomDuNiveau is recorded as unlocked for the
 * current difficulty mode, either at start or right after DeverouillerApresPub stores the flag.
 */
using UnityEngine;

[System.Serializable]
public class scriptCadenas : MonoBehaviour
{
	public string nomDuNiveau;
	
	public scriptCadenas()
	{
		nomDuNiveau = string.Empty;
	}
	
	public virtual void Start()
	{
		// The key joins the level name and the mode, so nomDuNiveau "A" in mode 1 reads
		// "Unlock_A1"; each mode unlocks separately.
		if (PlayerPrefs.GetString("Unlock_" + nomDuNiveau + PlayerPrefs.GetInt("ModeDifficulte")) == "NiveauDeverouille")
		{
			Vector3 position = transform.position;
			position.y = 1000;
			transform.position = position;
		}
		return;
	}
	
	public virtual void DeverouillerApresPub()
	{
		PlayerPrefs.SetString("Unlock_" + nomDuNiveau + PlayerPrefs.GetInt("ModeDifficulte"),"NiveauDeverouille");
		Vector3 position = transform.position;
		position.y = 1000;
		transform.position = position;
		return;
	}
}
