// Stand-in for the Unity engine's player loop: the host registers its scenes here, starts the
// first one and runs frames; each frame loads a pending level, starts new behaviours, runs the
// fixed steps with the physics, reads input, runs Update and the coroutines that are due, and
// removes what Destroy marked.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		/// <summary>
		/// Unscaled seconds a frame: 50 frames a second.
		/// </summary>
		public const float frameTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<Object> marked = new List<Object> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		internal static string pendingLevel;
		internal static int frame;
		internal static double realtime, scaledTime;
		static double fixedTime;
		static bool building;

		/// <summary>
		/// The setup that builds a scene when it is loaded, as its scene file would.
		/// </summary>
		public static void AddScene (string name, Action build) {
			scenes [name] = build;
		}

		/// <summary>
		/// Drops every object, coroutine, input and time left from before, then builds the first
		/// scene and starts it.
		/// </summary>
		public static void Start (string firstScene) {
			foreach (GameObject go in objects.ToArray ()) {
				if (go.transform.parent == null) {
					Remove (go);
				}
			}
			objects.Clear ();
			coroutines.Clear ();
			marked.Clear ();
			frame = 0;
			realtime = scaledTime = fixedTime = 0;
			pendingLevel = null;
			Time.timeScale = 1;
			Time.fixedDeltaTime = 0.02f;
			Time.deltaTime = 0;
			Input.Clear ();
			Load (firstScene, false);
		}

		/// <summary>
		/// Takes an object the host built out of the scene: a prefab is never updated, found or
		/// hit, only copied.
		/// </summary>
		public static GameObject Prefab (GameObject root) {
			root.inScene = false;
			objects.Remove (root);
			foreach (Transform child in root.transform.children) {
				Prefab (child.gameObject);
			}
			return root;
		}

		/// <summary>
		/// A touch at a screen point, in pixels from the bottom left: Began in the next frame,
		/// Ended in the one after.
		/// </summary>
		public static void Tap (float x, float y) {
			Input.pendingTouches.Add (new Vector2 (x, y));
		}

		/// <summary>
		/// A left click at a screen point: the button is down in the next frame.
		/// </summary>
		public static void Click (float x, float y) {
			Input.pendingClick = new Vector3 (x, y, 0);
		}

		public static void Frame () {
			frame++;
			realtime += frameTime;
			float dt = frameTime * Time.timeScale;
			Time.deltaTime = dt;
			scaledTime += dt;
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				Load (level, true);
			}
			StartPass ();
			fixedTime += dt;
			while (Time.fixedDeltaTime > 0 && fixedTime >= Time.fixedDeltaTime - 1e-6) {
				fixedTime -= Time.fixedDeltaTime;
				SendAll ("FixedUpdate");
				PhysicsStep (Time.fixedDeltaTime);
			}
			Input.NextFrame ();
			SendAll ("Update");
			RunCoroutines ();
			RemoveMarked ();
		}

		internal static void Register (GameObject go) {
			go.inScene = true;
			objects.Add (go);
		}

		static void Load (string level, bool notify) {
			foreach (GameObject go in objects.ToArray ()) {
				if (go.transform.parent == null && !go.kept) {
					Remove (go);
				}
			}
			Application.loadedLevelName = level;
			int first = objects.Count;
			building = true;
			try {
				scenes [level] ();
			} finally {
				building = false;
			}
			foreach (GameObject root in objects.Skip (first).Where (o => o.transform.parent == null).ToList ()) {
				Activate (root);
			}
			if (notify) {
				foreach (MonoBehaviour mb in Behaviours ()) {
					if (mb.awoken) {
						Send (mb, "OnLevelWasLoaded");
					}
				}
			}
			StartPass ();
		}

		/// <summary>
		/// Awake on behaviours that never ran it, then OnEnable on enabled ones, object by object
		/// down the hierarchy.
		/// </summary>
		internal static void Activate (GameObject go) {
			if (building || !go.inScene || go.destroyed || !go.activeInHierarchy) {
				return;
			}
			foreach (Component c in go.components.ToArray ()) {
				if (c is MonoBehaviour mb && !mb.destroyed) {
					if (!mb.awoken) {
						mb.awoken = true;
						Send (mb, "Awake");
					}
					if (mb.enabled) {
						Send (mb, "OnEnable");
					}
				}
			}
			foreach (Transform child in go.transform.children.ToArray ()) {
				Activate (child.gameObject);
			}
		}

		internal static void Deactivate (GameObject go) {
			if (building || !go.inScene || !go.activeInHierarchy) {
				return;
			}
			foreach (Component c in go.components.ToArray ()) {
				if (c is MonoBehaviour mb && mb.awoken && mb.enabled) {
					Send (mb, "OnDisable");
				}
			}
			foreach (Transform child in go.transform.children.ToArray ()) {
				Deactivate (child.gameObject);
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours () {
			foreach (GameObject go in objects.ToArray ()) {
				foreach (Component c in go.components.ToArray ()) {
					if (c is MonoBehaviour mb && go.live && !mb.marked && !mb.destroyed) {
						yield return mb;
					}
				}
			}
		}

		static void StartPass () {
			foreach (MonoBehaviour mb in Behaviours ()) {
				if (mb.awoken && !mb.started && mb.enabled) {
					mb.started = true;
					Send (mb, "Start");
				}
			}
		}

		static void SendAll (string message) {
			foreach (MonoBehaviour mb in Behaviours ()) {
				if (mb.started && mb.enabled) {
					Send (mb, message);
				}
			}
		}

		/// <summary>
		/// Calls a lifecycle message found by name, private ones too. An exception is printed and
		/// the frame goes on, as in the engine.
		/// </summary>
		internal static void Send (MonoBehaviour mb, string message) {
			Type type = mb.GetType ();
			if (!messages.TryGetValue ((type, message), out MethodInfo method)) {
				for (Type t = type; t != null && t != typeof (MonoBehaviour) && method == null; t = t.BaseType) {
					method = t.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				messages [(type, message)] = method;
			}
			if (method == null) {
				return;
			}
			try {
				method.Invoke (mb, null);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (e.InnerException);
			}
		}

		/// <summary>
		/// Runs a coroutine to its next yield and notes when it is due again; when it ends, the
		/// coroutines that wait for it go on at once.
		/// </summary>
		internal static void Step (Coroutine c) {
			bool more;
			try {
				more = c.routine.MoveNext ();
			} catch (Exception e) {
				Console.Error.WriteLine (e);
				more = false;
			}
			if (!more) {
				c.done = true;
				foreach (Coroutine waiter in c.waiters.ToArray ()) {
					waiter.waitingFor = null;
					if (Alive (waiter)) {
						Step (waiter);
					}
				}
				c.waiters.Clear ();
				return;
			}
			object yielded = c.routine.Current;
			c.readyFrame = frame + 1;
			c.readyTime = 0;
			if (yielded is WaitForSeconds wait) {
				c.readyTime = scaledTime + wait.seconds;
			} else if (yielded is Coroutine other && !other.done) {
				c.waitingFor = other;
				other.waiters.Add (c);
			}
		}

		static bool Alive (Coroutine c) {
			GameObject go = c.owner.gameObject;
			return !c.owner.destroyed && go.inScene && !go.destroyed && go.activeInHierarchy;
		}

		static void RunCoroutines () {
			int count = coroutines.Count;
			for (int i = 0; i < count; i++) {
				Coroutine c = coroutines [i];
				if (c.done) {
					continue;
				}
				if (!Alive (c)) {
					c.done = true;
				} else if (c.waitingFor == null && frame >= c.readyFrame && scaledTime + 1e-6 >= c.readyTime) {
					Step (c);
				}
			}
			coroutines.RemoveAll (c => c.done);
		}

		/// <summary>
		/// Moves every live body: gravity and its velocity over one step. Each body keeps its own
		/// world position, so a child body is not carried by its parent's.
		/// </summary>
		static void PhysicsStep (float dt) {
			var bodies = objects.Where (o => o.live).Select (o => o.GetComponent<Rigidbody2D> ()).Where (b => b != null && !b.marked).OrderBy (b => Depth (b.transform)).ToList ();
			var targets = new List<Vector3> ();
			foreach (Rigidbody2D body in bodies) {
				body.velocity = new Vector2 (body.velocity.x, body.velocity.y + Physics2D.gravity * body.gravityScale * dt);
				Vector3 p = body.transform.position;
				targets.Add (new Vector3 (p.x + body.velocity.x * dt, p.y + body.velocity.y * dt, p.z));
			}
			for (int i = 0; i < bodies.Count; i++) {
				bodies [i].transform.position = targets [i];
			}
		}

		static int Depth (Transform t) {
			return t.parent == null ? 0 : 1 + Depth (t.parent);
		}

		static void RemoveMarked () {
			Object[] list = marked.ToArray ();
			marked.Clear ();
			foreach (Object o in list) {
				if (o is GameObject go) {
					Remove (go);
				} else if (o is Component c && !c.destroyed) {
					if (c is MonoBehaviour mb && mb.awoken && mb.enabled && c.gameObject.live) {
						Send (mb, "OnDisable");
					}
					c.destroyed = true;
					c.gameObject.components.Remove (c);
				}
			}
		}

		static void Remove (GameObject go) {
			if (go.destroyed) {
				return;
			}
			foreach (Transform child in go.transform.children.ToArray ()) {
				Remove (child.gameObject);
			}
			bool wasLive = go.inScene && go.activeInHierarchy;
			foreach (Component c in go.components) {
				if (wasLive && c is MonoBehaviour mb && mb.awoken && mb.enabled && !mb.destroyed) {
					Send (mb, "OnDisable");
				}
				c.destroyed = true;
			}
			go.destroyed = go.marked = true;
			objects.Remove (go);
			if (go.transform.parent != null) {
				go.transform.parent.children.Remove (go.transform);
			}
		}

		/// <summary>
		/// Instantiate's deep copy: the object, its children and new components of the same types;
		/// map pairs each original with its copy.
		/// </summary>
		internal static GameObject Copy (GameObject source, Transform parent, Dictionary<object, object> map) {
			var copy = new GameObject (source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.active = source.active;
			map [source] = copy;
			map [source.transform] = copy.transform;
			if (parent != null) {
				copy.transform.parent = parent;
			}
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.rotationZ = source.transform.rotationZ;
			foreach (Component c in source.components) {
				if (c.destroyed) {
					continue;
				}
				var component = (Component)Activator.CreateInstance (c.GetType (), true);
				component.go = copy;
				copy.components.Add (component);
				map [c] = component;
			}
			foreach (Transform child in source.transform.children) {
				Copy (child.gameObject, copy.transform, map);
			}
			return copy;
		}

		/// <summary>
		/// Copies the components' field values; references to objects inside the copied hierarchy
		/// point at their copies, and arrays are copied.
		/// </summary>
		internal static void CopyFields (Dictionary<object, object> map) {
			foreach (KeyValuePair<object, object> pair in map) {
				if (!(pair.Key is Component from) || from is Transform) {
					continue;
				}
				for (Type t = from.GetType (); t != typeof (Component); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (!f.IsNotSerialized && !f.IsInitOnly) {
							f.SetValue (pair.Value, Remap (f.GetValue (from), map));
						}
					}
				}
			}
		}

		static object Remap (object value, Dictionary<object, object> map) {
			if (value is Object && map.TryGetValue (value, out object mapped)) {
				return mapped;
			}
			if (value is Array array) {
				var clone = (Array)array.Clone ();
				if (!array.GetType ().GetElementType ().IsValueType) {
					for (int i = 0; i < clone.Length; i++) {
						clone.SetValue (Remap (array.GetValue (i), map), i);
					}
				}
				return clone;
			}
			return value;
		}
	}
}
