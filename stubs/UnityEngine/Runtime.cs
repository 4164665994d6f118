// Stand-in for the Unity engine's Time, PlayerPrefs (in memory), Resources (the host's registered
// prefabs, else a blank placeholder), Application, Debug, Screen and AsyncOperation.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value; } }
		internal static void Reset() { scale = 1f; deltaTime = 0f; time = 0f; realtimeSinceStartup = 0f; }
		/// <summary>
		/// realtimeSinceStartup grows only by the unscaled simulated frame time passed in, not by
		/// the wall clock as in Unity.
		/// </summary>
		internal static void Advance(float dt) { deltaTime = dt * scale; time += deltaTime; realtimeSinceStartup += dt; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			if (Host.prefabs.TryGetValue(path, out Object prefab)) return prefab;
			var placeholder = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
			return placeholder;
		}
		/// <summary>
		/// The type is ignored, so an asset or a placeholder comes back whatever its type, whereas
		/// Unity returns null for a missing path or a mismatched type.
		/// </summary>
		public static Object Load(string path, System.Type type) { return Load(path); }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get { return true; } }
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		public static RuntimePlatform platform { get { return Host.Platform; } }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in Host.scene.ToArray()) Object.Destroy(go);
			Host.FlushDestroys();
			loadedLevelName = name;
			Host.Log.Add("level loaded: " + name);
		}
		public static void Quit() { Host.Log.Add("quit"); }
		public static void OpenURL(string url) { Host.Log.Add("url: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log.Add(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Host.Errors.Add(message == null ? "Null" : message.ToString()); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}
}
