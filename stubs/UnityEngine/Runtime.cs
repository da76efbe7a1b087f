// Stand-in for the Unity engine's runtime services (time, input, saved settings, scenes) and its
// immediate-mode GUI: only the members that the game's scripts, the example and the tests call.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Random {
		static System.Random random = new System.Random ();

		// max is excluded.
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	// Kept in memory; an unset key reads as 0 or "".
	public static class PlayerPrefs {
		public static SortedDictionary<string, object> values = new SortedDictionary<string, object> ();

		public static int GetInt (string key) {
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static string GetString (string key) {
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	public static class Application {
		public static int loadedLevel {
			get { return Engine.loadedLevel; }
		}

		// The scene loads at the end of the frame.
		public static void LoadLevel (int index) {
			Engine.Ask (index);
		}
	}

	public static class Screen {
		public static int width;
		public static int height;
	}

	public enum KeyCode {
		Escape = 27
	}

	public static class Input {
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();

		// True for the frame in which the key was pressed.
		public static bool GetKeyDown (KeyCode key) {
			return down.Contains (key);
		}
	}

	public class GUISkin {
		public GUIStyle[] customStyles;
	}

	public class GUIStyle {
		public string name;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUIStyleState {
		public Color textColor;
	}

	// Keeps what the last OnGUI pass drew, so the host can print the screen.
	public static class GUI {
		public static List<string> drawn = new List<string> ();
		internal static bool clicked;
		internal static float clickX, clickY;

		// A pending click is taken by the first button drawn over it.
		public static bool Button (Rect position, string text, GUIStyle style) {
			drawn.Add ("button " + style.name + " " + position);
			if (clicked && position.Contains (clickX, clickY)) {
				clicked = false;
				return true;
			}
			return false;
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			drawn.Add ("label \"" + text + "\" " + style.name + " " + position);
		}

		public static void DrawTexture (Rect position, Texture image) {
			drawn.Add ("texture " + image.name + " " + position);
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public int buildIndex;
	}

	public static class SceneManager {
		// The scene loads at the end of the frame.
		public static void LoadScene (int sceneBuildIndex) {
			Engine.Ask (sceneBuildIndex);
		}

		public static Scene GetActiveScene () {
			return new Scene { buildIndex = Engine.loadedLevel };
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
