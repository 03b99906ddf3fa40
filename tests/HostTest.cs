using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts each test on the title screen with no saved keys; the engine's state is shared.
/// </summary>
public abstract class HostTest {
	protected HostTest () {
		PlayerPrefs.DeleteAll ();
		Console.SetOut (TextWriter.Null);
		Program.Start ();
	}

	/// <summary>
	/// Feeds the example host's commands and returns the lines they printed.
	/// </summary>
	protected static string[] Play (params string[] commands) {
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		foreach (string command in commands) {
				Program.Run (command);
		}
		Console.SetOut (TextWriter.Null);
		return output.ToString ().Split (new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
	}

	protected static bool Shown (string name) {
		return GameObject.Find (name).renderer.enabled;
	}

	protected static int Count (string name) {
		return Engine.objects.Count (go => go.name == name);
	}

	/// <summary>
	/// Moves the pointer, and the tool that follows it, onto the thing and off it again, that many times.
	/// </summary>
	protected static string[] Rub (string thing, string off, int times) {
		return Enumerable.Repeat (new[] { "move " + thing, "move " + off }, times).SelectMany (pair => pair).ToArray ();
	}
}
