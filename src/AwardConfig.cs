/*
 * Loads the AwardConfig table into a static dictionary keyed by reward ID. Each row becomes an
 * AWARD: experience, gold and crystal are copied, and the item, hero and equipment strings are
 * split into lists of AWARD_KP id/count pairs. Init must run before AwardDict is read. A second
 * call adds the same keys again, and Dictionary.Add throws on them.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// 奖励表配置类
/// </summary>
public class AwardConfig : ProtoBase
{
	/// <summary>
	/// Filled only by ReadData and keyed by AWARD.ID, so two table rows with the same ID make Add
	/// throw and stop loading.
	/// </summary>
	public static Dictionary<int, AWARD> AwardDict = new Dictionary<int, AWARD>();

	public AwardConfig () { }
	public static void Init()
	{
		ReadData();
	}

	private static void ReadData()
	{
		List<m.AwardConfig> list = LoadPoto<m.AwardConfig>(@"AwardConfig");
        for (int i = 0; i < list.Count; ++i)
		{
			AWARD p = new AWARD(list[i]);
			AwardDict.Add(p.ID, p);
		}
	}

	/// <summary>
	/// 奖励结构
	/// </summary>
	public class AWARD_KP
	{
		public int ItemID;
		public int Num;

		/// <summary>
		/// A plain id/count pair; the same type holds item, hero and equipment entries, and which
		/// list it sits in decides what the ID refers to.
		/// </summary>
		public AWARD_KP(int itemid, int num)
		{
			ItemID = itemid;
			Num = num;
		}
	}

	/// <summary>
	/// 奖励结构
	/// </summary>
	public class AWARD
	{
		public int ID;
		public int Exp;
		public int Gold;
		public int Crystal;
		public List<AWARD_KP> AwardItemList;
		public List<AWARD_KP> AwardHeroList;
		public List<AWARD_KP> AwardEquipList;

        public AWARD(m.AwardConfig data)
		{
			ID = data.ID;
			Exp = data.Experience;
            Gold = data.Gold;
            Crystal = data.Crystal;
            AwardItemList = new List<AWARD_KP>();
            // Each reward string is "id:count" pairs joined by ';'. For example "1001:5;1002:1"
            // gives (1001, 5) and (1002, 1). An empty string leaves the list empty, and every
            // piece must hold two integers or int.Parse throws.
            if (data.Items != string.Empty)
            {
                string[] itemlist = data.Items.Split(';');
                for (int j = 0; j < itemlist.Length; ++j)
                {
                    string[] itemKP = itemlist[j].Split(':');
                    AWARD_KP itemkp = new AWARD_KP(int.Parse(itemKP[0]), int.Parse(itemKP[1]));
                    AwardItemList.Add(itemkp);
                }
            }
            AwardHeroList = new List<AWARD_KP>();
            // Same "id:count;id:count" format as the item string, parsed into AwardHeroList.
            if (data.Heros != string.Empty)
            {
                string[] herolist = data.Heros.Split(';');
                for (int j = 0; j < herolist.Length; ++j)
                {
                    string[] heroKP = herolist[j].Split(':');
                    AWARD_KP herokp = new AWARD_KP(int.Parse(heroKP[0]), int.Parse(heroKP[1]));
                    AwardHeroList.Add(herokp);
                }
            }
            AwardEquipList = new List<AWARD_KP>();
            // Same format again for equipment; the three lists are built independently, so any of
            // them may be empty.
            if (data.Equip != string.Empty)
            {
                string[] equiplist = data.Equip.Split(';');
                for (int j = 0; j < equiplist.Length; ++j)
                {
                    string[] equipKP = equiplist[j].Split(':');
                    AWARD_KP equipkp = new AWARD_KP(int.Parse(equipKP[0]), int.Parse(equipKP[1]));
                    AwardEquipList.Add(equipkp);
                }
            }
        }

		/// <summary>
		/// 空实现
		/// </summary>
		public AWARD()
		{
			// Builds an award with empty lists so callers can iterate all three without null
			// checks; ID, Exp, Gold and Crystal stay 0.
			AwardItemList = new List<AWARD_KP>();
			AwardHeroList = new List<AWARD_KP>();
			AwardEquipList = new List<AWARD_KP>();
		}
	};
}
