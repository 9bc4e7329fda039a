using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example host: commands in; printed lines, texts and PlayerPrefs out.
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	Host host;

	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
	}

	// Starts the game as a launch would and returns what the start printed.
	protected string Start(string store = "google", int seed = 1)
	{
		UnityEngine.Random.seed = seed;
		return Printed(() => host = new Host(store));
	}

	// Runs the commands and returns what they printed.
	protected string Do(params string[] commands) => Printed(() =>
	{
		foreach (var command in commands) host.Run(command);
	});

	protected string Printed(Action action)
	{
		output.GetStringBuilder().Clear();
		action();
		return output.ToString();
	}

	protected static GameObject Object(string name) => GameObject.Find(name);
	protected static string Text(string name) => Object(name).GetComponent<TextMesh>().text;
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);

	public void Dispose()
	{
		Billing.paid = false;
		Console.SetOut(console);
	}
}
