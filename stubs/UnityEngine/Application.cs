// Stand-in for Unity's UnityEngine.Application, AsyncOperation, Time, Screen, SystemInfo,
// PlayerPrefs, Debug and Input. Time follows the frames that Engine.Step runs; Input holds what
// the player program sets; PlayerPrefs persist to Engine.PlayerPrefsPath; Debug writes to
// standard error.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		// The game is an Android client; the player program may change this.
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Unity's Assets folder; the player program sets it (else the working folder).
		public static string dataPath { get; set; } = Path.GetFullPath(".");
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>
		/// Always true here; in Unity it is false while the editor is not in play mode.
		/// </summary>
		public static bool isPlaying => true;

		// Done at the end of the frame, as in Unity.
		public static void LoadLevel(string name) => Engine.RequestLoad(name);
		public static AsyncOperation LoadLevelAsync(string name) => Engine.RequestLoad(name);
		public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		/// <summary>
		/// Stays 0 until the load is done, then becomes 1, while Unity's progress rises in steps
		/// during a load.
		/// </summary>
		public float progress => isDone ? 1f : 0f;
		public int priority { get; set; }
	}

	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float fixedTime { get; internal set; }
		internal static float levelLoadTime;
		public static float timeSinceLevelLoad => time - levelLoadTime;

		internal static void Advance(float dt)
		{
			frameCount++;
			deltaTime = dt * timeScale;
			time += deltaTime;
			// This only adds up the step sizes, unscaled by timeScale, so it is simulated time
			// rather than the wall clock that Unity reads.
			realtimeSinceStartup += dt;
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Settable here and built from the machine and user names; in Unity it is read-only.
		/// </summary>
		public static string deviceUniqueIdentifier { get; set; } = Environment.MachineName + "-" + Environment.UserName;
	}

	// Kept in a text file of "key<TAB>value" lines at Engine.PlayerPrefsPath, written on each change.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, int>();
				if (File.Exists(Engine.PlayerPrefsPath))
					foreach (string line in File.ReadAllLines(Engine.PlayerPrefsPath))
					{
						int tab = line.LastIndexOf('\t');
						if (tab > 0 && int.TryParse(line.Substring(tab + 1), out int v)) prefs[line.Substring(0, tab)] = v;
					}
				return prefs;
			}
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in Prefs) lines.Add(kv.Key + "\t" + kv.Value);
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Engine.PlayerPrefsPath)));
			File.WriteAllLines(Engine.PlayerPrefsPath, lines);
		}

		/// <summary>
		/// Rewrites the whole file on every SetInt, whereas Unity keeps changes in memory until
		/// Save or quit.
		/// </summary>
		public static void SetInt(string key, int value) { Prefs[key] = value; Save(); }
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Prefs.TryGetValue(key, out int v) ? v : defaultValue;
		public static bool HasKey(string key) => Prefs.ContainsKey(key);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void Log(object message, Object context) => Log(message);
		public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
		public static void LogWarning(object message, Object context) => LogWarning(message);
		public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
		public static void LogError(object message, Object context) => LogError(message);
		public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
		public int tapCount { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Menu = 319,
		Mouse0 = 323, Mouse1, Mouse2
	}

	// What the player program says the user does: SetMouseButton holds or releases a button (its
	// Down/Up last one frame), PressKey makes GetKeyDown true for one frame.
	public static class Input
	{
		static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get; set; }

		public static void SetMouseButton(int button, bool pressed)
		{
			if (held[button] == pressed) return;
			held[button] = pressed;
			(pressed ? down : up)[button] = true;
		}
		public static void PressKey(KeyCode key) => keysDown.Add(key);
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		public static bool GetMouseButton(int button) => held[button];
		public static bool GetMouseButtonDown(int button) => down[button];
		public static bool GetMouseButtonUp(int button) => up[button];
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;

		// The mouse stands for the one finger.
		public static int touchCount => held[0] || up[0] ? 1 : 0;
		public static Touch GetTouch(int index)
		{
			if (index >= touchCount) throw new ArgumentException("Index out of bounds.");
			return new Touch { position = mousePosition, phase = down[0] ? TouchPhase.Began : up[0] ? TouchPhase.Ended : TouchPhase.Stationary, tapCount = 1 };
		}

		internal static void EndFrame()
		{
			Array.Clear(down, 0, 3);
			Array.Clear(up, 0, 3);
			keysDown.Clear();
		}
	}
}
