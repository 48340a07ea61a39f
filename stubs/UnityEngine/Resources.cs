// Stand-in for Unity's UnityEngine.Resources and TextAsset: Load reads files under the folder
// Engine.ResourcesRoot ("Config/X" finds "Config/X.bytes", ".txt", ".json", ...); a file gives a
// TextAsset with its bytes and text. A prefab that the player registered (Engine.RegisterPrefab)
// comes before the folder. An asset the folder lacks is a blank placeholder of the asked
// type (a GameObject when no type is asked), made once per path and type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		byte[] m_bytes = new byte[0];
		public byte[] bytes { get => m_bytes; internal set => m_bytes = value; }
		public string text
		{
			get
			{
				int skip = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_bytes, skip, m_bytes.Length - skip);
			}
		}
	}

	public static class Resources
	{
		static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (loaded.TryGetValue((path, systemTypeInstance), out Object o) && o != null) return o;
			string file = FindFile(path);
			string name = Path.GetFileName(path);
			GameObject prefab = systemTypeInstance.IsAssignableFrom(typeof(GameObject)) ? Engine.Prefab(path) : null;
			if (prefab != null)
				o = prefab;
			else if (file != null && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
				o = new TextAsset { name = name, bytes = File.ReadAllBytes(file) };
			else
				o = Engine.Placeholder(systemTypeInstance, name);
			loaded[(path, systemTypeInstance)] = o;
			return o;
		}

		static string FindFile(string path)
		{
			string full = Path.Combine(Engine.ResourcesRoot, path);
			string dir = Path.GetDirectoryName(full);
			if (!Directory.Exists(dir)) return null;
			string baseName = Path.GetFileName(full);
			foreach (string f in Directory.GetFiles(dir, baseName + ".*"))
				if (Path.GetFileNameWithoutExtension(f) == baseName && !f.EndsWith(".meta")) return f;
			return File.Exists(full) ? full : null;
		}

		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
	}
}
