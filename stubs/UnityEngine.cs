// Stand-in for the Unity 4 engine (UnityEngine): only the API that the game's scripts use, with the
// engine's frame loop (Engine.Frame) that a host calls in place of the Unity player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool alive = true;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		/// <summary>
		/// A destroyed object tests false here but still compares unequal to null with ==, unlike
		/// Unity, where == null is true for it.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null && o.alive; }

		public static Object Instantiate(Object original)
		{
			Transform t = Engine.GameObjectOf(original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = Engine.GameObjectOf(original);
			GameObject copy = new GameObject();
			copy.name = source.name + "(Clone)";
			// Only the object's own components are copied, shallowly, so arrays and references are
			// shared. Unity copies the whole hierarchy, children included, and gives the copy its
			// own serialized arrays.
			foreach (Component c in source.components)
			{
				Component k = c.CopyTo(copy);
				if (k is Transform) copy.transform = (Transform)k;
			}
			copy.transform.parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.objects.Add(copy);
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		internal GameObject() { }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			// Every named GameObject also gets a Renderer here, unlike Unity, where a new
			// GameObject has only a Transform.
			AddComponent<Renderer>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public bool activeInHierarchy { get { return active && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		// Calls the method on every component that has it, private ones too; an IEnumerator starts
		// as a coroutine.
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = Engine.Method(c.GetType(), methodName);
				if (m == null) continue;
				received = true;
				Engine.Call(c, m, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component CopyTo(GameObject go)
		{
			Component k = (Component)MemberwiseClone();
			k.gameObject = go;
			k.awoken = k.started = false;
			go.components.Add(k);
			return k;
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion local = Quaternion.identity;
		Transform parentTransform;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Setting the parent keeps the world position and rotation, as in Unity.
		public Transform parent
		{
			get { return parentTransform; }
			set { Vector3 p = position; Quaternion r = rotation; parentTransform = value; position = p; rotation = r; }
		}

		public Vector3 position
		{
			// localScale never affects child positions here, unlike Unity.
			get { return parent ? parent.position + parent.rotation * localPosition : localPosition; }
			set { localPosition = parent ? parent.rotation.Inverse() * (value - parent.position) : value; }
		}

		public Quaternion rotation
		{
			get { return parent ? parent.rotation * local : local; }
			set { localRotation = parent ? parent.rotation.Inverse() * value : value; }
		}

		public Quaternion localRotation
		{
			get { return local; }
			set
			{
				float n = (float)Math.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
				local = new Quaternion(value.x / n, value.y / n, value.z / n, value.w / n);
			}
		}

		public void Rotate(float x, float y, float z) { localRotation = local * Quaternion.Euler(x, y, z); }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (Camera c in allCameras) if (c.tag == "MainCamera") return c;
				return null;
			}
		}

		public static Camera[] allCameras
		{
			get
			{
				List<Camera> list = new List<Camera>();
				foreach (GameObject go in Engine.objects) if (go.camera && go.activeInHierarchy) list.Add(go.camera);
				return list.ToArray();
			}
		}

		float PixelsPerUnit { get { return Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360); } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			// The camera's rect is ignored, so every camera projects over the full screen, unlike
			// Unity, which uses its pixel rect.
			Vector3 d = new Vector3((p.x - Screen.width / 2f) / PixelsPerUnit, (p.y - Screen.height / 2f) / PixelsPerUnit, 1);
			return new Ray(transform.position, transform.rotation * d);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = transform.rotation.Inverse() * (p - transform.position);
			return new Vector3(Screen.width / 2f + l.x / l.z * PixelsPerUnit, Screen.height / 2f + l.y / l.z * PixelsPerUnit, l.z);
		}
	}

	public class AnimationState
	{
		public float time;
		public float length;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;

		public AnimationState this[string name] { get { return states[name]; } }
		public void AddClip(string name, float length) { states[name] = new AnimationState { length = length }; }
		public void Play(string name) { playing = states[name]; playing.time = 0; }
		/// <summary>
		/// CrossFade jumps straight to the clip here, unlike Unity, which blends over time.
		/// </summary>
		public void CrossFade(string name) { Play(name); }

		void Update()
		{
			if (playing != null) playing.time = Mathf.Min(playing.time + Time.deltaTime, playing.length);
		}
	}

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("sound " + clip.name + " at volume " + AudioListener.volume);
		}
	}

	public static class Handheld
	{
		public static void Vibrate() { Console.WriteLine("vibrate"); }
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Velocity never moves the object and no gravity acts on it here, unlike Unity's physics.
		/// </summary>
		public Vector3 velocity;
		// One physics step of 0.02 s on a mass of 1.
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
		// Spin is not simulated.
		public void AddRelativeTorque(Vector3 torque) { }
	}

	public class Collider : Component
	{
		/// <summary>
		/// No contacts are detected here. OnCollisionEnter and OnTriggerEnter arrive only when sent
		/// by the host, unlike Unity's physics.
		/// </summary>
		public float radius = 0.5f;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction / direction.magnitude; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// Colliders are spheres; the nearest one the ray meets within distance wins.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			foreach (GameObject go in Engine.objects)
			{
				Collider c = go.collider;
				if (!c || !go.activeInHierarchy) continue;
				Vector3 m = ray.origin - c.transform.position;
				float b = Vector3.Dot(m, ray.direction);
				float q = Vector3.Dot(m, m) - c.radius * c.radius;
				if (b * b - q < 0 || (q > 0 && b > 0)) continue;
				// A ray starting inside a sphere hits it at distance 0, unlike Unity, which
				// ignores colliders that contain the ray's origin.
				float t = Math.Max(0, -b - (float)Math.Sqrt(b * b - q));
				if (t <= distance) { distance = t; hit.collider = c; }
			}
			return hit.collider != null;
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }
		internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		internal static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		internal Quaternion Inverse() { return new Quaternion(-x, -y, -z, w); }

		static Quaternion Axis(float degrees, Vector3 axis)
		{
			double h = degrees * Math.PI / 360;
			Vector3 v = axis * (float)Math.Sin(h);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(h));
		}

		// Unity's order: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) { return Axis(y, Vector3.up) * Axis(x, Vector3.right) * Axis(z, Vector3.forward); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
	}

	public static class Mathf
	{
		public static float Min(float a, float b) { return Math.Min(a, b); }
		// Adding 0 turns -0 into 0, which prints as Unity's Mono does.
		public static float Round(float f) { return (float)Math.Round(f) + 0f; }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	// Every input is set by the host.
	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<string> buttons = new HashSet<string>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static List<Touch> touches = new List<Touch>();
		public static Vector3 acceleration;

		/// <summary>
		/// An axis that has not been set reads 0 with no smoothing, unlike Unity, which throws for
		/// an axis it does not define.
		/// </summary>
		public static float GetAxis(string axisName) { float v; axes.TryGetValue(axisName, out v); return v; }
		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	// Kept in a UTF-8 file, one "key<TAB>kind<TAB>value" a line, at $PLAYERPREFS_FILE or playerprefs.txt.
	public static class PlayerPrefs
	{
		static string loadedPath;
		static Dictionary<string, object> values;

		/// <summary>
		/// Each Set rewrites the whole file at once here, unlike Unity, which saves on quit or on
		/// Save.
		/// </summary>
		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (loadedPath == Path) return values;
				loadedPath = Path;
				values = new Dictionary<string, object>();
				if (File.Exists(loadedPath))
					foreach (string line in File.ReadAllLines(loadedPath))
					{
						string[] p = line.Split('\t');
						if (p.Length < 3) continue;
						values[p[0]] = p[1] == "i" ? int.Parse(p[2]) : p[1] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
					}
				return values;
			}
		}

		static T Get<T>(string key, T fallback)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : fallback;
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> p in values)
				lines.Add(p.Key + "\t" + (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(loadedPath, lines);
		}

		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
	}

	public static class Screen
	{
		public static int width = 800, height = 480, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return Engine.scenes[loadedLevel].Key; } }
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void LoadLevel(string name) { LoadLevel(Engine.scenes.FindIndex(s => s.Key == name)); }
		public static void Quit() { Environment.Exit(0); }
	}

	public static class Debug
	{
		// Unity's log, not the screen: it goes to standard error.
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	/// <summary>
	/// This attribute does nothing here, unlike Unity, which adds the required component when the
	/// script is added.
	/// </summary>
	public class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) { } }
	public class ExecuteInEditMode : Attribute { }

	// The Unity player's part: scenes in build order, the frame loop, coroutines, destroys and loads.
	public static class Engine
	{
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static int pendingLevel = -1;
		static List<Routine> routines = new List<Routine>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public int frame;
		}

		public static IList<GameObject> Objects { get { return objects; } }
		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		// An object kept out of the running scene, as Unity keeps a prefab.
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			objects.Remove(go);
			return go;
		}

		internal static GameObject GameObjectOf(Object o) { return o as GameObject ?? ((Component)o).gameObject; }

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		// An exception is printed and the frame goes on, as in Unity.
		internal static void Call(Component c, MethodInfo m, object[] args)
		{
			try
			{
				IEnumerator routine = m.Invoke(c, args) as IEnumerator;
				if (routine != null) StartCoroutine((MonoBehaviour)c, routine);
			}
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) return false;
			}
			catch (Exception e) { Console.Error.WriteLine(e); return false; }
			// Any yielded value other than WaitForSeconds waits one frame, a nested IEnumerator
			// included, unlike Unity, which runs a nested coroutine to its end first.
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.until = wait == null ? 0 : Time.time + wait.seconds;
			r.frame = frame;
			return true;
		}

		static void Send(GameObject[] scene, string message, Func<Component, bool> when)
		{
			foreach (GameObject go in scene)
				foreach (Component c in go.components.ToArray())
				{
					if (!go.activeInHierarchy || !c || !when(c)) continue;
					MethodInfo m = Method(c.GetType(), message);
					if (m != null) Call(c, m, null);
				}
		}

		public static void Frame(float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			GameObject[] scene = objects.ToArray();
			// An object made during a frame gets Awake and Start only in the next frame, unlike
			// Unity, which calls Awake inside Instantiate.
			Send(scene, "Awake", c => !c.awoken && (c.awoken = true));
			Send(scene, "Start", c => !c.started && (c.started = true));
			Send(scene, "Update", c => c.started);
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frame && Time.time >= r.until && !Step(r)) routines.Remove(r);
			}
			Send(scene, "LateUpdate", c => c.started);
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
				if (d.Value <= Time.time)
				{
					destroys.Remove(d);
					Kill(d.Key);
				}
			if (pendingLevel >= 0) LoadPending();
		}

		static void Kill(Object o)
		{
			o.alive = false;
			GameObject go = o as GameObject;
			if (go == null) { ((Component)o).gameObject.components.Remove((Component)o); return; }
			objects.Remove(go);
			foreach (Component c in go.components) c.alive = false;
			foreach (GameObject child in objects.ToArray()) if (child.transform.parent == go.transform) Kill(child);
		}

		// Every object goes, the scene is built anew; statics stay.
		static void LoadPending()
		{
			foreach (GameObject go in objects.ToArray()) Kill(go);
			routines.Clear();
			destroys.Clear();
			Application.loadedLevel = pendingLevel;
			pendingLevel = -1;
			scenes[Application.loadedLevel].Value();
		}
	}
}
