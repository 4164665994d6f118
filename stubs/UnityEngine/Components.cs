// Stand-in for the Unity engine's screen, sound and animation components, all placeholders:
// Renderer and Material, Texture, Camera, AudioClip and AudioSource (a clip plays for one second
// of game time and is written to the host's log), Animation (a clip lasts one second).
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				return Host.scene.Where(g => g.tag == "MainCamera" && !g.destroyed && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		/// <summary>An orthographic ray through the screen point, along the camera's forward.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float halfHeight = orthographicSize, halfWidth = orthographicSize * Screen.width / Screen.height;
			float u = position.x / Screen.width * 2f - 1f, v = position.y / Screen.height * 2f - 1f;
			Quaternion r = transform.rotation;
			Vector3 origin = transform.position + r * new Vector3(u * halfWidth, v * halfHeight, 0f);
			return new Ray(origin, r * Vector3.forward);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip() { }
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake = true;
		public bool loop;
		float vol = 1f;
		[System.NonSerialized] float endsAt = -1f, pausedLeft;
		public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }
		public bool isPlaying { get { return endsAt >= 0f && (loop || Time.time < endsAt); } }

		internal override void EngineAwake() { if (playOnAwake && clip != null) Play(); }

		public void Play()
		{
			float length = pausedLeft > 0f ? pausedLeft : 1f;
			pausedLeft = 0f;
			endsAt = Time.time + length;
			Host.Log.Add("sound: " + (clip != null ? clip.name : "(none)") + " on " + name);
		}
		public void Stop() { endsAt = -1f; pausedLeft = 0f; }
		public void Pause() { if (isPlaying) pausedLeft = endsAt - Time.time; endsAt = -1f; }
		public void PlayOneShot(AudioClip shot) { PlayOneShot(shot, 1f); }
		public void PlayOneShot(AudioClip shot, float volumeScale)
		{
			Host.Log.Add("sound: " + (shot != null ? shot.name : "(none)") + " on " + name);
		}
	}

	public class Animation : Behaviour
	{
		public string clip = "";
		[System.NonSerialized] string playing;
		[System.NonSerialized] float endsAt = -1f;
		public bool isPlaying { get { return endsAt >= 0f && Time.time < endsAt; } }
		public bool IsPlaying(string name) { return isPlaying && playing == name; }
		public bool Play() { return Play(clip); }
		/// <summary>A clip already playing goes on without rewinding.</summary>
		public bool Play(string name) { if (!IsPlaying(name)) { playing = name; endsAt = Time.time + 1f; } return true; }
		public void Stop() { endsAt = -1f; }
		/// <summary>The clip started last (the stand-in's own, for the host and tests).</summary>
		public string lastPlayed { get { return playing; } }
	}
}
