using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one program-wide state, as Unity is: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example as a player would: its scenes, its commands, what it prints.</summary>
public static class Play
{
	public static StringWriter Out;

	public static void Boot(int scene = 0)
	{
		Host.Out = Out = new StringWriter();
		Program.Boot(scene);
	}

	/// <summary>From the menu into the game scene.</summary>
	public static void Game()
	{
		Boot(1);
		Run("press Play", "wait 0.1");
	}

	public static void Run(params string[] commands)
	{
		foreach (var c in commands) Program.Run(c);
	}

	/// <summary>A finger held at a screen point for some frames and not lifted, as touch does before its last frame.</summary>
	public static void Hold(float x, float y, int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Host.SetInput(i == 0, i == 0, new Touch { position = new Vector2(x, y), phase = i == 0 ? TouchPhase.Began : TouchPhase.Stationary });
			Host.Frame();
		}
	}

	/// <summary>Contacts of the bird with objects of that tag, one frame after each.</summary>
	public static void Score(int points, string tag = "Points")
	{
		for (int i = 0; i < points; i++) Run("hit Bird(Clone) " + tag, "wait 0.016");
	}

	public static GameObject Bird => GameObject.Find("Bird(Clone)");

	/// <summary>Runs frames until the Spawner's first obstacle is there.</summary>
	public static GameObject FirstObstacle()
	{
		for (int i = 0; i < 100; i++, Run("wait 0.016"))
			foreach (var name in new[] { "rock(Clone)", "log(Clone)", "branch(Clone)" })
				if (GameObject.Find(name) is GameObject g) return g;
		return null;
	}

	/// <summary>What show prints for the first object of that name, or null.</summary>
	public static string Show(string name) => Host.Show().FirstOrDefault(l => l.StartsWith(name + " ("));

	public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
