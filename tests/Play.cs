using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the player's levels from a clean start: a PlayerPrefs file of its own, default
// options, no tilt and a fixed random seed.
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.path = Path.GetTempFileName();
		optionsscript.soundoff = false;
		optionsscript.mode = 0;
		Time.time = 0;
		Time.timeScale = 1;
		Engine.quit = false;
		Engine.Tilt(0);
		UnityEngine.Random.InitState(1);
	}

	// Builds the level as the player does and runs its first frame.
	protected static void Start(string level, bool robot = false)
	{
		Levels.Register(robot);
		Engine.Load(level);
		Frames();
	}

	protected static void Frames(int count = 1)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	protected static void FramesUntil(Func<bool> condition, int limit = 3000)
	{
		for (int i = 0; i < limit && !condition(); i++)
			Engine.Frame();
		Assert.True(condition());
	}

	protected static void Press(string key)
	{
		Engine.Press(key);
		Frames();
	}

	protected static void Click(string text)
	{
		Assert.True(Engine.Click(text), text);
		Frames();
	}

	protected static string[] Texts => Engine.screen.Where(c => c.text != null).Select(c => c.text).ToArray();

	protected static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

	protected static T Script<T>(string name) where T : Component => (T)Find(name).GetComponent(typeof(T));
}
