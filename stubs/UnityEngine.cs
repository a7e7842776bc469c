// Stand-in for the Unity engine's UnityEngine, which can't be had here: the types and members that
// the scripts call, and Engine, a plain frame loop that a host drives in the engine's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static Vector3 forward => new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

		public override string ToString() => $"({this.x:0.00}, {this.y:0.00}, {this.z:0.00})";
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		private static Quaternion Axis(float degrees, float x, float y, float z) {
			float s = MathF.Sin(degrees * MathF.PI / 360);
			return new Quaternion(x * s, y * s, z * s, MathF.Cos(degrees * MathF.PI / 360));
		}

		// Turns about z, then x, then y.
		public static Quaternion Euler(Vector3 e) => Axis(e.y, 0, 1, 0) * Axis(e.x, 1, 0, 0) * Axis(e.z, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied here: a component passed in throws
			// InvalidCastException, whereas Unity clones that component's object.
			GameObject o = (GameObject)original, copy = new GameObject(o.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.components.AddRange(o.components.Select(c => c.Copy(copy)));
			return copy;
		}

		// A later call does not postpone an earlier one; an object already gone keeps its time.
		public static void Destroy(Object obj, float t) {
			// Anything but a GameObject is ignored here, whereas Unity also destroys a component
			// or another object.
			if (obj is GameObject o && o.dies == null) {
				o.dies = Time.time + t;
			}
		}
	}

	public class GameObject : Object {
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();
		internal float? dies;
		public GameObject gameObject => this;

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			this.components.Add(c);
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;
		public Transform transform => this.gameObject.transform;

		internal Component Copy(GameObject owner) {
			Component c = (Component)this.MemberwiseClone();
			c.gameObject = owner;
			c.started = false;
			return c;
		}
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Translate(Vector3 v) {
			this.position = this.position + this.rotation * v;
		}

		public void Rotate(Vector3 e) {
			this.rotation = this.rotation * Quaternion.Euler(e);
		}
	}

	public class Collider : Component {
		/// <summary>
		/// Each collider acts as a trigger box of this size centred on its object, kept aligned
		/// with the axes whatever the rotation; in Unity, size belongs to BoxCollider, not to
		/// Collider.
		/// </summary>
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine_Auto(IEnumerator routine) {
			if (routine.MoveNext()) {
				Engine.routines.Add((this, routine, Engine.frame));
			}
		}

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class Texture {
	}

	public class GUIStyle {
		public static GUIStyle none = new GUIStyle();
	}

	public static class GUI {
		/// <summary>
		/// Only the text is kept, in Engine.gui; nothing is drawn, and the rect and style are
		/// ignored.
		/// </summary>
		public static void Box(Rect r, string text, GUIStyle style) {
			Engine.gui.Add(text);
		}

		public static bool RepeatButton(Rect r, Texture image, GUIStyle style) {
			Vector3? p = Engine.touch;
			return p != null && p.Value.x >= r.x && p.Value.x < r.x + r.width && p.Value.y >= r.y && p.Value.y < r.y + r.height;
		}
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public enum KeyCode { LeftArrow, RightArrow, Escape }

	public static class Input {
		public static Vector3 acceleration;
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => keys.Contains(key);
	}

	public static class Screen {
		public static int width, height, sleepTimeout;

		public static void SetResolution(int width, int height, bool fullScreen) {
			// Width and height change at once and fullScreen is ignored, whereas Unity applies a
			// new resolution when the frame ends.
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel(string name) {
			Engine.next = name;
		}

		public static void Quit() {
			Engine.quit = true;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		private static System.Random source = new System.Random();

		public static int Range(int min, int max) => source.Next(min, max);
	}

	public class WWW {
		private static HttpClient client = new HttpClient();
		public string text, error;
		public volatile bool isDone;

		public WWW(string url) {
			this.Get(url.Contains("://") ? url : "http://" + url);
		}

		private async void Get(string url) {
			try {
				HttpResponseMessage r = await client.GetAsync(url);
				this.text = Encoding.UTF8.GetString(await r.Content.ReadAsByteArrayAsync());
				this.error = r.IsSuccessStatusCode ? null : (int)r.StatusCode + " " + r.ReasonPhrase;
			} catch (Exception e) {
				this.error = e.Message;
			}
			this.isDone = true;
		}
	}

	// The engine's part: the level's objects, and one frame at a time of Start, Update, triggers,
	// coroutines and OnGUI. The host sets build, Time.deltaTime, Input and touch, and calls Load and Frame.
	public static class Engine {
		public static Action<string> build;
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> gui = new List<string>();
		public static Vector3? touch;
		public static string next;
		public static bool quit;
		public static int frame;
		internal static List<(MonoBehaviour script, IEnumerator routine, int frame)> routines = new List<(MonoBehaviour, IEnumerator, int)>();
		private static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		private static HashSet<string> errors = new HashSet<string>();

		public static void Load(string level) {
			objects.Clear();
			contacts.Clear();
			routines.Clear();
			errors.Clear();
			build(level);
			Application.loadedLevelName = level;
		}

		public static void Frame() {
			frame++;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour s in scripts.Where(s => !s.started)) {
				s.started = true;
				Call(s, "Start");
			}
			foreach (MonoBehaviour s in scripts) {
				Call(s, "Update");
			}
			// Triggers here come after every Update of the frame, whereas in Unity the physics
			// step runs before Update.
			List<Collider> cs = objects.SelectMany(o => o.components.OfType<Collider>()).ToList();
			for (int i = 0; i < cs.Count; i++) {
				for (int j = i + 1; j < cs.Count; j++) {
					bool touching = Overlap(cs[i], cs[j]);
					if (touching ? contacts.Add((cs[i], cs[j])) : contacts.Remove((cs[i], cs[j]))) {
						Tell(cs[i], cs[j], touching ? "OnTriggerEnter" : "OnTriggerExit");
						Tell(cs[j], cs[i], touching ? "OnTriggerEnter" : "OnTriggerExit");
					}
				}
			}
			foreach (var r in routines.ToList()) {
				// Any yielded value other than an unfinished WWW waits just one frame, whereas
				// Unity would wait out a WaitForSeconds.
				if (r.frame < frame && !(r.routine.Current is WWW w && !w.isDone)) {
					routines.Remove(r);
					Try(r.script, () => {
						if (r.routine.MoveNext()) {
							routines.Add((r.script, r.routine, frame));
						}
					});
				}
			}
			gui.Clear();
			foreach (MonoBehaviour s in scripts) {
				Call(s, "OnGUI");
			}
			objects.RemoveAll(o => o.dies <= Time.time);
			if (next != null) {
				Load(next);
				next = null;
			}
		}

		private static bool Overlap(Collider a, Collider b) {
			Vector3 d = a.transform.position - b.transform.position, s = a.size + b.size;
			return Math.Abs(d.x) * 2 < s.x && Math.Abs(d.y) * 2 < s.y && Math.Abs(d.z) * 2 < s.z;
		}

		private static void Tell(Collider to, Collider other, string method) {
			foreach (MonoBehaviour s in to.gameObject.components.OfType<MonoBehaviour>().ToList()) {
				Call(s, method, other);
			}
		}

		// Methods are found by name, as the engine finds them.
		private static void Call(MonoBehaviour s, string method, params object[] args) {
			// GetMethod with only a name finds only public methods, whereas Unity also calls
			// private ones.
			MethodInfo m = s.GetType().GetMethod(method);
			if (m != null) {
				Try(s, () => m.Invoke(s, BindingFlags.DoNotWrapExceptions, null, args, null));
			}
		}

		// A script's exception is printed with its name, once a level, and the frame goes on.
		private static void Try(MonoBehaviour s, Action a) {
			try {
				a();
			} catch (Exception e) {
				string text = s.GetType().Name + ": " + e.GetType().Name + ": " + e.Message;
				if (errors.Add(text)) {
					Console.WriteLine(text);
				}
			}
		}
	}
}
