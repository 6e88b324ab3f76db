// The host's part: builds each level, runs frames, takes typed input and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Passing "robot" as an argument puts the tunnel game in place of the flying game.
		Levels.Register(args.Contains("robot"));
		// Prints every load, including those that scripts request and that take effect at the end
		// of a frame.
		Engine.loaded = name => Console.WriteLine("level " + name);
		Engine.Load("mainmenu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			// The line splits at the first space only, so "click Help & About" keeps its whole
			// button text.
			var words = line.Trim().Split(' ', 2);
			string rest = words.Length > 1 ? words[1] : "";
			switch (words[0])
			{
				case "frames":
					// A bare "frames" runs one frame. The screen is printed once after the run,
					// even when quit stops it early.
					int count = rest == "" ? 1 : int.Parse(rest);
					for (int i = 0; i < count && !Engine.quit; i++)
						Engine.Frame();
					PrintScreen();
					break;
				case "press": Engine.Press(rest); break;
				case "release": Engine.Release(rest); break;
				case "click":
					if (!Engine.Click(rest))
						Console.WriteLine($"no button \"{rest}\"");
					break;
				case "type": Engine.Type(rest); break;
				case "touch":
					var touch = rest.Split(' ');
					// Any phase word other than "ended" counts as Began.
					Engine.Touch(Number(touch[0]), Number(touch[1]), touch[2] == "ended" ? TouchPhase.Ended : TouchPhase.Began);
					break;
				case "tilt": Engine.Tilt(Number(rest)); break;
				case "background": Engine.Background(); break;
				case "objects": PrintObjects(); break;
				case "quit": return;
				case "": break;
				default: Console.WriteLine("commands: frames [N], press KEY, release KEY, click TEXT, type TEXT, touch X Y began|ended, tilt X, background, objects, quit"); break;
			}
		}
		if (Engine.quit)
			Console.WriteLine("quit");
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same way in any locale.
	/// </summary>
	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void PrintScreen()
	{
		Console.WriteLine($"{Engine.level} frame {Engine.frame}");
		foreach (var call in Engine.screen)
			Console.WriteLine(call.text == null ? "  " + call.kind : $"  {call.kind} \"{call.text}\"");
	}

	static void PrintObjects()
	{
		foreach (var o in Engine.objects)
		{
			var audio = o.audio;
			var animation = (Animation)o.GetComponent(typeof(Animation));
			// The bool conversion treats a missing or destroyed component as false.
			Console.WriteLine($"  {o.name} {o.transform.position} z {o.transform.rotation.eulerAngles.z:F0}"
				+ (audio ? (audio.isPlaying ? " audio playing" : " audio stopped") : "")
				+ (animation ? " animation " + (animation.playing ?? "none") : ""));
		}
	}
}
