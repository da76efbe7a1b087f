using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the example's steps on its scenes, from a fresh game: cleared PlayerPrefs, running time
/// and every static field of the scripts at its default.
/// </summary>
public abstract class Play {

	protected static void Run (params string[] steps) {
		Example.Register ();
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		foreach (Type type in typeof (UI).Assembly.GetTypes ()) {
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!field.IsLiteral && !field.IsInitOnly) {
					field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
				}
			}
		}
		More (steps);
	}

	protected static void More (params string[] steps) {
		foreach (string step in steps) {
			Example.Step (step);
		}
	}

	protected static GameObject Find (string name) {
		return Engine.objects.Find (o => o.name == name);
	}

	protected static bool On (string name) {
		return Find (name).activeSelf;
	}

	protected static string Text (string name) {
		return Find (name).GetComponent<Text> ().text;
	}

	protected static int Pref (string key) {
		return PlayerPrefs.GetInt (key);
	}

	// What the last OnGUI pass drew, one line each.
	protected static string Drawn {
		get { return string.Join ("\n", GUI.drawn); }
	}

	// The clips last played by the players whose names start so.
	protected static IEnumerable<string> Clips (string prefix) {
		return Engine.objects.Where (o => o.name.StartsWith (prefix) && o.GetComponent<Animation> () != null).Select (o => o.GetComponent<Animation> ().played).Distinct ();
	}
}
