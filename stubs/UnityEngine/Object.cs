// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour and coroutines. Engine.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {

		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// A deep copy of the object, its children and its components' field values, placed in the
		/// scene at position; Awake runs on the copy before it is returned.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object> ();
			GameObject copy = Engine.Copy (source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			Engine.CopyFields (map);
			Engine.Activate (copy);
			return copy;
		}

		/// <summary>
		/// Marks a GameObject or a component; it is removed at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject go) {
				go.marked = true;
			} else if (obj is Component component) {
				component.marked = true;
			}
			if (obj != null) {
				Engine.marked.Add (obj);
			}
		}

		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		/// <summary>
		/// The live scene objects of that type: active, not marked for removal; prefabs are never
		/// found.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Object {
			return Engine.objects.Where (o => o.live).OfType<T> ().ToArray ();
		}
	}

	public sealed class GameObject : Object {

		public string tag = "Untagged";
		public int layer;
		internal bool active = true;
		internal bool inScene, kept, marked, destroyed;
		internal readonly List<Component> components = new List<Component> ();
		readonly Transform ownTransform;

		public GameObject (string name) {
			this.name = name;
			ownTransform = new Transform ();
			ownTransform.go = this;
			Engine.Register (this);
		}

		public Transform transform {
			get { return ownTransform; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		internal bool activeInHierarchy {
			get { return active && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		internal bool live {
			get { return inScene && !marked && !destroyed && activeInHierarchy; }
		}

		/// <summary>
		/// Activating runs Awake on behaviours that never ran it and OnEnable on enabled ones;
		/// deactivating runs OnDisable and stops the object's coroutines.
		/// </summary>
		public void SetActive (bool value) {
			if (value == active) {
				return;
			}
			bool wasActive = activeInHierarchy;
			if (!value) {
				Engine.Deactivate (this);
			}
			active = value;
			if (value && !wasActive) {
				Engine.Activate (this);
			}
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T t && !c.destroyed) {
					return t;
				}
			}
			return default (T);
		}

		public T[] GetComponents<T> () {
			return components.Where (c => !c.destroyed).OfType<T> ().ToArray ();
		}

		/// <summary>
		/// For the host, which builds the scenes in code.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			var component = new T ();
			component.go = this;
			components.Add (component);
			return component;
		}
	}

	public class Component : Object {

		[NonSerialized] internal GameObject go;
		[NonSerialized] internal bool marked, destroyed;

		public GameObject gameObject {
			get { return go; }
		}

		public Transform transform {
			get { return go.transform; }
		}

		public string tag {
			get { return go.tag; }
		}

		public override string name {
			get { return go.name; }
			set { go.name = value; }
		}

		public T GetComponent<T> () {
			return go.GetComponent<T> ();
		}

		public T[] GetComponents<T> () {
			return go.GetComponents<T> ();
		}
	}

	/// <summary>
	/// Position is kept relative to the parent; rotation is kept as degrees about z and moves no
	/// child.
	/// </summary>
	public sealed class Transform : Component {

		[NonSerialized] Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		internal float rotationZ;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position, as in the engine.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				position = world;
			}
		}

		public Transform GetChild (int index) {
			return children [index];
		}

		public void Rotate (Vector3 eulerAngles) {
			rotationZ = (rotationZ + eulerAngles.z) % 360f;
		}
	}

	public class Behaviour : Component {

		bool isEnabled = true;

		/// <summary>
		/// A disabled behaviour gets no Start, Update or FixedUpdate; switching runs OnEnable or
		/// OnDisable on an awoken, active one.
		/// </summary>
		public bool enabled {
			get { return isEnabled; }
			set {
				if (value == isEnabled) {
					return;
				}
				isEnabled = value;
				if (this is MonoBehaviour mb && mb.awoken && go.live) {
					Engine.Send (mb, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour {

		[NonSerialized] internal bool awoken, started;

		/// <summary>
		/// Runs the routine to its first yield at once; the engine resumes it in the frames after.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine) {
			var coroutine = new Coroutine (this, routine);
			Engine.coroutines.Add (coroutine);
			Engine.Step (coroutine);
			return coroutine;
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	/// <summary>
	/// A running routine. Yielding one waits until it ends; it stops when its owner is destroyed or
	/// made inactive.
	/// </summary>
	public sealed class Coroutine {

		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal bool done;
		internal int readyFrame;
		internal double readyTime;
		internal Coroutine waitingFor;
		internal readonly List<Coroutine> waiters = new List<Coroutine> ();

		internal Coroutine (MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			this.routine = routine;
		}
	}

	public sealed class WaitForSeconds {

		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute {
	}
}
