using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays from the start of a fresh install: the game's and the engine's static state as at
/// launch, the example host's scenes, and the commands that a player types. What the run prints is kept.
/// </summary>
public abstract class Play : IDisposable
{
	static readonly List<KeyValuePair<FieldInfo, object>> launch = typeof(MatchManager).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsInitOnly && !f.IsLiteral)
		.Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		foreach (KeyValuePair<FieldInfo, object> field in launch)
		{
			field.Key.SetValue(null, field.Value);
		}
		Console.SetOut(output);
		Host.Start();
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Log { get { return output.ToString(); } }

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Host.Command(command);
		}
	}

	protected static T Find<T>() where T : Component
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	/// <summary>
	/// From the start through the menus to a level's button, then its first frames.
	/// </summary>
	protected static void PlayLevel(int level)
	{
		Run("prefs ShowTutorial 1", "wait 6", "send MatchManager play", "send MatchManager playParking", "click lvl" + level, "wait 0.1");
	}

	protected static void ParkTaxi()
	{
		Run("enter Wheel1 reached", "enter Wheel2 reached", "enter Wheel3 reached", "enter Wheel4 reached", "wait 1.1");
	}
}
