// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI): nothing is drawn. A Button returns
// true in the frame after the player program called GUI.Press with its caption; a TextField
// returns the text given by GUI.Type for its place in the frame's TextField calls (0-based),
// else the text it was handed. Window calls its function at once. What a frame draws is kept
// (Drawn, one line an item) for the player program to show.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		static readonly HashSet<string> pressed = new HashSet<string>(), pressing = new HashSet<string>();
		static readonly Dictionary<int, string> typed = new Dictionary<int, string>(), typing = new Dictionary<int, string>();
		static int fieldIndex;
		static readonly List<string> drawing = new List<string>();

		// The last frame's windows, labels, buttons and text fields: "Window: TITLE", "Label: TEXT",
		// "Button: CAPTION", "TextField N: TEXT" (N its place in the frame's TextField calls).
		public static List<string> Drawn { get; private set; } = new List<string>();

		public static void Press(string caption) => pressed.Add(caption);
		public static void Type(int fieldIndex, string text) => typed[fieldIndex] = text;

		internal static void BeginFrame()
		{
			pressing.Clear(); pressing.UnionWith(pressed); pressed.Clear();
			typing.Clear(); foreach (var kv in typed) typing[kv.Key] = kv.Value; typed.Clear();
			fieldIndex = 0;
			drawing.Clear();
		}

		internal static void EndFrame() { pressing.Clear(); typing.Clear(); Drawn = new List<string>(drawing); }

		public static bool Button(Rect position, string text)
		{
			drawing.Add("Button: " + text);
			return pressing.Remove(text);
		}
		public static void Label(Rect position, string text) => drawing.Add("Label: " + text);
		public static string TextField(Rect position, string text)
		{
			int n = fieldIndex++;
			if (typing.TryGetValue(n, out string t)) text = t;
			drawing.Add("TextField " + n + ": " + text);
			return text;
		}
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			drawing.Add("Window: " + text);
			func(id);
			return clientRect;
		}
	}
}
