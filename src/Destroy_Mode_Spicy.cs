/*
 * Removes its own object at start when ModeDifficulte is 0, which is also the value when none is
 * stored.
 */
using UnityEngine;

[System.Serializable]
public class Destroy_Mode_Spicy : MonoBehaviour
{
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
		{
			Destroy(gameObject);
		}
	}

	public virtual void Update()
	{
	}
}
