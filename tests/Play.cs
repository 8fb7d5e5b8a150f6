/*
 * Base for the scene tests. Each test builds a Game writing to a StringWriter and seeds Random
 * with 1 so random picks repeat. Do drives the game, and Dispose fails the test if the output
 * contains error.
 */
using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	protected readonly Game game;

	protected Play()
	{
		game = new Game(output);
		UnityEngine.Random.seed = 1;
	}

	protected string Output
	{
		get { return output.ToString(); }
	}

	protected void Do(params string[] lines)
	{
		foreach (var line in lines)
			game.Do(line);
	}

	protected void Menu()
	{
		Do("wait 4");
	}

	protected void Ride()
	{
		Do("wait 4", "click play", "frames 2");
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static T Get<T>(string name) where T : Component
	{
		return Find(name).GetComponent<T>();
	}

	protected static GameObject[] All(string name)
	{
		return Engine.Scene.Where(go => go.name == name).ToArray();
	}

	public void Dispose()
	{
		Assert.DoesNotContain("error", Output);
	}
}
