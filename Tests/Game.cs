using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one world for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the player does: its level builders and its commands, with what they print.
/// </summary>
static class Game
{
	/// <summary>From each level's load to its next: the level ends with next in view.</summary>
	public static readonly string[] Mixing = { "wait 2", "tap valve1", "wait 1.5", "drag item1 0 0.5", "wait 5", "drag item2 0 0.5", "wait 5", "drag item3 0 0.5", "wait 5", "drag item4 0 0.5", "wait 9", "tap valve2", "wait 2" };
	public static readonly string[] DoughPress = { "tap door", "wait 2.5", "tap valve", "wait 3.5", "drag plate1 0 0.5", "wait 2.5", "tap valve", "wait 3.5", "drag plate2 0 0.5", "wait 2.5", "tap valve", "wait 3.5", "drag plate3 0 0.5", "wait 2.5", "tap valve", "wait 3.5", "drag plate4 0 0.5", "wait 4" };
	public static readonly string[] DoughRoll = { "wait 1.5", "drag dough 0 0.5", "wait 1.5", "tap switch", "wait 5", "drag dough 0 0.5", "wait 1.5", "tap switch", "wait 5", "drag dough 0 0.5", "wait 1.5", "tap switch", "wait 5", "drag dough 0 0.5", "wait 1.5", "tap switch", "wait 5" };
	public static readonly string[] Colouring = { "wait 4.5", "tap candybtn3", "wait 5.5", "tap candybtn1", "wait 5.5", "tap candybtn2", "wait 5.5", "tap candybtn8", "wait 5.5", "tap candybtn7", "wait 5.5", "tap candybtn6", "wait 5.5", "tap candybtn5", "wait 5.5", "tap candybtn4", "wait 8" };

	static Game()
	{
		Levels.Register();
	}

	/// <summary>Loads the level, runs its first frame and the commands.</summary>
	public static string Play(int level, params string[] commands)
	{
		return Printed(() =>
		{
			Application.LoadLevel(level);
			Host.Frame();
			Array.ForEach(commands, Commands.Run);
		});
	}

	public static string Run(params string[] commands)
	{
		return Printed(() => Array.ForEach(commands, Commands.Run));
	}

	/// <summary>An empty level with a main camera, for the scripts that no level holds.</summary>
	public static void Empty()
	{
		Play(100);
		new GameObject("tk2dCamera").AddComponent<Camera>();
	}

	public static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	public static T Get<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	public static float Alpha(string name)
	{
		return Get<tk2dSprite>(name).color.a;
	}

	public static void Near(float expected, float actual)
	{
		Assert.InRange(actual, expected - 0.05f, expected + 0.05f);
	}
}
