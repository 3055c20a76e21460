// Drives the example's scenes through the stand-in loop, as `dotnet run --project example` does.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so the constructor resets the example at 720 by 1280
/// before every fact, and Dispose checks its log afterwards.
/// </summary>
public abstract class Play : IDisposable
{
	protected Play() { Example.Setup(720, 1280); }

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands) Example.Run(command);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static string Texture(string name) { return Find(name).renderer.material.mainTexture.name; }

	protected static string Material(string name) { return Find(name).renderer.material.name; }

	protected static string[] Logged(string start) { return Engine.log.Where(l => l.StartsWith(start)).ToArray(); }

	/// <summary>
	/// Null when nothing has been loaded.
	/// </summary>
	protected static string LastLoad() { return Logged("load ").LastOrDefault(); }

	protected static GameObject[] Digits() { return Engine.Live().Where(o => o.name == "number(Clone)").ToArray(); }

	public void Dispose()
	{
		// A test fails if any log line begins with error, even when all its asserts passed.
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("error"));
	}
}
