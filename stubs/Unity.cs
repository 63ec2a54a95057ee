// Stand-in for the Unity engine: the members the scripts call, and the engine's side.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool dead;
		public static implicit operator bool(Object o) => o != null && !o.dead;
		/// <summary>
		/// Destroy takes effect at once here, while Unity defers it to the end of the frame.
		/// </summary>
		public static void Destroy(Object o) {
			o.dead = true;
			(o as GameObject)?.components.ForEach(c => c.dead = true);
		}
		public static void DontDestroyOnLoad(Object o) { }
		/// <summary>
		/// The clone is a bare GameObject with only name and tag, and it is not returned; Unity
		/// copies components and returns the clone.
		/// </summary>
		public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			new GameObject(original.name + "(Clone)", original.tag).transform.position = position;
		}
	}

	public class GameObject : Object {
		public string name, tag;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new();
		/// <summary>
		/// The second argument is a tag here, while Unity's constructor takes component types.
		/// </summary>
		public GameObject(string name, string tag = "") {
			(this.name, this.tag) = (name, tag);
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(g => g && g.tag == tag);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component { public Vector3 position, forward = new(0, 0, 1); }
	public class Rigidbody : Component { public Vector3 velocity; }
	public class Canvas : Component { public bool enabled = true; }

	public class MonoBehaviour : Component {
		internal bool started;
		internal List<(IEnumerator routine, float due)> routines = new();
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((routine, Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
		public void StopAllCoroutines() => routines.Clear();
		/// <summary>
		/// Only non-public methods are found and called, unlike Unity, which calls these messages
		/// whatever their access.
		/// </summary>
		internal void Call(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Engine {
		public static List<GameObject> objects = new();
		public static float time;
		public static void Step(float deltaTime) {
			var all = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			var fresh = all.FindAll(b => !b.started);
			fresh.ForEach(b => b.started = true);
			foreach (var (list, message) in new[] { (fresh, "Awake"), (fresh, "Start"), (all, "FixedUpdate"), (all, "Update") })
				foreach (var b in list) if (b) b.Call(message);
			foreach (var b in all.Where(b => b))
				foreach (var r in b.routines.FindAll(r => r.due <= time)) {
					b.routines.Remove(r);
					b.StartCoroutine(r.routine);
				}
			time += deltaTime;
			Application.isLoadingLevel = false;
		}
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool isLoadingLevel;
		public static void LoadLevelAsync(string level) => (loadedLevelName, isLoadingLevel) = (level, true);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
	}

	public struct Quaternion { public static Quaternion identity; }

	public static class Random {
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Debug {
		public static void Log(object message) => System.Console.WriteLine(message);
	}
}

namespace UnityEngine.EventSystems {
	public interface IPointerClickHandler { void OnPointerClick(PointerEventData data); }
	public class PointerEventData { }
}

namespace UnityEngine.UI { }
