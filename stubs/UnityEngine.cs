// A plain stand-in for the Unity engine, which is not on these machines: only the members that the
// scripts, the iTween replacement and the example call, and a small player loop that a host runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		public static void Destroy (Object o) {
			// Destroy takes effect at once here, while Unity delays it until after the current
			// frame's update loop.
			o.destroyed = true;
			var go = o as GameObject;
			if (go != null) {
				GameObject.all.Remove(go);
				foreach (var c in go.components) c.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad (Object o) {
			var c = o as Component;
			(c != null ? c.gameObject : (GameObject)o).kept = true;
		}
	}

	public class GameObject : Object {
		public static List<GameObject> all = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public bool kept;
		public Transform transform;

		public GameObject () {
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T> () where T : Component, new() {
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault(c => (Object)c);
		}

		public void SendMessage (string methodName, object value, SendMessageOptions options) {
			foreach (var b in components.OfType<MonoBehaviour>().ToArray()) {
				if (b) b.Call(methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Renderer renderer { get { return gameObject.renderer; } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
	}

	public class MonoBehaviour : Component {
		public bool awoken;
		List<(IEnumerator routine, float wake, int frame)> routines = new List<(IEnumerator, float, int)>();

		public static void print (object message) { Console.WriteLine(message); }

		public void StartCoroutine (IEnumerator routine) {
			if (!routine.MoveNext()) return;
			var wait = routine.Current as WaitForSeconds;
			routines.Add((routine, Time.time + (wait == null ? 0 : wait.seconds), Time.frameCount));
		}

		// Calls the public method of that name, with the value where it takes one, as a coroutine where it is one.
		public void Call (string methodName, object value) {
			// Only public methods are found here, unlike Unity, whose messages and Awake, Start
			// and Update calls also reach private methods.
			var method = GetType().GetMethod(methodName);
			if (method == null) return;
			var result = method.Invoke(this, method.GetParameters().Length > 0 ? new[] { value } : null);
			if (result is IEnumerator) StartCoroutine((IEnumerator)result);
		}

		public void RunRoutines () {
			foreach (var r in routines.ToArray()) {
				if (this && r.frame < Time.frameCount && r.wake <= Time.time) {
					routines.Remove(r);
					StartCoroutine(r.routine);
				}
			}
		}
	}

	public static class PlayerLoop {
		public static Action<int> buildLevel;

		public static void Frame (float step) {
			Time.deltaTime = step;
			Time.time += step;
			Time.frameCount++;
			var behaviours = GameObject.all.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
			var added = behaviours.Where(b => !b.awoken).ToArray();
			foreach (var b in added) {
				b.awoken = true;
				b.Call("Awake", null);
			}
			foreach (var b in added) if (b) b.Call("Start", null);
			foreach (var b in behaviours) if (b) b.Call("Update", null);
			foreach (var b in behaviours) b.RunRoutines();
			Input.buttonDown = -1;
		}
	}

	public static class Application {
		public static void LoadLevel (int level) {
			// Objects are destroyed and the level is built at once inside this call, while Unity
			// completes the load only in a later frame.
			foreach (var go in GameObject.all.ToArray()) {
				if (!go.kept) Object.Destroy(go);
			}
			PlayerLoop.buildLevel(level);
		}
	}

	public static class Time {
		public static float time, deltaTime;
		public static int frameCount;
	}

	public static class Input {
		public static int buttonDown = -1;
		public static bool GetMouseButtonDown (int button) { return button == buttonDown; }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Camera : Component {
		public int pixelWidth, pixelHeight;
		public static Camera main {
			// Any camera counts here, while Unity returns the first enabled camera tagged
			// MainCamera.
			get { return GameObject.all.Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c); }
		}
	}

	public class Transform : Component {}
	public class Renderer : Component { public Material material = new Material(); }
	public class Material { public Color color; public int renderQueue; }
	public class GUITexture : Component { public Texture2D texture; public Rect pixelInset; public Color color; }
	public class TextMesh : Component {}
	public class Texture2D {}
	public struct Color { public float a; }
	public struct Rect { public float x, y, width, height; }
	public enum SendMessageOptions { DontRequireReceiver }
	public class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) {} }
}
