using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a new start of the game on a new device: no live objects and an empty save folder.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Frames.Clear();
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
		Global.isFREE = false;
		Global.isEN = false;
	}

	protected static string Tag(string tag)
	{
		return "Global.png?tag=" + tag + IndexGreatUUID.jiamistr;
	}

	protected static void Restart()
	{
		Frames.Clear();
		Scenes.StartUp();
	}

	protected static void RemoveTags(params string[] tags)
	{
		Dictionary<string, string> table = Application.ReadTable("Global.png");
		Array.ForEach(tags, t => table.Remove(t));
		Application.WriteTable("Global.png", table);
	}

	protected static string Printed(Action action)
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
}
