// A stand-in for the Unity engine: only the members that src/ and example/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Numerics;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public static List<GameObject> scene = new();
		public string name, tag = "Untagged";
		public Transform transform;
		public List<Component> components = new();

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public void SendMessageUpwards(string name, object value = null) {
			var found = false;
			for (var t = transform; t != null; t = t.parent)
				foreach (var c in t.gameObject.components)
					found |= c.Call(name, value);
			if (!found)
				Console.Error.WriteLine($"SendMessage {name} has no receiver!");
		}
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
		public GameObject gameObject;
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Animation animation => (Animation)gameObject.components.Find(c => c is Animation);
		public bool CompareTag(string tag) => gameObject.tag == tag;

		internal bool Call(string name, object value = null) {
			var m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { value } : null);
			return m != null;
		}

		/// <summary>
		/// This Instantiate returns nothing and only makes shallow copies of the components,
		/// without child objects, whereas Unity's returns the clone and copies its whole hierarchy.
		/// </summary>
		public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var o = new GameObject(original.name + "(Clone)") { tag = original.tag };
			o.transform.position = position;
			o.transform.rotation = rotation;
			foreach (var c in original.components) {
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = o;
				o.components.Add(copy);
			}
		}
	}

	public class Collider : Component { }

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
	}

	public record WaitForSeconds(float seconds);

	public class Animation : Component {
		public Dictionary<string, AnimationState> states = new();
		public AnimationState this[string name] => states[name];
		/// <summary>
		/// This stub ignores fadeLength and enables the state at once, whereas Unity blends into
		/// the animation over fadeLength seconds.
		/// </summary>
		public void CrossFade(string name, float fadeLength) => states[name].enabled = true;
	}

	public class AnimationState {
		public bool enabled;
		public WrapMode wrapMode;
	}

	public enum WrapMode { Default, Loop }
	public enum KeyCode { None, Escape, Space }

	public static class Time { public static float time, deltaTime; }

	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public static class Input {
		internal static KeyCode key;
		public static bool GetKeyDown(KeyCode k) => k == key;
	}

	public static class Application {
		public static string loadedLevelName;
		/// <summary>
		/// This stub only records the name and empties the scene list, whereas Unity loads the
		/// named level's objects in place of the current ones.
		/// </summary>
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			GameObject.scene.Clear();
		}
	}

	// Unity's API has no frame loop: the host runs each frame with Step.
	public static class Engine {
		static List<(float at, IEnumerator routine)> waiting = new();
		static HashSet<Component> started = new();

		internal static void Resume(IEnumerator routine) {
			if (routine.MoveNext())
				waiting.Add((Time.time + ((WaitForSeconds)routine.Current).seconds, routine));
		}

		public static void Step(float seconds, KeyCode key = KeyCode.None) {
			Time.time += Time.deltaTime = seconds;
			Input.key = key;
			foreach (var w in waiting.FindAll(w => w.at <= Time.time)) {
				waiting.Remove(w);
				Resume(w.routine);
			}
			foreach (var g in GameObject.scene.ToArray())
				foreach (var c in g.components.ToArray()) {
					if (started.Add(c))
						c.Call("Start");
					c.Call("Update");
				}
		}
	}
}
