/*
 * Holds buff definitions in a static dictionary keyed by buff id. Init fills it once from the
 * BuffConfig table, and ReceiveNewData later patches it with arrays sent by the server. Each row
 * becomes a BUFF, a flat copy of the row where integer codes are cast to enums. The AffectProperty
 * string is parsed into an AFFECT_PROPERTY. Updates remove every incoming id first and then add
 * them all, so known ids are replaced and unknown ids are appended.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using m;

/// <summary>
/// Buff配置类
/// </summary>
public class BuffConfig : ProtoBase
{
	/// <summary>
	/// Keyed by BUFF.id; a repeated Init adds the same ids again and Add throws.
	/// </summary>
	public static Dictionary<int, BUFF> BuffDict = new Dictionary<int, BUFF>();

	public BuffConfig() { }
	public static void Init()
	{
		ReadData();
	}

	private static void ReadData()
	{
		List<m.BuffConfig> blist = LoadPoto<m.BuffConfig>(@"BuffConfig");
		for(int i=0; i<blist.Count; ++i)
		{
			m.BuffConfig s = blist[i];
			BUFF state = new BUFF(s);
			BuffDict.Add(state.id, state);
		}
	}

	/// <summary>
	/// 接收服务器最新Buff数据
	/// </summary>
	/// <param name="b_config">Buff配置</param>
	public static void ReceiveNewData(m.BuffConfig[] b_config)
	{
		// A null array means no update; an empty array passes through both loops without changing
		// anything.
		if (b_config != null)
		{
			// All incoming ids are removed before any are added, so replacing an existing buff
			// never collides in Add. If the incoming array holds the same id twice, the second Add
			// throws.
			for (int i = 0; i < b_config.Length; ++i)
			{
				m.BuffConfig data = b_config[i];
				if (BuffDict.ContainsKey(data.id))
					BuffDict.Remove(data.id);
			}

			for (int i = 0; i < b_config.Length; ++i)
			{
				BUFF hero = new BUFF(b_config[i]);
				BuffDict.Add(hero.id, hero);
			}
		}
	}

    /// <summary>
    /// Parsed from a ':'-separated string of five integers in the order target property, self
    /// property, K, absolute, percent. For example "1:2:50:10:5" gives TargetDepend 1, SelfDepend
    /// 2, DependK 50, DependAbs 10, DependPct 5.
    /// </summary>
    public class AFFECT_PROPERTY
    {
        public bool Exist;
        public PROPERTY_TYPE TargetDepend;
        public PROPERTY_TYPE SelfDepend;
        public int DependK;
        public int DependAbs;
        public int DependPct;
        public AFFECT_PROPERTY(string ap)
        {
            // An empty string sets Exist to false and leaves every other field at its default, so
            // readers should test Exist first. A non-empty string with fewer than five pieces
            // makes the indexing throw.
            Exist = (ap != string.Empty);
            if (!Exist) return;

            string[] proInf = ap.Split(':');
            TargetDepend = (PROPERTY_TYPE) int.Parse(proInf[0]);
            SelfDepend = (PROPERTY_TYPE) int.Parse(proInf[1]);
            DependK = int.Parse(proInf[2]);
            DependAbs = int.Parse(proInf[3]);
            DependPct = int.Parse(proInf[4]);
        }
    };

    /// <summary>
    /// 状态数据
    /// </summary>
    public class BUFF
	{
		// 状态ID
		public int id;
        // 名字
        public string Name;
        // 描述
        public string Description;
		// 状态增强类型
		public S_BUFFHELP_TYPE BuffHelp;
		// 状态图标
		public string Icon;
        // 状态开始特效
        public string StartParticle;
        // 状态开始特效挂载点
        public string StartFixed;
        // 状态驻留特效
        public string ContinueParticle;
        // 状态驻留特效挂载点
        public string ContinueFixed;
        // 状态触发特效
        public string TriggerParticle;
        // 状态触发特效挂载点
        public string TriggerFixed;
        // 状态触发特效播放次数
        public int TriggerTimes;
		// 状态呈现模型
		public string BuffModel;

		// 状态中的持续伤害依赖属性类型
		public PROPERTY_TYPE DotDepend;
        // 持续伤害依赖百分比系数
        public float DotK;
        // 持续伤害的绝对值
        public int DotAbs;
        // 持续伤害的百分比
        public float DotPct;
		// 持续伤害类型（物理/魔法）
		public HURT_PROPERTY DotProperty;
		// 持续伤害能量消耗值
		public int DotEnergy;

        // 状态中的持续治疗依赖属性类型
        public PROPERTY_TYPE HotDepend;
        // 持续治疗依赖百分比系数
        public float HotK;
        // 持续治疗的绝对值
        public int HotAbs;
        // 持续治疗的百分比
        public float HotPct;
		// 持续治疗的能量消耗值
		public int HotEnergy;

        // 状态对单位属性影响结构
        public AFFECT_PROPERTY AffectProperty;
        // 是否附加暴击率控制
        public int AffectCriPct;
        // 是否附加暴击伤害控制
        public float AffectCriX;
        // 是否附加浮空率控制
        public int AffectFltPct;
        // 是否附加浮空伤害控制
        public float AffectFltX;

        // 是否在状态中被眩晕
        public bool Stun;
        // 是否在状态中被禁止行动
        public bool BanATK;
        // 是否在状态中被沉默
        public bool Silence;
        // 是否在状态中被封印
        public bool MI;
        // 是否终止被治疗
        public bool CannotHeal;
        // 是否附加被动技能
        public int AttachPassive;

		/// <summary>
		/// Copies one table row. StateHelp is stored as BuffHelp and StateModel as BuffModel. The
		/// enum casts accept any integer without checking that it names a defined member.
		/// </summary>
		public BUFF (m.BuffConfig bc)
		{
			id = bc.id;
            Name = bc.Name;
            Description = bc.Description;
            BuffHelp = (S_BUFFHELP_TYPE)bc.StateHelp;
			Icon = bc.Icon;
            StartParticle = bc.StartParticle;
            StartFixed = bc.StartFixed;
            ContinueParticle = bc.ContinueParticle;
            ContinueFixed = bc.ContinueFixed;
            TriggerParticle = bc.TriggerParticle;
            TriggerFixed = bc.TriggerFixed;
            TriggerTimes = bc.TriggerTimes;
			BuffModel = bc.StateModel;

			DotDepend = (PROPERTY_TYPE)bc.DotDepend;
            DotK = bc.DotK;
            DotAbs = bc.DotAbs;
            DotPct = bc.DotPct;
			DotProperty = (HURT_PROPERTY)bc.DotProperty;
			DotEnergy = bc.DotEnergy;

            HotDepend = (PROPERTY_TYPE)bc.HotDepend;
            HotK = bc.HotK;
            HotAbs = bc.HotAbs;
            HotPct = bc.HotPct;
            HotEnergy = bc.HotEnergy;

            // Always constructed, even for an empty string, so AffectProperty is never null;
            // emptiness is signalled by Exist.
            AffectProperty = new AFFECT_PROPERTY(bc.AffectProperty);
            AffectCriPct = bc.AffectCriPct;
            AffectCriX = bc.AffectCriX;
            AffectFltPct = bc.AffectFltPct;
            AffectFltX = bc.AffectFltX;

            Stun = bc.Stun;
            BanATK = bc.BanATK;
            Silence = bc.Silence;
            MI = bc.MI;
            CannotHeal = bc.CannotHeal;
            AttachPassive = bc.AttachPassive;
        }
	};
}
