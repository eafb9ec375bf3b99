using System;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example at "MainMenu" with empty PlayerPrefs and plays it with the
/// commands a user types (pixels, top-left origin).
/// </summary>
public abstract class Play
{
	protected Play()
	{
		Screen.width = 1024;
		Screen.height = 768;
		Program.Start(null);
		Player.events.Clear();
	}

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines)
			Program.Command(line);
	}

	protected static bool Drew(string part) { return Player.ScreenList().Any(l => l.Contains(part)); }
	protected static int Seen(string e) { return Player.events.Count(x => x == e); }
	protected static float Fov() { return GameObject.Find("Player").GetComponent<Camera>().fieldOfView; }

	protected static void Level(int n)
	{
		Do("tap " + (210 + 140 * ((n - 1) % 4)) + " " + (339 + 120 * ((n - 1) / 4)));
	}

	/// <summary>From the main menu: Play, then the arena, into level selection.</summary>
	protected static void Arena(string arena)
	{
		int a = Array.IndexOf(new[] { "Desert", "Jungle", "Stadium", "Green", "Meadow" }, arena);
		Do("tap 512 529", "wait 1.1", "tap " + (132 + 190 * a) + " 384", "wait 1.1");
	}

	/// <summary>The arena, level n and, if start, the hint panel's Start.</summary>
	protected static void Mission(string arena, int n, bool start = true)
	{
		Arena(arena);
		Level(n);
		Do("wait 1.1");
		if (start)
			Do("tap 520 600");
	}

	/// <summary>Turns to each target of level n in turn (0.1 degree a pixel) and shoots it.</summary>
	protected static void KillAll(int n)
	{
		int turned = 0;
		for (int t = 0; t < 3; t++)
		{
			double x = t == 0 ? 0 : t == 1 ? 6 : -6, z = 20 + 10 * n + 10 * t;
			int px = (int)Math.Round(Math.Atan2(x, z) * 1800 / Math.PI) - turned;
			Do("press 300 400", "move " + (300 + px) + " 400", "release", "tap 940 660", "wait 1");
			turned += px;
		}
	}
}
