/*
 * Loads guide story lines and guide steps from two tables into static dictionaries. Each ID maps
 * to a list of entries in table row order, so rows sharing an ID form one ordered sequence. Init
 * must run before either dictionary is read.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

public class GuideConfig : ProtoBase
{
	public static Dictionary<int, List<STORY_ITEM>> StoryDict = new Dictionary<int, List<STORY_ITEM>>();
	public static Dictionary<int, List<GUIDE_ITEM>> GuideDict = new Dictionary<int, List<GUIDE_ITEM>>();

	public enum STORY_TYPE
	{
		GuideStory,
		StageStory,
	}

	public enum STORY_POS
	{
		LeftActor,
		RightActor,
	}

	public GuideConfig() { }
	public static void Init()
	{
		ReadData();
	}

	private static void ReadData()
	{
		List<StoryConfig> slist = LoadPoto<StoryConfig>(@"GuideStoryConfig");
		for(int i=0; i<slist.Count; ++i)
		{
			StoryConfig s = slist[i];
			// Rows with an ID already seen are appended, so three rows with ID 5 give one list of
			// three entries in the table's order.
			if (StoryDict.ContainsKey(s.ID))
				StoryDict[s.ID].Add(new STORY_ITEM(s));
			else
            {
                StoryDict.Add(s.ID, new List<STORY_ITEM>() { new STORY_ITEM(s) });
            }
		}

		List<m.GuideConfig> glist = LoadPoto<m.GuideConfig>(@"GuideConfig");
		for(int i=0; i<glist.Count; ++i)
		{
			m.GuideConfig g = glist[i];
			if (GuideDict.ContainsKey(g.ID))
				GuideDict[g.ID].Add(new GUIDE_ITEM(g));
			else
            {
                GuideDict.Add(g.ID, new List<GUIDE_ITEM>() { new GUIDE_ITEM(g) });
			}
		}
	}

	public class STORY_ITEM
	{
		public string Icon;
		public string Name;
		public int Pos;
		public string Text;

		public STORY_ITEM (StoryConfig c)
		{
			Icon = c.Icon;
			Name = c.Name;
			Pos = c.Pos;
			Text = c.Text;
		}
        /// <summary>
        /// Leaves all fields null or 0, for callers that fill a STORY_ITEM themselves.
        /// </summary>
        public STORY_ITEM()
        { }
	}

	public class GUIDE_ITEM
	{
		public int GuideType;
		public int StoryID;
		public string GuidePrefab;
        public float Delay;

		public GUIDE_ITEM (m.GuideConfig c)
		{
			GuideType = c.GuideType;
			StoryID = c.StoryID;
			GuidePrefab = c.GuidePrefab;
			// The stored delay is divided by 100 as a float, so 150 becomes 1.5 and 5 becomes
			// 0.05.
			Delay = c.Delay / 100f;
		}
	}
}
