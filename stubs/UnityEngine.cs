// Stand-in for the Unity engine (namespace UnityEngine) and UnityEngine.UI.Text: a plain scene graph
// with the members the game's scripts call, driven by the host's part through Host (Host.cs).
// No rendering, sound output or physics simulation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static void Destroy(Object obj, float t = 0f) {
			if (obj is GameObject go) Host.Destroy(go, t);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Host.Instantiate((GameObject)original, position);
		}

		public static void DontDestroyOnLoad(Object target) {
			((target as GameObject) ?? ((Component)target).gameObject).transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, prefab, kept, destroyed;
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public static GameObject Find(string name) => Host.Find(name);

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		internal bool inScene => !destroyed && !transform.root.gameObject.prefab;

		public void SetActive(bool value) {
			active = value;
			if (value) Host.Wake(this);
		}

		public T GetComponent<T>() {
			foreach (var c in components) if (c is T t) return t;
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Host.Wake(this);
			return c;
		}

		public void SendMessage(string methodName, object value = null) {
			Host.Begin();
			if (!Host.Send(this, methodName, value)) throw new MissingMethodException(name, methodName);
			Host.End();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component, IEnumerable {
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position {
			get => parentT == null ? localPosition : parentT.position + localPosition;
			set => localPosition = parentT == null ? value : value - parentT.position;
		}

		// Setting the parent keeps the world position, as Unity does.
		public Transform parent {
			get => parentT;
			set {
				var p = position;
				parentT?.children.Remove(this);
				parentT = value;
				value?.children.Add(this);
				position = p;
			}
		}

		internal Transform root => parentT == null ? this : parentT.root;
		public int childCount => children.Count;
		public Transform FindChild(string n) => children.FirstOrDefault(c => c.name == n);
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		[NonSerialized] internal bool awoken, started;

		public void Invoke(string methodName, float time) => Host.AddTimer(this, methodName, null, time, -1);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.AddTimer(this, methodName, null, time, repeatRate);
		public void CancelInvoke() => Host.timers.RemoveAll(t => t.owner == this && t.routine == null);
		public void CancelInvoke(string methodName) => Host.timers.RemoveAll(t => t.owner == this && t.method == methodName);
		public void StartCoroutine(IEnumerator routine) => Host.Step(new Host.Timer { owner = this, routine = routine });
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }
	public class CircleCollider2D : Collider2D { }

	public enum RigidbodyConstraints2D { None, FreezePositionX }

	// Keeps what it is given; nothing moves it.
	public class Rigidbody2D : Component {
		public float gravityScale = 1f;
		public RigidbodyConstraints2D constraints;
		public Vector2 velocity;
		public void AddForce(Vector2 force) { velocity = velocity + force; }
	}

	public class Animator : Behaviour {
		public float speed = 1f;
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
		public int sortingOrder;
		public Color color = new Color(1, 1, 1, 1);
	}

	// Plays nothing: it only keeps its clip and whether it is playing.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Quaternion {
		public static Quaternion identity => default(Quaternion);
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		// Equal within a small tolerance, as Unity's.
		public static bool operator ==(Vector3 a, Vector3 b) { var d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 1e-9f; }
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object o) => o is Vector3 v && this == v;
		public override int GetHashCode() => 0;
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	// One orthographic camera at the origin, half-height 5, on a 1920x1080 screen.
	public class Camera {
		public static readonly Camera main = new Camera();
		internal const float halfHeight = 5f, halfWidth = halfHeight * 16f / 9f, width = 1920f, height = 1080f;
		public Vector3 ViewportToWorldPoint(Vector3 p) => new Vector3((p.x * 2 - 1) * halfWidth, (p.y * 2 - 1) * halfHeight, p.z);
		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(new Vector3(p.x / width, p.y / height, p.z));
		internal Vector3 WorldToScreenPoint(Vector3 p) => new Vector3((p.x / halfWidth + 1) / 2 * width, (p.y / halfHeight + 1) / 2 * height, p.z);
	}

	public static class Input {
		public static Vector3 mousePosition;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static void InitState(int seed) { random = new System.Random(seed); }
		public static int Range(int min, int max) => min >= max ? min : random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isPlaying => true;
		public static readonly List<string> openedURLs = new List<string>();

		public static void OpenURL(string url) {
			openedURLs.Add(url);
			Console.WriteLine("OpenURL " + url);
		}

		// Unloads the scene: every root not kept with DontDestroyOnLoad goes at the end of the frame.
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			foreach (var go in Host.objects.Where(o => o.inScene && o.transform.parent == null && !o.kept).ToList())
				Host.Destroy(go, 0f);
		}
	}
}

namespace UnityEngine.UI {
	public class Text { }
}
