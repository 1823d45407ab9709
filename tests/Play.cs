using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Engine state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from empty PlayerPrefs and plays the example's own scenes through its commands.</summary>
public abstract class Play
{
	protected Play()
	{
		Console.SetError(TextWriter.Null);
		PlayerPrefs.DeleteAll();
		Scenes.Register();
	}

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands)
			Assert.Equal("", Host.Run(command));
	}

	protected static bool Shown(string name) => GameObject.Find(name);

	protected static Text Text(string name) => GameObject.Find(name).GetComponent<Text>();

	protected static Vector3 Scale(string name) => GameObject.Find(name).transform.localScale;
}
