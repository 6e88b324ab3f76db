// Stand-in for Unity's engine: time, screen, input of one frame, levels and quitting, and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 600;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// What the host set before a frame holds in that one frame; acceleration holds until changed.
	public static class Input
	{
		internal static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
		internal static HashSet<string> nextDown = new HashSet<string>(), nextUp = new HashSet<string>();
		internal static List<Touch> touches = new List<Touch>(), nextTouches = new List<Touch>();
		public static Vector3 acceleration { get; internal set; }
		public static bool GetKeyDown(string name) => down.Contains(name);
		public static bool GetKeyUp(string name) => up.Contains(name);
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];

		internal static void Next()
		{
			(down, nextDown) = (nextDown, new HashSet<string>());
			(up, nextUp) = (nextUp, new HashSet<string>());
			(touches, nextTouches) = (nextTouches, new List<Touch>());
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		// Takes effect at the end of the frame; a level the host does not build stays unloaded.
		public static void LoadLevel(string name)
		{
			if (Engine.levels.ContainsKey(name))
				Engine.nextLevel = name;
			else
				Console.WriteLine($"Level '{name}' couldn't be loaded");
		}

		public static void Quit() => Engine.quit = true;
	}

	// Kept in a plain text file, a key and its value a line: Save writes it, the next run reads it.
	public static class PlayerPrefs
	{
		static string file = "playerprefs.txt";
		static Dictionary<string, string> values;

		public static string path
		{
			get => file;
			set { file = value; values = null; }
		}

		static Dictionary<string, string> All
		{
			get
			{
				if (values == null)
					values = File.Exists(file)
						? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(kv => kv[0], kv => kv[1])
						: new Dictionary<string, string>();
				return values;
			}
		}

		public static bool HasKey(string key) => All.ContainsKey(key);
		public static string GetString(string key) => All.TryGetValue(key, out var v) ? v : "";
		public static int GetInt(string key) => All.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : 0;
		public static void SetString(string key, string value) => All[key] = value;
		public static void SetInt(string key, int value) => All[key] = value.ToString();
		public static void Save() => File.WriteAllLines(file, All.Select(kv => kv.Key + "\t" + kv.Value));
	}
}
