// Stands in for the Unity engine (UnityEngine.dll): only the types and members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Not to be confused with System.Object.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Clones only a GameObject, throwing on anything else, and ignores the rotation argument
		/// and the original's children, whereas Unity clones any Object along with its whole
		/// hierarchy and rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			var parts = new Dictionary<object, object> { [source] = copy, [source.transform] = copy.transform };
			foreach (var part in source.components.Skip(1))
			{
				var c = (Component)part.MemberwiseClone();
				c.gameObject = copy;
				copy.components.Add(c);
				parts[part] = c;
			}
			foreach (var c in copy.components)
				foreach (var field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (field.GetValue(c) is Object value && parts.TryGetValue(value, out var own))
						field.SetValue(c, own);
			foreach (var b in copy.components.OfType<MonoBehaviour>())
				b.Wake();
			return copy;
		}

		/// <summary>
		/// Takes effect at once and does nothing for a component or asset, whereas Unity destroys
		/// any Object, including a single component, at the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			(obj as GameObject)?.Destroy();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, destroyed;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<RectTransform>();
			Engine.Objects.Add(this);
		}

		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Also searches inactive objects, unlike Unity, which skips them by default.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component =>
			GetComponent<T>() ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

		public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		internal void Destroy()
		{
			destroyed = true;
			Engine.Objects.Remove(this);
			foreach (var child in transform.children)
				child.gameObject.Destroy();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));

		internal void Wake()
		{
			awoken = true;
			Call("Awake");
		}

		internal void Call(string method, params object[] args) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
	}

	// Only z rotation: a child follows its parent's position and z rotation.
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;
		float angle;

		public Transform parent
		{
			get => parentTransform;
			// Setting null throws here, whereas Unity detaches the transform; the old parent also
			// keeps this transform among its children.
			set
			{
				var world = position;
				parentTransform = value;
				value.children.Add(this);
				position = world;
			}
		}

		float worldAngle => angle + (parentTransform == null ? 0 : parentTransform.worldAngle);

		public Vector3 position
		{
			get => parentTransform == null ? local : parentTransform.position + Turn(local, parentTransform.worldAngle);
			set => local = parentTransform == null ? value : Turn(value - parentTransform.position, -parentTransform.worldAngle);
		}

		public Vector3 eulerAngles => new Vector3(0, 0, (worldAngle % 360 + 360) % 360);

		public void Rotate(Vector3 eulerAngles) => angle = ((angle + eulerAngles.z) % 360 + 360) % 360;

		static Vector3 Turn(Vector3 v, float degrees)
		{
			var r = degrees * Math.PI / 180;
			return new Vector3((float)(v.x * Math.Cos(r) - v.y * Math.Sin(r)), (float)(v.x * Math.Sin(r) + v.y * Math.Cos(r)), v.z);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => (x, y, z).GetHashCode();

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var toward = target - current;
			var distance = toward.magnitude;
			return distance <= maxDistanceDelta || distance == 0 ? target : current + toward * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public static class Mathf
	{
		public static float Ceil(float f) => (float)Math.Ceiling(f);
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		public static int Range(int min, int max) => source.Next(min, max);
		public static float Range(float min, float max) => min + (max - min) * source.Next(16777217) / 16777216f;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class Input
	{
		internal static bool fire;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetButton(string buttonName) => fire && buttonName == "Fire1";
		/// <summary>
		/// True on every frame the button is held, unlike Unity, which reports only the frame it
		/// went down.
		/// </summary>
		public static bool GetButtonDown(string buttonName) => GetButton(buttonName);
	}

	public static class Debug
	{
		// The player's log, not the screen.
		public static void Log(object message) => System.Diagnostics.Trace.WriteLine(message);
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) => Engine.pending = name;
		/// <summary>
		/// Prints the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
		public static void Quit() => Engine.quit = true;
	}

	// Kept in PlayerPrefs.txt in the working folder.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values => values ??= !File.Exists(file) ? new Dictionary<string, object>()
			: File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(p => p[0],
				p => p[1] == "int" ? (object)int.Parse(p[2]) : float.Parse(p[2], CultureInfo.InvariantCulture));

		public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void SetFloat(string key, float value) => Values[key] = value;
		public static void DeleteAll() => Values.Clear();

		public static void Save() => File.WriteAllLines(file, Values.Select(p =>
			p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
	}

	// Assets under src/Assets/Resources, copied beside the program by the build.
	public static class Resources
	{
		/// <summary>
		/// Gives a Sprite named after the file only when such a file exists and a Sprite is asked
		/// for; any other type gives null, unlike Unity, which loads any asset type.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			var name = Path.GetFileName(path);
			var found = Directory.Exists(folder) && Directory.EnumerateFiles(folder, name + ".*").Any();
			return found && systemTypeInstance == typeof(Sprite) ? new Sprite { name = name } : null;
		}
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class LineRenderer : Component
	{
		public Vector3[] positions = new Vector3[0];
		public float startWidth, endWidth;
		public void SetVertexCount(int count) => Array.Resize(ref positions, count);
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
	}

	public class Animator : Component
	{
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
	}

	public class Animation : Component
	{
		public string playing;
		public void Play(string animation) => playing = animation;
	}

	// No sound device: a clip is taken and not heard.
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	// A box, as wide and high as size, around its object's position; rotation is not taken into account.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class GUIText : Component
	{
		public string text;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class Image : Component
	{
		public Sprite sprite;
		public RectTransform rectTransform => (RectTransform)transform;
	}

	public class Button : Component
	{
		public Action onClick;
	}
}
