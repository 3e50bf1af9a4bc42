// The start: does Unity's part on the engine stand-in. It loads scene 0, then runs one command a line from standard input.
using System;
using System.Linq;
using GooglePlayGames;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Runs until standard input ends, a line reads quit, or a script calls Application.Quit, which
	/// sets Host.quit.
	/// </summary>
	public static void Main ()
	{
		Start ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null && line.Trim () != "quit") Do (line);
	}

	/// <summary>
	/// Reset comes first so that every call, one per test, starts from the same empty host; the
	/// EndFrame inside Do applies the load at once.
	/// </summary>
	public static void Start ()
	{
		Host.Reset ();
		Host.levels = Scenes.Levels;
		Host.build = Scenes.Build;
		Do ("load 0");
	}

	// The first object of that name, hidden or not.
	public static GameObject Find (string name)
	{
		return Host.objects.FirstOrDefault (o => o.name == name);
	}

	public static void Do (string line)
	{
		// Splitting drops extra spaces, so rest is the words after the command joined by single
		// spaces.
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		var rest = string.Join (" ", words.Skip (1));
		try {
			switch (words[0]) {
			case "load":
				// A number loads by build index and other text by scene name, so "load 2" and
				// "load LevelLoad" give the same scene.
				if (int.TryParse (rest, out int index)) Application.LoadLevel (index);
				else Application.LoadLevel (rest);
				Host.EndFrame ();
				break;
			case "frames":
				// With no count this runs one frame; the loop stops early once a script quits.
				for (int i = rest == "" ? 1 : int.Parse (rest); i > 0 && !Host.quit; i--) Host.Frame ();
				break;
			// All words but the last form the object name, so "press Coming Soon selectItem" finds
			// Coming Soon.
			case "press": Host.Press (Find (string.Join (" ", words[1..^1])), words[^1]); break;
			case "hold": Input.Hold (rest); break;
			case "release": Input.Release (rest); break;
			case "swipe":
				// A swipe starts at the screen centre and ends offset by the two numbers, with one
				// frame per phase; the touches are cleared afterwards.
				var start = new Vector2 (Screen.width / 2, Screen.height / 2);
				Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = start } };
				Host.Frame ();
				var end = new Vector2 (start.x + float.Parse (words[1]), start.y + float.Parse (words[2]));
				Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = end } };
				Host.Frame ();
				Input.touches = new Touch[0];
				break;
			case "hit": Host.Meet (Find (words[1]), Find (words[2])); break;
			case "screen":
				Screen.width = int.Parse (words[1]);
				Screen.height = int.Parse (words[2]);
				break;
			case "device": SystemInfo.deviceModel = rest; break;
			case "gpu": SystemInfo.graphicsDeviceName = rest; break;
			case "signin": PlayGamesPlatform.signInAllowed = rest == "on"; break;
			case "show": Show (); break;
			case "prefs":
				foreach (var pref in PlayerPrefs.stored) Console.WriteLine (pref.Key + " = " + pref.Value);
				break;
			default: Console.WriteLine ("unknown command: " + words[0]); break;
			}
		} catch (Exception e) {
			// A bad number or a missing word only prints the exception's type and message, and the
			// next line still runs.
			Console.WriteLine (e.GetType ().Name + ": " + e.Message);
		}
	}

	static void Show ()
	{
		Console.WriteLine ($"scene {Application.loadedLevel} \"{Application.loadedLevelName}\", time {Time.time:0.##}, time scale {Time.timeScale}, "
			+ $"audio volume {AudioListener.volume}{(AudioListener.pause ? " paused" : "")}, quality {QualitySettings.GetQualityLevel ()}");
		foreach (var o in Host.objects.Where (o => o.activeInHierarchy)) {
			// Skip (1) leaves out the Transform that each GameObject adds first.
			var components = o.components.Skip (1).Select (c => c is BWTextureChanger look ? "BWTextureChanger " + look.Obstacles : c.ToString ());
			Console.WriteLine ($"  {o.name} [{o.tag}] {o.transform.position} scale {o.transform.localScale}: {string.Join (", ", components)}");
		}
	}
}
