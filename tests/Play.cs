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

	/// <summary>What show prints for the first object of that name, or null.</summary>
	public static string Show(string name) => Host.Show().FirstOrDefault(l => l.StartsWith(name + " ("));

	public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
