/*
 * Loads game tip strings once through `Init` and hands out a random tip.
 */
using System.Collections.Generic;
using m;

public class WordConfig : ProtoBase
{
    public static List<string> GameTipsList = new List<string>();

    public static void Init()
    {
        ReadData();
    }

    static void ReadData()
    {
        List<GameTipsConfig> glist = LoadPoto<GameTipsConfig>("GameTipsConfig");
        for (int i = 0; i < glist.Count; i++)
        {
            GameTipsConfig g = glist[i];
            GameTipsList.Add(g.Tips);
        }
    }

    public static string GetGameTips()
    {
        // The int overload excludes its maximum, so the index runs 0 to Count−1; with no tips it
        // returns 0, and indexing then throws.
        int random = UnityEngine.Random.Range(0, GameTipsList.Count);
        return GameTipsList[random];
    }
}
