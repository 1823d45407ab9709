// Stand-in for the Unity engine (UnityEngine): scene objects and components, run frame by frame by
// a host program through Engine, so that the game's scripts run without Unity. No rendering,
// physics or sound: what a player would see is read off the objects' state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		/// <summary>False for null and for a destroyed object, as in Unity.</summary>
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>Copies the object with its components into the loaded scene as "NAME(Clone)".</summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (var component in original.components)
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
					behaviour.awoken = behaviour.started = behaviour.wasActive = false;
				copy.components.Add(clone);
			}
			copy.SetActive(original.activeSelf);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is not GameObject go)
				return;
			Engine.objects.Remove(go);
			go.components.ForEach(c => c.destroyed = true);
			Engine.objects.Where(o => o.transform.parent == go.transform).ToList().ForEach(Destroy);
		}

		/// <summary>The active objects of the scene (T is GameObject) or their enabled components.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.Active().SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>()
				.Where(x => x is not Behaviour b || b.enabled).ToArray();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public GameObject gameObject => this;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			if (inScene)
				Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.Wake();
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault(c => !c.destroyed);

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().Where(c => !c.destroyed).ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().FirstOrDefault(o => o.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, wasActive;

		internal bool isActive => !destroyed && enabled && gameObject.activeInHierarchy;

		/// <summary>Calls the method, private ones too, after time seconds of game time.</summary>
		public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, -1);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);

		internal void Send(string message)
		{
			var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0), forward = new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion { w = 1 };

		/// <summary>A turn (yaw about y, then pitch about x) that points the z axis along forward.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			float yaw = MathF.Atan2(forward.x, forward.z) / 2, pitch = -MathF.Asin(forward.y / forward.magnitude) / 2;
			return new Quaternion { x = MathF.Cos(yaw) * MathF.Sin(pitch), y = MathF.Sin(yaw) * MathF.Cos(pitch), z = -MathF.Sin(yaw) * MathF.Sin(pitch), w = MathF.Cos(yaw) * MathF.Cos(pitch) };
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			// v + 2w(u x v) + 2u x (u x v), with u the vector part of q
			float cx = q.y * v.z - q.z * v.y, cy = q.z * v.x - q.x * v.z, cz = q.x * v.y - q.y * v.x;
			return new Vector3(v.x + 2 * (q.w * cx + q.y * cz - q.z * cy), v.y + 2 * (q.w * cy + q.z * cx - q.x * cz), v.z + 2 * (q.w * cz + q.x * cy - q.y * cx));
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color red = new Color { r = 1, a = 1 }, white = new Color { r = 1, g = 1, b = 1, a = 1 };

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a);
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed) => random = new System.Random(seed);

		/// <summary>A whole number from min up to, not including, max.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	public class SkinnedMeshRenderer : Component
	{
		public Material material;
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip last played (stand-in only: what the host shows).</summary>
		public string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;
	}

	public class AudioSource : Behaviour { }

	/// <summary>Kept in PlayerPrefs.txt (key=value lines) in the working directory, as on a phone.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, string>();
					if (File.Exists(FileName))
						foreach (var pair in File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).Where(p => p.Length == 2))
							prefs[pair[0]] = pair[1];
				}
				return prefs;
			}
		}

		public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;

		public static void SetInt(string key, int value) => SetString(key, value.ToString(CultureInfo.InvariantCulture));

		public static string GetString(string key) => Prefs.TryGetValue(key, out string value) ? value : "";

		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
			Save();
		}

		public static void DeleteKey(string key)
		{
			Prefs.Remove(key);
			Save();
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}

		static void Save() => File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "=" + p.Value));
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>The frame's time times timeScale: 0 while paused.</summary>
		public static float deltaTime;
	}

	public static class Debug
	{
		/// <summary>Goes to standard error, like the player log.</summary>
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>The scene is built at the end of the current frame.</summary>
		public static void LoadLevel(string name) => Engine.pending = name;

		public static void LoadLevel(int index) => Engine.pending = Engine.scenes[index].name;
	}

	/// <summary>The host's side of the stand-in: the scene list (Unity's build settings), prefabs and the frame loop.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static (string name, Action build)[] scenes = new (string, Action)[0];
		internal static string pending;
		static readonly List<(MonoBehaviour target, string method, float at, float rate)> calls = new List<(MonoBehaviour, string, float, float)>();
		static bool live;
		static float clock;

		/// <summary>The scenes in build order, each built in code by its action.</summary>
		public static void SetScenes(params (string name, Action build)[] list) => scenes = list;

		/// <summary>An object that Instantiate copies; it is not in the scene.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		/// <summary>One frame of dt seconds: Awake and OnEnable, pending Starts, each Update, due Invokes, a pending scene load.</summary>
		public static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			clock += Time.deltaTime;
			live = true;
			Wake();
			foreach (var b in Behaviours().Where(b => b.awoken && !b.started))
				if (b.isActive)
				{
					b.started = true;
					b.Send("Start");
				}
			foreach (var b in Behaviours().Where(b => b.started))
				if (b.isActive)
					b.Send("Update");
			while (calls.Count > 0)
			{
				var call = calls.OrderBy(c => c.at).First();
				if (call.at > clock)
					break;
				calls.Remove(call);
				if (call.rate >= 0)
					calls.Add((call.target, call.method, call.at + call.rate, call.rate));
				if (!call.target.destroyed)
					call.target.Send(call.method);
			}
			if (pending != null)
				Load();
		}

		static void Load()
		{
			string name = pending;
			pending = null;
			int index = Array.FindIndex(scenes, s => s.name == name);
			if (index < 0)
			{
				Debug.Log("Scene '" + name + "' is not in the build settings");
				return;
			}
			objects.ToList().ForEach(Object.Destroy);
			calls.Clear();
			live = false;
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].name;
			EventSystem.current.SetSelectedGameObject(null);
			scenes[index].build();
		}

		internal static IEnumerable<GameObject> Active() => objects.Where(o => o.activeInHierarchy);

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		internal static void Schedule(MonoBehaviour target, string method, float time, float rate) => calls.Add((target, method, clock + time, rate));

		/// <summary>Sends Awake and OnEnable to what became active, OnDisable to what stopped; from the first frame of a scene on.</summary>
		internal static void Wake()
		{
			if (!live)
				return;
			foreach (var b in Behaviours())
			{
				bool on = b.isActive;
				if (on == b.wasActive)
					continue;
				b.wasActive = on;
				if (on && !b.awoken)
				{
					b.awoken = true;
					b.Send("Awake");
				}
				b.Send(on ? "OnEnable" : "OnDisable");
			}
		}
	}
}
