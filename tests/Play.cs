/*
 * Base class for the test classes: it resets Host before every test and offers builders for named
 * GameObjects, box colliders and numbered textures.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty stand-in host; these helpers build scene objects.</summary>
public abstract class Play
{
	/// <summary>
	/// xUnit creates a new instance for every test, so this reset runs before each one.
	/// </summary>
	protected Play() { Host.Reset(); }

	protected static GameObject Make(string name, params Type[] components)
	{
		var go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>
	/// Adds the requested component last, after any listed in components.
	/// </summary>
	protected static T Make<T>(string name, params Type[] components) where T : Component
	{
		return Make(name, components).AddComponent<T>();
	}

	protected static GameObject Box(string name, Vector3 position, Vector3 size, bool trigger = false)
	{
		GameObject go = Make(name);
		go.transform.position = position;
		var box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return go;
	}

	protected static Texture[] Textures(int count)
	{
		var textures = new Texture[count];
		// Each texture is named by its index, 0 to count - 1.
		for (int i = 0; i < count; i++) textures[i] = new Texture { name = i.ToString() };
		return textures;
	}
}
