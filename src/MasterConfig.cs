/*
 * Loads per-level stat records from the "HumanConfig" asset through ProtoBase.LoadPoto. Each
 * record is copied into a MASTER_INFO and indexed by Level in the static MasterInfoDict, which
 * Init fills and callers then read.
 */
using System.Collections.Generic;
using m;

/// <summary>
/// 主角等级配置信息.
/// </summary>
public class MasterConfig : ProtoBase
{
    /// <summary>
    /// Keyed by Level through Add, so a level repeated in the asset throws. The dictionary is never
    /// cleared, so a second Init call throws on the first level already present.
    /// </summary>
    public static Dictionary<int, MASTER_INFO> MasterInfoDict = new Dictionary<int, MASTER_INFO>();

    public static void Init()
    {
        ReadData();
    }

    private static void ReadData()
    {
        List<HumanConfig> companionConfig = LoadPoto<HumanConfig>("HumanConfig");
        for (int i = 0; i < companionConfig.Count; i++)
        {
            MASTER_INFO companion = new MASTER_INFO(companionConfig[i]);
            MasterInfoDict.Add(companion.Level, companion);
        }
    }

    public class MASTER_INFO
    {
        public int Level;

        /// <summary>
        /// 升级经验
        /// </summary>
        public int Exp;

        /// <summary>
        /// 初始力量值
        /// </summary>
        public int ATK;

        /// <summary>
        /// 初始体力值
        /// </summary>
        public int DEF;

        /// <summary>
        /// 初始魔力值
        /// </summary>
        public int MIG;

        /// <summary>
        /// 初始速度值
        /// </summary>
        public int AGI;

        /// <summary>
        /// 初始幸运值
        /// </summary>
        public int COM;

        public MASTER_INFO(HumanConfig h)
        {
            Level = h.Level;
            Exp = h.Exp;
            ATK = h.ATK;
            DEF = h.DEF;
            MIG = h.MIG;
            AGI = h.AGI;
            COM = h.COM;
        }
    }
}
