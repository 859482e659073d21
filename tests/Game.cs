using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide world, so tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A run of the player: its scene built, saved values in a file of the test's own, output kept.</summary>
public sealed class Game : IDisposable
{
	public readonly StringWriter Output = new StringWriter();
	public readonly string PrefsFile = Path.GetTempFileName();

	/// <summary>Starts the player on a scene; saved values may be set first.</summary>
	public Game(string scene, Action savedBefore = null)
	{
		Program.Start(PrefsFile);
		Engine.Out = Output;
		savedBefore?.Invoke();
		Engine.LoadScene(scene);
	}

	/// <summary>Lines of player input, as standard input gives them.</summary>
	public void Do(params string[] commands)
	{
		foreach (string c in commands) Program.Command(c);
	}

	public string Printed => Output.ToString();

	public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

	public void Dispose()
	{
		Engine.Out = Console.Out;
		File.Delete(PrefsFile);
	}
}
