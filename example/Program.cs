// The example host: it does the engine's part for the game's scripts. It builds, in plain code,
// the objects that each scene's scripts look up, starts in MainScreen and reads commands from
// standard input, one a line: tap NAME|X Y, move NAME|X Y, frames N, load SCENE and show.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds each scene's objects and turns the commands read into pointer input and frames.
/// </summary>
public static class Program {
	private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> {
		{ "MainScreen", MainScreenScene },
		{ "Gameover", GameoverScene },
	};

	public static void Main () {
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
				Run (line);
		}
	}

	/// <summary>
	/// Hands the scenes to the engine and loads the first one.
	/// </summary>
	public static void Start () {
		Engine.builder = Build;
		Engine.Load ("MainScreen");
	}

	/// <summary>
	/// Carries out one command; an unknown command or name prints a line saying so.
	/// </summary>
	public static void Run (string line) {
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		int count;
		if (words.Length == 0) {
				return;
		}
		switch (words [0]) {
		case "tap":
				if (Point (words)) {
						Engine.Frame (true);
				}
				return;
		case "move":
				if (Point (words)) {
						Frames (30);
				}
				return;
		case "frames":
				if (words.Length == 2 && int.TryParse (words [1], out count)) {
						Frames (count);
						return;
				}
				break;
		case "load":
				if (words.Length == 2) {
						Engine.Load (words [1]);
						Engine.Frame (false);
						return;
				}
				break;
		case "show":
				Show ();
				return;
		}
		Console.WriteLine ("unknown command: " + line);
	}

	private static void Build (string scene) {
		if (scenes.ContainsKey (scene)) {
				scenes [scene] ();
		} else {
				Console.WriteLine ("unknown scene: " + scene);
		}
	}

	private static void Frames (int count) {
		for (int i = 0; i < count; i++) {
				Engine.Frame (false);
		}
	}

	/// <summary>
	/// Puts the pointer on the named object, or on the world point X Y.
	/// </summary>
	private static bool Point (string[] words) {
		float x, y;
		Vector3 place;
		if (words.Length == 3 && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
				&& float.TryParse (words [2], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) {
				place = new Vector3 (x, y, 0);
		} else if (words.Length == 2 && GameObject.Find (words [1]) != null) {
				place = GameObject.Find (words [1]).transform.position;
		} else {
				Console.WriteLine ("unknown object: " + string.Join (" ", words, 1, words.Length - 1));
				return false;
		}
		Input.mousePosition = Camera.main.WorldToScreenPoint (place);
		return true;
	}

	/// <summary>
	/// A line for each object of the scene, then one for each saved key.
	/// </summary>
	private static void Show () {
		foreach (GameObject go in Engine.objects) {
				Renderer renderer = go.renderer;
				string line = string.Format (CultureInfo.InvariantCulture, "{0} ({1:0.00}, {2:0.00}) {3}", go.name,
						go.transform.position.x, go.transform.position.y, renderer != null && renderer.enabled ? "shown" : "hidden");
				if (renderer is SpriteRenderer && ((SpriteRenderer)renderer).sprite != null) {
						line += " sprite " + ((SpriteRenderer)renderer).sprite.name;
				}
				if (renderer != null && renderer.material.color.a < 1) {
						line += " alpha " + renderer.material.color.a.ToString ("0.0", CultureInfo.InvariantCulture);
				}
				Console.WriteLine (line);
		}
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.saved) {
				Console.WriteLine ("pref " + pref.Key + "=" + pref.Value);
		}
	}

	/// <summary>
	/// A thing of the scene, w by h units at (x, y), with a renderer and, unless said, a collider.
	/// </summary>
	private static GameObject Make (string name, float x, float y, float w, float h, bool shown = true, bool collider = true) {
		GameObject thing = new GameObject (name);
		thing.transform.position = new Vector3 (x, y, 0);
		thing.transform.localScale = new Vector3 (w, h, 1);
		thing.AddComponent<SpriteRenderer> ().enabled = shown;
		if (collider) {
				thing.AddComponent<Collider2D> ();
		}
		return thing;
	}

	/// <summary>
	/// An object that holds a scene's script, with that many AudioSources after it.
	/// </summary>
	private static T Holder<T> (string name, int sounds) where T : MonoBehaviour, new() {
		GameObject holder = new GameObject (name);
		T script = holder.AddComponent<T> ();
		for (int i = 0; i < sounds; i++) {
				holder.AddComponent<AudioSource> ();
		}
		return script;
	}

	private static void MainScreenScene () {
		Holder<MainScreen> ("MainScreen", 1);
		Make ("btnPlay", 0, -1.5f, 2, 1);
		Make ("play-pressed", 0, -1.5f, 2, 1, false, false);
	}

	private static void GameoverScene () {
		Holder<InterstitialAdMob> ("Gameover", 0);
	}
}
