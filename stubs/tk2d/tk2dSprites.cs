// Stand-in for the 2D Toolkit add-on's sprites: tk2dBaseSprite (sprite id, colour, ids looked up
// by name in the sprite's list), tk2dSprite, tk2dAnimatedSprite (a placeholder clip ends after one
// second and calls animationCompleteDelegate), tk2dTextMesh and tk2dCamera. No art is drawn.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	/// <summary>The names of the sprites in this sprite's collection; a sprite id is an index into it.</summary>
	public string[] spriteNames = new string[0];
	public int spriteId;
	public Color color = Color.white;

	public int GetSpriteIdByName(string name) { return System.Array.IndexOf(spriteNames, name); }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dAnimatedSprite : tk2dSprite
{
	public delegate void AnimationCompleteDelegate(tk2dAnimatedSprite sprite, int clipId);
	public AnimationCompleteDelegate animationCompleteDelegate;
	/// <summary>The names of the clips; a clip id is an index into it.</summary>
	public string[] clipNames = new string[0];
	[System.NonSerialized] string playing;
	[System.NonSerialized] int playCount;
	[System.NonSerialized] bool running;

	/// <summary>The clip started last (the stand-in's own, for the host and tests).</summary>
	public string lastPlayed { get { return playing; } }
	public bool isPlaying { get { return running; } }

	public void Play(string name)
	{
		playing = name;
		running = true;
		int run = ++playCount;
		Host.After(1f, () =>
		{
			if (run != playCount || this == null) return;
			running = false;
			if (animationCompleteDelegate != null) animationCompleteDelegate(this, System.Array.IndexOf(clipNames, name));
		});
	}

	public void Play() { Play(playing); }
	public void Stop() { running = false; playCount++; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
	/// <summary>The text as last committed (the stand-in's own).</summary>
	[System.NonSerialized] public string committed;
	public void Commit() { committed = text; }
}

public class tk2dCamera : MonoBehaviour
{
	public static tk2dCamera inst;
	public Camera mainCamera;
	void Awake() { inst = this; if (mainCamera == null) mainCamera = GetComponent<Camera>(); }
}
