// A stand-in for the Unity engine: only what src/ and the start use.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public static class Maths {
	extension(Vector3 v) {
		public float x => v.X;
		public float y => v.Y;
	}
	extension(Quaternion) {
		public static Quaternion LookRotation(Vector3 f) => Quaternion.CreateFromYawPitchRoll(MathF.Atan2(f.X, f.Z), -MathF.Asin(Vector3.Normalize(f).Y), 0);
	}
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject;
	/// <summary>
	/// Unity clones the whole object with its components and a (Clone) name suffix; this stub makes
	/// a new same-named object holding only a fresh Rigidbody.
	/// </summary>
	public static Rigidbody Instantiate(Rigidbody o, Vector3 p, Quaternion r) => new GameObject(o.gameObject.name) { position = p, rotation = r }.AddComponent<Rigidbody>();
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.Identity;
	public Transform parent;
	public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);
}

// A game object is its own Transform here.
public class GameObject : Transform {
	static List<GameObject> all = new();
	public string name;
	public GameObject(string n) { name = n; gameObject = this; all.Add(this); }
	public static GameObject Find(string name) => all.FindLast(g => g.name == name);
	public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
}

public class Rigidbody : Component { }

public class Camera : Component {
	// A 60 degree view on a square screen, (0, 0) at the bottom left.
	public Vector3 WorldToViewportPoint(Vector3 p) {
		var l = Vector3.Transform(p - transform.position, Quaternion.Inverse(transform.rotation));
		var s = 2 * MathF.Tan(MathF.PI / 6) * l.Z;
		return new Vector3(l.X / s + .5f, l.Y / s + .5f, l.Z);
	}
}

public class AudioSource : Component {
	public float pitch;
	public int plays;
	public void Play() => plays++;
}

public class MonoBehaviour : Component {
	static List<IEnumerator> waiting = new();
	public void StartCoroutine(IEnumerator r) { if (r.MoveNext()) waiting.Add(r); }
	// The engine's frame step.
	public static void Frame() {
		Time.time += Time.deltaTime;
		foreach (var r in waiting.ToArray()) {
			// Every yield must be a WaitForSeconds here, so yield return null throws, while Unity
			// waits one frame.
			if (((WaitForSeconds)r.Current).due > Time.time) continue;
			if (!r.MoveNext()) waiting.Remove(r);
		}
	}
}

public class WaitForSeconds(float seconds) {
	public float due = Time.time + seconds;
}

public static class Time {
	public static float time, deltaTime = 1 / 60f;
}

public static class Input {
	public static string held;
	public static bool GetButton(string name) => name == held;
}

public static class Random {
	public static float Range(float a, float b) => a + System.Random.Shared.NextSingle() * (b - a);
}

public static class Screen {
	public static bool showCursor = true, lockCursor;
}
