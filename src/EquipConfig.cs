/*
 * Loads three equipment tables into static dictionaries. Equipment definitions are keyed by ID.
 * Level experience rows are keyed by level, with the highest level recorded in MaxEquipLevel.
 * Model-set rows that share an ID are merged into one EQUIP_SET of attachable parts.
 * ReceiveNewData replaces or adds equipment definitions from the server with remove-then-add and
 * leaves the experience and set tables untouched. EQUIP parses its passive skill and ability
 * strings, and EQUIP_PART parses offset and rotation vectors.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using m;

/// <summary>
/// 装备配置类
/// </summary>
public class EquipConfig : ProtoBase
{	
	public static Dictionary<int, EQUIP> EquipDict = new Dictionary<int, EQUIP>();
	public static Dictionary<int, EQUIP_EXP> EquipExpDict = new Dictionary<int, EQUIP_EXP>();
	public static Dictionary<int, EQUIP_SET> EquipSetDict = new Dictionary<int, EQUIP_SET>();
	/// <summary>
	/// Highest Level among the experience rows; it stays 0 before ReadData runs or when the table
	/// is empty.
	/// </summary>
	public static int MaxEquipLevel = 0;

	public EquipConfig() { }
	public static void Init()
	{
		ReadData();
	}

	private static void ReadData()
	{
		List<m.EquipConfig> list = LoadPoto<m.EquipConfig>(@"EquipConfig");
        for (int i = 0; i < list.Count; ++i)
		{
			EQUIP p = new EQUIP(list[i]);
			EquipDict.Add(p.ID, p);
		}

		List<m.EquipExpConfig> explist = LoadPoto<m.EquipExpConfig>(@"EquipExpConfig");
        for (int i = 0; i < explist.Count; ++i)
		{
			EQUIP_EXP p = new EQUIP_EXP(explist[i]);
			EquipExpDict.Add(p.Level, p);

			// Order of rows does not matter: levels arriving as 3, 1, 2 still leave MaxEquipLevel
			// at 3.
			if (p.Level > MaxEquipLevel)
				MaxEquipLevel = p.Level;
		}

		List<m.EquipSetConfig> setlist = LoadPoto<m.EquipSetConfig>(@"EquipSetConfig");
        for (int i = 0; i < setlist.Count; ++i)
		{
			// Several rows may share an ID. The first creates the set and each later one appends a
			// part through Add_Set. For example, three rows with ID 7 and non-empty Model give one
			// set with three parts.
			int id = setlist[i].ID;
			if (EquipSetDict.ContainsKey(id))
				EquipSetDict[id].Add_Set(setlist[i]);
			else
				EquipSetDict.Add(id, new EQUIP_SET(setlist[i]));
		}
	}

	/// <summary>
	/// 接收服务器最新装备数据
	/// </summary>
	/// <param name="e_config">装备配置</param>
	public static void ReceiveNewData(m.EquipConfig[] e_config)
	{
		if (e_config != null)
		{
			// Same two-pass update as the other config classes: removing first lets known IDs be
			// replaced, while a duplicate ID inside e_config itself makes the second Add throw.
			for (int i = 0; i < e_config.Length; ++i)
			{
                m.EquipConfig data = e_config[i];
				if (EquipDict.ContainsKey(data.ID))
					EquipDict.Remove(data.ID);
			}
			
			for (int i = 0; i < e_config.Length; ++i)
			{
				EQUIP equip = new EQUIP(e_config[i]);
				EquipDict.Add(equip.ID, equip);
			}
		}
	}
	
	/// <summary>
	/// 装备数据
	/// </summary>
	public class EQUIP
	{
		public int ID;
		public string Name;
		public string Icon;
		public string Model;			// 装备涉及到的所有模型
		public string Description;

		public EQUIP_TYPE Type;

		public int ATK;
		public float ATKGrow;		// 每级成长值
		public int DEF;
		public float DEFGrow;		// 每级成长值
		public int AGI;
		public float AGIGrow;		// 每级成长值
		public int MIG;
		public float MIGGrow;		// 每级成长值
        public int COM;
        public float COMGrow;       // 每级成长值
		public int LUCK;
		public float CriX;
		public float FltX;

		public int FireResX;
		public int IceResX;
		public int NatureResX;
		public int LightResX;
		public int DarkResX;
		public int PhysicResX;
		public int MagicResX;

		public int AddPassiveSkill;
		public int SkillID;

		public List<int> PassiveSkills;
		public List<EQUIP_ABILITY> EquipAbilityList;
		
		public EQUIP(m.EquipConfig data)
		{
			ID = data.ID;
			Name = data.Name;
			Icon = data.Icon;
			Model = data.Model;
			Description = data.Description;

			Type = (EQUIP_TYPE)data.Type;

			ATK = data.ATK;
			ATKGrow = data.ATKGrow;
			DEF = data.DEF;
			DEFGrow = data.DEFGrow;
			AGI = data.AGI;
			AGIGrow = data.AGIGrow;
			MIG = data.MIG;
			MIGGrow = data.MIGGrow;
            COM = data.COM;
            COMGrow = data.COMGrow;

			LUCK = data.Luck;
			CriX = data.CriX;
			FltX = data.FltX;

			FireResX = data.FireResX;
			IceResX = data.IceResX;
			NatureResX = data.NatureResX;
			LightResX = data.LightResX;
			DarkResX = data.DarkResX;
			PhysicResX = data.PhysicResX;
			MagicResX = data.MagicResX;

			AddPassiveSkill = data.AddPassiveSkill;
			SkillID = data.Skill1ID;

			PassiveSkills = new List<int>();
			// Empty pieces are skipped, so "" gives no skills and "5;6;" gives [5, 6]; every
			// non-empty piece must be an integer.
			string[] skls = data.PassiveSkills.Split(';');
			for (int i=0; i<skls.Length; ++i)
			{
				if (skls[i] != string.Empty)
				{
					PassiveSkills.Add(int.Parse(skls[i]));
				}
			}

			string wphase = data.Ability;
			EquipAbilityList = new List<EQUIP_ABILITY>();
			// Each ability is "level:type:value", with entries joined by ';'. For example
			// "10:3:50" gives Level 10, Ability cast from 3 and Value 50. Empty blocks are
			// skipped, and a block with fewer than three pieces throws.
			string[] alldata = wphase.Split(';');
			foreach (string datablock in alldata)
			{
				if (datablock != string.Empty)
				{
					string[] perdata = datablock.Split(':');
					EQUIP_ABILITY temp = new EQUIP_ABILITY();
					temp.Level = int.Parse(perdata[0]);
					temp.Ability = (EQUIP_ABILITY_TYPE) int.Parse(perdata[1]);
					temp.Value = int.Parse(perdata[2]);
					EquipAbilityList.Add(temp);
				}
			}
		}
	};

	/// <summary>
	/// 装备升阶属性数据
	/// </summary>
	public class EQUIP_ABILITY
	{
		/// <summary>
		/// One entry of EquipAbilityList, filled field by field in the EQUIP constructor rather
		/// than through a constructor of its own.
		/// </summary>
		public int Level;
		public EQUIP_ABILITY_TYPE Ability;
		public int Value;

		public EQUIP_ABILITY() {}
	};

	/// <summary>
	/// 装备等级数据
	/// </summary>
	public class EQUIP_EXP
	{
		public int Level;
		public int Exp;
		
		public EQUIP_EXP(m.EquipExpConfig data)
		{
			Level = data.Level;
			Exp = data.Exp;
		}
	};

    // 装备组合部件
    public class EQUIP_PART
    {
        public string Model;
        public string Bone;
        public Vector3 Offset;
        public Vector3 Rotation;

        public EQUIP_PART(EquipSetConfig e)
        {
            Model = e.Model;
            Bone = e.Bone;
            Offset = V3Prase(e.Offset);
            Rotation = V3Prase(e.Rotation);
        }

        /// <summary>
        /// Returns Vector3.zero for an empty string or when the ';'-split does not give exactly
        /// three pieces. For example, "1.5;0;-2" becomes (1.5, 0, -2). Invariant culture makes '.'
        /// the decimal separator whatever the device locale.
        /// </summary>
        private Vector3 V3Prase(string str)
        {
            if (str == string.Empty) return Vector3.zero;

            string[] sets = str.Split(';');
            if (sets.Length != 3) return Vector3.zero;

            return new Vector3(float.Parse(sets[0], CultureInfo.InvariantCulture), float.Parse(sets[1], CultureInfo.InvariantCulture), float.Parse(sets[2], CultureInfo.InvariantCulture));
        }
    }

    // 装备组合
    public class EQUIP_SET
    {
        public int EquipID;
        public List<EQUIP_PART> EquipPartList;

        public EQUIP_SET(EquipSetConfig e)
        {
            EquipID = e.ID;
            EquipPartList = new List<EQUIP_PART>();

            // A row whose Model is empty still registers the set ID but adds no part, so
            // EquipPartList can be empty.
            if (e.Model != string.Empty)
            {
                EquipPartList.Add(new EQUIP_PART(e));
            }
        }

        /// <summary>
        /// The part is appended without comparing e.ID to EquipID; ReadData only calls this on the
        /// set looked up by that same ID.
        /// </summary>
        public void Add_Set(EquipSetConfig e)
        {
            if (e.Model != string.Empty)
            {
                EquipPartList.Add(new EQUIP_PART(e));
            }
        }
    }
};
