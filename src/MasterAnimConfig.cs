/*
 * Loads the MasterAnimConfig table into a static dictionary keyed by ID. Each MASTER_ANIM copies,
 * as stored, the integers for move, jump, stun, death, the two idle states and three skills.
 * Entries are added only by Init, and a duplicate ID makes Add throw.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// 法师动作类型配置类
/// </summary>
public class MasterAnimConfig : ProtoBase
{
	public static Dictionary<int, MASTER_ANIM> MasterAnimDict = new Dictionary<int, MASTER_ANIM>();

	public MasterAnimConfig () { }
	public static void Init()
	{
		ReadData();
	}

	private static void ReadData()
	{
		List<m.MasterAnimConfig> list = LoadPoto<m.MasterAnimConfig>(@"MasterAnimConfig");
        for (int i = 0; i < list.Count; ++i)
		{
			MASTER_ANIM p = new MASTER_ANIM(list[i]);
			MasterAnimDict.Add(p.ID, p);
		}
	}

	/// <summary>
	/// 法师动作类型
	/// </summary>
	public class MASTER_ANIM
	{
		public int ID;
		public int Move;
		public int Jump;
		public int Stun;
		public int Die;
		public int FightIdle;
		public int ShowIdle;
        public int Skill1;
        public int Skill2;
        public int Skill3;
		
		/// <summary>
		/// The parameter is named m, so inside this body m refers to the row being copied, not the
		/// namespace m used in the parameter type.
		/// </summary>
		public MASTER_ANIM(m.MasterAnimConfig m)
		{
			ID = m.ID;
			Move = m.Move;
			Jump = m.Jump;
			Stun = m.Stun;
			Die = m.Die;
			FightIdle = m.FightIdle;
			ShowIdle = m.ShowIdle;
            Skill1 = m.Skill1;
            Skill2 = m.Skill2;
            Skill3 = m.Skill3;
		}
	};
}
