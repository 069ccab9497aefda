// Stand-in for the Unity engine's static services and value types: Time, Input and touches, the
// screen and main camera, Application, Random, Debug, vectors, colours and quaternions.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {

		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get; set; } = 0.02f;

		/// <summary>
		/// The unscaled time the frames have run, not the wall clock.
		/// </summary>
		public static float realtimeSinceStartup {
			get { return (float)Engine.realtime; }
		}
	}

	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended
	}

	public struct Touch {

		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {

		static readonly List<Touch> current = new List<Touch> ();
		internal static readonly List<Vector2> pendingTouches = new List<Vector2> ();
		internal static Vector3? pendingClick;
		static bool mouseDown;

		public static Touch[] touches {
			get { return current.ToArray (); }
		}

		public static int touchCount {
			get { return current.Count; }
		}

		public static Touch GetTouch (int index) {
			return current [index];
		}

		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseDown;
		}

		/// <summary>
		/// Ended touches go, Began ones end, and the host's taps since the last frame begin.
		/// </summary>
		internal static void NextFrame () {
			current.RemoveAll (t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < current.Count; i++) {
				current [i] = new Touch { position = current [i].position, phase = TouchPhase.Ended };
			}
			foreach (Vector2 p in pendingTouches) {
				current.Add (new Touch { position = p, phase = TouchPhase.Began });
			}
			pendingTouches.Clear ();
			mouseDown = pendingClick.HasValue;
			if (mouseDown) {
				mousePosition = pendingClick.Value;
			}
			pendingClick = null;
		}

		internal static void Clear () {
			current.Clear ();
			pendingTouches.Clear ();
			pendingClick = null;
			mouseDown = false;
		}
	}

	/// <summary>
	/// A portrait phone screen.
	/// </summary>
	public static class Screen {

		public static int width {
			get { return 480; }
		}

		public static int height {
			get { return 800; }
		}
	}

	/// <summary>
	/// The main camera: orthographic, centred on the origin, 8 world units from centre to top edge.
	/// </summary>
	public sealed class Camera {

		public static Camera main { get; } = new Camera ();

		float unitsPerPixel {
			get { return 2 * 8f / Screen.height; }
		}

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return new Vector3 ((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, position.z);
		}

		/// <summary>
		/// For the host, which shows where objects are on screen.
		/// </summary>
		public Vector3 WorldToScreenPoint (Vector3 position) {
			return new Vector3 (position.x / unitsPerPixel + Screen.width / 2f, position.y / unitsPerPixel + Screen.height / 2f, position.z);
		}
	}

	public static class Application {

		/// <summary>
		/// The save folder; the host sets it.
		/// </summary>
		public static string persistentDataPath { get; set; }

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The scene is loaded at the start of the next frame.
		/// </summary>
		public static void LoadLevel (string name) {
			Engine.pendingLevel = name;
		}
	}

	public static class Random {

		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// The maximum is excluded.
		/// </summary>
		public static int Range (int min, int max) {
			return max <= min ? min : random.Next (min, max);
		}

		public static float Range (float min, float max) {
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class Debug {

		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward {
			get { return new Vector3 (0, 0, 1); }
		}

		public static Vector3 operator * (Vector3 v, float f) {
			return new Vector3 (v.x * f, v.y * f, v.z * f);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion {

		public static Quaternion identity {
			get { return new Quaternion (); }
		}
	}

	public struct Color : IEquatable<Color> {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public bool Equals (Color other) {
			return r == other.r && g == other.g && b == other.b && a == other.a;
		}

		public override bool Equals (object obj) {
			return obj is Color other && Equals (other);
		}

		public override int GetHashCode () {
			return HashCode.Combine (r, g, b, a);
		}

		public static bool operator == (Color x, Color y) {
			return x.Equals (y);
		}

		public static bool operator != (Color x, Color y) {
			return !x.Equals (y);
		}
	}

	/// <summary>
	/// Only held in a field by TouchController; the 2D game casts no rays.
	/// </summary>
	public struct RaycastHit {
	}
}
