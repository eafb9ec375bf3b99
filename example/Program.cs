// The start: plays the Unity player's part. It builds the scenes, starts at "MainMenu", runs the
// touches and waits typed on standard input and prints what the engine stand-in reports.
using System;
using UnityEngine;

public static class Program
{
	static Vector2? held;	// the touch held down, in pixels with the bottom-left origin

	public static void Main(string[] args)
	{
		// The saved progress is kept in the file named by the first argument, else in the working folder.
		Start(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		Print();
		for (string line; (line = Console.ReadLine()) != null; Print())
			Command(line);
	}

	/// <summary>Opens the saved prefs (null: none, kept in memory) and loads "MainMenu".</summary>
	public static void Start(string prefsFile)
	{
		PlayerPrefs.Open(prefsFile);
		if (Application.loadedLevelName == null)	// no scene yet: the first start registers them
			Scenes.Register();
		held = null;
		Player.Load("MainMenu");
	}

	/// <summary>One typed command; X and Y are screen pixels with the top-left origin.</summary>
	public static void Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Vector2 p = w.Length > 2 ? new Vector2(float.Parse(w[1]), Screen.height - float.Parse(w[2])) : Vector2.zero;
		switch (w.Length > 0 ? w[0] : "")
		{
			case "tap":
				Touch(p, TouchPhase.Began);
				Touch(p, TouchPhase.Ended);
				break;
			case "press":
			case "move":
				Touch(p, w[0] == "press" ? TouchPhase.Began : TouchPhase.Moved);
				held = p;
				break;
			case "release":
				if (held != null)
					Touch(held.Value, TouchPhase.Ended);
				held = null;
				break;
			case "wait":
				for (int frames = (int)Math.Round(float.Parse(w[1]) * 60); frames > 0; frames--)
					if (held != null)
						Touch(held.Value, TouchPhase.Stationary);
					else
						Player.Frame();
				break;
			case "screen":
				foreach (string drawn in Player.ScreenList())
					Player.Report("  " + drawn);
				break;
			default:
				Player.Report("commands: tap X Y, press X Y, move X Y, release, wait S, screen");
				break;
		}
	}

	static void Touch(Vector2 position, TouchPhase phase)
	{
		Player.Frame(new Touch { position = position, phase = phase });
	}

	// Prints the events, a run of the same event once with its count.
	static void Print()
	{
		for (int i = 0, n; i < Player.events.Count; i += n)
		{
			for (n = 1; i + n < Player.events.Count && Player.events[i + n] == Player.events[i]; n++) { }
			Console.WriteLine(Player.events[i] + (n > 1 ? " (x" + n + ")" : ""));
		}
		Player.events.Clear();
	}
}
