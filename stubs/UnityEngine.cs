// Stand-in for the Unity engine (UnityEngine), which is not here and is not rebuilt: a plain,
// windowless host of just the engine members that src/ calls. It keeps the scene's objects, sends
// the scripts their messages, runs coroutines and tweens on a simulated clock that the host moves
// on frame by frame, and keeps PlayerPrefs in a file. Nothing is drawn and no sound is made.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Degrees about z, then x, then y, as the engine turns them.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
		}

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public Vector3 eulerAngles
		{
			get
			{
				double m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z), m00 = 1 - 2 * (y * y + z * z), m01 = 2 * (x * y - w * z);
				double ex = Math.Asin(Math.Max(-1, Math.Min(1, -m12))), ey, ez;
				if (Math.Abs(m12) < 0.99999) { ey = Math.Atan2(m02, m22); ez = Math.Atan2(m10, m11); }
				else { ey = Math.Atan2(m12 < 0 ? m01 : -m01, m00); ez = 0; }
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
			set { this = Euler(value.x, value.y, value.z); }
		}

		static float Degrees(double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			if (d < 0) d += 360;
			return Math.Abs(d - 360) < 1e-4 || Math.Abs(d) < 1e-4 ? 0 : (float)d;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Object
	{
		string _name;
		public virtual string name { get { return _name; } set { _name = value; } }
		internal bool destroyed;

		public override string ToString() { return name; }

		/// <summary>
		/// Puts a copy of a game object, its children and its components' field values into the
		/// scene at the given place, and runs the copy's Awake.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			List<MonoBehaviour> made = new List<MonoBehaviour>();
			GameObject copy = Engine.Copy(source, null, position - source.transform.position, made);
			copy.name = source.name + "(Clone)";
			copy.transform.rotation = rotation;
			Engine.Wake(made);
			return copy;
		}

		/// <summary>Takes a game object (with its children) or a component out of the scene.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject) Engine.Remove((GameObject)obj);
			else if (obj is Component) { Component c = (Component)obj; c.gameObject.components.Remove(c); c.destroyed = true; }
		}
	}

	public class Material : Object { public Color color; }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab;
		bool _active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			Engine.scene.Add(this);
		}

		public bool activeSelf { get { return _active; } }

		public bool activeInHierarchy
		{
			get { return _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { _active = value; }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null) AddComponent(required.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			if (c is MonoBehaviour && !Engine.loading && !prefab) Engine.Wake(new List<MonoBehaviour> { (MonoBehaviour)c });
			return c;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component[] GetComponents(Type type) { return components.Where(type.IsInstanceOfType).ToArray(); }

		/// <summary>
		/// An active scene object by name, or by "Parent/Child" path; null when there is none.
		/// </summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject g in Engine.scene)
			{
				if (!g.activeInHierarchy) continue;
				Transform t = g.transform;
				int i = path.Length - 1;
				while (i >= 0 && t != null && t.gameObject.name == path[i]) { t = t.parent; i--; }
				if (i < 0) return g;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		/// <summary>
		/// Calls the named method, with the value when it takes one, on every script of this
		/// object; a method that returns IEnumerator is started as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Send(b, methodName, value);
			if (!received) Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }

		/// <summary>Turns by the given degrees about the object's own axes.</summary>
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
	}

	public class Renderer : Component { public Material material; }
	public class GUITexture : Component { public Texture texture; public Color color; }
	public class GUIText : Component { public string text; }
	public class TextMesh : Component { public string text; }

	/// <summary>A device: it plays nothing, and keeps each clip it was asked to play.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public List<AudioClip> played = new List<AudioClip>();
		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }
	}

	public static class AudioListener { public static float volume = 1; }

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public void StartCoroutine_Auto(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public void StopAllCoroutines() { Engine.coroutines.RemoveAll(c => c.owner == this); }
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum SystemLanguage { Chinese, English, Unknown }

	public static class Application
	{
		public static int targetFrameRate;
		public static string loadedLevelName { get { return Engine.level; } }

		/// <summary>Ends every object of the scene and builds the named one at the next frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		/// <summary>No browser here: the address is printed.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = Environment.GetEnvironmentVariable("LC_ALL");
				if (string.IsNullOrEmpty(lang)) lang = Environment.GetEnvironmentVariable("LANG") ?? "";
				if (lang.StartsWith("zh")) return SystemLanguage.Chinese;
				return lang.StartsWith("en") ? SystemLanguage.English : SystemLanguage.Unknown;
			}
		}
	}

	/// <summary>
	/// Kept in a file, whose path the setting PLAYERPREFS_PATH gives (default game.prefs in the
	/// working folder); read when the host boots, written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();

		internal static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "game.prefs"; } }

		internal static void Load()
		{
			values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetString(string key, string value) { values[key] = value; }
		public static string GetString(string key) { string v; return values.TryGetValue(key, out v) ? v : ""; }
		public static void SetInt(string key, int value) { values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static int GetInt(string key) { int v; return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0; }
		public static void SetFloat(string key, float value) { values[key] = value.ToString("R", CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { float v; return float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0; }
		public static void Save() { File.WriteAllText(path, JsonSerializer.Serialize(values)); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float value { get { return (float)random.NextDouble(); } }
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float realtimeSinceStartup { get { return (float)Engine.clock; } }
	}

	public enum TouchPhase { Moved }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>Touches that the host sets for one frame.</summary>
	public static class Input
	{
		public static Touch[] touches { get { return Engine.touches; } }
		public static int touchCount { get { return Engine.touches.Length; } }
		public static Touch GetTouch(int index) { return Engine.touches[index]; }
	}

	/// <summary>A renderer's call: nothing is drawn.</summary>
	public static class GUI
	{
		public static void Box(Rect position, string text) { }
	}

	/// <summary>
	/// The host's side of the stand-in: levels are built by builders that the host registers, and
	/// the host moves the clock on frame by frame, clicks objects and sets touches.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 1f / 60;
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<GameObject> prefabs = new List<GameObject>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string level = "", pendingLevel;
		internal static bool loading;
		internal static double clock;
		internal static Touch[] touches = new Touch[0];

		/// <summary>Starts the program afresh: an empty scene, and PlayerPrefs read from the file.</summary>
		public static void Boot()
		{
			Clear();
			level = "";
			pendingLevel = null;
			PlayerPrefs.Load();
		}

		public static void RegisterLevel(string name, Action build) { builders[name] = build; }

		/// <summary>Every object of the scene, active or not.</summary>
		public static IEnumerable<GameObject> Scene { get { return scene; } }

		/// <summary>Keeps an object (and its children) out of the scene, to be instantiated.</summary>
		public static void Prefab(GameObject g)
		{
			foreach (GameObject o in Tree(g).ToList()) { o.prefab = true; scene.Remove(o); prefabs.Add(o); }
		}

		/// <summary>Moves the clock on by one frame.</summary>
		public static void Frame()
		{
			if (pendingLevel != null) Load();
			clock += FrameTime;
			// Scripts added during the frame start at the next one.
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && Alive(b)) { b.started = true; Send(b, "Start", null); }
			Each(behaviours, "Update");
			foreach (Coroutine c in coroutines.ToList())
				if (!Alive(c.owner)) coroutines.Remove(c);
				else if (c.Ready() && coroutines.Contains(c)) c.Step();
			Each(behaviours, "LateUpdate");
			Each(behaviours, "OnGUI");
			touches = new Touch[0];
		}

		/// <summary>Moves the clock on, frame by frame, for the given seconds.</summary>
		public static void Wait(float seconds)
		{
			for (int i = 0; i < Math.Ceiling(seconds / FrameTime - 1e-6); i++) Frame();
		}

		/// <summary>A press and release on the object, then a frame.</summary>
		public static void Click(GameObject g)
		{
			foreach (string message in new[] { "OnMouseDown", "OnMouseUp", "OnMouseExit" })
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
					if (Alive(b)) Send(b, message, null);
			Frame();
		}

		/// <summary>Touches held for the next frame, then that frame.</summary>
		public static void Hold(params Touch[] held)
		{
			touches = held;
			Frame();
		}

		/// <summary>Ends every object of the scene, the prefabs and the coroutines.</summary>
		static void Clear()
		{
			foreach (GameObject g in scene) g.destroyed = true;
			scene.Clear();
			prefabs.Clear();
			coroutines.Clear();
		}

		static void Load()
		{
			string name = pendingLevel;
			pendingLevel = null;
			Action build;
			if (!builders.TryGetValue(name, out build)) { Console.WriteLine("Level '" + name + "' couldn't be loaded"); return; }
			Clear();
			level = name;
			loading = true;
			try { build(); } finally { loading = false; }
			Wake(Behaviours());
			Console.WriteLine("Loaded level " + name);
		}

		static IEnumerable<GameObject> Children(GameObject g)
		{
			return scene.Concat(prefabs).Where(o => o.transform.parent == g.transform).ToList();
		}

		static IEnumerable<GameObject> Tree(GameObject g)
		{
			return new[] { g }.Concat(Children(g).SelectMany(Tree));
		}

		internal static void Remove(GameObject g)
		{
			foreach (GameObject o in Tree(g).ToList()) { o.destroyed = true; scene.Remove(o); }
		}

		internal static GameObject Copy(GameObject source, Transform parent, Vector3 offset, List<MonoBehaviour> made)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = source.transform.position + offset;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in source.components)
			{
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.owner = copy;
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly) f.SetValue(n, f.GetValue(c));
				copy.components.Add(n);
				if (n is MonoBehaviour) made.Add((MonoBehaviour)n);
			}
			foreach (GameObject child in Children(source)) Copy(child, copy.transform, offset, made);
			return copy;
		}

		/// <summary>Awake, then the UnityScript body Main, for each of these scripts.</summary>
		internal static void Wake(List<MonoBehaviour> behaviours)
		{
			foreach (MonoBehaviour b in behaviours) if (!b.awoken) { b.awoken = true; Send(b, "Awake", null); }
			foreach (MonoBehaviour b in behaviours) Send(b, "Main", null);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Alive(MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

		static void Each(List<MonoBehaviour> behaviours, string message)
		{
			foreach (MonoBehaviour b in behaviours) if (b.started && Alive(b)) Send(b, message, null);
		}

		/// <summary>
		/// Calls a method by name, public or not, with the value when it takes one; one that returns
		/// IEnumerator is started as a coroutine. False when the script has no such method.
		/// </summary>
		internal static bool Send(MonoBehaviour b, string methodName, object value)
		{
			MethodInfo m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Where(x => x.Name == methodName && x.GetParameters().Length <= 1)
				.OrderBy(x => x.GetParameters().Length == (value == null ? 0 : 1) ? 0 : 1).FirstOrDefault();
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? new object[0] : new[] { value == null || ps[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, ps[0].ParameterType, CultureInfo.InvariantCulture) };
			object result;
			try { result = m.Invoke(b, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
			if (result is IEnumerator) StartCoroutine(b, (IEnumerator)result);
			return true;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine(owner, routine);
			coroutines.Add(c);
			c.Step();
		}
	}

	/// <summary>A routine that runs until it yields; nested IEnumerators run inside it.</summary>
	internal class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		double wakeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

		internal bool Ready() { return Engine.clock + 1e-9 >= wakeAt; }

		internal void Step()
		{
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				if (!top.MoveNext()) { stack.Pop(); continue; }
				object yielded = top.Current;
				if (yielded is IEnumerator) { stack.Push((IEnumerator)yielded); continue; }
				wakeAt = Engine.clock + (yielded is WaitForSeconds ? ((WaitForSeconds)yielded).seconds : Engine.FrameTime / 2);
				return;
			}
			Engine.coroutines.Remove(this);
		}
	}
}
