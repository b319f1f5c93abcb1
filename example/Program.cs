// The engine's part: loads scene 0 on a 1080x1920 screen, then runs one command a line from standard
// input at 60 frames a second (wait, key, click, touch, hit, press, show; see the README).
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Boot();
		for (string line; (line = Console.ReadLine()) != null;) Run(line);
	}

	/// <summary>Loads the scene and runs its first frame.</summary>
	public static void Boot(int scene = 0)
	{
		Host.Boot(1080, 1920, scene, Scenes.All);
		Host.Frame();
	}

	public static void Run(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "wait":
				for (int i = Frames(w[1]); i > 0; i--) Host.Frame();
				break;
			case "key":
			case "click":
				Host.SetInput(true, w[0] == "click");
				Host.Frame();
				break;
			case "touch":
				// The finger's first frame is also a mouse press and a key press; it lifts in the last frame.
				var at = new Vector2(Number(w[1]), Number(w[2]));
				for (int i = 0, n = Frames(w[3]); i < n; i++)
				{
					var phase = i == n - 1 ? TouchPhase.Ended : i == 0 ? TouchPhase.Began : TouchPhase.Stationary;
					Host.SetInput(i == 0, i == 0, new Touch { position = at, phase = phase });
					Host.Frame();
				}
				break;
			case "hit":
				Host.Hit(w[1], w[2]);
				break;
			case "press":
				Host.Press(w[1], Scenes.Argument(w[1]));
				Host.Frame();
				break;
			case "show":
				foreach (var s in Host.Show()) Host.Out.WriteLine(s);
				break;
			default:
				Host.Out.WriteLine("unknown command: " + line);
				break;
		}
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);
	static int Frames(string seconds) => Math.Max(1, (int)Math.Round(Number(seconds) / Host.FrameTime));
}
