using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the program afresh, with no progress kept, and types the start's commands.
public abstract class Play
{
	protected Play()
	{
		// ToArray takes a copy because Destroy removes entries from Engine.Objects.
		foreach (var left in Engine.Objects.ToArray())
			UnityEngine.Object.Destroy(left);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Engine.quit = false;
		Program.Start();
	}

	// Commands as typed, separated by "; ", and what the program printed.
	protected static string Run(string commands)
	{
		var printed = new StringWriter();
		var console = Console.Out;
		Console.SetOut(printed);
		try
		{
			// Each command goes on its own line.
			Program.Run(new StringReader(commands.Replace("; ", "\n")));
		}
		finally
		{
			// The console is restored even when a command throws.
			Console.SetOut(console);
		}
		return printed.ToString();
	}
}
