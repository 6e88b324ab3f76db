// Stand-in for Unity's engine: the host side. The player and the tests build levels, run frames,
// set the next frame's input and read the recorded screen and the live objects through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static string level;
		public static int frame;
		public static bool quit;
		public static Action<string> loaded = name => { };
		public static List<GameObject> objects = new List<GameObject>();
		public static List<GUICall> screen = new List<GUICall>();
		internal static string nextLevel;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// Every object of the level goes, the named level is built and its scripts wake; statics stay.
		// Its screen is blank until its first frame.
		public static void Load(string name)
		{
			foreach (var o in objects)
				Gone(o);
			objects.Clear();
			screen = new List<GUICall>();
			touching.Clear();
			nextLevel = null;
			level = name;
			levels[name]();
			foreach (var o in objects.ToList())
				o.Send("Awake");
			loaded(name);
		}

		// An object the level holds aside to clone: it gets no calls and no collisions.
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			objects.Remove(prefab);
			return prefab;
		}

		// Start, Update, collisions, OnGUI, destroys, level load, time.
		public static void Frame()
		{
			Input.Next();
			(GUI.click, GUI.nextClick, GUI.typed, GUI.nextTyped) = (GUI.nextClick, null, GUI.nextTyped, null);
			GUI.calls = new List<GUICall>();
			List<MonoBehaviour> waiting;
			while ((waiting = Scripts().Where(s => !s.started).ToList()).Count > 0)
				foreach (var s in waiting)
				{
					s.started = true;
					Call(s, "Start");
				}
			foreach (var s in Scripts().Where(s => s.started).ToList())
				Call(s, "Update");
			Collide();
			foreach (var s in Scripts().Where(s => s.started).ToList())
				Call(s, "OnGUI");
			foreach (var o in objects.Where(o => o.doomed).ToList())
			{
				objects.Remove(o);
				Gone(o);
			}
			screen = GUI.calls;
			frame++;
			if (nextLevel != null)
				Load(nextLevel);
			Time.time += Time.timeScale / 60f;
		}

		public static void Press(string key) => Input.nextDown.Add(key);
		public static void Release(string key) => Input.nextUp.Add(key);
		public static void Touch(float x, float y, TouchPhase phase) => Input.nextTouches.Add(new Touch { position = new Vector2(x, y), phase = phase });
		public static void Tilt(float x) => Input.acceleration = new Vector3(x, 0, 0);
		public static void Type(string text) => GUI.nextTyped = text;

		// Clicks the middle of the last screen's button with that text in the next frame; false if there is none.
		public static bool Click(string text)
		{
			var button = screen.FirstOrDefault(c => c.kind == "button" && c.text == text);
			if (button.kind == null)
				return false;
			GUI.nextClick = new Vector2(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
			return true;
		}

		// The app goes to the background.
		public static void Background()
		{
			foreach (var o in objects.ToList())
				o.Send("OnApplicationPause", true);
		}

		internal static void Call(MonoBehaviour script, string method, params object[] args)
		{
			var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static IEnumerable<MonoBehaviour> Scripts() =>
			objects.Where(o => o.active && !o.doomed).SelectMany(o => o.components.OfType<MonoBehaviour>());

		static void Gone(GameObject o)
		{
			o.destroyed = true;
			o.components.ForEach(c => c.destroyed = true);
		}

		// Each pair that has just begun to overlap: first the newer object's scripts, then the older's.
		static void Collide()
		{
			var colliders = objects.Where(o => o.active).Select(o => (Collider)o.GetComponent(typeof(Collider))).Where(c => c != null).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider older = colliders[i], newer = colliders[j];
					if (!older.Overlaps(newer))
						continue;
					now.Add((older, newer));
					if (touching.Contains((older, newer)))
						continue;
					newer.gameObject.Send("OnTriggerEnter", older);
					older.gameObject.Send("OnTriggerEnter", newer);
				}
			touching = now;
		}
	}
}
