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
		{ "CopterSelection", CopterSelectionScene },
		{ "CopterWash", CopterWashScene },
		{ "CopterShine", CopterShineScene },
		{ "CopterLogo", CopterLogoScene },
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

	/// <summary>
	/// Takes an object out of the scene to serve as a prefab.
	/// </summary>
	private static GameObject Prefab (GameObject thing) {
		Engine.objects.Remove (thing);
		return thing;
	}

	/// <summary>
	/// A tool prefab about one unit, with its script.
	/// </summary>
	private static GameObject Tool<T> (string name, float x, float y) where T : MonoBehaviour, new() {
		GameObject tool = Prefab (Make (name, x, y, 1, 1));
		tool.AddComponent<T> ();
		return tool;
	}

	private static Sprite Art (string name) {
		return new Sprite { name = name };
	}

	/// <summary>
	/// The vehicle, over the middle of the screen, with no collider.
	/// </summary>
	private static void Vehicle () {
		Make ("Copter", 0, 0, 4, 2, true, false).GetComponent<SpriteRenderer> ().sprite = Art ("copter");
	}

	/// <summary>
	/// The hidden Next button, bottom right, with its script and click sound.
	/// </summary>
	private static void Next (bool collider) {
		GameObject next = Make ("btnNext", 4.2f, -2.2f, 1, 1, false);
		next.collider2D.enabled = collider;
		next.AddComponent<btnNext> ();
		next.AddComponent<AudioSource> ();
	}

	private static void MainScreenScene () {
		Holder<MainScreen> ("MainScreen", 1);
		Make ("btnPlay", 0, -1.5f, 2, 1);
		Make ("play-pressed", 0, -1.5f, 2, 1, false, false);
	}

	private static void CopterSelectionScene () {
		Holder<Selectionroom> ("Selectionroom", 1);
		Make ("Copter1", -2.5f, 0, 4, 2).GetComponent<SpriteRenderer> ().sprite = Art ("copter");
		Make ("Copter2", 2.5f, 0, 4, 2).GetComponent<SpriteRenderer> ().sprite = Art ("bus");
	}

	private static void CopterWashScene () {
		Washroom room = Holder<Washroom> ("Washroom", 2);
		room.Bus_sprite = Art ("bus");
		room.firework = Prefab (Make ("firework", 0, 0, 1, 1, true, false));
		GameObject shampoo = Tool<Shampoo> ("shampoo", 0, 0);
		shampoo.GetComponent<Shampoo> ().bubble = Prefab (Make ("bubble", 0, 0, 0.3f, 0.3f, true, false));
		shampoo.AddComponent<Rigidbody2D> ().gravityScale = 0;
		GameObject drop = Prefab (Make ("drop", 0, 0, 0.2f, 0.2f));
		drop.AddComponent<selfDestruct> ();
		drop.AddComponent<Rigidbody2D> ();
		GameObject shower = Tool<Shower> ("shower", 0, 2.3f);
		shower.GetComponent<Shower> ().drop = drop;
		shower.AddComponent<AudioSource> ();
		room.controls = new[] { Tool<TyreDuster> ("duster", 0, 0), Tool<Spong> ("sponge", 0, 0), shampoo, shower, Tool<Tissue> ("towel", 0, 0) };
		Vehicle ();
		for (int stage = 1; stage <= 10; stage++) {
				Make ("" + stage, 0, 0, 4, 2, false, stage == 1);
		}
		Make ("mud", 0, 0, 4, 2, true, false);
		Make ("water", 0, 0, 4, 2, false);
		Make ("tdirt1", -1.5f, -1, 0.6f, 0.6f).tag = "tdirt";
		Make ("tdirt2", 1.5f, -1, 0.6f, 0.6f).tag = "tdirt";
		string[] buttons = { "btn-blower", "bloweranim", "btn-soap", "soapAnim", "btn-shower", "showerAnim", "btn-towel", "towelAnim" };
		for (int i = 0; i < buttons.Length; i += 2) {
				Make (buttons [i], -4.2f, 2.2f - 1.3f * i / 2, 1, 1);
				Make (buttons [i + 1], -4.2f, 2.2f - 1.3f * i / 2, 1, 1, i == 0, false);
		}
		Make ("btnSpongAnim", 4.2f, 0.9f, 1, 1, false);
		Make ("shampoo-pos", 0, 2.2f, 1, 0.6f);
		Make ("drop_pos", 0, 1.3f, 0.2f, 0.2f, true, false);
		for (int spout = 1; spout <= 19; spout++) {
				Make ("drop-pos" + spout, -1.8f + 0.2f * (spout - 1), 1.6f, 0.2f, 0.2f, true, false);
		}
		Make ("dropfall-pos", 0, -2.7f, 5, 0.6f);
		Next (false);
	}

	private static void CopterShineScene () {
		Shineroom room = Holder<Shineroom> ("Shineroom", 0);
		room.Bus_sprite = Art ("bus");
		room.firework = Prefab (Make ("firework", 0, 0, 1, 1, true, false));
		room.shiner = Tool<Shiner> ("Shiner", 0, 0);
		room.shiner.AddComponent<AudioSource> ();
		Vehicle ();
		Make ("btnShiner", -4.2f, 0, 1, 1);
		for (int star = 1; star <= 4; star++) {
				Make ("star" + star, star % 2 == 1 ? -1.5f : 1.5f, star <= 2 ? 0.6f : -0.6f, 0.4f, 0.4f, false).tag = "star";
		}
		Next (true);
	}

	private static void CopterLogoScene () {
		Holder<Logoroom> ("Logoroom", 1).Bus_sprite = Art ("bus");
		Vehicle ();
		for (int logo = 1; logo <= 6; logo++) {
				Make ("logo" + logo, -3.5f + 1.4f * (logo - 1), 2.2f, 1, 1);
		}
		Next (true);
	}

	private static void GameoverScene () {
		Holder<InterstitialAdMob> ("Gameover", 0);
	}
}
