// Stand-in for the Unity engine's Object: names, null-when-destroyed, Destroy and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// This stub returns only the name, whereas Unity's ToString adds the object's type in
		/// parentheses after the name.
		/// </summary>
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			if (t <= 0f) Host.destroyQueue.Add(obj);
			else Host.timers.Add(new Host.Timer { due = Time.time + t, action = () => Destroy(obj) });
		}

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			Transform t = original is GameObject g ? g.transform : ((Component)original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is GameObject g ? g : ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var made = new List<GameObject>();
			GameObject clone = CloneTree(source, null, map, made);
			clone.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
			clone.transform.parentTransform = null;
			clone.transform.localPosition = position;
			clone.transform.rotation = rotation;
			foreach (GameObject go in made) Host.AddToScene(go);
			foreach (GameObject go in made)
				foreach (Component c in go.components.ToArray())
					Host.Awake(c);
			return original is GameObject ? clone : map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<GameObject> made)
		{
			var go = new GameObject(source.name, false);
			go.tag = source.tag;
			go.layer = source.layer;
			go.activeSelf = source.activeSelf;
			map[source] = go;
			made.Add(go);
			foreach (Component c in source.components)
			{
				Component copy = c is Transform ? go.transform : (Component)Activator.CreateInstance(c.GetType());
				if (!(c is Transform)) { copy.gameObject = go; go.components.Add(copy); }
				map[c] = copy;
			}
			go.transform.parentTransform = parent;
			if (parent != null) parent.children.Add(go.transform);
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map, made);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type type = from.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || f.IsInitOnly) continue;
					bool engine = type.Assembly == typeof(Object).Assembly;
					// Fields of types outside this assembly are copied only when they are public,
					// so a private field marked SerializeField keeps its constructor value in the
					// clone, whereas Unity's Instantiate copies it.
					if (!engine && !f.IsPublic) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (value is Array a)
			{
				var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			if (value != null && !value.GetType().IsValueType && value.GetType().IsSerializable && !(value is string) && !(value is Delegate))
			{
				object copy = Activator.CreateInstance(value.GetType());
				foreach (FieldInfo f in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsNotSerialized) f.SetValue(copy, Remap(f.GetValue(value), map));
				return copy;
			}
			return value;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
