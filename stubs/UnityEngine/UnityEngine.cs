// A stand-in for the Unity engine, not Unity: Translate and Rotate use world axes and Euler angles.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> scene = new();

		public static void Frame (float dt)
		{
			Time.time += Time.deltaTime = dt;
			scene.RemoveAll(g => g.destroyAt <= Time.time);
			foreach (GameObject g in scene.ToArray())
				foreach (Component c in g.components)
				{
					if (!c.started) Call(c, "Start");
					c.started = true;
					Call(c, "Update");
				}
		}

		/// <summary>
		/// Finds only public methods, so a private Start, Update or Awake is never called here,
		/// unlike Unity, which calls them whatever their access.
		/// </summary>
		internal static void Call (Component c, string name) => c.GetType().GetMethod(name)?.Invoke(c, null);
	}

	public class GameObject {
		public Transform transform = new();
		public List<Component> components = new();
		internal float destroyAt = float.PositiveInfinity;

		public GameObject () { Engine.scene.Add(this); }

		public T AddComponent<T> () where T : Component, new() => (T)Add(new T());

		internal Component Add (Component c)
		{
			c.gameObject = this;
			c.started = false;
			components.Add(c);
			Engine.Call(c, "Awake");
			return c;
		}
	}

	public class Component {
		public GameObject gameObject;
		internal bool started;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => (T)gameObject.components.Find(c => c is T);

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject g = new();
			g.transform = new() { position = position, rotation = rotation, localScale = original.transform.localScale };
			foreach (Component c in original.components)
				g.Add((Component)c.MemberwiseClone());
			return g;
		}

		// The earliest time asked holds.
		public static void Destroy (GameObject obj, float t) => obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
	}

	public class MonoBehaviour : Component {}
	public class AudioSource {}
	public class Texture { public string name; }
	// A value: each Renderer's own.
	public struct Material { public Texture mainTexture; }
	public class Renderer : Component { public Material material; }

	public class Transform {
		public Vector3 position, localScale = new(1, 1, 1);
		public Quaternion rotation;
		public void Translate (float x, float y, float z) { position.x += x; position.y += y; position.z += z; }
		public void Rotate (float x, float y, float z) { rotation.x += x; rotation.y += y; rotation.z += z; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion {
		public float x, y, z;
		public static Quaternion Euler (float x, float y, float z) => new() { x = x, y = y, z = z };
	}

	public class Animator : Component {
		public AnimationClip clip;
		/// <summary>
		/// The layer is ignored and time counts from zero, not from when the state began as in
		/// Unity.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layer) => new() { normalizedTime = Time.time / clip.length };
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo (int layer) => [new() { clip = clip }];
	}

	public class AnimationClip { public float length; }
	public struct AnimatorStateInfo { public float normalizedTime; }
	public struct AnimatorClipInfo { public AnimationClip clip; }
	public static class Time { public static float time, deltaTime; }
	public static class Mathf { public static float Floor (float f) => MathF.Floor(f); }

	public static class Random {
		static System.Random random = new();
		public static float Range (float min, float max) => min + random.NextSingle() * (max - min);
		public static int Range (int min, int max) => random.Next(min, max);
	}

	/// <summary>
	/// Gives the machine name, unlike Unity's per-device identifier.
	/// </summary>
	public static class SystemInfo { public static string deviceUniqueIdentifier => Environment.MachineName; }
	public static class Application { public static string persistentDataPath = System.IO.Path.GetTempPath(); }
}
