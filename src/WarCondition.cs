/*
 * Defines the data passed into a battle and the records used to replay it on screen. F_CAMP_DATA
 * bundles each side's F_HERO_DATA list and F_MASTER_DATA with a seed and percentage fields, while
 * F_BATTLE_DATA holds a result, HP lists and an action list. The SHOW_ classes nest: a
 * SHOW_HERO_ACTION holds SHOW_HERO_SKILL entries, each with SHOW_SKILL_HIT, then SHOW_HIT_POINT,
 * then SHOW_HIT_RECEIVER. A receiver can again hold SHOW_HERO_SKILL entries, so the tree can
 * recurse. Every SHOW_ constructor creates its list fields empty, while single nested objects stay
 * null until assigned.
 */
using System.Collections.Generic;

public class ANIM_EVENT
{
    public int Index;
    public float Time;
    public int Type;

    public ANIM_EVENT(int index, float time, int type)
    {
        Index = index;
        Time = time;
        Type = type;
    }
}
public class F_HERO_DATA
{
    public int Set;
    public long Hp;
    public int ElitePct;
    public C_Card Card;
    public int HeroType;
    /// <summary>
    /// The shorter constructor fixes ElitePct at 100, so F_HERO_DATA(1, 500, card, 0) matches
    /// F_HERO_DATA(1, 500, 100, card, 0).
    /// </summary>
    public F_HERO_DATA(int set, long hp, C_Card card, int heroType)
    {
        Set = set;
        Hp = hp;
        ElitePct = 100;
        Card = card;
        HeroType = heroType;
    }
    public F_HERO_DATA(int set, long hp, int elitePct, C_Card card, int heroType)
    {
        Set = set;
        Hp = hp;
        ElitePct = elitePct;
        Card = card;
        HeroType = heroType;
    }
}

public class F_MASTER_DATA
{
    public int ID;
    public int Lv;
    public bool IsMale;
    public C_Weapons Weapons;
    public int Energy;
    public bool IsAuto;
    public PROPERTY_VALUE AdditionProperty;

    /// <summary>
    /// Arguments come in a different order from the fields: property precedes energy and isAuto.
    /// Callers must follow this parameter order, not the field list.
    /// </summary>
    public F_MASTER_DATA(int id, int lv, bool isMale, C_Weapons weapon, PROPERTY_VALUE property, int energy, bool isAuto)
    {
        ID = id;
        Lv = lv;
        IsMale = isMale;
        Weapons = weapon;
        AdditionProperty = property;
        Energy = energy;
        IsAuto = isAuto;
    }
}

/// <summary>
/// Has no constructor, so both hero lists and both masters are null until assigned, and the four
/// percentage fields start at 0.
/// </summary>
public class F_CAMP_DATA
{
    public BATTLE_TYPE BattleType;
    public long Seed;
    public List<F_HERO_DATA> CampAHeroList;
    public List<F_HERO_DATA> CampBHeroList;
    public F_MASTER_DATA CampAMaster;
    public F_MASTER_DATA CampBMaster;

    public int CampABasePct;
    public int CampBBasePct;
    public int CampAForcePct;
    public int CampBForcePct;

}

/// <summary>
/// Has no constructor, so the HP lists and BattleActionList are null until assigned.
/// </summary>
public class F_BATTLE_DATA
{
    public int BattleResult;
    public int CampAEnergy;
    public List<C_KeyPair> CampAHpList;
    public List<C_KeyPair> CampBHpList;
    public List<C_BattleAction> BattleActionList;
}

/// <summary>
/// HPCOM is a long, while the other stats are int.
/// </summary>
public class PROPERTY_VALUE
{
    public int ATK;
    public int DEF;
    public int MIG;
    public int AGI;
    public long HPCOM;
    public int LUCK;
}
public class SHOW_UI_ATP_DATA
{
    public int Set;
    public BATTLE_CAMP Camp;
    public float Pos;
}
public class SHOW_UI_HERO_INIT_DATA//更新位置与状态
{
    public int Set;
    public BATTLE_CAMP Camp;
    public int HeroType;
    public bool IsTaunt;
    public long Hp;
    public long FullHp;
    public int Energy;
    public int EnergyThreshold;
    /// <summary>
    /// Energy and EnergyThreshold are stored as given; nothing here compares them.
    /// </summary>
    public SHOW_UI_HERO_INIT_DATA(int set, BATTLE_CAMP camp, int type, bool isTaunt, long hp, long fullHp, int energy, int energyThreshold)
    {
        Set = set;
        Camp = camp;
        HeroType = type;
        IsTaunt = isTaunt;
        Hp = hp;
        FullHp = fullHp;
        Energy = energy;
        EnergyThreshold = energyThreshold;
    }
}
public class SHOW_UI_MASTER_INIT_DATA
{
    public BATTLE_CAMP Camp;
    public int Energy;
    public SHOW_UI_MASTER_INIT_DATA(BATTLE_CAMP camp, int energy)
    {
        Camp = camp;
        Energy = energy;
    }
}

public class SHOW_UI_HURT_INFO
{
    public int Set;
    public BATTLE_CAMP Camp;

    public bool IsSkill;
    public long AffectValue;
    public HURT_PROPERTY HitProperty;
    public int PropertyX;

    public int ShowTips;
    public bool IsMI;

    public bool IsDisperse;

    /// <summary>
    /// Copies each argument to its field: affactValue fills AffectValue and hurtProperty fills
    /// HitProperty.
    /// </summary>
    public SHOW_UI_HURT_INFO(int set, BATTLE_CAMP camp, bool isSkill, long affactValue, HURT_PROPERTY hurtProperty, int propertyX, int showTips, bool isMI, bool isDisperse)
    {
        Set = set;
        Camp = camp;
        IsSkill = isSkill;
        AffectValue = affactValue;
        HitProperty = hurtProperty;
        PropertyX = propertyX;
        ShowTips = showTips;
        IsMI = isMI;
        IsDisperse = isDisperse;

    }
}
public class SHOW_UI_SKILLTIPS_INFO
{
    public int Set;
    public BATTLE_CAMP Camp;
    public int SkillID;
    public SHOW_UI_SKILLTIPS_INFO(int set, BATTLE_CAMP camp, int skillID)
    {
        Set = set;
        Camp = camp;
        SkillID = skillID;

    }
}

public class SHOW_HERO_ACTION
{
    public int ActionID;
    public int Set;
    public BATTLE_CAMP Camp;
    public List<SHOW_HERO_SKILL> PassiveBeforeAction;
    public List<SHOW_BUFF_HDOT> BuffHot;       //hot
    public bool UseEnergy;
    public int Energy;
    public SHOW_HERO_SKILL HeroSkill;           //技能
    public List<SHOW_BUFF_HDOT> BuffDot;             //dot
    public bool IsRunAway;                   //外力使行动顺序变化
    public List<SHOW_HERO_SKILL> PassiveAfterAction;
    public SHOW_ROUND_OVER RoundOver;          //移除标记
    public List<SHOW_HERO_SKILL> PassiveDieAction;

    /// <summary>
    /// Only the five lists are created. HeroSkill and RoundOver stay null and UseEnergy stays false
    /// until set, so readers must check them before use.
    /// </summary>
    public SHOW_HERO_ACTION(int actionID, int set, BATTLE_CAMP camp)
    {
        ActionID = actionID;
        Set = set;
        Camp = camp;
        PassiveBeforeAction = new List<SHOW_HERO_SKILL>();
        BuffHot = new List<SHOW_BUFF_HDOT>();
        BuffDot = new List<SHOW_BUFF_HDOT>();
        PassiveAfterAction = new List<SHOW_HERO_SKILL>();
        PassiveDieAction = new List<SHOW_HERO_SKILL>();
        IsRunAway = false;

    }
}
public class SHOW_MASTER_ACTION
{
    public int ActionID;
    public BATTLE_CAMP Camp;
    public SHOW_MASTER_SKILL MasterSkill;

    /// <summary>
    /// MasterSkill is not created here and stays null until assigned.
    /// </summary>
    public SHOW_MASTER_ACTION(int actionID, BATTLE_CAMP camp)
    {
        ActionID = actionID;
        Camp = camp;
    }
}
public class SHOW_HERO_SKILL
{
    public int Set;
    public BATTLE_CAMP Camp;
    public int SkillID;
    public bool IsActiveSkill;
    public bool IsLongRange;
    public List<SHOW_SKILL_HIT> SkillHitList;

    public SHOW_HERO_SKILL(int set, BATTLE_CAMP camp, int skillID, bool isActiveSkill, bool isLongRange)
    {
        Set = set;
        Camp = camp;
        SkillID = skillID;
        IsActiveSkill = isActiveSkill;
        IsLongRange = isLongRange;
        SkillHitList = new List<SHOW_SKILL_HIT>();
    }
}
public class SHOW_MASTER_SKILL
{
    public BATTLE_CAMP Camp;
    public int SkillID;
    public List<SHOW_SKILL_HIT> SkillHitList;
    public SHOW_MASTER_SKILL(BATTLE_CAMP camp, int skillID)
    {
        Camp = camp;
        SkillID = skillID;
        SkillHitList = new List<SHOW_SKILL_HIT>();
    }
}
public class SHOW_SKILL_HIT
{
    public int SkillID;
    public SHOW_HIT_POINT MainHit;
    public List<SHOW_HIT_POINT> HitList;
    /// <summary>
    /// MainHit stays null until assigned and is kept apart from the HitList entries, which start
    /// empty.
    /// </summary>
    public SHOW_SKILL_HIT(int skillID)
    {
        SkillID = skillID;
        HitList = new List<SHOW_HIT_POINT>();
    }
}
public class SHOW_HIT_POINT
{
    public int SkillID;
    public int Index;

    public BATTLE_CAMP Camp;
    public S_ATTACK_MODE AttackMode;
    public int MajorSet;
    public SKILL_TYPE SkillType;

    public List<SHOW_HIT_RECEIVER> HitReceiverList;
    /// <summary>
    /// Only Index is set. SkillID, Camp, AttackMode, MajorSet and SkillType keep their default
    /// values until assigned.
    /// </summary>
    public SHOW_HIT_POINT(int index)
    {
        Index = index;
        HitReceiverList = new List<SHOW_HIT_RECEIVER>();
    }
}
public class SHOW_HIT_RECEIVER
{
    public int SkillID;
    public int Set;
    public long AffectValue;
    public long FinalValue;
    public long FullValue;
    public bool IsSkill;
    public HURT_PROPERTY HitProperty;
    public int PropertyX;
    public int ShowTips;
    public bool IsMI;
    public bool IsDisperse;

    public List<int> ReceiveBuffList;
    public List<int> RemoveBuffList;
    public HERO_STATE_TYPE HeroState;
    public HERO_BEHIVOUR_TYPE HeroBehivour;

    public List<SHOW_MASTER_ENERGY> MasterEnergyList;
    public List<SHOW_HERO_SKILL> HeroPassiveList;
    /// <summary>
    /// HitProperty and HeroBehivour are set explicitly to their Empty and Null members, whatever
    /// numeric values those have, while HeroState gets no such default. HeroPassiveList holds
    /// SHOW_HERO_SKILL, which nests hits again, so this is where the tree can recurse.
    /// </summary>
    public SHOW_HIT_RECEIVER()
    {
        HitProperty = HURT_PROPERTY.Empty;
        ReceiveBuffList = new List<int>();
        RemoveBuffList = new List<int>();
        MasterEnergyList = new List<SHOW_MASTER_ENERGY>();
        HeroPassiveList = new List<SHOW_HERO_SKILL>();
        HeroBehivour = HERO_BEHIVOUR_TYPE.Null;
    }
}

public class SHOW_BUFF_HDOT
{
    public int BuffID;
    public BuffConfig.BUFF Buff;
    public long AffactHp;
    public long FinalHp;
    public int FinalEnergy;
    public HERO_STATE_TYPE HeroState;
    public List<SHOW_MASTER_ENERGY> MasterEnergyList;

    /// <summary>
    /// Buff is left null; only MasterEnergyList is created.
    /// </summary>
    public SHOW_BUFF_HDOT()
    {
        MasterEnergyList = new List<SHOW_MASTER_ENERGY>();
    }
}

public class SHOW_ROUND_OVER
{
    public List<int> RemoveBuffList;
    public HERO_STATE_TYPE HeroState;
    public int Energy;
    /// <summary>
    /// Only RemoveBuffList is created. HeroState and Energy keep their defaults until set.
    /// </summary>
    public SHOW_ROUND_OVER()
    {
        RemoveBuffList = new List<int>();
    }
}
public class SHOW_MASTER_ENERGY
{
    public BATTLE_CAMP Camp;
    public int Energy;

    public SHOW_MASTER_ENERGY(BATTLE_CAMP camp, int energy)
    {
        Camp = camp;
        Energy = energy;
    }
}
