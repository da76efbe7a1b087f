// Stand-in for the Unity engine's objects and components: only the members that the game's
// scripts, the example and the tests call. Unity is not on these machines.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Calls the named method, private ones too, once Time.time has moved on by seconds.
		public void Invoke (string methodName, float seconds) {
			Engine.Later (this, methodName, Time.time + seconds);
		}
	}

	public class GameObject : Object {
		public List<Component> components = new List<Component> ();
		public Transform transform;
		bool active = true;

		// A new object belongs to the scene being built, as objects in a scene file do.
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component component in components) {
				if (component is T) {
					return (T)(object)component;
				}
			}
			return default (T);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Turns the forward axis (+z) toward the target, keeping the world up axis up.
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			if (d.magnitude == 0) {
				return;
			}
			float yaw = System.MathF.Atan2 (d.x, d.z);
			float pitch = -System.MathF.Atan2 (d.y, System.MathF.Sqrt (d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler (pitch * 180 / System.MathF.PI, yaw * 180 / System.MathF.PI, 0);
		}

		// Rotates by Euler angles in degrees about the object's own axes.
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}
	}

	public class Animator : Component {
		public Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool (string name) {
			bool value;
			bools.TryGetValue (name, out value);
			return value;
		}
	}

	public class Animation : Component {
		// The clip last played.
		public string played;

		public bool Play (string animation) {
			played = animation;
			return true;
		}
	}

	// A sphere of the given radius around the object's position.
	public class Collider : Component {
		public float radius;
		public bool isTrigger;
	}

	public class Camera : Component {
		// The scene's first camera.
		public static Camera main {
			get {
				foreach (GameObject o in Engine.objects) {
					Camera camera = o.GetComponent<Camera> ();
					if (camera != null) {
						return camera;
					}
				}
				return null;
			}
		}
	}

	// There is no sound device here, so playing does nothing.
	public class AudioSource : Component {
		public void Play (ulong delay) {
		}

		public void PlayOneShot (AudioClip clip) {
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public class AudioClip : Object {
	}

	public class Texture : Object {
	}

	public class StateMachineBehaviour : Object {
	}
}
