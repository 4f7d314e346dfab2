using System;
using System.IO;
using System.Linq;
using Xunit;

// The engine stand-in and the game keep one scene and their statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example host on the inputs in example/scenes, with commands before and after.</summary>
static class Scene
{
	public static readonly string Root = Path.Combine(AppContext.BaseDirectory, "../../../..");

	public static string Input(string name) => File.ReadAllText(Path.Combine(Root, "example/scenes", name + ".txt"));

	/// <summary>A new player's run: the commands before, the inputs, the commands after.</summary>
	public static string Run(string before, string[] inputs, string after = "") =>
		Host.Run("call PlayerPrefs.DeleteAll\n" + before + "\n" + string.Concat(inputs.Select(i => Input(i) + "\n")) + after);

	/// <summary>The README's example input.</summary>
	public static string Readme()
	{
		string readme = File.ReadAllText(Path.Combine(Root, "README.md"));
		int start = readme.IndexOf("<<'EOF'\n") + 8;
		return readme.Substring(start, readme.IndexOf("\nEOF", start) - start);
	}

	/// <summary>What was printed after the line that starts with the marker.</summary>
	public static string After(this string output, string marker) => output.Substring(output.IndexOf("\n" + marker) + 1);
}
