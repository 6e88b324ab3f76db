// Stand-in for Unity's engine: immediate-mode GUI. Every call of a frame is recorded for the host to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct GUICall
	{
		public string kind, text;
		public Rect rect;
	}

	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin builtin = new GUISkin();
		internal static Vector2? click, nextClick;
		internal static string typed, nextTyped;
		internal static List<GUICall> calls = new List<GUICall>();

		// Null gives the default skin.
		public static GUISkin skin { get => current ?? builtin; set => current = value; }

		public static void Label(Rect position, string text) => Record("label", position, text);

		public static bool Button(Rect position, string text)
		{
			Record("button", position, text);
			return click.HasValue && position.Contains(click.Value);
		}

		public static string TextField(Rect position, string text)
		{
			text = typed ?? text;
			Record("textfield", position, text);
			return text;
		}

		public static void Box(Rect position, Texture image) => Record("box", position, null);

		public static void DrawTexture(Rect position, Texture image) => Record("texture", position, null);

		static void Record(string kind, Rect rect, string text) => calls.Add(new GUICall { kind = kind, rect = rect, text = text });
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle(), label = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;

		// Half the font size a character, the font size high; 0 means the default of 12.
		public Vector2 CalcSize(GUIContent content)
		{
			int size = fontSize > 0 ? fontSize : 12;
			return new Vector2(content.text.Length * size / 2f, size);
		}
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}
}
