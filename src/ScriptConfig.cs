/*
 * Loads ID-keyed text templates from the "ScriptConfig" asset and fills their numbered
 * placeholders on request. Every GetText overload indexes ScriptDict directly, so an unknown ID
 * throws KeyNotFoundException.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using m;

/// <summary>
/// 脚本配置信息
/// </summary>
public class ScriptConfig : ProtoBase
{
    public static Dictionary<int, ScriptText> ScriptDict = new Dictionary<int, ScriptText>();

    public static void Init()
    {
        ReadData();
    }

    private static void ReadData()
    {
        List<m.ScriptConfig> ScriptConfig = LoadPoto<m.ScriptConfig>("ScriptConfig");
        for (int i = 0; i < ScriptConfig.Count; i++)
        {
            m.ScriptConfig s = ScriptConfig[i];
            ScriptText data = new ScriptText(s);
            ScriptDict.Add(data.ID, data);
        }
    }

    public static string GetText(int ID)
    {
        return ScriptDict[ID].Description;
    }

    /// <summary>
    /// Placeholders are filled by plain string replacement, not string.Format, so every copy of {i}
    /// is replaced and other braces stay as written. For example, "{0} deals {1}" with ["Hero",
    /// "12"] gives "Hero deals 12".
    /// </summary>
    public static string GetText(int ID, List<string> strlist)
    {
        string str = ScriptDict[ID].Description;
        for (int i = 0; i < strlist.Count; i++)
        {
            string replace = "{" + i + "}";
            str = str.Replace(replace, strlist[i]);
        }

        return str;
    }

    public static string GetText(int ID, params object[] args)
    {
        string str = ScriptDict[ID].Description;
        for (int i = 0; i < args.Length; i++)
        {
            str = str.Replace("{" + i + "}", args[i].ToString());
        }
        return str;
    }

    /// <summary>
    /// A lone string or int argument binds to these overloads rather than the params one, and only
    /// {0} is filled.
    /// </summary>
    public static string GetText(int ID, string str)
    {
        return ScriptDict[ID].Description.Replace("{0}", str);
    }

    public static string GetText(int ID, int data)
    {
        return ScriptDict[ID].Description.Replace("{0}", data.ToString());
    }

    public class ScriptText
    {
        public int ID;

        public string Description;

        public ScriptText(m.ScriptConfig s)
        {
            ID = s.ID;
            Description = s.Description;

            // Turns the two-character sequence backslash-n stored in the data into a real line
            // break.
            Description = Description.Replace("\\n", "\n");
        }
    }
}
