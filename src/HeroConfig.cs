/*
 * Loads hero, boss, level experience, star and training tables into static dictionaries. Heroes
 * and bosses share HeroDict, each built into a HERO by its own constructor, so a boss ID equal to
 * a hero ID makes Add throw during ReadData. ReceiveNewData patches HeroDict from server arrays,
 * heroes first and bosses second, each with remove-then-add. HERO converts offsets stored in
 * hundredths into Vector3 values and parses ';'-separated skill id lists.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// 武将配置类
/// </summary>
public class HeroConfig : ProtoBase
{
	public static Dictionary<int, HERO> HeroDict = new Dictionary<int, HERO>();
	/// <summary>
	/// Keyed by HERO_EXP.Level, one row per level.
	/// </summary>
	public static Dictionary<int, HERO_EXP> HeroExpDist = new Dictionary<int, HERO_EXP>();
    /// <summary>
    /// Keyed by HERO_STAR.Star, which is taken from the row's Level field.
    /// </summary>
    public static Dictionary<int, HERO_STAR> HeroStarDict = new Dictionary<int, HERO_STAR>();
    /// <summary>
    /// Keyed by TrainType, so each training type may appear only once in the table.
    /// </summary>
    public static Dictionary<int, HERO_TRAIN> HeroTrainDict = new Dictionary<int, HERO_TRAIN>();

	public HeroConfig() { }
	public static void Init()
	{
		ReadData();
	}

	private static void ReadData()
	{
		List<m.HeroConfig> list = LoadPoto<m.HeroConfig>(@"HeroConfig");
		for(int i=0; i<list.Count; ++i)
		{
            m.HeroConfig data = list[i];
            HERO h = new HERO(data);
			HeroDict.Add(h.ID, h);
		}

        // Boss rows go into the same dictionary as heroes; IDs must be unique across both tables
        // or Add throws.
        List<m.BossConfig> blist = LoadPoto<m.BossConfig>(@"BossConfig");
        for (int i = 0; i < blist.Count; ++i)
        {
            m.BossConfig data = blist[i];
            HERO h = new HERO(data);
            HeroDict.Add(h.ID, h);
        }

        List<m.HeroExpConfig> hexplist = LoadPoto<m.HeroExpConfig>(@"HeroExpConfig");
        for (int i = 0; i < hexplist.Count; ++i)
        {
            m.HeroExpConfig data = hexplist[i];
            HERO_EXP he = new HERO_EXP(data);
            HeroExpDist.Add(he.Level, he);
        }

        List<m.HeroStarConfig> hstarlist = LoadPoto<m.HeroStarConfig>(@"HeroStarConfig");
        for (int i = 0; i < hstarlist.Count; ++i)
        {
            m.HeroStarConfig data = hstarlist[i];
            HERO_STAR hs = new HERO_STAR(data);
            HeroStarDict.Add(hs.Star, hs);
        }

        List<HeroTrainConfig> trainlist = LoadPoto<HeroTrainConfig>(@"HeroTrainConfig");
        for (int i = 0; i < trainlist.Count; ++i)
        {
            HeroTrainConfig data = trainlist[i];
            HERO_TRAIN t = new HERO_TRAIN(data);
            HeroTrainDict.Add(t.TrainType, t);
        }
	}

	/// <summary>
	/// 接收服务器最新角色数据
	/// </summary>
	/// <param name="h_config">HERO配置</param>
	/// <param name="b_config">BOSS配置</param>
	public static void ReceiveNewData(m.HeroConfig[] h_config, m.BossConfig[] b_config)
	{
		// A null array skips that half of the update. Within each array, every ID is removed
		// before any is added, so existing entries are replaced.
		if (h_config != null)
		{
			for (int i = 0; i < h_config.Length; ++i)
			{
                m.HeroConfig data = h_config[i];
				if (HeroDict.ContainsKey(data.ID))
					HeroDict.Remove(data.ID);
			}
			
			for (int i = 0; i < h_config.Length; ++i)
			{
				HERO hero = new HERO(h_config[i]);
				HeroDict.Add(hero.ID, hero);
			}
		}

        // Bosses are applied after heroes. If h_config and b_config both carry ID 5, the hero is
        // added, then removed, and the boss remains.
        if (b_config != null)
        {
            for (int i = 0; i < b_config.Length; ++i)
            {
                m.BossConfig data = b_config[i];
                if (HeroDict.ContainsKey(data.ID))
                    HeroDict.Remove(data.ID);
            }

            for (int i = 0; i < b_config.Length; ++i)
            {
                HERO hero = new HERO(b_config[i]);
                HeroDict.Add(hero.ID, hero);
            }
        }
	}
	
	/// <summary>
	/// 武将数据
	/// </summary>
	public class HERO
	{
		public int ID;
		/// <summary>
		/// Set only by the HeroConfig constructor; bosses keep 0.
		/// </summary>
		public int RealID;
		public string Name;
		public string ModelName;
		public string Icon;
        public int Scale;
        public int P_Scale;
        public Vector3 P_Offset;
        public int S_Scale;
        public Vector3 S_Offset;

		public int Race;
		public int Career;
		public S_ELEMENT_TYPE Element;
        public int Title;

		public int NormalSkillId;
		public List<int> ActiveSkillList;
		public List<int> PassiveSkills;

        public int AuraID;

        public int AI;

        public int Star;

		public int LUK;
		public int ATKBase;
		public int ATKGrow;
		public int DEFBase;
		public int DEFGrow;
		public int AGIBase;
		public int AGIGrow;
		public int MIGBase;
		public int MIGGrow;
        public int HPBase;
        public int HPGrow;

		public float CriX;
		public float FltX;
        public int BaseCriPct;
        public int BaseFltPct;

		public int FireResX;
		public int IceResX;
		public int NatureResX;
		public int LightResX;
		public int DarkResX;
		public int PhysicResX;
		public int MagicResX;

		public int FreedomBase;
		public int FreedomGrow;

        public bool MI_Posi;
        public bool MI_Nega;

        public bool InIllustration;
		
		public HERO(m.HeroConfig c)
		{
			ID = c.ID;
			RealID = c.RealID;
			Name = c.Name;
			ModelName = c.ModelName;
            Icon = c.Icon;
            Scale = c.Scale;
            P_Scale = c.PScale;
            // Offsets are stored in hundredths, so POffsetX 150 and POffsetY -50 give (1.5, -0.5,
            // 0). S_Offset below uses only SSOffsetY, with X and Z fixed at 0.
            P_Offset = new Vector3(c.POffsetX / 100.0f, c.POffsetY / 100.0f, 0f);
            S_Scale = c.SScale;
            S_Offset = new Vector3(0f, c.SSOffsetY / 100.0f, 0f);

			Race = c.Race;
			Career = c.Career;
			Element = (S_ELEMENT_TYPE)c.Element;
            Title = c.Title;
            NormalSkillId = c.NormalSkillId;

            ActiveSkillList = new List<int>();
            // Skill lists are ';'-separated with empty pieces skipped, so "101;102;" gives [101,
            // 102] and "" gives an empty list.
            string[] sas = c.ActiveSkillId.Split(';');
            for (int i = 0; i < sas.Length; ++i)
			{
				if (sas[i] != string.Empty)
				{
                    ActiveSkillList.Add(int.Parse(sas[i]));
				}
			}

			PassiveSkills = new List<int>();
            sas = c.PassiveSkillsId.Split(';');
			for (int i = 0; i < sas.Length; ++i)
			{
				if (sas[i] != string.Empty)
				{
					PassiveSkills.Add(int.Parse(sas[i]));
				}
			}

            AuraID = c.AuraID;

            Star = c.Star;

			LUK = c.LUK;
			ATKBase = c.ATKBase;
			ATKGrow = c.ATKGrow;
			DEFBase = c.DEFBase;
			DEFGrow = c.DEFGrow;
			AGIBase = c.AGIBase;
			AGIGrow = c.AGIGrow;
			MIGBase = c.MIGBase;
			MIGGrow = c.MIGGrow;
            HPBase = c.HPBase;
            HPGrow = c.HPGrow;

			CriX = c.CriX;
			FltX = c.FltX;
            BaseCriPct = c.BaseCriPct;
            BaseFltPct = c.BaseFltPct;

			FireResX = c.FireResX;
			IceResX = c.IceResX;
			NatureResX = c.NatureResX;
			LightResX = c.LightResX;
			DarkResX = c.DarkResX;
			PhysicResX = c.PhysicResX;
			MagicResX = c.MagicResX;

			FreedomBase = c.FreedomBase;
			FreedomGrow = c.FreedomGrow;

            MI_Posi = c.MIPosi;
            MI_Nega = c.MINega;

            InIllustration = c.InIllustration;
		}

        /// <summary>
        /// Boss rows have no RealID, Race, Career, Title, Freedom or InIllustration values, so
        /// these keep 0 or false. S_Scale reuses Scale, S_Offset is zero, and ActiveSkillList
        /// always holds exactly the single ActiveSkillId.
        /// </summary>
        public HERO(m.BossConfig b)
        {
            ID = b.ID;
            Name = b.Name;
            ModelName = b.ModelName;
            Icon = b.Icon;
            Scale = b.Scale;
            P_Scale = b.PScale;
            P_Offset = new Vector3(b.POffsetX / 100.0f, b.POffsetY / 100.0f, 0f);
            S_Scale = b.Scale;
            S_Offset = Vector3.zero;

            Element = (S_ELEMENT_TYPE)b.Element;
            
            NormalSkillId = b.NormalSkillId;
            ActiveSkillList = new List<int>() {b.ActiveSkillId};

            PassiveSkills = new List<int>();
            string[] sas = b.PassiveSkillsId.Split(';');
            for (int i = 0; i < sas.Length; ++i)
            {
                if (sas[i] != string.Empty)
                {
                    PassiveSkills.Add(int.Parse(sas[i]));
                }
            }

            AuraID = b.AuraID;

            Star = b.Star;

            LUK = b.LUK;
            ATKBase = b.ATKBase;
            ATKGrow = b.ATKGrow;
            DEFBase = b.DEFBase;
            DEFGrow = b.DEFGrow;
            AGIBase = b.AGIBase;
            AGIGrow = b.AGIGrow;
            MIGBase = b.MIGBase;
            MIGGrow = b.MIGGrow;
            HPBase = b.HPBase;
            HPGrow = b.HPGrow;

            CriX = b.CriX;
            FltX = b.FltX;
            BaseCriPct = b.BaseCriPct;
            BaseFltPct = b.BaseFltPct;

            FireResX = b.FireResX;
            IceResX = b.IceResX;
            NatureResX = b.NatureResX;
            LightResX = b.LightResX;
            DarkResX = b.DarkResX;
            PhysicResX = b.PhysicResX;
            MagicResX = b.MagicResX;

            MI_Posi = b.MIPosi;
            MI_Nega = b.MINega;
        }
	};
	
	/// <summary>
	/// 武将等级升级数据
	/// </summary>
	public class HERO_EXP
	{
		public int Level;
		public int Exp;
		
		public HERO_EXP(m.HeroExpConfig he)
		{
			Level = he.Level;
			Exp = he.Exp;
		}
	};

    public class HERO_STAR
    {
        public int Star;
        public int Limit;
        public int WakeTimes;
        public int NeedExp;
        public int Gold;

        public HERO_STAR(m.HeroStarConfig hs)
        {
            // The table's Level column is the star number and the HeroStarDict key.
            Star = hs.Level;
            Limit = hs.Limit;
            WakeTimes = hs.WakeTimes;
            NeedExp = hs.NeedExp;
            Gold = hs.Gold;
        }
    }

    public class HERO_TRAIN
    {
        public int TrainType;
        public int Crystal;
        public int Diamond;
        public int MinGrow;
        public int MaxGrow;

        /// <summary>
        /// Copies one training row; MinGrow and MaxGrow are stored as given, without checking their
        /// order.
        /// </summary>
        public HERO_TRAIN(m.HeroTrainConfig c)
        {
            TrainType = c.TrainType;
            Crystal = c.Crystal;
            Diamond = c.Diamond;
            MinGrow = c.MinGrow;
            MaxGrow = c.MaxGrow;
        }
    }
};
