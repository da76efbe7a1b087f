// Stand-in for the Unity engine's player loop: the host registers a builder for each scene index
// it has, loads scenes and runs frames; the engine calls the scripts' messages as Unity does.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> objects = new List<GameObject> ();
		public static int loadedLevel;
		// The scene that the scripts last asked for since the host's own load, or -1.
		public static int asked = -1;
		static int pending = -1;
		static Dictionary<int, System.Action> builders = new Dictionary<int, System.Action> ();
		static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		public static void Register (int index, System.Action builder) {
			builders[index] = builder;
		}

		// Drops the old scene's objects, builds the new one (an empty scene when no builder has
		// that index), then wakes every script, after the builder has wired their fields.
		public static void Load (int index) {
			objects = new List<GameObject> ();
			invokes.Clear ();
			touching.Clear ();
			loadedLevel = index;
			asked = -1;
			System.Action builder;
			if (builders.TryGetValue (index, out builder)) {
				builder ();
			}
			foreach (MonoBehaviour behaviour in Behaviours (false)) {
				Send (behaviour, "Awake");
			}
		}

		public static void Press (KeyCode key) {
			Input.down.Add (key);
		}

		public static void Click (float x, float y) {
			GUI.clicked = true;
			GUI.clickX = x;
			GUI.clickY = y;
		}

		internal static void Ask (int index) {
			pending = index;
			asked = index;
		}

		internal static void Later (MonoBehaviour target, string method, float due) {
			invokes.Add ((target, method, due));
		}

		public static void Frame () {
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours (true)) {
				if (!behaviour.started) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours (true)) {
				Send (behaviour, "Update");
			}
			foreach (var invoke in invokes.ToArray ()) {
				if (Time.time >= invoke.due) {
					invokes.Remove (invoke);
					Send (invoke.target, invoke.method);
				}
			}
			Triggers ();
			GUI.drawn.Clear ();
			foreach (MonoBehaviour behaviour in Behaviours (true)) {
				Send (behaviour, "OnGUI");
			}
			GUI.clicked = false;
			Input.down.Clear ();
			if (pending >= 0) {
				int index = pending;
				pending = -1;
				Load (index);
				asked = index;
			}
		}

		// Two active colliders, one of them a trigger, touch when their spheres meet; each
		// object's scripts hear of a contact that was not there the frame before.
		static void Triggers () {
			List<Collider> colliders = new List<Collider> ();
			foreach (GameObject o in objects) {
				Collider collider = o.GetComponent<Collider> ();
				if (o.activeSelf && collider != null) {
					colliders.Add (collider);
				}
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && Vector3.Distance (a.transform.position, b.transform.position) <= a.radius + b.radius) {
						now.Add ((a, b));
						if (!touching.Contains ((a, b))) {
							foreach (MonoBehaviour behaviour in a.gameObject.components.OfType<MonoBehaviour> ()) {
								Send (behaviour, "OnTriggerEnter", b);
							}
							foreach (MonoBehaviour behaviour in b.gameObject.components.OfType<MonoBehaviour> ()) {
								Send (behaviour, "OnTriggerEnter", a);
							}
						}
					}
				}
			}
			touching = now;
		}

		static List<MonoBehaviour> Behaviours (bool activeOnly) {
			List<MonoBehaviour> found = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ()) {
				if (o.activeSelf || !activeOnly) {
					found.AddRange (o.components.OfType<MonoBehaviour> ());
				}
			}
			return found;
		}

		// Calls a script's message, private ones too, when its class has one.
		static void Send (MonoBehaviour target, string method, params object[] args) {
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) {
				m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}
}
