/*
 * Assembles skill definitions from two tables, normal and master skills, into one ID-keyed
 * SkillDict. Several rows may share an ID: the first row for an ID creates the SKILL with its
 * MainHitPoint, and each later row adds one more HIT_POINT to that skill's HitPointList. ReadData
 * applies this grouping to both assets at Init, and ReceiveNewData uses the same grouping to
 * rebuild the skills whose IDs arrive in new data.
 */
using System.Collections.Generic;
using UnityEngine;
using m;

public class SkillConfig : ProtoBase
{
    public static Dictionary<int, SKILL> SkillDict = new Dictionary<int, SKILL>();

    public static void Init()
    {
        ReadData();
    }

    private static void ReadData()
    {
        List<m.SkillConfig> skillConfig = LoadPoto<m.SkillConfig>("SkillConfig");
        for (int i = 0; i < skillConfig.Count; i++)
        {
            m.SkillConfig s = skillConfig[i];
            // Worked case: three rows with ID 7 give a MainHitPoint with Index 0 from the first
            // row, then HitPointList entries with Index 0 and 1 from the second and third rows.
            // The index is the list count before adding, so row order in the asset fixes hit-point
            // order.
            if (SkillDict.ContainsKey(s.ID))
            {
                SKILL skill = SkillDict[s.ID];
                int index = skill.HitPointList.Count;
                HIT_POINT hitPoint = new HIT_POINT(s, index);
                skill.HitPointList.Add(hitPoint);
            }
            else
            {
                SKILL skill = new SKILL(s);
                SkillDict.Add(skill.ID, skill);
            }
        }

        // Master rows go into the same dictionary, so a master row whose ID already exists from
        // the normal table is appended as an extra hit point of that skill instead of creating a
        // new one.
        List<MasterSkillConfig> masterSkillConfig = LoadPoto<MasterSkillConfig>("MasterSkillConfig");
        for (int i = 0; i < masterSkillConfig.Count; i++)
        {
            MasterSkillConfig s = masterSkillConfig[i];
            if (SkillDict.ContainsKey(s.ID))
            {
                SKILL skill = SkillDict[s.ID];
                int index = skill.HitPointList.Count;
                HIT_POINT hitPoint = new HIT_POINT(s, index);
                skill.HitPointList.Add(hitPoint);
            }
            else
            {
                SKILL skill = new SKILL(s);
                SkillDict.Add(skill.ID, skill);
            }
        }
    }

    /// <summary>
    /// Either array may be null to skip it. Every incoming ID is removed before any row is added
    /// back, so the grouping rebuilds each skill from scratch. With an old skill 7 and new rows [7,
    /// 7], the first new row creates skill 7 and the second appends one hit point, rather than both
    /// stacking onto the old entry.
    /// </summary>
    public static void ReceiveNewData(m.SkillConfig[] s_config, MasterSkillConfig[] m_config)
    {
        if (s_config != null)
        {
            for (int i = 0; i < s_config.Length; i++)
            {
                m.SkillConfig s = s_config[i];
                if (SkillDict.ContainsKey(s.ID))
                    SkillDict.Remove(s.ID);
            }

            for (int i = 0; i < s_config.Length; i++)
            {
                m.SkillConfig s = s_config[i];
                if (SkillDict.ContainsKey(s.ID))
                {
                    SKILL skill = SkillDict[s.ID];
                    int index = skill.HitPointList.Count;
                    HIT_POINT hitPoint = new HIT_POINT(s, index);
                    skill.HitPointList.Add(hitPoint);
                }
                else
                {
                    SKILL skill = new SKILL(s);
                    SkillDict.Add(skill.ID, skill);
                }
            }
        }

        // The master array is handled after the normal one. An ID present in both arrays is
        // removed again here and ends up built from the master rows alone.
        if (m_config != null)
        {
            for (int i = 0; i < m_config.Length; i++)
            {
                MasterSkillConfig s = m_config[i];
                if (SkillDict.ContainsKey(s.ID))
                    SkillDict.Remove(s.ID);
            }

            for (int i = 0; i < m_config.Length; i++)
            {
                MasterSkillConfig s = m_config[i];
                if (SkillDict.ContainsKey(s.ID))
                {
                    SKILL skill = SkillDict[s.ID];
                    int index = skill.HitPointList.Count;
                    HIT_POINT hitPoint = new HIT_POINT(s, index);
                    skill.HitPointList.Add(hitPoint);
                }
                else
                {
                    SKILL skill = new SKILL(s);
                    SkillDict.Add(skill.ID, skill);
                }
            }
        }
    }

    /// <summary>
    /// One targeting-and-damage entry of a skill. A skill holds one in MainHitPoint and any number
    /// more in HitPointList.
    /// </summary>
    public class HIT_POINT
    {
        /// <summary>
        /// 索引
        /// </summary>
        public int Index;

        /// <summary>
        /// 作用对象
        /// </summary>
        public S_TARGETSTATE_TYPE TargetState;

        /// <summary>
        /// 攻击敌方或者友方
        /// </summary>
        public CAMP_TYPE Camp;

        /// <summary>
        /// 存活对象
        /// </summary>
        public S_TARGETLIVE_TYPE TargetLive;

        /// <summary>
        /// 选择模式
        /// </summary>
        public S_ATTACK_MODE AttackMode;

        /// <summary>
        /// 攻击数量
        /// </summary>
        public int Num;

        /// <summary>
        /// 技能类型
        /// </summary>
        public SKILL_TYPE SkillType;

        /// <summary>
        /// 伤害属性
        /// </summary>
        public HURT_PROPERTY HurtProperty;

        /// <summary>
        /// 伤害计算方式
        /// </summary>
        public float Per;

        /// <summary>
        /// 数值分散
        /// </summary>
        public bool Disperse;

        /// <summary>
        /// 破坏防御
        /// </summary>
        public bool BreakDefense;

        /// <summary>
        /// 伤害依赖于
        /// </summary>
        public PROPERTY_TYPE HurtDepend;

        /// <summary>
        /// 伤害依赖系数
        /// </summary>
        public float HurtX;

        /// <summary>
        /// 伤害基础值
        /// </summary>
        public int HurtBase;

        /// <summary>
        /// 百分比伤害
        /// </summary>
        public float HurtPct;

        /// <summary>
        /// 施加的状态Id
        /// </summary>
        public List<int> StatusList;

        /// <summary>
        /// 状态持续
        /// </summary>
        public int ContinueRound;

        /// <summary>
        /// 复活
        /// </summary>
        public bool Revive;

        /// <summary>
        /// Copies one row into a hit point, with the index supplied by the caller. Enum fields are
        /// cast from stored integers without range checks.
        /// </summary>
        public HIT_POINT(m.SkillConfig s, int id)
        {
            Index = id;
            TargetState = (S_TARGETSTATE_TYPE)s.Target;
            Camp = (CAMP_TYPE)s.Camp;
            TargetLive = (S_TARGETLIVE_TYPE)s.TargetLive;
            AttackMode = (S_ATTACK_MODE)s.AttackMode;
            Num = s.Num;
            SkillType = (SKILL_TYPE)s.SkillType;
            HurtProperty = (HURT_PROPERTY)s.HurtProperty;
            Per = s.Per;
            Disperse = s.Disperse;
            BreakDefense = s.BreakDefense;
            HurtDepend = (PROPERTY_TYPE)s.HurtDepend;
            HurtX = s.HurtX;
            HurtBase = s.HurtBase;
            HurtPct = s.HurtPct;
            StatusList = new List<int>();
            // StatusID holds status IDs joined by semicolons, so "3;12" gives [3, 12] and an empty
            // string gives an empty list. Any piece that is not an integer makes int.Parse throw,
            // including the empty piece after a trailing semicolon.
            if (s.StatusID != string.Empty)
            {
                string[] status = s.StatusID.Split(new char[] { ';' });
                for (int i = 0; i < status.Length; i++)
                {
                    int statusId = int.Parse(status[i]);
                    StatusList.Add(statusId);
                }
            }
            ContinueRound = s.ContinueRound;
            Revive = s.Revive;
        }

        /// <summary>
        /// Same mapping as the constructor above, read from a master skill row.
        /// </summary>
        public HIT_POINT(MasterSkillConfig s, int id)
        {
            Index = id;
            TargetState = (S_TARGETSTATE_TYPE)s.Target;
            Camp = (CAMP_TYPE)s.Camp;
            TargetLive = (S_TARGETLIVE_TYPE)s.TargetLive;
            AttackMode = (S_ATTACK_MODE)s.AttackMode;
            Num = s.Num;
            SkillType = (SKILL_TYPE)s.SkillType;
            HurtProperty = (HURT_PROPERTY)s.HurtProperty;
            Per = s.Per;
            Disperse = s.Disperse;
            BreakDefense = s.BreakDefense;
            HurtDepend = (PROPERTY_TYPE)s.HurtDepend;
            HurtX = s.HurtX;
            HurtBase = s.HurtBase;
            HurtPct = s.HurtPct;
            StatusList = new List<int>();
            if (s.StatusID != string.Empty)
            {
                string[] status = s.StatusID.Split(new char[] { ';' });
                for (int i = 0; i < status.Length; i++)
                {
                    int statusId = int.Parse(status[i]);
                    StatusList.Add(statusId);
                }
            }
            ContinueRound = s.ContinueRound;
            Revive = s.Revive;
        }
    }

    public class SKILL
    {
        public int ID;

        /// <summary>
        /// 技能名字
        /// </summary>
        public string Name;

        /// <summary>
        /// 技能说明
        /// </summary>
        public string Description;

        /// <summary>
        /// 技能动作
        /// </summary>
        public string[] Anim;

        /// <summary>
        /// 技能特效
        /// </summary>
        public int ParticleID;

        /// <summary>
        /// 初始怒气
        /// </summary>
        public int StartEnergy;

        /// <summary>
        /// 技能能量消耗
        /// </summary>
        public int Consume;

        /// <summary>
        /// 是否全屏效果
        /// </summary>
        public S_RANGE_TYPE Range;

        /// <summary>
        /// 技能下标
        /// </summary>
        public HIT_POINT MainHitPoint;

        /// <summary>
        /// 技能命中情况
        /// </summary>
        public List<HIT_POINT> HitPointList;

        /// <summary>
        /// 是否连续技
        /// </summary>
        public bool IsContinueHit;

        /// <summary>
        /// 技能速度
        /// </summary>
        public int SkillSpeed;

        public SKILL(m.SkillConfig s)
        {
            ID = s.ID;
            Name = s.Name;
            Description = s.Description;
            // Anim holds animation names separated by '|', so "atk|cast" gives two entries and an
            // empty string gives one empty entry.
            Anim = s.Anim.Split(new char[] { '|' });
            ParticleID = s.Particle;
            StartEnergy = s.StartEnergy;
            Consume = s.Consume;
            Range = (S_RANGE_TYPE)s.Range;
            // The creating row fills MainHitPoint. HitPointList starts empty and holds only the
            // rows that follow it.
            MainHitPoint = new HIT_POINT(s, 0);
            HitPointList = new List<HIT_POINT>();
            IsContinueHit = s.IsContinueHit;
            SkillSpeed = s.SkillSpeed;
        }

        /// <summary>
        /// Master rows set no StartEnergy, Consume, Range, IsContinueHit or SkillSpeed here, so
        /// those fields keep their default zero or false values.
        /// </summary>
        public SKILL(MasterSkillConfig s)
        {
            ID = s.ID;
            Name = s.Name;
            Description = s.Description;
            Anim = s.Anim.Split(new char[] { '|' });
            ParticleID = s.Particle;
            MainHitPoint = new HIT_POINT(s, 0);
            HitPointList = new List<HIT_POINT>();
        }
    }
}
