using UnityEngine;

[System.Serializable]
public class ClassSystemAnimation2DNew {
	
	/// <summary>
	/// One entry of the image list: its textures, the first one being the image shown.
	/// </summary>
	public Texture[] textures;
	
}

/// <summary>
/// Holds a list of images; scriptCompteur shows entry n for digit n or life count n.
/// </summary>
[System.Serializable]
public class scriptSystemAnimation2DNew : MonoBehaviour {
	
	public ClassSystemAnimation2DNew[] systemAnimNew;
	
}
