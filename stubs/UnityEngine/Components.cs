// Stand-in for the Unity engine's 2D physics, rendering, animation, audio and particle
// components: plain state that the scripts read and set, with the work the game needs done here.
using System.Linq;

namespace UnityEngine {

	public static class Physics2D {

		internal const float gravity = -9.81f;

		/// <summary>
		/// The first enabled box collider of a live object that holds the point, in scene order.
		/// </summary>
		public static Collider2D OverlapPoint (Vector2 point) {
			foreach (GameObject go in Engine.objects.Where (o => o.live).ToArray ()) {
				foreach (BoxCollider2D box in go.GetComponents<BoxCollider2D> ()) {
					if (box.enabled && !box.marked && box.Holds (point)) {
						return box;
					}
				}
			}
			return null;
		}
	}

	public class Collider2D : Behaviour {
	}

	/// <summary>
	/// A box of the given size, centred on its object.
	/// </summary>
	public class BoxCollider2D : Collider2D {

		public Vector2 size = new Vector2 (1, 1);

		internal bool Holds (Vector2 point) {
			Vector3 centre = transform.position;
			return System.Math.Abs (point.x - centre.x) <= size.x / 2 && System.Math.Abs (point.y - centre.y) <= size.y / 2;
		}
	}

	/// <summary>
	/// A body of mass 1 that the engine moves each fixed step; there are no collisions.
	/// </summary>
	public class Rigidbody2D : Component {

		public float gravityScale = 1;
		public Vector2 velocity;

		/// <summary>
		/// A force over one fixed step.
		/// </summary>
		public void AddForce (Vector2 force) {
			velocity = new Vector2 (velocity.x + force.x * Time.fixedDeltaTime, velocity.y + force.y * Time.fixedDeltaTime);
		}

		/// <summary>
		/// Bodies here never sleep, so there is nothing to wake.
		/// </summary>
		public void WakeUp () {
		}
	}

	public class SpriteRenderer : Component {

		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
		public bool enabled = true;
	}

	/// <summary>
	/// A blank placeholder that only has its name.
	/// </summary>
	public class Sprite : Object {

		public Sprite (string name) {
			this.name = name;
		}
	}

	/// <summary>
	/// Plays nothing; it keeps the name of the state it was last told to play.
	/// </summary>
	public class Animator : Behaviour {

		public string state;

		public void Play (string stateName) {
			state = stateName;
		}
	}

	public class AnimationClip : Object {

		public float length;

		public AnimationClip (string name, float length) {
			this.name = name;
			this.length = length;
		}
	}

	/// <summary>
	/// Makes no sound; while it plays, its time runs on in unscaled time, and Stop sets it back to
	/// the start.
	/// </summary>
	public class AudioSource : Behaviour {

		bool playing;
		float startTime;
		double startedAt;

		public bool isPlaying {
			get { return playing; }
		}

		public float time {
			get { return playing ? startTime + (float)(Engine.realtime - startedAt) : startTime; }
			set {
				startTime = value;
				startedAt = Engine.realtime;
			}
		}

		public void Play () {
			time = playing ? 0 : startTime;
			playing = true;
		}

		public void Stop () {
			playing = false;
			startTime = 0;
		}
	}

	public class ParticleSystem : Component {

		public float duration;
		public float startSize;
	}
}
