// Stands in for the Unity player's loop: scenes built by the builders that the start registers, and frames at 50 a second.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		public static bool quit;
		internal static string pending;
		internal static float time;
		internal static readonly List<(MonoBehaviour target, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// Awake and Start as due, FixedUpdate and trigger overlaps, a button's handler, Update, due Invokes; then a scene
		// load asked for in this frame, and the new scene's first frame.
		public static void Frame(Action button = null)
		{
			var due = Behaviours();
			foreach (var b in due.Where(b => !b.awoken))
				b.Wake();
			foreach (var b in due.Where(b => !b.started && b.gameObject.activeInHierarchy))
			{
				b.started = true;
				b.Call("Start");
			}
			// Every frame lasts a fixed 0.02 seconds times timeScale, and FixedUpdate runs once
			// per frame. In Unity, deltaTime follows real frame time, and FixedUpdate can run zero
			// or several times in a frame.
			Time.deltaTime = 0.02f * Time.timeScale;
			time += Time.deltaTime;
			if (Time.timeScale > 0)
			{
				Each("FixedUpdate");
				Touch();
			}
			button?.Invoke();
			Each("Update");
			foreach (var call in invokes.Where(c => c.at <= time).ToList())
			{
				invokes.Remove(call);
				if (!call.target.gameObject.destroyed)
					call.target.Call(call.method);
			}
			if (pending != null)
			{
				Load();
				Frame();
			}
		}

		// Fire1 held at a screen point for one frame.
		public static void Click(Vector3 point)
		{
			Input.mousePosition = point;
			Input.fire = true;
			Frame();
			Input.fire = false;
		}

		static void Load()
		{
			var name = Scenes.Keys.First(k => string.Equals(k, pending, StringComparison.OrdinalIgnoreCase));
			pending = null;
			foreach (var g in Objects)
				g.destroyed = true;
			Objects.Clear();
			invokes.Clear();
			touching.Clear();
			Application.loadedLevelName = name;
			Scenes[name]();
		}

		static List<MonoBehaviour> Behaviours() =>
			Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		static void Each(string method)
		{
			foreach (var b in Behaviours())
				if (b.started && b.gameObject.activeInHierarchy)
					b.Call(method);
		}

		static void Touch()
		{
			var colliders = Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					var d = colliders[i].transform.position - colliders[j].transform.position;
					// Overlap uses axis-aligned boxes from position and size, ignoring rotation.
					// Unlike Unity, it needs no Rigidbody, and no OnTriggerExit is ever sent.
					if (Math.Abs(d.x) * 2 < colliders[i].size.x + colliders[j].size.x && Math.Abs(d.y) * 2 < colliders[i].size.y + colliders[j].size.y)
						now.Add((colliders[i], colliders[j]));
				}
			foreach (var (a, b) in now.Except(touching).ToList())
			{
				Enter(a, b);
				Enter(b, a);
			}
			touching = now;
		}

		static void Enter(Collider self, Collider other)
		{
			foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
				b.Call("OnTriggerEnter", other);
		}
	}
}
