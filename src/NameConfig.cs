/*
 * Builds random character names from four word pools read from the "NameConfig" asset. ReadData
 * sorts each row's non-empty columns into the static lists. GetMasterName then draws from those
 * lists and joins a title, a gendered name and an optional first name within an eight-character
 * limit.
 */
using System.Collections.Generic;
using UnityEngine;
using m;

public class NameConfig : ProtoBase
{
    public static List<string> Title = new List<string>();

    public static List<string> MaleName = new List<string>();

    public static List<string> FemaleName = new List<string>();

    public static List<string> FirstName = new List<string>();

    public static void Init()
    {
        ReadData();
    }

    private static void ReadData()
    {
        // m.NameConfig is written out because an unqualified NameConfig here refers to this class.
        List<m.NameConfig> nameList = LoadPoto<m.NameConfig>("NameConfig");
        for (int i = 0; i < nameList.Count; i++)
        {
            m.NameConfig name = nameList[i];
            if (name.Title != string.Empty)
            {
                Title.Add(name.Title);
            }
            if (name.MaleName != string.Empty)
            {
                MaleName.Add(name.MaleName);
            }
            if (name.FemaleName != string.Empty)
            {
                FemaleName.Add(name.FemaleName);
            }
            if (name.FirstName != string.Empty)
            {
                FirstName.Add(name.FirstName);
            }
        }
    }

    public static string GetMasterName(bool isMale)
    {
        string secondName = string.Empty;
        if (isMale)
        {
            secondName = GetNamePart(MaleName);
        }
        else
        {
            secondName = GetNamePart(FemaleName);
        }
        string title = GetNamePart(Title);

        // Worked lengths: a 3-character title with a 5-character name totals 8, so only those two
        // are returned. With 2 and 3 a first name is drawn and kept only while the total stays at
        // 8 or below, so 2+3+3 is kept and 2+3+4 is dropped.
        if (secondName.Length + title.Length >= 8)
        {
            return title + secondName;
        }

        string firstName = string.Empty;
        do
        {
            firstName = GetNamePart(FirstName);
        } while (firstName == secondName);

        if (secondName.Length + title.Length + firstName.Length > 8)
        {
            return title + secondName;
        }

        return title + secondName + firstName;
    }

    /// <summary>
    /// 随机生成名称
    /// </summary>
    /// <returns>名称</returns>
    private static string GetNamePart(List<string> list)
    {
        // Unity's integer Random.Range excludes the upper bound, so the index runs from 0 to
        // Count-1, and an empty pool leaves no valid index and the lookup throws.
        return list[Random.Range(0, list.Count)];
    }
}
