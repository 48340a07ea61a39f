/*
 * Turns the chapter, big-stage, small-stage, adventure and daily-stage config records into static
 * lookup tables keyed by integer id. Each record comes from `LoadPoto` and is wrapped in a nested
 * info class. The chapter, big-stage and small-stage constructors turn ';'-separated id strings
 * into integer lists. Chapters list big stages, big stages list small stages, and small stages
 * link to previous and next stages by id. Daily rows are grouped by activity id, and each extra
 * row becomes the next difficulty level. `Init` must run before any table is read.
 */
using System.Collections.Generic;
using m;

public class StageConfig : ProtoBase
{
    /// <summary>
    /// These tables are filled only by `ReadData` and are never cleared, so they hold whatever the
    /// first successful load added.
    /// </summary>
    public static Dictionary<int, CHAPTER_INFO> ChapterDict = new Dictionary<int, CHAPTER_INFO>();
    public static Dictionary<int, BIGSTAGE_INFO> BigStageDict = new Dictionary<int, BIGSTAGE_INFO>();
    public static Dictionary<int, SMALLSTAGE_INFO> SmallStageDict = new Dictionary<int, SMALLSTAGE_INFO>();
    public static Dictionary<int, ADVENTURE_INFO> AdventureDict = new Dictionary<int, ADVENTURE_INFO>();
    public static Dictionary<int, DAILY_INFO> DailyDict = new Dictionary<int, DAILY_INFO>();

    public class CHAPTER_INFO
    {
        public int ID;
        public string Name;
        public string Alats;
        public List<int> BigStages;
        public CHAPTER_INFO(ChapterConfig c)
        {
            ID = c.ID;
            Name = c.Name;
            Alats = c.Altas;
            BigStages = new List<int>();
            // "3;4;5" becomes [3, 4, 5]. There is no empty check here, so an empty `BigStage`
            // splits into [""] and `int.Parse` throws `FormatException`; so does a trailing ';'.
            string[] temp = c.BigStage.Split(';');
            for (int i = 0; i < temp.Length; i++)
            {
                BigStages.Add(int.Parse(temp[i]));
            }
        }
    }

    public class ICON_INFO
    {
        public int ID;
        public bool IsAwake;

        public ICON_INFO(string ii)
        {
            // The expected format is "id:flag": "12:0" gives ID 12 and `IsAwake` true, and any
            // flag other than 0 gives false. Input without ':' makes `data[1]` throw
            // `IndexOutOfRangeException`.
            string[] data = ii.Split(':');
            ID = int.Parse(data[0]);
            IsAwake = int.Parse(data[1]) == 0;
        }
    }

    public class SMALLSTAGE_INFO
    {
        public int ID;
        public string Name;
        public int SmallStageType;
        public string Icon;
        public string Scene;
        public int BigStage;
        public int PrevStage;
        public List<int> NextStages;
        public int ExploreNum;
        public int AwardID;
        public List<int> PreviewIconList;
        public SMALLSTAGE_INFO(SmallStageConfig s)
        {
            ID = s.ID;
            Name = s.Name;
            SmallStageType = s.SmallStageType;
            Scene = s.Scene;
            Icon = s.Icon;
            BigStage = s.BigStage;
            PrevStage = s.PrevStage;
            ExploreNum = s.ExploreNum;
            AwardID = s.Award;
            PreviewIconList = new List<int>();
            // An empty `PreviewIcon` is skipped, so the list stays empty instead of failing to
            // parse.
            if (s.PreviewIcon != string.Empty)
            {
                string[] temp = s.PreviewIcon.Split(';');
                for (int i = 0; i < temp.Length; i++)
                {
                    PreviewIconList.Add(int.Parse(temp[i]));
                }
            }
            NextStages = new List<int>();
            // "102;103" gives [102, 103]; an empty string leaves `NextStages` empty, meaning no
            // following stage.
            if (s.NextStages != string.Empty)
            {
                string[] temp = s.NextStages.Split(';');
                for (int i = 0; i < temp.Length; i++)
                {
                    NextStages.Add(int.Parse(temp[i]));
                }
            }
        }
    }

    public class BIGSTAGE_INFO
    {
        public int ID;
        public string Name;
        public string Description;
        public int Chapter;
        public List<int> SmallStageList;
        public BIGSTAGE_INFO(BigStageConfig b)
        {
            ID = b.ID;
            Name = b.Name;
            Description = b.Description;
            Chapter = b.Chapter;
            SmallStageList = new List<int>();
            // Same parsing as the chapter list, again with no empty-string guard.
            string[] temp = b.SmallStage.Split(';');
            for (int i = 0; i < temp.Length; i++)
            {
                SmallStageList.Add(int.Parse(temp[i]));
            }
        }
    }

    public class ADVENTURE_INFO
    {
        public int ID;
        public string Description;
        public string Choose1Text;
        public string Result1Text;
        public string Choose2Text;
        public string Result2Text;

        public ADVENTURE_INFO(AdventureConfig a)
        {
            ID = a.ID;
            Description = a.Description;
            Choose1Text = a.Choose1Text;
            Result1Text = a.Result1Text;
            Choose2Text = a.Choose2Text;
            Result2Text = a.Result2Text;
        }
    }

    public class DAILY_INFO
    {
        public int ActivityID;
        public string Name;
        public string Icon;
        public string Description;
        public List<DAILY_DIFFICULTY_INFO> DifficlutyList;

        /// <summary>
        /// `Name`, `Icon` and `Description` come only from the first row for an activity; later
        /// rows add difficulties and leave these unchanged.
        /// </summary>
        public DAILY_INFO(DailyStageConfig c)
        {
            ActivityID = c.ActivityID;
            Name = c.Name;
            Icon = c.Icon;
            Description = c.Description;
            DifficlutyList = new List<DAILY_DIFFICULTY_INFO>();
            // The first row seen for an activity always becomes difficulty 1.
            DifficlutyList.Add(new DAILY_DIFFICULTY_INFO(1, c));
        }

        public void AddDifficulty(DailyStageConfig c)
        {
            // Difficulties are numbered by arrival order, so row order in the config decides the
            // levels: the third row for an activity gets 3.
            DifficlutyList.Add(new DAILY_DIFFICULTY_INFO(DifficlutyList.Count + 1, c));
        }
    }

    public class DAILY_DIFFICULTY_INFO
    {
        public int Difficluty;
        public List<int> PreviewIconList;
        public int ViewType;
        public int StageID;

        /// <summary>
        /// Each difficulty keeps its own preview icons, view type and stage id, taken from its own
        /// row.
        /// </summary>
        public DAILY_DIFFICULTY_INFO(int difficulty, DailyStageConfig c)
        {
            Difficluty = difficulty;
            PreviewIconList = new List<int>();
            if (c.PreviewIcon != string.Empty)
            {
                string[] temp = c.PreviewIcon.Split(';');
                for (int i = 0; i < temp.Length; i++)
                {
                    PreviewIconList.Add(int.Parse(temp[i]));
                }
            }
            ViewType = c.ViewType;
            StageID = c.StageID;
        }
    }

    /// <summary>
    /// Calling `Init` a second time re-adds records to the static tables, and `Dictionary.Add`
    /// throws `ArgumentException` on any repeated id.
    /// </summary>
    public static void Init()
    {
        ReadData();
    }

    static void ReadData()
    {
        List<ChapterConfig> clist = LoadPoto<ChapterConfig>("ChapterConfig");
        for (int i = 0; i < clist.Count; i++)
        {
            CHAPTER_INFO cinfo = new CHAPTER_INFO(clist[i]);
            // A duplicate chapter id throws here and stops `ReadData`, leaving every table after
            // this one empty; the same holds for the loops below.
            ChapterDict.Add(cinfo.ID, cinfo);
        }

        List<BigStageConfig> blist = LoadPoto<BigStageConfig>("BigStageConfig");
        for (int i = 0; i < blist.Count; i++)
        {
            BIGSTAGE_INFO ibinfo = new BIGSTAGE_INFO(blist[i]);
            BigStageDict.Add(ibinfo.ID, ibinfo);
        }

        List<SmallStageConfig> slist = LoadPoto<SmallStageConfig>("SmallStageConfig");
        for (int i = 0; i < slist.Count; i++)
        {
            SMALLSTAGE_INFO sinfo = new SMALLSTAGE_INFO(slist[i]);
            SmallStageDict.Add(sinfo.ID, sinfo);
        }

        List<AdventureConfig> alist = LoadPoto<AdventureConfig>("AdventureConfig");
        for (int i = 0; i < alist.Count; i++)
        {
            ADVENTURE_INFO ainfo = new ADVENTURE_INFO(alist[i]);
            AdventureDict.Add(ainfo.ID, ainfo);
        }

        List<DailyStageConfig> dlist = LoadPoto<DailyStageConfig>("DailyStageConfig");
        for (int i = 0; i < dlist.Count; i++)
        {
            DailyStageConfig di = dlist[i];
            // Rows sharing an `ActivityID` merge into one `DAILY_INFO` instead of throwing on a
            // duplicate key, unlike the other tables.
            if (DailyDict.ContainsKey(di.ActivityID))
            {
                DailyDict[di.ActivityID].AddDifficulty(di);
            }
            else
            {
                DAILY_INFO dinfo = new DAILY_INFO(di);
                DailyDict.Add(dinfo.ActivityID, dinfo);
            }
        }
    }
}
