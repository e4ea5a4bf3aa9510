using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's scene and the game's statics are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays example/'s commands, as typed, and gives back what they printed.</summary>
static class Play {
	public static string Run(params string[] commands) {
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			foreach (string command in commands) Host.Run(command);
		} finally {
			Console.SetOut(console);
		}
		Assert.DoesNotContain("exception", printed.ToString());
		return printed.ToString();
	}

	/// <summary>The object stands at x, y, to a thousandth.</summary>
	public static void At(string name, float x, float y) {
		Vector3 position = GameObject.Find(name).transform.position;
		Assert.Equal(x, position.x, 0.001f);
		Assert.Equal(y, position.y, 0.001f);
	}
}
