using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's static state (GameManager, PlayerPrefs, the loaded scene).
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays a new run through the example program, as a player would, and keeps what it prints.
public static class Play
{
	public static string Run (params string[] lines)
	{
		StringWriter output = new StringWriter ();
		Engine.Out = output;
		Program.Start ();
		More (lines);
		return output.ToString ();
	}

	// A new run that opens level n from the level selection, then plays the lines.
	public static string Level (int n, params string[] lines)
	{
		return Run ("tap play", "wait 0.2", "tap chooseLevel " + n, "wait 0.2") + More (lines);
	}

	public static string More (params string[] lines)
	{
		StringWriter output = (StringWriter) Engine.Out;
		int start = output.GetStringBuilder ().Length;
		foreach (string line in lines)
			Program.Act (line);
		return output.ToString ().Substring (start);
	}

	// Taps a level's finish button: the game goes back to the level selection.
	public static string Finish (string tap)
	{
		string output = More ("tap " + tap, "wait 0.1");
		Assert.Equal ("selection_level", Engine.SceneName);
		return output;
	}

	public static GameObject Get (string name)
	{
		return Engine.FindAny (name);
	}
}
