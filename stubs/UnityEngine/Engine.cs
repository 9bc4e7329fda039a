// Stand-in for the Unity engine's player loop: the loaded scene's objects, their messages (Awake, OnEnable,
// Start, FixedUpdate, Update, OnGUI, ...), Invoke and coroutine timers on scaled time, Destroy, Instantiate,
// level loading and the contacts the host reports. The host drives it one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Call { public MonoBehaviour owner; public string method; public double due; public float rate; }
		class Routine { public MonoBehaviour owner; public IEnumerator steps; public double due; public int frame; }

		public static readonly List<GameObject> objects = new List<GameObject>();
		// The scenes in build order; a scene's index is what OnLevelWasLoaded receives.
		public static (string name, Action build)[] levels = new (string, Action)[0];
		// Contacts waiting for the next physics step.
		public static readonly List<Action> physics = new List<Action>();
		public static bool quit;
		internal static string pendingLevel;
		static bool building;
		static int frame;
		static double now;
		static readonly List<Call> calls = new List<Call>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Object target, double due)> doomed = new List<(Object, double)>();
		static readonly Dictionary<(Type, string, bool), (MethodInfo method, bool takesValue)> methods = new Dictionary<(Type, string, bool), (MethodInfo, bool)>();

		public static void Reset()
		{
			building = false;
			foreach (var g in objects.ToArray()) if (g.transform.parent is null) Kill(g);
			objects.Clear();
			calls.Clear();
			routines.Clear();
			doomed.Clear();
			physics.Clear();
			pendingLevel = null;
			quit = false;
			now = Time.time = 0;
			Time.timeScale = 1;
			Input.mousePosition = Vector3.zero;
			Input.buttonDown = Input.buttonHeld = Input.escapeDown = false;
			Screen.width = 800;
			Screen.height = 480;
			Screen.dpi = 160;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		// Objects made until the next Build are awoken together once the scene is whole.
		public static void BeginBuild() => building = true;

		public static void Build(int index)
		{
			building = true;
			levels[index].build();
			Application.loadedLevel = index;
			Application.loadedLevelName = levels[index].name;
			building = false;
			foreach (var g in objects.ToArray()) if (g.activeInHierarchy) Awake(g, false);
		}

		// A prefab is kept out of the scene: never found, updated or unloaded.
		public static GameObject Prefab(GameObject g)
		{
			objects.Remove(g);
			foreach (var t in g.transform.children) Prefab(t.gameObject);
			return g;
		}

		public static void Frame(double seconds = 0.02)
		{
			frame++;
			Time.deltaTime = Time.smoothDeltaTime = (float)seconds * Time.timeScale;
			now += seconds * Time.timeScale;
			Time.time = (float)now;
			foreach (var m in Behaviours()) if (!m.started && m.enabled && m.gameObject.activeInHierarchy)
			{
				m.started = true;
				Send(m, "Start");
			}
			// FixedUpdate runs exactly once per frame whenever time moves, and the queued contacts
			// follow it; Unity instead runs FixedUpdate zero or more times per frame on its fixed
			// timestep.
			if (Time.timeScale > 0)
			{
				Broadcast("FixedUpdate");
				var contacts = physics.ToArray();
				physics.Clear();
				foreach (var contact in contacts) contact();
			}
			Broadcast("Update");
			foreach (var c in calls.ToArray()) if (Due(c.due) && calls.Contains(c))
			{
				if (c.rate < 0 || !c.owner) calls.Remove(c);
				else c.due += c.rate;
				if (c.owner) Send(c.owner, c.method);
			}
			foreach (var r in routines.ToArray()) if (r.frame < frame && Due(r.due)) Step(r);
			// OnGUI is sent once per frame here, while Unity sends it once per GUI event, often
			// more than once a frame.
			Broadcast("OnGUI");
			foreach (var d in doomed.ToArray()) if (Due(d.due))
			{
				doomed.Remove(d);
				Kill(d.target);
			}
			if (pendingLevel != null) Load();
		}

		// Frames are 0.02 s of doubles and delays are floats: a timer within 1e-5 s of now is due.
		static bool Due(double due) => due <= now + 1e-5;

		static void Load()
		{
			string name = pendingLevel;
			pendingLevel = null;
			int index = Array.FindIndex(levels, l => l.name == name);
			if (index < 0)
			{
				Console.WriteLine("Application.LoadLevel: no scene named " + name);
				return;
			}
			Console.WriteLine("Application.LoadLevel " + name);
			foreach (var g in objects.ToArray()) if (g.transform.parent is null && !g.keep) Kill(g);
			Build(index);
			foreach (var m in Behaviours()) Send(m, "OnLevelWasLoaded", index);
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			foreach (var m in Behaviours()) Send(m, "OnApplicationQuit");
			quit = true;
		}

		public static void Pause(bool paused)
		{
			foreach (var m in Behaviours()) Send(m, "OnApplicationPause", paused);
		}

		// Two 2D colliders meet: each side hears of the other, if both are enabled and active.
		public static void Touch(Collider2D a, Collider2D b)
		{
			if (!a.enabled || !b.enabled || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) return;
			Message(a.gameObject, "OnTriggerEnter2D", b, false);
			Message(b.gameObject, "OnTriggerEnter2D", a, false);
		}

		// other collides with target.
		public static void Collide(GameObject target, GameObject other) => Message(target, "OnCollisionEnter2D", new Collision2D { gameObject = other, transform = other.transform }, false);

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (var g in objects) if (g.activeInHierarchy) foreach (var c in g.components) if (c is MonoBehaviour m && m.awoken) list.Add(m);
			return list;
		}

		static void Broadcast(string method)
		{
			foreach (var m in Behaviours()) if (m.started && m.enabled && m && m.gameObject.activeInHierarchy) Send(m, method);
		}

		// Sends to the object's behaviours, and with children to theirs too; returns how many heard it.
		internal static int Message(GameObject g, string method, object value, bool children)
		{
			int heard = 0;
			foreach (var c in g.components.ToArray()) if (c is MonoBehaviour && Send(c, method, value)) heard++;
			if (children) foreach (var t in g.transform.children.ToArray()) heard += Message(t.gameObject, method, value, true);
			return heard;
		}

		// Calls the named method, with value as its one argument if it takes one; an IEnumerator result runs as a coroutine.
		internal static bool Send(Component c, string method, object value = null)
		{
			var type = c.GetType();
			if (!methods.TryGetValue((type, method, value != null), out var m))
			{
				var found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(x => x.Name == method && x.GetParameters().Length < 2);
				var best = found.OrderBy(x => x.GetParameters().Length == (value != null ? 1 : 0) ? 0 : 1).FirstOrDefault();
				methods[(type, method, value != null)] = m = (best, best?.GetParameters().Length == 1);
			}
			if (m.method == null) return false;
			try
			{
				var result = m.method.Invoke(c, m.takesValue ? new[] { value } : null);
				if (result is IEnumerator steps) Run((MonoBehaviour)c, steps);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			return true;
		}

		static void Report(Exception e) => Console.WriteLine(e.GetType().Name + ": " + e.Message + " in " + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name);

		internal static void Activate(GameObject g, bool on)
		{
			if (building) return;
			if (on)
			{
				Awake(g, true);
				return;
			}
			foreach (var c in g.components.ToArray()) if (c is MonoBehaviour m && m.awoken && m.enabled) Send(m, "OnDisable");
			foreach (var t in g.transform.children.ToArray()) if (t.gameObject.active) Activate(t.gameObject, false);
		}

		// Awake once, when first active, then OnEnable; with children, the same down the active part of the hierarchy.
		static void Awake(GameObject g, bool children)
		{
			foreach (var c in g.components.ToArray()) if (c is MonoBehaviour m && g.activeInHierarchy)
			{
				bool first = !m.awoken;
				m.awoken = true;
				if (first) Send(m, "Awake");
				if (m.enabled && (first || children)) Send(m, "OnEnable");
			}
			if (children) foreach (var t in g.transform.children.ToArray()) if (t.gameObject.activeInHierarchy) Awake(t.gameObject, true);
		}

		internal static void Schedule(MonoBehaviour owner, string method, float time, float rate) => calls.Add(new Call { owner = owner, method = method, due = now + time, rate = rate });
		internal static void Cancel(MonoBehaviour owner, string method) => calls.RemoveAll(c => c.owner == owner && c.method == method);

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			bool more = false;
			r.frame = frame;
			if (r.owner && r.owner.gameObject.activeInHierarchy)
			{
				try { more = r.steps.MoveNext(); }
				catch (Exception e) { Report(e); }
			}
			if (!more) routines.Remove(r);
			else r.due = r.steps.Current is WaitForSeconds w ? now + w.seconds : now;
		}

		internal static void Destroy(Object target, float t) => doomed.Add((target, now + t));

		static void Kill(Object target)
		{
			if (target.destroyed) return;
			if (target is GameObject g)
			{
				// Destroying a GameObject sends OnDisable down its active hierarchy but never
				// OnDestroy, unlike Unity, which also calls OnDestroy on its behaviours.
				if (g.activeInHierarchy) Activate(g, false);
				g.transform.parent = null;
				Erase(g);
			}
			else if (target is Component c)
			{
				// A destroyed component leaves at once with neither OnDisable nor OnDestroy, where
				// Unity sends both to an enabled behaviour on an active object.
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		static void Erase(GameObject g)
		{
			g.destroyed = true;
			objects.Remove(g);
			foreach (var c in g.components) c.destroyed = true;
			foreach (var t in g.transform.children) Erase(t.gameObject);
		}

		// Copies the hierarchy with its components; fields that point into it point at the copies.
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in map.Values.OfType<Component>()) Remap(c, map);
			if (copy.active) Activate(copy, true);
			return copy;
		}

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(g.name) { tag = g.tag, active = g.active };
			map[g] = copy;
			map[g.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = g.transform.localPosition;
			copy.transform.localRotation = g.transform.localRotation;
			copy.transform.localScale = g.transform.localScale;
			foreach (var c in g.components.Where(c => !(c is Transform)))
			{
				// MemberwiseClone copies every field, private and unserialized ones included,
				// while Unity's Instantiate carries only serialized fields into the copy.
				var k = (Component)c.Copy();
				if (k is Behaviour b) b.awoken = b.started = false;
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (var t in g.transform.children) Copy(t.gameObject, copy.transform, map);
			return copy;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			if (c is Transform) return;
			// Only single references and arrays are pointed at the copies; a List field keeps
			// pointing into the original hierarchy, whereas Unity also remaps references in
			// serialized lists.
			for (var type = c.GetType(); type != typeof(Object); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var value = f.GetValue(c);
					if (value is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
					else if (value is Object[] list && list.Any(map.ContainsKey))
					{
						var copied = (Object[])list.Clone();
						for (int i = 0; i < copied.Length; i++) if (copied[i] is Object e && map.TryGetValue(e, out var ne)) copied[i] = ne;
						f.SetValue(c, copied);
					}
				}
		}

		// The enabled collider of the given type, on an active object, whose box holds the point's x and y, nearest first (lowest z).
		internal static Behaviour Nearest(Vector3 point, Type type)
		{
			Behaviour best = null;
			foreach (var g in objects) if (g.activeInHierarchy) foreach (var c in g.components)
				if (type.IsInstanceOfType(c) && c is Behaviour b && b.enabled)
				{
					Vector2 size = c is Collider2D k ? k.size : ((Collider)c).size;
					Vector3 at = g.transform.position, scale = g.transform.lossyScale;
					// The box test ignores rotation, unlike Unity's physics, which tests the
					// collider's rotated shape.
					if (Math.Abs(point.x - at.x) <= size.x * Math.Abs(scale.x) / 2 && Math.Abs(point.y - at.y) <= size.y * Math.Abs(scale.y) / 2
						&& (best is null || at.z < best.transform.position.z)) best = b;
				}
			return best;
		}
	}
}
