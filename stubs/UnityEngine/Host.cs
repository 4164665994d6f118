// The stand-in engine's own host (not a Unity API): it holds the scene, runs the frame loop
// (Start, FixedUpdate, triggers, Update, Invokes, coroutines, timers, end of frame, destroys),
// delivers messages by name and keeps the log. Tests and the example drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public float due, repeat; }
		internal class Timer { public float due; public Action action; }

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		internal static int frame;
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

		public static readonly List<string> Log = new List<string>();
		public static readonly List<string> Errors = new List<string>();
		public static RuntimePlatform Platform = RuntimePlatform.OSXEditor;

		public static void Reset()
		{
			foreach (GameObject go in scene) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			scene.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear(); timers.Clear(); prefabs.Clear();
			Log.Clear(); Errors.Clear();
			frame = 0;
			Platform = RuntimePlatform.OSXEditor;
			PlayerPrefs.DeleteAll();
			Time.Reset();
			Input.Reset();
			Physics.Reset();
			Application.loadedLevelName = "";
		}

		/// <summary>Takes the object out of the scene as an asset; Resources.Load(path) then gives it.</summary>
		public static GameObject Prefab(GameObject go, string resourcePath = null)
		{
			foreach (Transform t in Tree(go.transform)) { t.gameObject.inScene = false; scene.Remove(t.gameObject); }
			if (resourcePath != null) prefabs[resourcePath] = go;
			return go;
		}

		public static void Press(string key) { Input.Press(key); }
		public static void Release(string key) { Input.Release(key); }
		public static void Touches(params Touch[] touches) { Input.next = touches; }

		/// <summary>Runs the action once after that much game time.</summary>
		public static void After(float seconds, Action action) { timers.Add(new Timer { due = Time.time + seconds, action = action }); }

		public static void Run(float seconds, float dt = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += dt) Frame(dt);
		}

		public static void Frame(float dt = 0.02f)
		{
			frame++;
			Time.Advance(dt);
			Input.BeginFrame();
			foreach (MonoBehaviour b in Live().ToArray())
				if (!b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start", null, false); }
			// FixedUpdate runs exactly once per frame here, with the frame's dt, and the trigger
			// pass below runs once with it. Unity runs FixedUpdate on a fixed timestep, which can
			// be zero or several times in one frame.
			foreach (MonoBehaviour b in Updated()) Call(b, "FixedUpdate", null, false);
			Physics.Triggers();
			foreach (MonoBehaviour b in Updated()) Call(b, "Update", null, false);
			foreach (Invocation inv in invokes.ToArray())
			{
				if (inv.due > Time.time + 1e-5f || !invokes.Contains(inv)) continue;
				if (inv.repeat > 0) inv.due += inv.repeat; else invokes.Remove(inv);
				if (Alive(inv.owner)) Call(inv.owner, inv.method, null, false); else invokes.Remove(inv);
			}
			foreach (Coroutine c in coroutines.ToArray())
				if (coroutines.Contains(c) && !(c.waitingFor is WaitForEndOfFrame) && c.resumeFrame < frame && Ready(c)) Step(c);
			foreach (Timer t in timers.ToArray())
				if (t.due <= Time.time + 1e-5f) { timers.Remove(t); Guard(t.action); }
			foreach (Coroutine c in coroutines.ToArray())
				if (coroutines.Contains(c) && c.waitingFor is WaitForEndOfFrame) Step(c);
			FlushDestroys();
		}

		internal static void FlushDestroys()
		{
			while (destroyQueue.Count > 0)
			{
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				if (o is GameObject go)
				{
					foreach (Transform t in Tree(go.transform).ToArray())
					{
						t.gameObject.destroyed = true;
						foreach (Component c in t.gameObject.components) c.destroyed = true;
						scene.Remove(t.gameObject);
					}
					if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
				}
				else if (o is Component c && !(c is Transform)) { c.destroyed = true; c.gameObject.components.Remove(c); }
				else o.destroyed = true;
			}
			coroutines.RemoveAll(c => !Alive(c.owner));
			invokes.RemoveAll(i => !Alive(i.owner));
		}

		internal static IEnumerable<Transform> Tree(Transform root)
		{
			yield return root;
			foreach (Transform c in root.children.ToArray())
				foreach (Transform t in Tree(c)) yield return t;
		}

		internal static void AddToScene(GameObject go)
		{
			go.inScene = true;
			if (!scene.Contains(go)) scene.Add(go);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return scene.ToArray().Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray());
		}

		static IEnumerable<MonoBehaviour> Updated()
		{
			return Live().Where(b => b.started).ToArray().Where(b => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy);
		}

		static bool Alive(MonoBehaviour b) { return b != null && !b.destroyed && !b.gameObject.destroyed && b.gameObject.activeInHierarchy; }

		internal static void Awake(Component c)
		{
			Guard(() => c.EngineAwake());
			if (c is MonoBehaviour b && c.gameObject.activeInHierarchy) Call(b, "Awake", null, false);
		}

		internal static MethodInfo FindMethod(Type type, string name, bool withValue)
		{
			if (methods.TryGetValue((type, name, withValue), out MethodInfo m)) return m;
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			for (Type t = type; t != null && m == null; t = t.BaseType)
			{
				var candidates = t.GetMethods(all | BindingFlags.DeclaredOnly).Where(x => x.Name == name && x.GetParameters().Length <= 1).ToArray();
				m = candidates.FirstOrDefault(x => x.GetParameters().Length == (withValue ? 1 : 0)) ?? candidates.FirstOrDefault();
			}
			return methods[(type, name, withValue)] = m;
		}

		/// <summary>Calls the named method if the behaviour has one; an IEnumerator result starts as a coroutine.</summary>
		internal static bool Call(MonoBehaviour b, string name, object value, bool hasValue)
		{
			MethodInfo m = FindMethod(b.GetType(), name, hasValue);
			if (m == null) return false;
			Guard(() =>
			{
				object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
				if (m.Invoke(b, args) is IEnumerator routine) StartCoroutine(b, routine);
			});
			return true;
		}

		internal static void Guard(Action action)
		{
			try { action(); }
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Errors.Add(e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			Step(c);
			if (!c.done) coroutines.Add(c);
			return c;
		}

		static bool Ready(Coroutine c)
		{
			if (c.waitingFor is WaitForSeconds) return Time.time + 1e-5f >= c.resumeAt;
			if (c.waitingFor is Coroutine inner) return inner.done;
			return true;
		}

		static void Step(Coroutine c)
		{
			if (!Alive(c.owner)) { coroutines.Remove(c); return; }
			bool more = false;
			Guard(() => more = c.routine.MoveNext());
			c.resumeFrame = frame;
			if (!more) { c.done = true; coroutines.Remove(c); return; }
			c.waitingFor = c.routine.Current;
			if (c.waitingFor is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
		}
	}
}
