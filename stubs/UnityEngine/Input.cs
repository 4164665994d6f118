// Stand-in for the Unity engine's Input, Touch, TouchPhase and KeyCode: keys and touches come
// from the host (Host.Press, Host.Release, Host.Touches); the mouse follows the first touch.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// This stub has only these five keys, while Unity's KeyCode has many more members.
	/// </summary>
	public enum KeyCode { None = 0, Escape = 27, A = 97, D = 100, F = 102 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
		public Touch(Vector2 position, TouchPhase phase, int fingerId = 0)
		{
			this.position = position; this.phase = phase; this.fingerId = fingerId;
		}
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), pressed = new HashSet<string>(), released = new HashSet<string>();
		static readonly HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
		internal static Touch[] next = new Touch[0];
		static Touch[] current = new Touch[0];

		/// <summary>
		/// Input never reads this flag, so every touch handed to Host.Touches is reported. In
		/// Unity, turning it off reports only one touch.
		/// </summary>
		public static bool multiTouchEnabled = true;
		public static Touch[] touches { get { return current.ToArray(); } }
		public static int touchCount { get { return current.Length; } }
		public static Touch GetTouch(int index) { return current[index]; }
		public static Vector3 mousePosition { get { return current.Length > 0 ? (Vector3)current[0].position : Vector3.zero; } }
		public static bool GetMouseButton(int button) { return button == 0 && current.Length > 0 && current[0].phase != TouchPhase.Ended && current[0].phase != TouchPhase.Canceled; }

		/// <summary>
		/// An unknown key name gives false here, while Unity throws an ArgumentException for a key
		/// name it does not know.
		/// </summary>
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(KeyName(key)); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key)); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(KeyName(key)); }

		internal static string KeyName(KeyCode key) { return key.ToString().ToLowerInvariant(); }
		internal static void Press(string key) { pressed.Add(key); }
		internal static void Release(string key) { released.Add(key); }

		internal static void BeginFrame()
		{
			down.Clear(); up.Clear();
			foreach (string k in pressed) { if (held.Add(k)) down.Add(k); }
			foreach (string k in released) { if (held.Remove(k)) up.Add(k); }
			pressed.Clear(); released.Clear();
			current = next;
			next = new Touch[0];
		}

		internal static void Reset()
		{
			held.Clear(); pressed.Clear(); released.Clear(); down.Clear(); up.Clear();
			next = new Touch[0]; current = new Touch[0];
			multiTouchEnabled = true;
		}
	}
}
