using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Runs the start with typed commands, as a player would, and gives back what it printed.
/// </summary>
static class play
{
	/// <summary>
	/// What the start printed: [0] at start, then one part for each command, from the echoed command
	/// through what was heard and seen to the screen after it.
	/// </summary>
	public static string[] run (string commands, params string[] args)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Console.SetIn (new StringReader (commands));
		try
		{
			host.Main (args);
		}
		finally
		{
			Console.SetOut (console);
		}
		return Regex.Split (output.ToString (), "^> ", RegexOptions.Multiline);
	}

	/// <summary>
	/// With --seed 3 and a gyroscope: the intro closed, the phone held at yaw 100, and the Owl that
	/// appears at 72 s in front of it (commands 1 to 3).
	/// </summary>
	public const string owl_ahead = "press button_start\nturn 0 100\nwait 75\n";

	public static string repeat (string commands, int times)
	{
		return string.Concat (System.Linq.Enumerable.Repeat (commands, times));
	}

	/// <summary>
	/// A saved-preferences file holding these lines.
	/// </summary>
	public static string prefs (params string[] lines)
	{
		string file = Path.GetTempFileName ();
		File.WriteAllLines (file, lines);
		return file;
	}
}
