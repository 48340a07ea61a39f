/*
 * Holds two passive-skill tables keyed by ID, one for descriptions and one for trigger rules, each
 * loaded from its own asset by ReadData at Init. ReceiveNewData later patches them in place,
 * swapping in whole records for the IDs it receives and leaving every other entry untouched.
 */
using System.Collections.Generic;
using m;

/// <summary>
/// 被动技能配置信息.
/// </summary>
public class PassiveConfig : ProtoBase
{
    public static Dictionary<int, PASSIVE_DESC> PassiveDescDict = new Dictionary<int, PASSIVE_DESC>();

    public static Dictionary<int, PASSIVE_SKILL> PassiveSkillDict = new Dictionary<int, PASSIVE_SKILL>();

    /// <summary>
    /// Fixed set of passive IDs written into the code rather than loaded from an asset.
    /// </summary>
    public static List<int> SpecialPassiveList = new List<int>()
    {
        1,3,4,66,95
    };

    public static void Init()
    {
        ReadData();
    }

    /// <summary>
    /// Both tables use Add keyed by ID, so an ID repeated inside one asset throws and stops the
    /// rest of the load.
    /// </summary>
    private static void ReadData()
    {
        List<PassiveSkillDescConfig> passiveSkillDescConfig = LoadPoto<PassiveSkillDescConfig>("PassiveSkillDescConfig");
        for (int i = 0; i < passiveSkillDescConfig.Count; i++)
        {
            PASSIVE_DESC data = new PASSIVE_DESC(passiveSkillDescConfig[i]);
            PassiveDescDict.Add(data.ID, data);
        }

        List<PassiveSkillConfig> passiveSkillConfig = LoadPoto<PassiveSkillConfig>("PassiveSkillConfig");
        for (int i = 0; i < passiveSkillConfig.Count; i++)
        {
            PASSIVE_SKILL data = new PASSIVE_SKILL(passiveSkillConfig[i]);
            PassiveSkillDict.Add(data.ID, data);
        }
    }

    /// <summary>
    /// Either array may be null to leave that table alone. For each array, a first pass removes
    /// every incoming ID and a second pass adds the new records, so existing entries are replaced
    /// instead of colliding with Add. An ID repeated within one array still throws: IDs [5, 5]
    /// remove 5, add it, then fail on the second Add.
    /// </summary>
    public static void ReceiveNewData(PassiveSkillDescConfig[] sd_config, PassiveSkillConfig[] s_config)
    {
        if (sd_config != null)
        {
            for (int i = 0; i < sd_config.Length; i++)
            {
                PassiveSkillDescConfig p = sd_config[i];
                if (PassiveDescDict.ContainsKey(p.ID))
                    PassiveDescDict.Remove(p.ID);
            }

            for (int i = 0; i < sd_config.Length; i++)
            {
                PASSIVE_DESC data = new PASSIVE_DESC(sd_config[i]);
                PassiveDescDict.Add(data.ID, data);
            }
        }

        if (s_config != null)
        {
            for (int i = 0; i < s_config.Length; i++)
            {
                PassiveSkillConfig p = s_config[i];
                if (PassiveSkillDict.ContainsKey(p.ID))
                    PassiveSkillDict.Remove(p.ID);
            }

            for (int i = 0; i < s_config.Length; i++)
            {
                PASSIVE_SKILL data = new PASSIVE_SKILL(s_config[i]);
                PassiveSkillDict.Add(data.ID, data);
            }
        }
    }

    public class PASSIVE_DESC
    {
        /// <summary>
        /// id
        /// </summary>
        public int ID;

        /// <summary>
        /// 名字
        /// </summary>
        public string Name;

        /// <summary>
        /// 说明
        /// </summary>
        public string Description;

        public string BriefDescription;

        public PASSIVE_DESC(PassiveSkillDescConfig p)
        {
            ID = p.ID;
            Name = p.Name;
            Description = p.Description;
            BriefDescription = p.BriefDescription;
        }
    }

    public class PASSIVE_SKILL
    {
        /// <summary>
        /// id
        /// </summary>
        public int ID;

        /// <summary>
        /// 发动时机
        /// </summary>
        public TRIGGER_TIME TriggerTime;

        /// <summary>
        /// 发动条件
        /// </summary>
        public int Condition;

        /// <summary>
        /// 执行操作
        /// </summary>
        public int Operate;

        /// <summary>
        /// 参数
        /// </summary>
        public int Param;

        /// <summary>
        /// 关联被动技能id
        /// </summary>
        public int TriggerID;

        /// <summary>
        /// 百分比参数
        /// </summary>
        public float Pct;

        public int Times;

        public int EachTimes;

        public PASSIVE_SKILL(PassiveSkillConfig p)
        {
            ID = p.ID;
            // The stored integer is cast straight to TRIGGER_TIME with no range check, so an
            // unlisted number is kept as an unnamed enum value.
            TriggerTime = (TRIGGER_TIME)p.TriggerTime;
            Condition = p.Condition;
            Operate = p.Operate;
            Param = p.Param;
            TriggerID = p.TriggerID;
            Pct = p.Pct;
            Times = p.Times;
            EachTimes = p.EachTimes;
        }
    }
}
