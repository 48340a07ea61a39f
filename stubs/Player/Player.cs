// Stand-in for the Unity player's own part: it wires the engine stand-in to the scene table and
// the channel stand-in, loads the start scene, runs frames at a fixed step paced in real time, and
// does what the user does (the commands, see Run). Callable in-process: Boot, Run, RunFrames.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

public sealed class PlayerSettings
{
	public string LoginAddress = "http://127.0.0.1:18080/projectl_login/pc";
	public string User = "tester";
	public string Session = "session1";
	public string UserType = "1";
	public string ResourcesRoot;
	public string PlayerPrefsPath = "PlayerPrefs.txt";
	public string StartScene = GameDefine.START_SCENE;
}

public static class Player
{
	public const float FrameTime = 1f / 30f;

	public static bool Quit { get; private set; }

	static readonly Stopwatch clock = new Stopwatch();
	static double nextFrame;

	public static void Boot(PlayerSettings s)
	{
		GameDefine.LOGIN_ADDRESS = s.LoginAddress;
		Engine.ResourcesRoot = s.ResourcesRoot ?? FindResources();
		// The folder that holds Resources/, as Unity's Assets folder does.
		Application.dataPath = Path.GetDirectoryName(Path.GetFullPath(Engine.ResourcesRoot));
		Engine.PlayerPrefsPath = s.PlayerPrefsPath;
		Engine.JavaCall = ChannelActivity.Handle;
		ChannelActivity.user = s.User;
		ChannelActivity.session = s.Session;
		ChannelActivity.type = s.UserType;
		ChannelActivity.exit = () => Quit = true;
		Quit = false;
		Scenes.Register();
		Engine.LoadScene(s.StartScene);
		Scenes.RegisterStages();
		clock.Restart();
		nextFrame = 0;
	}

	// The repo's Resources folder: beside the working folder or the program, or above them.
	static string FindResources()
	{
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
			for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
				if (Directory.Exists(Path.Combine(d.FullName, "Resources", "Config"))) return Path.Combine(d.FullName, "Resources");
		return "Resources";
	}

	// One frame, then waits for its time (frames keep pace with the clock; a late one is not made up).
	public static void Frame()
	{
		Engine.Step(FrameTime);
		nextFrame = Math.Max(nextFrame + FrameTime, clock.Elapsed.TotalSeconds - FrameTime);
		double wait = nextFrame - clock.Elapsed.TotalSeconds;
		if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
	}

	public static void RunFrames(float seconds)
	{
		for (int i = 0, n = Math.Max(1, (int)Math.Round(seconds / FrameTime)); i < n && !Quit; i++) Frame();
	}

	// Does one command and runs at least one frame after it; returns what it prints.
	//   click SCRIPT [N]                 a tap (OnPress true/false, OnClick) on the N-th (1 = first) active object with SCRIPT
	//   send SCRIPT METHOD [ARG]         SendMessage(METHOD, ARG) to the first such object
	//   set SCRIPT.FIELD[.MEMBER] VALUE  sets that field (or its member) of the first such script
	//                                    (no VALUE: empty text)
	//   press CAPTION                    presses the immediate-mode GUI button CAPTION (GUI.Press)
	//   type N [TEXT]                    types TEXT into the GUI's N-th text field (GUI.Type, 0-based)
	//   wait SECONDS, screen, quit
	public static string Run(string command)
	{
		string[] w = command.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		string output = "";
		try
		{
			if (w.Length == 0) { }
			else if (w[0] == "click" && w.Length >= 2)
				Tap(Target(w[1], w.Length > 2 ? int.Parse(w[2]) : 1, true).gameObject);
			else if (w[0] == "send" && w.Length >= 3)
				Send(Target(w[1], 1, false), w[2], w.Length > 3 ? Rest(command, 3) : null);
			else if (w[0] == "set" && w.Length >= 2)
				Set(w[1], Rest(command, 2));
			else if (w[0] == "press" && w.Length >= 2)
				GUI.Press(Rest(command, 1));
			else if (w[0] == "type" && w.Length >= 2)
				GUI.Type(int.Parse(w[1]), Rest(command, 2));
			else if (w[0] == "wait" && w.Length == 2)
			{
				RunFrames(float.Parse(w[1], CultureInfo.InvariantCulture));
				return output;
			}
			else if (w[0] == "screen" && w.Length == 1)
				output = Screen();
			else if (w[0] == "quit" && w.Length == 1)
			{
				Quit = true;
				return output;
			}
			else
				output = "error: unknown command (click SCRIPT [N], send SCRIPT METHOD [ARG], set SCRIPT.FIELD[.MEMBER] VALUE, press CAPTION, type N [TEXT], wait SECONDS, screen, quit)\n";
		}
		catch (Exception ex)
		{
			output = "error: " + ex.Message + "\n";
		}
		Frame();
		return output;
	}

	// A tap as NGUI's camera sends it: press, release, then click.
	static void Tap(GameObject go)
	{
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	// The words of the line from the n-th on, as typed.
	static string Rest(string line, int n)
	{
		string s = line.Trim();
		for (int i = 0; i < n && s.Length > 0; i++)
		{
			int gap = s.IndexOfAny(new[] { ' ', '\t' });
			s = gap < 0 ? "" : s.Substring(gap).TrimStart();
		}
		return s;
	}

	static Type ScriptType(string name)
	{
		foreach (Assembly a in new[] { typeof(GameMain).Assembly, typeof(UILabel).Assembly, typeof(GameObject).Assembly })
			foreach (Type t in a.GetTypes())
				if ((t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t)) return t;
		throw new ArgumentException("no script " + name);
	}

	// The n-th active object carrying the script; for a click where the scene has none, a blank
	// object carrying it is made (the scene's button).
	static Component Target(string script, int n, bool make)
	{
		Type t = ScriptType(script);
		UnityEngine.Object[] all = UnityEngine.Object.FindObjectsOfType(t);
		if (n >= 1 && n <= all.Length) return (Component)all[n - 1];
		if (all.Length > 0 || !make) throw new ArgumentException("only " + all.Length + " active " + script);
		return new GameObject(script).AddComponent(t);
	}

	static void Send(Component target, string method, string arg)
	{
		if (arg == null)
		{
			target.gameObject.SendMessage(method);
			return;
		}
		foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			if (m.Name == method && m.GetParameters().Length == 1)
			{
				target.gameObject.SendMessage(method, Parse(arg, m.GetParameters()[0].ParameterType));
				return;
			}
		throw new ArgumentException(target.GetType().Name + " has no " + method + " taking one argument");
	}

	static void Set(string path, string value)
	{
		string[] p = path.Split('.');
		if (p.Length < 2 || p.Length > 3) throw new ArgumentException("set SCRIPT.FIELD[.MEMBER] VALUE");
		object owner = Target(p[0], 1, false);
		if (p.Length == 2)
		{
			Assign(owner, p[1], value);
			return;
		}
		object inner = Read(owner, p[1]) ?? throw new ArgumentException(path + ": " + p[1] + " is null");
		Assign(inner, p[2], value);
		if (inner.GetType().IsValueType) Write(owner, p[1], inner);
	}

	static MemberInfo Member(Type t, string name)
	{
		for (; t != null; t = t.BaseType)
		{
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			MemberInfo m = (MemberInfo)t.GetField(name, all) ?? t.GetProperty(name, all);
			if (m != null) return m;
		}
		throw new ArgumentException("no member " + name);
	}

	static object Read(object o, string name)
	{
		MemberInfo m = Member(o.GetType(), name);
		return m is FieldInfo f ? f.GetValue(o) : ((PropertyInfo)m).GetValue(o);
	}

	static void Write(object o, string name, object value)
	{
		MemberInfo m = Member(o.GetType(), name);
		if (m is FieldInfo f) f.SetValue(o, value);
		else ((PropertyInfo)m).SetValue(o, value);
	}

	static void Assign(object o, string name, string text)
	{
		MemberInfo m = Member(o.GetType(), name);
		Write(o, name, Parse(text, m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType));
	}

	// A typed word: a number, true/false, an enum's name, a Vector2 "x,y", or text.
	static object Parse(string s, Type t)
	{
		CultureInfo c = CultureInfo.InvariantCulture;
		if (t == typeof(string) || t == typeof(object)) return s;
		if (t.IsEnum) return Enum.Parse(t, s);
		if (t == typeof(Vector2))
		{
			string[] xy = s.Split(',');
			return new Vector2(float.Parse(xy[0], c), float.Parse(xy[1], c));
		}
		return Convert.ChangeType(s, t, c);
	}

	// Each active label that shows text: its path from the root and its text; each active bar
	// (slider): its path and value; then what the immediate-mode GUI drew in the last frame, a
	// "GUI " line an item.
	static string Screen()
	{
		StringBuilder sb = new StringBuilder();
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType(typeof(UILabel)))
		{
			if (!label.enabled || label.text.Length == 0) continue;
			string path = label.name;
			for (Transform t = label.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
			sb.Append(path).Append(": ").Append(label.text.Replace("\n", "\\n")).Append('\n');
		}
		foreach (UISlider bar in UnityEngine.Object.FindObjectsOfType(typeof(UISlider)))
		{
			string path = bar.name;
			for (Transform t = bar.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
			sb.Append(path).Append(": bar ").Append(bar.sliderValue.ToString("0.00", CultureInfo.InvariantCulture)).Append('\n');
		}
		foreach (string item in GUI.Drawn) sb.Append("GUI ").Append(item).Append('\n');
		return sb.ToString();
	}
}
