/*
 * Runs a seeded, turn-based battle between two camps of heroes, each camp with an optional master,
 * as a state machine stepped from FixedUpdate. Each living hero fills an action bar (ATP) at a
 * speed equal to its agility. The hero that finishes first takes a turn: round-start passives,
 * heal-over-time, a normal or active skill, damage-over-time, round-end passives, buff ticking and
 * death handling, all recorded into SHOW_* records and queued for the BattleManager to play.
 * Masters store energy from damage dealt and taken and cast their own skill once full. The battle
 * pauses in StopState or WaitState until MasterHeroActionFinish reports that animations are done.
 * It ends when a camp is wiped, the boss escapes, or more than 150 hero turns have been counted,
 * and EndStateInit then reports the result, the final HP and the logged player inputs; every
 * random roll comes from one GameRandom seeded from the camp data, so the order of calls decides
 * the outcome.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BattleLogic : MonoBehaviour
{
    /// <summary>
    /// Used in place of a hero's RealCriPct in a master's critical-chance formula, and also as the
    /// multiplier on a master's critical damage or heal, so with 10 a critical hit of 120 becomes
    /// 1200.
    /// </summary>
    int MASTER_CRI_PCT = 10;
    string CompareMsg = string.Empty;
    #region 对象
    /// <summary>
    /// One entry per distinct aura ID in a camp. FromSetList holds every set whose hero brings this
    /// aura, so the aura stays in force until the last of those heroes dies (see RemoveHeroAura).
    /// </summary>
    class HERO_AURA
    {
        public List<int> FromSetList;
        public int AuraID;
        public AuraConfig.AURA Aura;

        public HERO_AURA(int auraID)
        {
            FromSetList = new List<int>();
            AuraID = auraID;
            // The aura definition is looked up once here; an ID missing from AuraConfig.AuraDict
            // throws KeyNotFoundException.
            Aura = AuraConfig.AuraDict[auraID];
        }
    }
    
    /// <summary>
    /// Base* values are fixed when the hero is built. Real* values are rebuilt as base plus aura
    /// plus buff deltas by HeroAuraReflash and HeroBuffListReflash, and damage, healing and
    /// targeting read only the Real* values.
    /// </summary>
    class HERO_PROPERTY
    {
        /// <summary>
        /// HP is kept within 0..FullHP: heals are clamped to FullHP, and CheckHeroDie sets HP to 0
        /// once it reaches zero or below.
        /// </summary>
        public long HP;
        public long FullHP;
        /// <summary>
        /// 基础攻击
        /// </summary>
        public int BaseATK;
        /// <summary>
        /// 当前攻击
        /// </summary>
        public int RealATK;
        /// <summary>
        /// 基础魔法
        /// </summary>
        public int BaseMIG;
        /// <summary>
        /// 当前魔法
        /// </summary>
        public int RealMIG;
        /// <summary>
        /// 基础防御
        /// </summary>
        public int BaseDEF;
        /// <summary>
        /// 当前防御
        /// </summary>
        public int RealDEF;
        /// <summary>
        /// 基础敏捷
        /// </summary>
        public int BaseAGI;
        /// <summary>
        /// 当前敏捷
        /// </summary>
        public int RealAGI;
        /// <summary>
        /// 基础幸运
        /// </summary>
        public int BaseLUCK;
        /// <summary>
        /// 当前幸运
        /// </summary>
        public int RealLUCK;

        /// <summary>
        /// Summed stat deltas from buffs and from auras. Each refresh method replaces only its own
        /// delta and reads the other one, so a buff refresh keeps aura bonuses and an aura refresh
        /// keeps buff bonuses.
        /// </summary>
        public PROPERTY_VALUE BuffAffect;
        public PROPERTY_VALUE AuraAffect;
        //技能能量
        public int Energy;

        //暴击
        //基础
        public float BaseCriX;
        //暴击系数
        public float RealCriX;
        //基础
        public int BaseCriPct;
        //幸运影响暴击概率
        public int RealCriPct;

        //闪避
        //基础
        public float BaseFltX;
        //闪避系数
        public float RealFltX;
        //基础
        public int BaseFltPct;
        //幸运影响闪避概率
        public int RealFltPct;

        //属性抵抗
        public int FireResX;
        /// <summary>
        /// All resistances are percentages that damage formulas apply as (100 - value)/100. A value
        /// of 100 cancels that factor, and a negative value increases damage.
        /// </summary>
        public int IceResX;
        public int NatureResX;
        public int LightResX;
        public int DarkResX;
        public int PhysicResX;
        public int MagicResX;

        //伤害自身折损
        public int FinalPct;

        //状态
        public bool IsStun;
        /// <summary>
        /// These flags are rebuilt from the buff list on every HeroBuffListReflash. IsStun skips
        /// the hero's action, IsInSilence forces the normal skill, and IsCannotHeal blocks healing
        /// skills and the HP part of heal-over-time.
        /// </summary>
        public bool IsInSilence;
        public bool IsCannotHeal;
        /// <summary>
        /// BaseMITypeList comes from the hero config and never changes. MITypeList is cleared and
        /// rebuilt from MI buffs on every refresh. DisposeHeroAddBuff skips a buff whose BuffHelp
        /// appears in either list.
        /// </summary>
        public List<S_BUFFHELP_TYPE> BaseMITypeList;
        public List<S_BUFFHELP_TYPE> MITypeList;

        //行为
        public bool IsTaunt;
        /// <summary>
        /// Copied from the active skill's Consume value. Energy is capped here, and the active
        /// skill fires only once Energy is at least this value. IsTaunt, declared above, is set
        /// only in ReadyStateDataInit, from special passive 95.
        /// </summary>
        public int Energy_Threshold;

        public HERO_PROPERTY()
        {
            BuffAffect = new PROPERTY_VALUE();
            AuraAffect = new PROPERTY_VALUE();
            BaseMITypeList = new List<S_BUFFHELP_TYPE>();
            MITypeList = new List<S_BUFFHELP_TYPE>();
            IsStun = false;
            IsInSilence = false;
            IsCannotHeal = false;
            IsTaunt = false;
        }
    }

    /// <summary>
    /// A snapshot of the trigger context that DisposeHeroPassive compares against a passive's
    /// Condition: 2 tests IsCrit, 3 tests IsAlive and 4 tests RoundNum.
    /// </summary>
    class HERO_PASSIVE_DATA
    {
        public bool IsCrit;
        public bool IsAlive;
        public int RoundNum;

        public HERO_PASSIVE_DATA(bool isCrit, bool isAlive,int roundNum)
        {
            IsCrit = isCrit;
            IsAlive = isAlive;
            RoundNum = roundNum;
        }
    }
    /// <summary>
    /// Runtime copy of a triggered passive. LestTimes counts uses left for the whole battle and
    /// EachLestTimes counts uses left this turn; DisposeHeroAfterRound resets EachLestTimes.
    /// AttachReason is -1 for the hero's own passives, -2 for master-granted ones, and the buff ID
    /// when a buff attached it.
    /// </summary>
    class HERO_PASSIVE
    {
        public int PassiveID;
        public PassiveConfig.PASSIVE_SKILL PassiveSkill;
        /// <summary>
        /// 剩余次数
        /// </summary>
        public int LestTimes;
        /// <summary>
        /// 每回合剩余次数
        /// </summary>
        public int EachLestTimes;
        public int AttachReason;

        public HERO_PASSIVE(int passiveID,int reason)
        {
            PassiveID = passiveID;
            // Throws if the ID is not in PassiveSkillDict. The HERO_DATA constructors check
            // ContainsKey before building one.
            PassiveSkill = PassiveConfig.PassiveSkillDict[PassiveID];
            LestTimes = PassiveSkill.Times;
            EachLestTimes = PassiveSkill.EachTimes;
            AttachReason = reason;
        }
    }
    /// <summary>
    /// A special passive is never run by DisposeHeroPassive. Code only tests for its presence by ID
    /// through CheckContainPassive, which turns on fixed effects such as taunt and the plus or
    /// minus 20 percent damage modifiers.
    /// </summary>
    class HERO_SPECIAL_PASSIVE
    {
        public int PassiveID;
        public int LestTimes;
        public int AttachReason;

        public HERO_SPECIAL_PASSIVE(int passiveID,int attachReason)
        {
            PassiveID = passiveID;
            AttachReason = attachReason;
        }
    }
    /// <summary>
    /// One buff instance on a hero. Its per-turn HP and energy amounts and its stat delta are
    /// computed once, when the buff is applied, from the caster's stats at that moment. Applying
    /// the same buff ID again replaces the instance with a fresh one.
    /// </summary>
    class HERO_BUFF
    {
        public int BuffID;
        //持续伤害或治疗
        public long DotHp;
        public int DotEnery;
        public long HotHp;
        public int HotEnery;
        //属性折损
        public PROPERTY_TYPE AffactProperty;
        /// <summary>
        /// Flat amount added to AffactProperty while the buff lasts. HeroBuffListReflash sums it
        /// into BuffAffect.
        /// </summary>
        public int affactValue;
        //剩余回合
        public int LestRound;
        //完整的BUFF数据
        public BuffConfig.BUFF Buff;
    }
    /// <summary>
    /// The bar position at battle time t is S1 + V * (t - Time). Whenever V changes, S1 and Time
    /// are rebased so the position stays continuous. FinishTime is the moment the bar reached
    /// mMaxATPLength, and OverS is how far past it the bar had gone when checked. Example: S1 = 0,
    /// V = 100, Time = 0 and a length of 500 give FinishTime 5.
    /// </summary>
    class HERO_ATP
    {
        public float S1;
        public float V;
        public float Time;
        public float FinishTime;
        public float OverS;
    }

    /// <summary>
    /// All battle state of one hero: position, camp, stats, action bar, buffs and passives.
    /// </summary>
    class HERO_DATA
    {
        /// <summary>
        /// Position in the camp. Code treats sets 0-2 and 3-5 as two rows of three, with each
        /// column pairing a set with set + 3. It also breaks finish-time ties and picks the default
        /// targets.
        /// </summary>
        public int Set;
        public BATTLE_CAMP Camp;
        public int HeroType;
        public bool IsAlive;
        /// <summary>
        /// Number of turns this hero has taken. DisposeHeroAfterRound adds one at the end of every
        /// turn, and it feeds boss escape and condition-4 passives.
        /// </summary>
        public int RoundNum;

        public HERO_PROPERTY Property;
        public HERO_ATP Atp;

        public C_Card Card;
        public HeroConfig.HERO Hero;

        //主动技能
        public int ActiveSkillID;

        public List<HERO_BUFF> BuffList;
        public List<HERO_PASSIVE> PassiveList;
        public List<HERO_SPECIAL_PASSIVE> SpecialPassiveList;

        /// <summary>
        /// Builds a hero in a camp that has a master. Stats come from GetFinalHeroProperty with the
        /// master's property. The master's crit multiplier, dodge multiplier and resistances from
        /// its equipment are added on top, and passives granted by master equipment are attached
        /// with reason -2.
        /// </summary>
        public HERO_DATA(F_HERO_DATA data,BATTLE_CAMP camp,int camp_pct,
            PROPERTY_VALUE master_property,MASTER_ATTACH_PROPERTY master_attach,List<int> attach_passivelist)
        {
            Set = data.Set;
            Camp = camp;
            Card = data.Card;
            Hero = HeroConfig.HeroDict[Card.ItemID];
            HeroType = data.HeroType;
            IsAlive = true;

            Atp = new HERO_ATP();
            Atp.S1 = 0f;
            Atp.Time = 0f;

            Property = new HERO_PROPERTY();
            PROPERTY_VALUE property = DataProcessing.GetFinalHeroProperty(Hero, Card,master_property);
            // Both factors are percentages, combined with integer division: ElitePct 80 and
            // camp_pct 90 give 72.
            Property.FinalPct = data.ElitePct * camp_pct / 100;

            // Example: HPCOM 10000 with FinalPct 72 gives FullHP 7200.
            Property.FullHP = property.HPCOM * Property.FinalPct / 100;
            // For HeroType 4, FullHP is multiplied by Level / 10 + 1 using integer division, so
            // level 25 gives x3 and level 9 gives x1.
            if (HeroType == 4)
            {
                Property.FullHP = Property.FullHP * (data.Card.Level / 10 + 1);
            }
            // -1 means start at full HP. Any other stored HP is scaled by FinalPct the same way
            // FullHP is; GetHeroBattleOverHp reverses this when the battle ends.
            if (data.Hp == -1)
            {
                Property.HP = Property.FullHP;
            }
            else
            {
                Property.HP = data.Hp * Property.FinalPct / 100;
            }
            
            Debug.Log(Camp + " " + Set + "   InsatnceID:" + Card.InstanceID + "   ItemID:" + Card.ItemID + " " + Hero.Name + "   折损：" + Property.FinalPct + "  , 血量："+Property.HP +"  , 满血量："+ Property.FullHP + " , 等级：" + Card.Level + " , 觉醒："+Card.AwakeTime);

            // Bar speed starts equal to agility. HeroBuffListReflash and HeroAuraReflash keep
            // Atp.V in step with RealAGI afterwards.
            Atp.V = Property.RealAGI = Property.BaseAGI = property.AGI;

            Property.RealATK = Property.BaseATK = property.ATK;
            Property.RealMIG = Property.BaseMIG = property.MIG;
            Property.RealDEF = Property.BaseDEF = property.DEF;
            Property.RealLUCK = Property.BaseLUCK = property.LUCK;

            Property.RealCriX = Property.BaseCriX = Hero.CriX + master_attach.CriX;
            Property.RealCriPct = Property.BaseCriPct = Hero.BaseCriPct;

            Property.BaseFltX = Hero.FltX + master_attach.FltX;
            // Only the dodge multiplier is capped at 1 by GetHeroThresholdFltX; the crit
            // multiplier has no cap.
            Property.RealFltX = GetHeroThresholdFltX(Property.BaseFltX);
            Property.RealFltPct = Property.BaseFltPct = Hero.BaseFltPct;

            Property.FireResX = Hero.FireResX + master_attach.FireResX;
            Property.IceResX = Hero.IceResX + master_attach.IceResX;
            Property.NatureResX = Hero.NatureResX + master_attach.NatureResX;
            Property.LightResX = Hero.LightResX + master_attach.LightResX;
            Property.DarkResX = Hero.DarkResX + master_attach.DarkResX;
            Property.PhysicResX = Hero.PhysicResX + master_attach.PhysicResX;
            Property.MagicResX = Hero.MagicResX + master_attach.MagicResX;

            // Hero-level immunities go into the permanent list, which buff refreshes never clear.
            if (Hero.MI_Posi)
            {
                Property.BaseMITypeList.Add(S_BUFFHELP_TYPE.Positive);
            }
            if (Hero.MI_Nega)
            {
                Property.BaseMITypeList.Add(S_BUFFHELP_TYPE.Negative);
            }

            // The active skill depends on the awakening count. That skill's StartEnergy seeds the
            // hero's energy, and its Consume sets the threshold.
            ActiveSkillID = DataProcessing.GetHeroActiveSkill(Hero, Card.AwakeTime);
            SkillConfig.SKILL activeSkill = SkillConfig.SkillDict[ActiveSkillID];

            Property.Energy = activeSkill.StartEnergy;
            Property.Energy_Threshold = activeSkill.Consume;

            BuffList = new List<HERO_BUFF>();
            PassiveList = new List<HERO_PASSIVE>();
            SpecialPassiveList = new List<HERO_SPECIAL_PASSIVE>();

            // The special list is checked first, so an ID listed as special is never also added as
            // a triggered passive. IDs found in neither config are dropped.
            for (int i = 0, len = Hero.PassiveSkills.Count; i < len; i++)
            {
                int passiveID = Hero.PassiveSkills[i];
                if (PassiveConfig.SpecialPassiveList.Contains(passiveID))
                {
                    SpecialPassiveList.Add(new HERO_SPECIAL_PASSIVE(passiveID, -1));
                }
                else if (PassiveConfig.PassiveSkillDict.ContainsKey(passiveID))
                {
                    PassiveList.Add(new HERO_PASSIVE(passiveID, -1));
                }
            }
            // Master-granted passives get reason -2. Because HeroPassiveAdd treats any negative
            // reason as innate, a buff that grants the same passive later only refreshes its
            // counters.
            for (int i = 0, len = attach_passivelist.Count; i < len; i++)
            {
                int passiveID = attach_passivelist[i];
                if (PassiveConfig.SpecialPassiveList.Contains(passiveID))
                {
                    SpecialPassiveList.Add(new HERO_SPECIAL_PASSIVE(passiveID, -2));
                }
                else if (PassiveConfig.PassiveSkillDict.ContainsKey(passiveID))
                {
                    PassiveList.Add(new HERO_PASSIVE(passiveID, -2));
                }
            }
        }
        
        /// <summary>
        /// Builds a hero in a camp with no master. Stats are the hero's own "naked" values from
        /// DataProcessing, with no equipment bonuses and no attached passives. FinalPct, the HP
        /// scaling and the type-4 multiplier work as in the other constructor.
        /// </summary>
        public HERO_DATA(F_HERO_DATA data, BATTLE_CAMP camp,int camp_pct)
        {
            Set = data.Set;
            Camp = camp;
            Card = data.Card;
            Hero = HeroConfig.HeroDict[Card.ItemID];
            HeroType = data.HeroType;
            IsAlive = true;

            Atp = new HERO_ATP();
            Atp.S1 = 0f;
            Atp.Time = 0f;

            Property = new HERO_PROPERTY();
            Property.FinalPct = data.ElitePct * camp_pct / 100;

            // Same scaling as above: the naked HP is multiplied by FinalPct and divided by 100.
            Property.FullHP = DataProcessing.CalculateHeroHPNaked(Hero, Card);
            Property.FullHP = Property.FullHP * Property.FinalPct / 100;
            if (HeroType == 4)
            {
                Property.FullHP = Property.FullHP * (data.Card.Level / 10 + 1);
            }
            if (data.Hp == -1)
            {
                Property.HP = Property.FullHP;
            }
            else
            {
                Property.HP = data.Hp * Property.FinalPct / 100;
            }

            Debug.Log(Camp + " " + Set + " " + Hero.Name + "   折损：" + Property.FinalPct + "  , 血量：" + Property.HP + "  , 满血量：" + Property.FullHP + " , 等级：" + Card.Level + " , 觉醒：" + Card.AwakeTime);
            Atp.V = Property.RealAGI = Property.BaseAGI = DataProcessing.CalculateHeroAGINaked(Hero, Card);

            Property.RealATK = Property.BaseATK = DataProcessing.CalculateHeroATKNaked(Hero, Card);
            Property.RealMIG = Property.BaseMIG = DataProcessing.CalculateHeroMIGNaked(Hero, Card);
            Property.RealDEF = Property.BaseDEF = DataProcessing.CalculateHeroDEFNaked(Hero, Card);
            Property.RealLUCK = Property.BaseLUCK = DataProcessing.CalculateHeroLUCKNaked(Hero);

            Property.RealCriX = Property.BaseCriX = Hero.CriX;
            Property.RealCriPct = Property.BaseCriPct = Hero.BaseCriPct;

            Property.BaseFltX = Hero.FltX;
            Property.RealFltX = GetHeroThresholdFltX(Property.BaseFltX);
            Property.RealFltPct = Property.BaseFltPct = Hero.BaseFltPct;

            Property.FireResX = Hero.FireResX;
            Property.IceResX = Hero.IceResX;
            Property.NatureResX = Hero.NatureResX;
            Property.LightResX = Hero.LightResX;
            Property.DarkResX = Hero.DarkResX;
            Property.PhysicResX = Hero.PhysicResX;
            Property.MagicResX = Hero.MagicResX;

            if (Hero.MI_Posi)
            {
                Property.BaseMITypeList.Add(S_BUFFHELP_TYPE.Positive);
            }
            if (Hero.MI_Nega)
            {
                Property.BaseMITypeList.Add(S_BUFFHELP_TYPE.Negative);
            }

            ActiveSkillID = DataProcessing.GetHeroActiveSkill(Hero, Card.AwakeTime);
            SkillConfig.SKILL activeSkill = SkillConfig.SkillDict[ActiveSkillID];

            Property.Energy = activeSkill.StartEnergy;
            Property.Energy_Threshold = activeSkill.Consume;

            BuffList = new List<HERO_BUFF>();
            PassiveList = new List<HERO_PASSIVE>();
            SpecialPassiveList = new List<HERO_SPECIAL_PASSIVE>();

            for (int i = 0, len = Hero.PassiveSkills.Count; i < len; i++)
            {
                int passiveID = Hero.PassiveSkills[i];
                if (PassiveConfig.SpecialPassiveList.Contains(passiveID))
                {
                    SpecialPassiveList.Add(new HERO_SPECIAL_PASSIVE(passiveID, -1));
                }
                else if (PassiveConfig.PassiveSkillDict.ContainsKey(passiveID))
                {
                    PassiveList.Add(new HERO_PASSIVE(passiveID, -1));
                }
            }
        }
    }
    /// <summary>
    /// A passive carried by master equipment. It starts with 999 uses left.
    /// </summary>
    class MASTER_PASSIVE
    {
        public int PassiveID;
        //剩余次数
        public int LestTimes;

        public MASTER_PASSIVE(int passiveID)
        {
            PassiveID = passiveID;
            LestTimes = 999;
        }
    }
    /// <summary>
    /// Running totals of crit multiplier, dodge multiplier and resistances from the master's
    /// equipped weapons. HERO_DATA adds these to every hero of the master's camp.
    /// </summary>
    class MASTER_ATTACH_PROPERTY
    {
        public float CriX;
        public float FltX;

        public int FireResX;
        public int IceResX;
        public int NatureResX;
        public int LightResX;
        public int DarkResX;
        public int PhysicResX;
        public int MagicResX;
    }
    /// <summary>
    /// A camp's master. Its property is equipment plus level stats plus bonus stats; it holds its
    /// own energy pool and the skill it casts.
    /// </summary>
    class MASTER_DATA
    {
        public int ID;

        public BATTLE_CAMP Camp;
        public int Lv;
        /// <summary>
        /// Capped at GameDefine.MASTER_SKILL_THRESHOLD by MasterSaveEnergy and reset to 0 when the
        /// skill is used.
        /// </summary>
        public int Energy;
        /// <summary>
        /// When true, DisposeCheckMaster fires the skill by itself once energy is full. Otherwise
        /// only UseMasterEnergy, and only for camp A, triggers it.
        /// </summary>
        public bool IsAuto;

        public int SkillID;
        //伤害折损
        public int FinalPct;

        /// <summary>
        /// IsEnergyFull and UseEnergyTime implement the 1.2-second delay between an auto master
        /// reaching full energy and using it. IsUseEnergy marks a cast that is still waiting to be
        /// resolved.
        /// </summary>
        public bool IsEnergyFull;
        public bool IsUseEnergy;
        public float UseEnergyTime;
       
        public PROPERTY_VALUE Property;
        public MASTER_ATTACH_PROPERTY AttachProperty;

        public List<MASTER_PASSIVE> PassiveList;
        public List<int> AttachHeroPassive;

        public MASTER_DATA(F_MASTER_DATA data,BATTLE_CAMP camp,int camp_pct)
        {
            ID = data.ID;
            Camp = camp;
            Lv = data.Lv;
            Energy = data.Energy;
            IsAuto = data.IsAuto;

            // A master that starts full gets UseEnergyTime 0, so an auto master fires on the first
            // fight tick.
            if (Energy >= GameDefine.MASTER_SKILL_THRESHOLD)
            {
                IsEnergyFull = true;
                UseEnergyTime = 0f;
            }
            // A master's damage and heals are scaled by the camp percentage alone, with no elite
            // factor.
            FinalPct = camp_pct;

            // Throws if the level has no entry in MasterInfoDict.
            MasterConfig.MASTER_INFO masterInfo = MasterConfig.MasterInfoDict[Lv];

            AttachHeroPassive = new List<int>();
            PassiveList = new List<MASTER_PASSIVE>();
            AttachProperty = new MASTER_ATTACH_PROPERTY();

            Property = new PROPERTY_VALUE();
            
            // Only equipped weapons add stats, passives or a skill.
            for (int i = 0, len = data.Weapons.Weapons.Count; i < len; i++)
            {
                C_Weapon weapon = data.Weapons.Weapons[i];
                if (weapon.Equipped)
                {
                    EquipConfig.EQUIP equip = EquipConfig.EquipDict[weapon.ItemID];
                    Property.ATK += DataProcessing.CalculateEquipATKNaked(equip, weapon);
                    Property.AGI += DataProcessing.CalculateEquipAGINaked(equip, weapon);
                    Property.DEF += DataProcessing.CalculateEquipDEFNaked(equip, weapon);
                    Property.MIG += DataProcessing.CalculateEquipMIGNaked(equip, weapon);
                    Property.HPCOM += DataProcessing.CalculateEquipCOMNaked(equip, weapon);
                    Property.LUCK += equip.LUCK;

                    AttachProperty.CriX += equip.CriX;
                    AttachProperty.FltX += equip.FltX;
                    AttachProperty.FireResX += equip.FireResX;
                    AttachProperty.IceResX += equip.IceResX;
                    AttachProperty.NatureResX += equip.NatureResX;
                    AttachProperty.LightResX += equip.LightResX;
                    AttachProperty.DarkResX += equip.DarkResX;
                    AttachProperty.PhysicResX += equip.PhysicResX;
                    AttachProperty.MagicResX += equip.MagicResX;

                    // 0 means the equipment grants no passive to the camp's heroes.
                    if (equip.AddPassiveSkill != 0)
                    {
                        AttachHeroPassive.Add(equip.AddPassiveSkill);
                    }
                    for (int j = 0, k_len = equip.PassiveSkills.Count; j < k_len; j++)
                    {
                        PassiveList.Add(new MASTER_PASSIVE(equip.PassiveSkills[j]));
                    }

                    // The master's skill comes from the equipped SecondWeapon. If more than one is
                    // equipped, the last one in the list wins.
                    if (equip.Type == EQUIP_TYPE.SecondWeapon)
                    {
                        SkillID = equip.SkillID;
                    }
                }
            }
            // Level stats and bonus stats are added after equipment. Luck comes only from
            // equipment and bonus stats, because the level info supplies none.
            Property.ATK += masterInfo.ATK;
            Property.AGI += masterInfo.AGI;
            Property.DEF += masterInfo.DEF;
            Property.MIG += masterInfo.MIG;
            Property.HPCOM += masterInfo.COM;

            Property.ATK += data.AdditionProperty.ATK;
            Property.AGI += data.AdditionProperty.AGI;
            Property.DEF += data.AdditionProperty.DEF;
            Property.MIG += data.AdditionProperty.MIG;
            Property.HPCOM += data.AdditionProperty.HPCOM;
            Property.LUCK += data.AdditionProperty.LUCK;
        }
    }
    #endregion

    /// <summary>
    /// Receives every show and UI message, and is asked whether heroes or camps have finished their
    /// animations before the logic moves on.
    /// </summary>
    private BattleManager mBattleManager;
    //随机数、用于伤害公式
    private GameRandom mRandom;

    /// <summary>
    /// BOSS_Type turns on boss escape in DisposeHeroPart and makes GetHeroBattleOverHp report raw
    /// HP.
    /// </summary>
    private BATTLE_TYPE mBattleType;

    //推演结果
    private BATTLE_RESULT mBattleResult;

    //推演状态
    private BATTLE_STATE mBattleState;
    //当前推演中阵营
    private BATTLE_CAMP mBattleCamp;
    //ATP条长度
    private float mMaxATPLength;
    //当前推演时间
    private float mBattleTime;
    //逻辑行为唯一标识
    private int mLogicActionID;

    //表现行为唯一标识
    private int mShowActionID;

    //A阵营当前选中目标
    private int mCampASelectSet;
    //B阵营当前选中目标
    private int mCampBSelectSet;

    //A阵营战斗力折损
    private int mCampAPct;
    //B阵营战斗力折损
    private int mCampBPct;

    //A阵营
    //皇冠列表
    private List<HERO_AURA> mCampAAuraList;
    //B阵营
    //皇冠列表
    private List<HERO_AURA> mCampBAuraList;

    //A阵营
    //人物列表 
    private List<HERO_DATA> mCampAHeroList;
    //B阵营
    //人物列表
    private List<HERO_DATA> mCampBHeroList;

    /// <summary>
    /// Null when camp A has no master. Master-related code checks for null before using it.
    /// </summary>
    private MASTER_DATA mCampAMaster;

    private MASTER_DATA mCampBMaster;

    //A阵营总血量
    private long mCampATotalHp;
    //B阵营总血量
    private long mCampBTotalHp;

    //当前回合死亡英雄列表
    private List<HERO_DATA> RoundDieHeroList;
    //待展示的英雄行为队列，按时间排序
    private Queue<SHOW_HERO_ACTION> ShowHeroActionQueue;
    //待展示的武神技能
    private SHOW_MASTER_ACTION ShowMasterAction;
    //完整战报，包括扣血、加血、buff状态改变
    private List<C_BattleAction> ActionList;

    
    //等待状态下等待的英雄set
    private int WaitStateHeroSet;

    /// <summary>
    /// The order of the values matters: code tests "&gt;= EndState" and "&lt;= StartState" to
    /// reject input outside the fight.
    /// </summary>
    private enum BATTLE_STATE : int
    {
        ReadyState,
        StartState,
        FightState,
        StopState,
        WaitState,
        EndState,
        OverState
    }
    
    #region 生命周期函数

    void Awake()
    {
        
    }

    /// <summary>
    /// Entering ReadyState allocates the queues and sends init data built from the hero lists.
    /// </summary>
    void Start()
    {
        ChangeBattleState(BATTLE_STATE.ReadyState);
    }

    //战斗初始化
    public void Init(BattleManager battleManager, F_CAMP_DATA campData)
    {
        // Init must run before Unity calls Start, because ReadyStateInit reads the hero lists that
        // DataInit builds.
        mBattleManager = battleManager;
        mBattleType = campData.BattleType;

        DataInit(campData);
    }

    /// <summary>
    /// Builds both camps, their masters, aura lists and total HP, then picks the initial targets.
    /// Camp A is fully built before camp B, which fixes the order of any random draws.
    /// </summary>
    private void DataInit(F_CAMP_DATA campData)
    {
        //初始化随机数
        mCampAHeroList = new List<HERO_DATA>();
        mCampBHeroList = new List<HERO_DATA>();

        mCampAAuraList = new List<HERO_AURA>();
        mCampBAuraList = new List<HERO_AURA>();

        // The whole battle draws from this generator. The same seed and the same sequence of calls
        // reproduce the same battle.
        mRandom = new GameRandom((ulong)campData.Seed);

        // Example: base 90 and force 80 give a camp percentage of 72, which scales every hero of
        // that camp and the master.
        mCampAPct = campData.CampABasePct * campData.CampAForcePct / 100;
        mCampBPct = campData.CampBBasePct * campData.CampBForcePct / 100;

        // A camp without a master uses the naked-stat constructor, so its heroes get no master
        // bonuses.
        if (campData.CampAMaster == null)
        {
            mCampAMaster = null;
            for (int i = 0, len = campData.CampAHeroList.Count; i < len; i++)
            {
                mCampAHeroList.Add(new HERO_DATA(campData.CampAHeroList[i], BATTLE_CAMP.Camp_A,mCampAPct));
            }
        }
        else
        {
            mCampAMaster = new MASTER_DATA(campData.CampAMaster, BATTLE_CAMP.Camp_A,mCampAPct);

            for (int i = 0, len = campData.CampAHeroList.Count; i < len; i++)
            {
                mCampAHeroList.Add(new HERO_DATA(campData.CampAHeroList[i], BATTLE_CAMP.Camp_A, mCampAPct,
                    mCampAMaster.Property, mCampAMaster.AttachProperty, mCampAMaster.AttachHeroPassive));
            }
        }
        // Sum of full HP, used as the denominator when the opposing master gains energy from
        // damage dealt to this camp.
        mCampATotalHp = 0;
        // Sorting by set makes list order equal set order. Tie-breaking by list position and
        // BattleSetDefaultSelectSet rely on this.
        mCampAHeroList.Sort(HeroListSortBySet);
        
        for (int i = 0, len = mCampAHeroList.Count; i < len; i++)
        {
            HERO_DATA heroData = mCampAHeroList[i];

            mCampATotalHp += heroData.Property.FullHP;
            // AuraID 0 means no aura. Heroes with the same aura share one HERO_AURA entry.
            if (heroData.Hero.AuraID != 0)
            {
                ReceiveHeroAura(mCampAAuraList, heroData.Hero.AuraID, heroData.Set);
            }
        }
        // Applied only after every aura of the camp has been collected, so each hero's AuraAffect
        // covers all of them.
        HeroAuraReflash(BATTLE_CAMP.Camp_A);

        if (campData.CampBMaster == null)
        {
            mCampBMaster = null;
            for (int i = 0, len = campData.CampBHeroList.Count; i < len; i++)
            {
                mCampBHeroList.Add(new HERO_DATA(campData.CampBHeroList[i], BATTLE_CAMP.Camp_B, mCampBPct));
            }
        }
        else
        {
            mCampBMaster = new MASTER_DATA(campData.CampBMaster, BATTLE_CAMP.Camp_B,mCampBPct);
            for (int i = 0, len = campData.CampBHeroList.Count; i < len; i++)
            {
                mCampBHeroList.Add(new HERO_DATA(campData.CampBHeroList[i], BATTLE_CAMP.Camp_B, mCampBPct,
                    mCampBMaster.Property, mCampBMaster.AttachProperty, mCampBMaster.AttachHeroPassive));
            }
        }
        mCampBTotalHp = 0;
        mCampBHeroList.Sort(HeroListSortBySet);

        for (int i = 0, len = mCampBHeroList.Count; i < len; i++)
        {
            HERO_DATA heroData = mCampBHeroList[i];

            mCampBTotalHp += heroData.Property.FullHP;
            if (heroData.Hero.AuraID != 0)
            {
                ReceiveHeroAura(mCampBAuraList, heroData.Hero.AuraID, heroData.Set);
            }
        }
        HeroAuraReflash(BATTLE_CAMP.Camp_B);
        
        // Camp A's target defaults to camp B's lowest set. Camp B's target is drawn at random, and
        // that draw is the first use of the generator.
        BattleSetDefaultSelectSet();
        BattleCampBChangeSelectSet();

        // Null means no camp currently holds the action turn, so either camp's next hero or master
        // may act.
        mBattleCamp = BATTLE_CAMP.Null;
    }

    /// <summary>
    /// Runs one logic step per fixed tick. Inside FixedUpdate, Unity's Time.deltaTime returns the
    /// fixed time step, so battle time advances by equal amounts.
    /// </summary>
    void FixedUpdate()
    {
        LogicUpdate();
    }

    /// <summary>
    /// Only StartState and FightState do work each tick. The other states wait for external calls
    /// such as MasterHeroActionFinish.
    /// </summary>
    private void LogicUpdate()
    {
        switch (mBattleState)
        {
            case BATTLE_STATE.ReadyState://准备状态
                break;
            case BATTLE_STATE.StartState://开始状态
                StartStateUpdate();
                break;
            case BATTLE_STATE.FightState://推演状态
                FightStateUpdate();
                break;
            case BATTLE_STATE.StopState://停止状态
                break;
            case BATTLE_STATE.WaitState:
                break;
            case BATTLE_STATE.EndState://结束状态
                break;
        }
    }
    #endregion

    /// <summary>
    /// Moves to FightState on the tick after StartFight, once the start-of-battle passives have
    /// been queued.
    /// </summary>
    private void StartStateUpdate()
    {
        ChangeBattleState(BATTLE_STATE.FightState);
    }

    /// <summary>
    /// The over check comes first, so a battle already decided never advances time. Bar positions
    /// are sent after the turns are processed.
    /// </summary>
    private void FightStateUpdate()
    {
        if (CheckBattleOver())
        {
            ChangeBattleState(BATTLE_STATE.EndState);
            return;
        }

        mBattleTime += Time.deltaTime;

        DisposeFightPart();
        Send_AtpInfo();
    }

    /// <summary>
    /// 切换推演状态
    /// <para>管理后，切换下个状态的初始化操作</para>
    /// </summary>
    /// <param name="targetState"></param>
    private void ChangeBattleState(BATTLE_STATE targetState)
    {
        // The state is stored before its init runs, so an init that switches state again
        // (EndStateInit going to OverState) leaves the later state in place.
        mBattleState = targetState;
        switch (targetState)
        {
            case BATTLE_STATE.ReadyState:
                ReadyStateInit();
                break;
            case BATTLE_STATE.StartState:
                StartStateInit();
                break;
            case BATTLE_STATE.FightState:
                break;
            case BATTLE_STATE.StopState:
                break;
            case BATTLE_STATE.WaitState:
                break;
            case BATTLE_STATE.EndState:
                EndStateInit();
                break;
            case BATTLE_STATE.OverState:
                OverStateInit();
                break;
        }
    }

    /// <summary>
    /// 准备状态
    /// </summary>
    void ReadyStateInit()
    {
        // Clears the per-battle queues, action counters and result before the UI is told the
        // starting state.
        RoundDieHeroList = new List<HERO_DATA>();
        ShowHeroActionQueue = new Queue<SHOW_HERO_ACTION>();
        ActionList = new List<C_BattleAction>();

        mLogicActionID = 0;
        mShowActionID = 0;
        mBattleResult = BATTLE_RESULT.Default;

        ReadyStateDataInit();
    }

    //给UI发送英雄&主角初始化数据
    private void ReadyStateDataInit()
    {
        // Builds one init record per hero, camp A first, with set, camp, type, taunt flag, HP and
        // energy.
        List<SHOW_UI_HERO_INIT_DATA> heroInitData = new List<SHOW_UI_HERO_INIT_DATA>();
        for (int i = 0, len = mCampAHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampAHeroList[i];
            HERO_PROPERTY property = hd.Property;
            // Taunt is fixed here from special passive 95, before the UI data and any targeting
            // read it.
            if (CheckContainPassive(hd, 95))
            {
                property.IsTaunt = true;
            }
            SHOW_UI_HERO_INIT_DATA init_hd = new SHOW_UI_HERO_INIT_DATA(
                hd.Set,hd.Camp,hd.HeroType,property.IsTaunt,property.HP,property.FullHP,property.Energy,property.Energy_Threshold);
            heroInitData.Add(init_hd);
        }
        for (int i = 0, len = mCampBHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampBHeroList[i];
            HERO_PROPERTY property = hd.Property;
            if (CheckContainPassive(hd, 95))
            {
                property.IsTaunt = true;
            }
            SHOW_UI_HERO_INIT_DATA init_hd = new SHOW_UI_HERO_INIT_DATA(
                hd.Set,hd.Camp,hd.HeroType ,property.IsTaunt,property.HP,property.FullHP, property.Energy, property.Energy_Threshold);
            heroInitData.Add(init_hd);
        }
        mBattleManager.SendHeroInitData(heroInitData);

        List<SHOW_UI_MASTER_INIT_DATA> masterInitData = new List<SHOW_UI_MASTER_INIT_DATA>();
        if (mCampAMaster != null)
        {
            SHOW_UI_MASTER_INIT_DATA md = new  SHOW_UI_MASTER_INIT_DATA(mCampAMaster.Camp,mCampAMaster.Energy);
            masterInitData.Add(md);
        }
        if (mCampBMaster != null)
        {
            SHOW_UI_MASTER_INIT_DATA md = new SHOW_UI_MASTER_INIT_DATA(mCampBMaster.Camp, mCampBMaster.Energy);
            masterInitData.Add(md);
        }
        mBattleManager.SendMasterInitData(masterInitData);

        // The bar length is computed once from the starting agilities and is not recomputed when
        // agility changes later.
        mMaxATPLength = GetATPLength();
        mBattleManager.UI_SendBattleStartData(mMaxATPLength);
    }

    /// <summary>
    /// 开始状态，
    /// <para>开始状态，播放开始动画，让玩家有一个反应时间，可以取消自动战斗，切换AB方，</para>
    /// <para>开始动画播放完毕后，切换到作战状态</para>
    /// </summary>
    private void StartStateInit()
    {
        // Start-of-battle passives run for every hero, camp A first, and their effects are applied
        // to the battle state right away.
        List<SHOW_HERO_SKILL> beginPassiveList = new List<SHOW_HERO_SKILL>();

        for (int i = 0, len = mCampAHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampAHeroList[i];
            DisposeHeroPassive(TRIGGER_TIME.StartBattle, new HERO_PASSIVE_DATA(false,hd.IsAlive,hd.RoundNum), hd, ref beginPassiveList);
        }
        for (int i = 0, len = mCampBHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampBHeroList[i];
            DisposeHeroPassive(TRIGGER_TIME.StartBattle, new HERO_PASSIVE_DATA(false, hd.IsAlive, hd.RoundNum), hd, ref beginPassiveList);
        }

        if (beginPassiveList.Count > 0)
        {
            mBattleManager.SendShowBeginPassive(beginPassiveList);
        }
    }

    /// <summary>
    /// Computes the result, collects each hero's remaining HP converted back to unscaled HP, and
    /// sends it together with master A's energy and the logged player actions.
    /// </summary>
    private void EndStateInit()
    {
        BATTLE_RESULT result = GetBattleResult();

        List<C_KeyPair> campA_hp_list = new List<C_KeyPair>();
        List<C_KeyPair> campB_hp_list = new List<C_KeyPair>();
        for (int i = 0, len = mCampAHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampAHeroList[i];
            // Camp A entries are keyed by card InstanceID, camp B entries by set.
            C_KeyPair keypair = new C_KeyPair(hd.Card.InstanceID,GetHeroBattleOverHp(hd, mBattleType));
            campA_hp_list.Add(keypair);
        }
        for (int i = 0, len = mCampBHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampBHeroList[i];
            C_KeyPair keypair = new C_KeyPair(hd.Set, GetHeroBattleOverHp(hd, mBattleType));
            campB_hp_list.Add(keypair);
        }

        int energyA = 0;
        if (mCampAMaster != null)
        {
            energyA = mCampAMaster.Energy;
        }

        F_BATTLE_DATA battleData = new F_BATTLE_DATA();
        battleData.BattleResult = (int)result;
        battleData.CampAEnergy = energyA;
        battleData.CampAHpList = campA_hp_list;
        battleData.CampBHpList = campB_hp_list;
        battleData.BattleActionList = ActionList;
        mBattleManager.SendBattleResult(battleData);

        // If no camp holds the turn, no animation is pending and the battle goes straight to
        // OverState. Otherwise DisposeMasterHeroActionFinish moves it on once the camp's actions
        // finish.
        if (mBattleCamp == BATTLE_CAMP.Null)
        {
            ChangeBattleState(BATTLE_STATE.OverState);
        }
    }

    private void OverStateInit()
    {
        mBattleManager.SendBattleClientOver();
    }

    /// <summary>
    /// 战斗进程阶段
    /// </summary>
    private void DisposeFightPart()
    {
        // Hero turns are resolved first, then masters, then queued results are sent to the
        // BattleManager.
        DisposeHeroPart();
        DisposeMasterPart();
        DisposeHeroMasterAction();
    }

    #region 状态1——英雄行动阶段
    //英雄ATP处理
    private void DisposeHeroPart()
    {
        // Takes ready heroes one at a time in finish order within a single tick. It stops when no
        // bar is full, when control would pass to the other camp, when a hero of the same camp is
        // still animating, or when the battle ends.
        HERO_DATA finishHero;

        // Starts from the camp that holds the turn. Null lets whichever camp's hero finishes first
        // take control.
        BATTLE_CAMP finish_camp = mBattleCamp;
        //找到当即完成ATP充能的英雄，执行一切后续动作
        while ((finishHero = GetFinishHero()) != null)
        {
            //如果战斗是自动切换行动方，需要判断下一个行动方法和现在行动方是否是一致的
            if (finish_camp == BATTLE_CAMP.Null)
            {
                // The first hero in a free turn decides which camp holds control for the rest of
                // this tick.
                finish_camp = finishHero.Camp;
            }
            else if (finish_camp != finishHero.Camp)
            {
                // A hero of the other camp is ready. Processing stops until the current camp's
                // animations finish; see DisposeMasterHeroActionFinish.
                ChangeBattleState(BATTLE_STATE.StopState);
                break;
            }
            else if (!mBattleManager.CheckHeroActionFinish(finishHero.Set, finishHero.Camp))
            {
                // This hero's previous action is still playing, so the logic waits for that hero
                // before resolving its next turn.
                WaitStateHeroSet = finishHero.Set;
                ChangeBattleState(BATTLE_STATE.WaitState);
                break;
            }
            mBattleCamp = finish_camp;

            // The bar restarts from the exact finish moment, not the current time. Any overshoot
            // therefore counts toward the next fill: a hero that finished at 5.00 and is processed
            // at 5.02 already has 0.02 * V on its new bar.
            finishHero.Atp.S1 = 0f;
            finishHero.Atp.Time = finishHero.Atp.FinishTime;
            

            // Cleared per turn, so DisposeRoundHeroDie handles only the deaths caused during this
            // turn.
            RoundDieHeroList.Clear();

            //生成展示角色行动数据
            SHOW_HERO_ACTION showHeroAction = new SHOW_HERO_ACTION(CountAllAction(),finishHero.Set,finishHero.Camp);
            //如果是BOSS战并且当前英雄出BOSS
            if (mBattleType == BATTLE_TYPE.BOSS_Type 
                && finishHero.Camp == BATTLE_CAMP.Camp_B 
                && finishHero.RoundNum >= GameDefine.BOSS_RUNAWAY_ROUND)
            {
                showHeroAction.IsRunAway = true;
                mBattleResult = BATTLE_RESULT.BossEscape;
                ShowHeroActionQueue.Enqueue(showHeroAction);
                ChangeBattleState(BATTLE_STATE.EndState);
                return;
            }
            //回合开始时，处理被动
            DisposeHeroPassive(TRIGGER_TIME.RoundBegin, new HERO_PASSIVE_DATA(false,true,finishHero.RoundNum), finishHero, ref showHeroAction.PassiveBeforeAction);

            //处理HOT
            DisposeBuffHot(finishHero, ref showHeroAction.BuffHot);

            //处理行动
            DisposeHeroAction(finishHero, ref showHeroAction);

            //处理DOT
            DisposeBuffDot(finishHero, ref showHeroAction.BuffDot);

            //开始回合结束时，处理被动
            DisposeHeroPassive(TRIGGER_TIME.RoundEnd, new HERO_PASSIVE_DATA(false, finishHero.IsAlive, finishHero.RoundNum), finishHero, ref showHeroAction.PassiveAfterAction);

            //处理回合过后，数据刷新
            DisposeHeroAfterRound(finishHero, ref showHeroAction.RoundOver,showHeroAction.UseEnergy);

            //处理当前回合死亡英雄
            DisposeRoundHeroDie(ref showHeroAction.PassiveDieAction);
            
            ShowHeroActionQueue.Enqueue(showHeroAction);

            // A wipe or the action cap stops the loop right away, so no further hero acts in this
            // tick.
            if (CheckBattleOver())
            {
                ChangeBattleState(BATTLE_STATE.EndState);
                return;
            }
        }
    }

    /// <summary>
    /// 根据条件获取当前A阵营或者B阵营第一个完成ATP充能单位
    /// </summary>
    /// <returns>1:返回完成ATP充能的单位；2:没有单位ATP充能完成，返回空</returns>
    private HERO_DATA GetFinishHero()
    {
        // Collects all living heroes whose bar is full at the current battle time and returns the
        // one with the earliest FinishTime. On equal times camp A beats camp B, and within a camp
        // the lower set wins. Example: A set 3 at 4.0 and B set 0 at 4.0 give A set 3.
        // CheckATPFinish writes FinishTime on each candidate as a side effect.
        List<HERO_DATA> heroList = new List<HERO_DATA>();
        for (int i = 0, len = mCampAHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampAHeroList[i];
            if (hd.IsAlive && CheckATPFinish(hd.Atp, mBattleTime))
            {
                heroList.Add(hd);
            }
        }
        for (int i = 0, len = mCampBHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampBHeroList[i];
            if (hd.IsAlive && CheckATPFinish(hd.Atp, mBattleTime))
            {
                heroList.Add(hd);
            }
        }
        //把找到的进度满的英雄列表排序，找到最优先的英雄
        if (heroList.Count > 0)
        {
            HERO_DATA firstHero = heroList[0];
            for (int i = 1, len = heroList.Count; i < len; i++)
            {
                HERO_DATA hd = heroList[i];
                
                // A later finisher never replaces the current pick.
                if (hd.Atp.FinishTime > firstHero.Atp.FinishTime)
                {
                    continue;
                }
                else if (hd.Atp.FinishTime < firstHero.Atp.FinishTime)
                {
                    firstHero = hd;
                }
                else if (firstHero.Camp == BATTLE_CAMP.Camp_B && hd.Camp == BATTLE_CAMP.Camp_A)
                {
                    firstHero = hd;
                }
                else if (firstHero.Camp == hd.Camp && hd.Set < firstHero.Set)
                {
                    firstHero = hd;
                }
            }
            return firstHero;
        }
        return null;
    }

    /// <summary>
    /// 判断ATP是否充能完全
    /// 充能完毕时，记录该行动完成的时间
    /// </summary>
    /// <param name="atp">检测单位ATP数据</param>
    /// <param name="time">推演时间</param>
    private bool CheckATPFinish(HERO_ATP atp, float time)
    {
        // Example: S1 = 100, V = 50, Time = 2, battle time 10 and length 400 give s = 500, which
        // is at least 400. FinishTime = 2 + (400 - 100) / 50 = 8 and OverS = 100.
        float s = atp.S1 + atp.V * (time - atp.Time);
        if (s >= mMaxATPLength)
        {
            atp.FinishTime = atp.Time + (mMaxATPLength - atp.S1) / atp.V;
            atp.OverS = s - mMaxATPLength;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds each buff's stored HP and energy gain, capping HP at FullHP and energy at the
    /// threshold, and records one entry per buff. The HP part is skipped while IsCannotHeal is set,
    /// but the energy gain still applies.
    /// </summary>
    private void DisposeBuffHot(HERO_DATA hd, ref List<SHOW_BUFF_HDOT> showBuff)
    {
        for (int i = 0, len = hd.BuffList.Count; i < len; i++)
        {
            SHOW_BUFF_HDOT show_hot = new SHOW_BUFF_HDOT();
            HERO_BUFF heroBuff = hd.BuffList[i];
            show_hot.BuffID = heroBuff.BuffID;
            show_hot.Buff = heroBuff.Buff;
            if (!hd.Property.IsCannotHeal)
            {
                hd.Property.HP += heroBuff.HotHp;
                if (hd.Property.HP > hd.Property.FullHP)
                {
                    hd.Property.HP = hd.Property.FullHP;
                }
                show_hot.AffactHp = heroBuff.HotHp;
            }
            // FinalHp is always reported, even when the heal was blocked and AffactHp was left
            // unset.
            show_hot.FinalHp = hd.Property.HP;
            hd.Property.Energy += heroBuff.HotEnery;
            if (hd.Property.Energy > hd.Property.Energy_Threshold)
            {
                hd.Property.Energy = hd.Property.Energy_Threshold;
            }
            show_hot.FinalEnergy = hd.Property.Energy;
            showBuff.Add(show_hot);
        }
    }
    /// <summary>
    /// Subtracts each buff's stored HP and energy loss in buff order. Energy has a floor of 0. The
    /// loop stops at the first buff that kills the hero, so later buffs are not reported.
    /// </summary>
    private void DisposeBuffDot(HERO_DATA hd, ref List<SHOW_BUFF_HDOT> showBuff)
    {
        if (!hd.IsAlive) { return; }

        // Captured before the loop because damage-over-time does not change stun.
        HERO_STATE_TYPE state = hd.Property.IsStun ? HERO_STATE_TYPE.Stun : HERO_STATE_TYPE.Normal;
        for (int i = 0, len = hd.BuffList.Count; i < len; i++)
        {
            SHOW_BUFF_HDOT showDot = new SHOW_BUFF_HDOT();
            HERO_BUFF heroBuff = hd.BuffList[i];
            showDot.Buff = heroBuff.Buff;
            showDot.BuffID = heroBuff.BuffID;
            hd.Property.HP -= heroBuff.DotHp;
            showDot.AffactHp = -heroBuff.DotHp;
            if (showDot.AffactHp > 0)
            {
                MasterSaveEnergy(showDot.AffactHp, null, hd, ref showDot.MasterEnergyList);
            }

            hd.Property.Energy -= heroBuff.DotEnery;
            if (hd.Property.Energy < 0)
            {
                hd.Property.Energy = 0;
            }
            showDot.FinalEnergy = hd.Property.Energy;

            showBuff.Add(showDot);

            // CheckHeroDie also clamps HP to 0, removes the hero's auras and queues the death for
            // DisposeRoundHeroDie.
            if (CheckHeroDie(hd))
            {
                showDot.FinalHp = hd.Property.HP;
                showDot.HeroState = HERO_STATE_TYPE.Die;
                break;
            }
            else
            {
                showDot.HeroState = state;
            }

            showDot.FinalHp = hd.Property.HP;
        }
    }

    /// <summary>
    /// A dead or stunned hero does nothing. A hero below the energy threshold or silenced uses its
    /// normal skill. Otherwise it spends all its energy on the active skill.
    /// </summary>
    private void DisposeHeroAction(HERO_DATA hd,ref SHOW_HERO_ACTION showAction)
    {
        if (!hd.IsAlive || hd.Property.IsStun)
        {
            showAction.HeroSkill = null;
            showAction.UseEnergy = false;
            return;
        }
        int skillID = 0;
        bool isActiveSkill = false;
        if (hd.Property.Energy < hd.Property.Energy_Threshold ||
            hd.Property.IsInSilence)
        {
            //普通攻击
            skillID = hd.Hero.NormalSkillId;
            isActiveSkill = false;
            showAction.UseEnergy = false;
        }
        else
        {
            //主动攻击
            skillID = hd.ActiveSkillID;
            isActiveSkill = true;
            hd.Property.Energy = 0;
            showAction.UseEnergy = true;
        }
        // Reports the energy after any spending, so an active skill shows 0.
        showAction.Energy = hd.Property.Energy;

        DisposeHeroSkill(isActiveSkill,skillID,hd,ref showAction.HeroSkill);
    }

    /// <summary>
    /// Repeats the main hit point Num times. Each repetition picks fresh main receivers, applies
    /// the skill to each of them, and then resolves every extra hit point relative to the first
    /// main receiver. Receivers are re-evaluated every time, so targets killed by an earlier
    /// repetition are excluded.
    /// </summary>
    private void DisposeHeroSkill(bool isActiveSkill,int skillID, HERO_DATA hd,ref SHOW_HERO_SKILL showSkill)
    {
        SkillConfig.SKILL skillConfig = SkillConfig.SkillDict[skillID];
        // The last argument marks the skill as remote when the config's range is Remote.
        showSkill = new SHOW_HERO_SKILL(hd.Set, hd.Camp, skillID, isActiveSkill, skillConfig.Range == S_RANGE_TYPE.Remote);

        SkillConfig.HIT_POINT mainHitPoint = skillConfig.MainHitPoint;
        for (int i = 0, len = mainHitPoint.Num; i < len; i++)
        {
            SHOW_SKILL_HIT skillHit = new SHOW_SKILL_HIT(skillID);
            skillHit.MainHit = new SHOW_HIT_POINT(0);

            List<HERO_DATA> mainReceivers = GetHitReceiverList(mainHitPoint, hd, null);
            // With no valid main receiver, this and all remaining repetitions are dropped.
            if (mainReceivers.Count == 0) { break; }

            for (int j = 0; j < mainReceivers.Count; j++)
            {
                HERO_DATA receiver = mainReceivers[j];
                SHOW_HIT_RECEIVER showReceiver = DisposeSkillValue(isActiveSkill, skillID, mainHitPoint, hd, receiver);
                skillHit.MainHit.HitReceiverList.Add(showReceiver);
            }
            // GetHitReceiverList always puts its chosen first receiver at index 0, so this is the
            // primary target.
            HERO_DATA majorHero = mainReceivers[0];
            skillHit.MainHit.Camp = majorHero.Camp;
            skillHit.MainHit.MajorSet = majorHero.Set;

            skillHit.MainHit.AttackMode = mainHitPoint.AttackMode;
            skillHit.MainHit.SkillType = mainHitPoint.SkillType;

            for (int j = 0, j_len = skillConfig.HitPointList.Count; j < j_len; j++)
            {
                // Extra hit points are numbered from 1 in list order; 0 is reserved for the main
                // hit.
                SHOW_HIT_POINT hitPoint = new SHOW_HIT_POINT(j+1);
                SkillConfig.HIT_POINT passiveHitPoint = skillConfig.HitPointList[j];

                List<HERO_DATA> passiveReceivers = GetHitReceiverList(passiveHitPoint, hd, majorHero);
                // An extra hit point with no receivers is left out of the record but does not stop
                // the others.
                if (passiveReceivers.Count == 0) { continue; }

                for (int k = 0; k < passiveReceivers.Count; k++)
                {
                    HERO_DATA receiver = passiveReceivers[k];
                    SHOW_HIT_RECEIVER showReceiver = DisposeSkillValue(isActiveSkill, skillID, passiveHitPoint, hd, receiver);
                    hitPoint.HitReceiverList.Add(showReceiver);
                }
                HERO_DATA minorHero = passiveReceivers[0];
                hitPoint.Camp = minorHero.Camp;
                hitPoint.MajorSet = minorHero.Set;

                hitPoint.AttackMode = passiveHitPoint.AttackMode;
                hitPoint.SkillType = passiveHitPoint.SkillType;

                skillHit.HitList.Add(hitPoint);
            }

            showSkill.SkillHitList.Add(skillHit);
        }
    }

    /// <summary>
    /// Picks receivers in four passes: the camp that the hit point names, its living heroes, a
    /// first receiver by the target rule, and then extra receivers by attack mode. The result is
    /// empty when no first receiver is found.
    /// </summary>
    private List<HERO_DATA> GetHitReceiverList(SkillConfig.HIT_POINT hitPoint, HERO_DATA spellcaster, HERO_DATA mainReceiver)
    {
        #region 第一遍筛选当前技能作用阵营
        bool isEnemy = false;
        int selectSet = 0;
        List<HERO_DATA> campHeroList = null;
        // The lists are copies, so changes to a camp list during resolution do not affect this
        // pass.
        switch (hitPoint.Camp)
        {
            case CAMP_TYPE.My://受击方是友方方
                if (spellcaster.Camp == BATTLE_CAMP.Camp_A)
                {
                    campHeroList = new List<HERO_DATA>(mCampAHeroList);
                }
                else
                {
                    campHeroList = new List<HERO_DATA>(mCampBHeroList);
                }
                break;
            case CAMP_TYPE.Enemy://受击方是敌方
                isEnemy = true;
                if (spellcaster.Camp == BATTLE_CAMP.Camp_A)
                {
                    campHeroList = new List<HERO_DATA>(mCampBHeroList);
                    // For enemy hits, the caster camp's current selection (the player's chosen
                    // target for camp A) is the preferred target.
                    selectSet = mCampASelectSet;
                }
                else
                {
                    campHeroList = new List<HERO_DATA>(mCampAHeroList);
                    selectSet = mCampBSelectSet;
                }
                break;
        }
        #endregion

        #region 第二遍筛选当前技能可释放目标
        List<HERO_DATA> heroList = new List<HERO_DATA>();
        for (int i = 0, len = campHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = campHeroList[i];
            if (hd.IsAlive)
            {
                heroList.Add(hd);
            }
        }
        #endregion

        #region 第三次筛选出目标
        HERO_DATA FirstReceiver = null;

        if (hitPoint.TargetState == S_TARGETSTATE_TYPE.RelativeCurType)//相关人物
        {
            // The reference hero is used only if it is still alive.
            if (mainReceiver.IsAlive)
            {
                FirstReceiver = mainReceiver;
            }
        }
        else
        {
            switch (hitPoint.TargetState)
            {
                // Enemy hits are limited to taunting heroes if any are alive. Among those
                // candidates the selected set wins; otherwise the lowest set does. Example: camp B
                // sets 1 and 4 alive, set 4 taunting, and camp A selecting set 1 give set 4.
                case S_TARGETSTATE_TYPE.CurType://当前选中单位
                    List<HERO_DATA> selectCampHeroList = new List<HERO_DATA>();
                    if (isEnemy)
                    {
                        bool isCurTaunt = false;
                        for (int i = 0, len = heroList.Count; i < len; i++)
                        {
                            if (heroList[i].Property.IsTaunt)
                            {
                                isCurTaunt = true;
                                break;
                            }
                        }
                        if (isCurTaunt)
                        {
                            for (int i = 0, len = heroList.Count; i < len; i++)
                            {
                                HERO_DATA hd = heroList[i];
                                if (hd.Property.IsTaunt)
                                {
                                    selectCampHeroList.Add(hd);
                                }
                            }
                        }
                        else
                        {
                            selectCampHeroList.AddRange(heroList);
                        }
                    }
                    else
                    {
                        selectCampHeroList.AddRange(heroList);
                    }

                    for (int i = 0, len = selectCampHeroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = selectCampHeroList[i];
                        if (hd.Set == selectSet)
                        {
                            FirstReceiver = hd;
                            break;
                        }
                    }
                    if (FirstReceiver == null)
                    {
                        // 6 is the starting ceiling, so any set below 6 qualifies and the lowest
                        // one is kept.
                        int firstSet = 6;
                        for (int i = 0, len = selectCampHeroList.Count; i < len; i++)
                        {
                            HERO_DATA hd = selectCampHeroList[i];
                            if (hd.Set < firstSet)
                            {
                                FirstReceiver = hd;
                                firstSet = hd.Set;
                            }
                        }
                    }
                    break;
                case S_TARGETSTATE_TYPE.RandomType://随机
                    // Draws a random number only when a candidate exists, so an empty camp does
                    // not shift the random sequence.
                    if (heroList.Count > 0)
                    {
                        int target_index = mRandom.NextInt(heroList.Count);
                        FirstReceiver = heroList[target_index];
                    }
                    break;
                case S_TARGETSTATE_TYPE.SelfType://自己
                    // Matches only when the hit point targets the caster's own camp and the caster
                    // is alive.
                    if (heroList.Contains(spellcaster))
                    {
                        FirstReceiver = spellcaster;
                    }
                    break;
                case S_TARGETSTATE_TYPE.HPLestType://当前生命值最低
                    long minHp = long.MaxValue;
                    int minIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        // The strict comparison keeps the earliest list entry, which is the lowest
                        // set, on ties. The other min and max searches below break ties the same
                        // way.
                        if (hd.Property.HP < minHp)
                        {
                            minHp = hd.Property.HP;
                            minIndex = i;
                        }
                    }
                    if (minIndex >= 0)
                    {
                        FirstReceiver = heroList[minIndex];
                    }
                    break;
                case S_TARGETSTATE_TYPE.ATKHighestType://攻击力最高
                    int maxPower = int.MinValue;
                    int maxPowerIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (hd.Property.RealATK > maxPower)
                        {
                            maxPower = hd.Property.RealATK;
                            maxPowerIndex = i;
                        }
                    }
                    if (maxPowerIndex >= 0)
                    {
                        FirstReceiver = heroList[maxPowerIndex];
                    }
                    break;
                case S_TARGETSTATE_TYPE.HPPctMaxType://当前生命值百分比最高
                    float maxPct = 0;
                    int maxPctIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        // Fraction of full HP; a hero at 900 of 1000 gives 0.9.
                        float pct = hd.Property.HP * 1.0f /hd.Property.FullHP;
                        if (pct > maxPct)
                        {
                            maxPct = pct;
                            maxPctIndex = i;
                        }
                    }
                    if (maxPctIndex >= 0)
                    {
                        FirstReceiver = heroList[maxPctIndex];
                    }
                    break;
                case S_TARGETSTATE_TYPE.HPPctMinType://当前生命值百分比最低
                    float minPct = float.MaxValue;
                    int minPctIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        float pct = hd.Property.HP * 1.0f / hd.Property.FullHP;
                        if (pct < minPct)
                        {
                            minPct = pct;
                            minPctIndex = i;
                        }
                    }
                    if (minPctIndex >= 0)
                    {
                        FirstReceiver = heroList[minPctIndex];
                    }
                    break;
                case S_TARGETSTATE_TYPE.AGIMaxType://当前敏捷最高
                    int maxAGI = int.MinValue;
                    int maxAGIIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (maxAGI < hd.Property.RealAGI)
                        {
                            maxAGI = hd.Property.RealAGI;
                            maxAGIIndex = i;
                        }
                    }
                    if (maxAGIIndex >= 0)
                    {
                        FirstReceiver = heroList[maxAGIIndex];
                    }
                    break;
                case S_TARGETSTATE_TYPE.AGIMinType://当前敏捷最低
                    int minAGI = int.MaxValue;
                    int minAGIIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (minAGI > hd.Property.RealAGI)
                        {
                            minAGI = hd.Property.RealAGI;
                            minAGIIndex = i;
                        }
                    }
                    if (minAGIIndex >= 0)
                    {
                        FirstReceiver = heroList[minAGIIndex];
                    }
                    break;
            }
        }
        #endregion

        #region 第四次筛选出作用的AttackMode
        List<HERO_DATA> receivers = new List<HERO_DATA>();

        if (FirstReceiver != null)
        {
            receivers.Add(FirstReceiver);

            switch (hitPoint.AttackMode)
            {
                // Single keeps only the first receiver. All adds every other living candidate.
                // Column adds the living hero in the same column of the other row. Row adds the
                // other living heroes of the same row.
                case S_ATTACK_MODE.Single:
                    break;
                case S_ATTACK_MODE.All:
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (FirstReceiver != hd)
                        {
                            receivers.Add(hd);
                        }
                    }
                    break;
                case S_ATTACK_MODE.Column:
                    // Example: first receiver at set 1 pairs with set 4, and set 5 pairs with set
                    // 2.
                    int columeSet = FirstReceiver.Set < 3 ? FirstReceiver.Set + 3 : FirstReceiver.Set - 3;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (columeSet == hd.Set)
                        {
                            receivers.Add(hd);
                            break;
                        }
                    }
                    break;
                case S_ATTACK_MODE.Row:
                    if (FirstReceiver.Set < 3)
                    {
                        for (int i = 0, len = heroList.Count; i < len; i++)
                        {
                            HERO_DATA hd = heroList[i];
                            if (hd.Set < 3 && hd.Set != FirstReceiver.Set)
                            {
                                receivers.Add(hd);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0, len = heroList.Count; i < len; i++)
                        {
                            HERO_DATA hd = heroList[i];
                            if (hd.Set >= 3 && hd.Set != FirstReceiver.Set)
                            {
                                receivers.Add(hd);
                            }
                        }
                    }
                    break;
            }
        }
        #endregion
       
        return receivers;
    }

    //处理次
    private SHOW_HIT_RECEIVER DisposeSkillValue(bool isSkill,int skillID, SkillConfig.HIT_POINT hitPoint, HERO_DATA spellcaster, HERO_DATA receiver)
    {
        // Applies one hit point from a hero caster to one receiver: damage, heal or energy change,
        // then dispel and buff application, then a stat refresh. It returns the record of what
        // happened, and can trigger attack and be-attacked passives, which run further skills.
        SHOW_HIT_RECEIVER showReceiver = new SHOW_HIT_RECEIVER();
        showReceiver.IsSkill = isSkill;
        showReceiver.SkillID = skillID;
        showReceiver.Set = receiver.Set;

        #region 数值相关处理
        bool isCrit = false;
        switch (hitPoint.SkillType)
        {
            case SKILL_TYPE.Physics://物理技能
            case SKILL_TYPE.Magic://魔法技能
                // The caster's current stat chosen by HurtDepend, scaled by its FinalPct: ATK 1000
                // with FinalPct 72 gives 720.
                long hurtPropertyValue = GetHeroPropertyValue(hitPoint.HurtDepend, spellcaster.Property) * spellcaster.Property.FinalPct / 100;
                int propertyResK = 0;
                // The physical or magic resistance factor is multiplied by an elemental factor to
                // give a value out of 10000. Example: PhysicResX 20 and FireResX 10 give 80 * 90 =
                // 7200, a factor of 0.72.
                if (hitPoint.SkillType == SKILL_TYPE.Physics)
                {
                    propertyResK = 100 - receiver.Property.PhysicResX;
                }
                else
                {
                    propertyResK = 100 - receiver.Property.MagicResX;
                }

                showReceiver.HitProperty = hitPoint.HurtProperty;
                switch (hitPoint.HurtProperty)
                {
                    case HURT_PROPERTY.Light:
                        propertyResK = propertyResK * (100 - receiver.Property.LightResX);
                        showReceiver.PropertyX = receiver.Property.LightResX;
                        break;
                    case HURT_PROPERTY.Dark:
                        propertyResK = propertyResK * (100 - receiver.Property.DarkResX);
                        showReceiver.PropertyX = receiver.Property.DarkResX;
                        break;
                    case HURT_PROPERTY.Fire:
                        propertyResK = propertyResK * (100 - receiver.Property.FireResX);
                        showReceiver.PropertyX = receiver.Property.FireResX;
                        break;
                    case HURT_PROPERTY.Ice:
                        propertyResK = propertyResK * (100 - receiver.Property.IceResX);
                        showReceiver.PropertyX = receiver.Property.IceResX;
                        break;
                    case HURT_PROPERTY.Nature:
                        propertyResK = propertyResK * (100 - receiver.Property.NatureResX);
                        showReceiver.PropertyX = receiver.Property.NatureResX;
                        break;
                    default:
                        // A hit with no listed element keeps only the physical or magic factor,
                        // because 100 times 100 is neutral.
                        propertyResK = propertyResK * 100;
                        showReceiver.PropertyX = 0;
                        break;
                }

                long attackValue = 0;
                // Defense-breaking hits ignore the target's defense, roll no crit or dodge, and do
                // not set HeroBehivour.
                if (hitPoint.BreakDefense)
                {
                    // The share of the target's full HP, capped at 99999.
                    float pctHurt = GetBloodPctHurtThreshold(hitPoint.HurtPct * receiver.Property.FullHP);
                    float skillValue = hurtPropertyValue * hitPoint.HurtX + hitPoint.HurtBase + pctHurt;
                    // NextInt(21) gives 0..20, so the random factor ranges from 90 to 110 percent.
                    attackValue = (long)(skillValue * (propertyResK * 1.0f / 10000) * (90 + (mRandom.NextInt(21))) / 100f);
                }
                else
                {
                    // Physical hits face half of the target's DEF. Magic hits face a quarter of
                    // MIG plus DEF: DEF 400 and MIG 200 give 200 and 150.
                    float receiverDEF = receiver.Property.RealDEF;
                    if (hitPoint.SkillType == SKILL_TYPE.Physics)
                    {
                        receiverDEF = receiver.Property.RealDEF * 0.5f;
                    }
                    else
                    {
                        receiverDEF = (receiver.Property.RealMIG + receiver.Property.RealDEF) * 0.25f;
                    }
                    float pctHurt = GetBloodPctHurtThreshold(hitPoint.HurtPct * receiver.Property.FullHP);
                    // Example: stat 720, defense 200, HurtX 1.5, HurtBase 100 and no HP share give
                    // (720 - 200) * 1.5 + 100 = 880. With factor 0.72 and a roll of 100 percent
                    // that is 633.6, truncated to 633.
                    float skillValue = (hurtPropertyValue - receiverDEF) * hitPoint.HurtX + hitPoint.HurtBase + pctHurt;
                    float value = skillValue * (propertyResK * 1.0f / 10000) * (90 + (mRandom.NextInt(21))) / 100f;
                    

                    attackValue = (long)value;
                    
                    // A hit reduced to zero or less deals nothing and skips the crit and dodge
                    // rolls.
                    if (attackValue <= 0)
                    {
                        attackValue = 0;
                    }
                    else
                    {
                        // A positive crit_K is the critical chance out of 200, a negative one the
                        // dodge chance. Example: CriPct 15 against FltPct 5, caster luck 3 and
                        // receiver luck 2 give 10 * 2 + 30 - 10 = 40, a 20 percent critical
                        // chance. A crit multiplies the pre-truncation value by RealCriX.
                        int crit_K = ((spellcaster.Property.RealCriPct - receiver.Property.RealFltPct) * 2 + spellcaster.Property.RealLUCK * 10 - receiver.Property.RealLUCK * 5);

                        if (crit_K > 0)
                        {
                            if (mRandom.NextInt(200) < crit_K)
                            {
                                attackValue = (long)(value * spellcaster.Property.RealCriX);
                                isCrit = true;
                                showReceiver.ShowTips = 3;
                            }
                        }
                        else if(crit_K < 0)
                        {
                            // Clamped at -190, so dodge chance never exceeds 95 percent. A dodge
                            // multiplies damage by RealFltX, which is at most 1. The tip code
                            // depends on the multiplier: 0 gives 4, below 0.25 gives 5, below 0.5
                            // gives 6, and below 1 gives 7.
                            crit_K = GetAttackThresholdK(crit_K);
                            if (mRandom.NextInt(200) < -crit_K)
                            {
                                attackValue = (long)(value * receiver.Property.RealFltX);
                                int fltX = (int)(receiver.Property.RealFltX * 100);
                                if (fltX == 0)
                                {
                                    showReceiver.ShowTips = 4;
                                }
                                else if (fltX < 25)
                                {
                                    showReceiver.ShowTips = 5;
                                }
                                else if (fltX < 50)
                                {
                                    showReceiver.ShowTips = 6;
                                }
                                else if (fltX < 100)
                                {
                                    showReceiver.ShowTips = 7;
                                }
                            }
                        }
                        showReceiver.HeroBehivour = HERO_BEHIVOUR_TYPE.Hurt;
                    }
                }

                //计算前排 技能伤害折损
                int hurt_X = 100;
                // Each matching special passive moves the damage percentage by 20 points from 100:
                // a caster with both passive 1 and passive 3 effects deals 140 percent. Integer
                // math then truncates, so 633 * 140 / 100 = 886.
                if (CheckTriggerPassive1(spellcaster))//前排技能伤害增加
                {
                    hurt_X += 20;
                }
                if (CheckTriggerPassive3(spellcaster, receiver))//对后排的伤害增加
                {
                    hurt_X += 20;
                }
                if (CheckTriggerPassive4(receiver))//前排受击伤害减少
                {
                    hurt_X -= 20;
                }
                if (CheckTriggerPassive66(spellcaster,receiver))//敌方前排技能伤害增加
                {
                    hurt_X += 20;
                }
                if (CheckTriggerPassive95(receiver))//我方嘲讽英雄伤害减少
                {
                    hurt_X -= 20;
                }
                attackValue = attackValue * hurt_X / 100;

                // The result is never negative, even if the modifiers push hurt_X below zero.
                attackValue = GetBloodHurtThreshold(attackValue);
                showReceiver.AffectValue = -attackValue;
                receiver.Property.HP -= attackValue;

                // Both masters' energy grows from this damage: the caster's master relative to the
                // enemy camp's total HP, the receiver's master relative to the receiver's full HP.
                MasterSaveEnergy(attackValue, spellcaster, receiver, ref showReceiver.MasterEnergyList);

                // On a kill, the caster's attack passives still run, but the receiver's
                // be-attacked passives, the buff handling and the stat refresh are skipped by the
                // early return.
                if (CheckHeroDie(receiver))
                {
                    showReceiver.FinalValue = receiver.Property.HP;
                    showReceiver.HeroState = HERO_STATE_TYPE.Die;

                    DisposeHeroPassive(TRIGGER_TIME.Attack, new HERO_PASSIVE_DATA(isCrit, spellcaster.IsAlive,spellcaster.RoundNum), spellcaster, ref showReceiver.HeroPassiveList);
                    return showReceiver;
                }

                showReceiver.FinalValue = receiver.Property.HP;
                DisposeHeroPassive(TRIGGER_TIME.Attack, new HERO_PASSIVE_DATA(isCrit, spellcaster.IsAlive, spellcaster.RoundNum), spellcaster, ref showReceiver.HeroPassiveList);
                DisposeHeroPassive(TRIGGER_TIME.BeAttacked, new HERO_PASSIVE_DATA(isCrit, receiver.IsAlive, receiver.RoundNum), receiver, ref showReceiver.HeroPassiveList);
                break;
            case SKILL_TYPE.Treat://治疗技能
                // Revive marks a dead receiver alive before the heal is applied.
                if (hitPoint.Revive && !receiver.IsAlive)
                {
                    receiver.IsAlive = true;
                    showReceiver.HeroBehivour = HERO_BEHIVOUR_TYPE.Revive;
                }
                if (!receiver.Property.IsCannotHeal)
                {
                    //计算治疗值
                    float pctValue = GetBloodPctAddThreshold(hitPoint.HurtPct * receiver.Property.FullHP);
                    // Heal = caster MIG scaled by FinalPct, times HurtX, plus the capped HP share,
                    // plus HurtBase.
                    int roleValue = spellcaster.Property.RealMIG * spellcaster.Property.FinalPct / 100;
                    float skillValue = roleValue * hitPoint.HurtX + pctValue + hitPoint.HurtBase;
                    long addValue = (long)skillValue;
                    // The heal crit chance is out of 400: 20 with no luck gives 5 percent, and
                    // caster luck 3 with receiver luck 2 gives 60, or 15 percent.
                    int crit_K = 20 + spellcaster.Property.RealLUCK * 10 + receiver.Property.RealLUCK * 5;
                    if (mRandom.NextInt(400) < crit_K)
                    {
                        addValue = (long)(skillValue * spellcaster.Property.RealCriX);
                        isCrit = true;
                        showReceiver.ShowTips = 3;
                    }
                    addValue = GetBloodAddThreshold(addValue);

                    int random = mRandom.NextInt(21);
                    // Unlike damage, the 90-110 percent roll is applied after the crit and the
                    // clamp, in integer math.
                    addValue = addValue * (90 + random) / 100;

                    showReceiver.AffectValue = addValue;
                    receiver.Property.HP += addValue;
                    if (receiver.Property.HP > receiver.Property.FullHP)
                    {
                        receiver.Property.HP = receiver.Property.FullHP;
                    }
                }
                else
                {
                    // Tip code 8 is reported when healing is blocked.
                    showReceiver.ShowTips = 8;
                }
                showReceiver.FinalValue = receiver.Property.HP;

                break;
            case SKILL_TYPE.NoDamage://无伤技能
                break;
            case SKILL_TYPE.RecoverEnergy://回能技能
                // HurtBase is the energy change, clamped to 0..threshold. AffectValue reports the
                // requested change rather than the amount actually gained.
                receiver.Property.Energy = GetEnergyChangeThreshold(receiver.Property.Energy,(int)hitPoint.HurtBase, receiver.Property.Energy_Threshold);

                showReceiver.AffectValue = (int)hitPoint.HurtBase;
                showReceiver.FinalValue = receiver.Property.Energy;
                break;
        }
        #endregion

        #region BUFF处理
        //净化技能，当前伤害来源为净化技能
        if (hitPoint.Disperse)
        {
            // Per is a fraction: 0.35 becomes 35, so the dispel succeeds when NextInt(100) is
            // below 35. Allies lose negative buffs and enemies lose positive ones.
            int percent = (int)(hitPoint.Per * 100);
            if (mRandom.NextInt(100) < percent)
            {
                S_BUFFHELP_TYPE dispelType = spellcaster.Camp == receiver.Camp ? S_BUFFHELP_TYPE.Negative : S_BUFFHELP_TYPE.Positive;
                List<int> disperseList = new List<int>();

                for (int i = 0, len = receiver.BuffList.Count; i < len; i++)
                {
                    HERO_BUFF buff = receiver.BuffList[i];
                    if (buff.Buff.BuffHelp == dispelType)
                    {
                        disperseList.Add(buff.BuffID);
                    }
                }

                if (disperseList.Count > 0)
                {
                    showReceiver.IsDisperse = true;
                    showReceiver.RemoveBuffList.AddRange(disperseList);
                    DisposeHeroRemoveBuff(disperseList, receiver);
                }
            }
        }
        //给目标添加状态
        if (hitPoint.StatusList.Count > 0)
        {
            // The buff roll is separate from the dispel roll but uses the same Per.
            int percent = (int)(hitPoint.Per * 100);
            if (mRandom.NextInt(100) < percent)
            {
                List<int> addStatusList = new List<int>();

                // IsMI turns true if immunity blocked any buff in the list.
                DisposeHeroAddBuff(hitPoint.StatusList, hitPoint.ContinueRound, spellcaster, receiver, ref addStatusList, ref showReceiver.IsMI);
                showReceiver.ReceiveBuffList.AddRange(addStatusList);
            }
        }
        #endregion

        // Recomputes the receiver's Real stats and status flags after any buff change, which may
        // also rebase its action bar.
        showReceiver.HeroState = HeroBuffListReflash(receiver);

        return showReceiver;
    }

    /// <summary>
    /// Runs each passive of this hero whose trigger time matches, that still has uses left this
    /// battle and this turn, and whose condition holds, then rolls its chance. A passive that fires
    /// spends one of each count and casts its TriggerID skill as an active skill. That skill can
    /// trigger further passives, and per-turn counts bound the chain.
    /// </summary>
    void DisposeHeroPassive(TRIGGER_TIME triggerTime,HERO_PASSIVE_DATA passiveData, HERO_DATA spellcaster, ref List<SHOW_HERO_SKILL> showPassive)
    {
        //检查spellcaster 的被动技能，有没有满足当前时间的
        for (int i = 0; i < spellcaster.PassiveList.Count; i++)
        {
            HERO_PASSIVE passive = spellcaster.PassiveList[i];
            if (passive.LestTimes <= 0 || passive.EachLestTimes <= 0)
            {
                continue;
            }

            if (passive.PassiveSkill.TriggerTime != triggerTime) { continue; }
            
            bool condition = false;
            switch (passive.PassiveSkill.Condition)
            {
                // Condition 1 always passes, 2 tests IsCrit, 3 tests IsAlive and 4 tests RoundNum.
                // Any other value never passes.
                case 1:
                    condition = true;
                    break;
                case 2:
                    condition = PassiveConditionCalculate(passiveData.IsCrit, passive.PassiveSkill.Operate, passive.PassiveSkill.Param);
                    break;
                case 3:
                    condition = PassiveConditionCalculate(passiveData.IsAlive, passive.PassiveSkill.Operate, passive.PassiveSkill.Param);
                    break;
                case 4:
                    condition = PassiveConditionCalculate(passiveData.RoundNum, passive.PassiveSkill.Operate, passive.PassiveSkill.Param);
                    break;
            }

            if (condition)
            {
                // The chance roll happens only after the condition passes, so a failed condition
                // consumes no random number.
                if (mRandom.NextInt(100) < (int)(passive.PassiveSkill.Pct * 100))
                {
                    passive.LestTimes--;
                    passive.EachLestTimes--;

                    SHOW_HERO_SKILL spellcasterPassive = null;
                    DisposeHeroSkill(true, passive.PassiveSkill.TriggerID, spellcaster, ref spellcasterPassive);
                    showPassive.Add(spellcasterPassive);
                }
            }
        }
    }

    private bool PassiveConditionCalculate(bool param, int operate, int targetParam)
    {
        // Booleans compare as 1 or 0, so operate 1 with target 1 means "is true".
        int paramValue = param ? 1 : 0;
        return PassiveConditionCalculate(paramValue, operate, targetParam);
    }
    private bool PassiveConditionCalculate(int param, int operate, int targetParam)
    {
        // Operate 1 tests equality, 2 tests less than and 3 tests greater than. Anything else is
        // false.
        switch (operate)
        {
            case 1:
                return param == targetParam;
            case 2:
                return param < targetParam;
            case 3:
                return param > targetParam;
            default:
                return false;
        }
    }

    void DisposeHeroPassiveTrigger(int triggerID)
    {
        SkillConfig.SKILL triggerSkill = SkillConfig.SkillDict[triggerID];
    }

    /// <summary>
    /// Removes the first triggered passive and the first special passive whose attach reason
    /// matches. Buff code passes the buff ID as the reason.
    /// </summary>
    void HeroPassiveRemove(HERO_DATA hd, int attachReason)
    {
        for (int i = 0, len = hd.PassiveList.Count; i < len; i++)
        {
            if (hd.PassiveList[i].AttachReason == attachReason)
            {
                hd.PassiveList.RemoveAt(i);
                break;
            }
        }
        for (int i = 0, len = hd.SpecialPassiveList.Count; i < len; i++)
        {
            if (hd.SpecialPassiveList[i].AttachReason == attachReason)
            {
                hd.SpecialPassiveList.RemoveAt(i);
                break;
            }
        }
    }
    /// <summary>
    /// If the hero already has this passive with a negative (innate or master-granted) reason, no
    /// copy is added; a triggered passive gets its counters refilled instead. If an earlier buff
    /// attached it, that copy is replaced by one tagged with the new reason. Otherwise the passive
    /// is simply added.
    /// </summary>
    void HeroPassiveAdd(HERO_DATA hd,int passiveID, int attachReason)
    {
        if (PassiveConfig.SpecialPassiveList.Contains(passiveID))
        {
            bool isReal = true;
            for (int j = 0, len_j = hd.SpecialPassiveList.Count; j < len_j; j++)
            {
                HERO_SPECIAL_PASSIVE special = hd.SpecialPassiveList[j];
                if (special.PassiveID == passiveID)
                {
                    if (special.AttachReason < 0)
                    {
                        isReal = false;
                    }
                    else
                    {
                        hd.SpecialPassiveList.RemoveAt(j);
                    }
                    break;
                }
            }
            if (isReal)
            {
                HERO_SPECIAL_PASSIVE passive = new HERO_SPECIAL_PASSIVE(passiveID, attachReason);
                hd.SpecialPassiveList.Add(passive);
            }
        }
        else
        {
            bool isReal = true;
            for (int j = 0, len_j = hd.PassiveList.Count; j < len_j; j++)
            {
                HERO_PASSIVE passive = hd.PassiveList[j];
                if (passive.PassiveID == passiveID)
                {
                    if (passive.AttachReason < 0)
                    {
                        isReal = false;
                        passive.LestTimes = passive.PassiveSkill.Times;
                        passive.EachLestTimes = passive.PassiveSkill.EachTimes;
                    }
                    else
                    {
                        hd.PassiveList.RemoveAt(j);
                    }
                    break;
                }
            }
            if (isReal)
            {
                HERO_PASSIVE passive = new HERO_PASSIVE(passiveID, attachReason);
                hd.PassiveList.Add(passive);
            }
        }
    }

    /// <summary>
    /// For each ID, removes the first matching buff and any passive it attached. Stats are not
    /// recomputed here; callers run HeroBuffListReflash.
    /// </summary>
    void DisposeHeroRemoveBuff(List<int> removeBuffList, HERO_DATA hd)
    {
        for (int i = 0, i_len = removeBuffList.Count; i < i_len; i++)
        {
            int removeBuffID = removeBuffList[i];

            for (int j = 0; j < hd.BuffList.Count; j++)
            {
                HERO_BUFF buff = hd.BuffList[j];
                if (buff.BuffID == removeBuffID)
                {
                    hd.BuffList.RemoveAt(j);
                    HeroPassiveRemove(hd, removeBuffID);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Applies each listed buff unless the receiver is immune to its help type. An existing copy is
    /// replaced, and only buffs the receiver did not already carry are reported as new. Each new
    /// instance's per-turn HP, energy and stat delta are fixed now from the hero caster's stats.
    /// </summary>
    void DisposeHeroAddBuff(List<int> addBuffList,int ContinueRound, HERO_DATA spellcaster, HERO_DATA receiver, ref List<int> newBuffList,ref bool isMI)
    {
        bool isImmunity = true;
        for (int i = 0, i_len = addBuffList.Count; i < i_len; i++)
        {
            int addBuffID = addBuffList[i];

            BuffConfig.BUFF buff = BuffConfig.BuffDict[addBuffID];
            // Permanent hero immunities and buff-granted immunities both block the buff, and the
            // loop moves on to the next ID.
            if (receiver.Property.BaseMITypeList.Contains(buff.BuffHelp))
            {
                isMI = isMI | isImmunity;
                continue;
            }
            else if (receiver.Property.MITypeList.Contains(buff.BuffHelp))
            {
                isMI = isMI | isImmunity;
                continue;
            }
            else
            {
                bool isOld = false;
                for (int j = 0; j < receiver.BuffList.Count; j++)
                {
                    HERO_BUFF checkBuff = receiver.BuffList[j];
                    if (checkBuff.BuffID == addBuffID)
                    {
                        isOld = true;
                        receiver.BuffList.RemoveAt(j);

                        HeroPassiveRemove(receiver, addBuffID);
                        break;
                    }
                }
                if (!isOld)//不是老BUFF
                {
                    newBuffList.Add(addBuffID);
                }

                HERO_BUFF hero_buff = new HERO_BUFF();

                hero_buff.BuffID = addBuffID;

                hero_buff.Buff = buff;

                //计算dot相关
                long dotPropertyValue = GetHeroPropertyValue(hero_buff.Buff.DotDepend, spellcaster.Property);
                float hurtResX = 0;
                switch (hero_buff.Buff.DotProperty)
                {
                    case HURT_PROPERTY.Light:
                        hurtResX = receiver.Property.LightResX;
                        break;
                    case HURT_PROPERTY.Dark:
                        hurtResX = receiver.Property.DarkResX;
                        break;
                    case HURT_PROPERTY.Fire:
                        hurtResX = receiver.Property.FireResX;
                        break;
                    case HURT_PROPERTY.Ice:
                        hurtResX = receiver.Property.IceResX;
                        break;
                    case HURT_PROPERTY.Thunder:
                        hurtResX = 0;
                        break;
                    case HURT_PROPERTY.Nature:
                        hurtResX = receiver.Property.NatureResX;
                        break;
                }

                // Damage-over-time = DotAbs + DotK times the caster's current stat + the capped HP
                // share, reduced by the receiver's elemental resistance. Example: 50 + 0.2 * 1000
                // = 250, and with FireResX 20 that gives 200. Thunder and any unlisted element
                // take no resistance.
                float pctHurt = GetBloodPctHurtThreshold(hero_buff.Buff.DotPct * receiver.Property.FullHP);
                float backHurt = hero_buff.Buff.DotAbs + hero_buff.Buff.DotK * dotPropertyValue + pctHurt;
                hero_buff.DotHp = (long)((1 - hurtResX / 100f) * backHurt);
                hero_buff.DotHp = GetBloodHurtThreshold(hero_buff.DotHp);
                hero_buff.DotEnery = hero_buff.Buff.DotEnergy;

                // Heal-over-time uses the same shape from the caster's current stat, with no
                // resistance, clamped to at least 0.
                long hotPropertyValue = GetHeroPropertyValue(hero_buff.Buff.HotDepend, spellcaster.Property);
                float pctAdd = GetBloodPctAddThreshold(hero_buff.Buff.HotPct * receiver.Property.FullHP);
                hero_buff.HotHp = (long)(hero_buff.Buff.HotAbs + hero_buff.Buff.HotK * hotPropertyValue + pctAdd);
                hero_buff.HotHp = GetBloodAddThreshold(hero_buff.HotHp);
                hero_buff.HotEnery = hero_buff.Buff.HotEnergy;

                // Stat delta = DependAbs + caster base stat * DependK / 100 + receiver base stat *
                // DependPct / 100. Example: K 10 on caster ATK 800 and Pct -20 on receiver DEF 500
                // give 80 - 100 = -20. Base values are used, so stacked buffs do not feed on each
                // other.
                BuffConfig.AFFECT_PROPERTY abc = hero_buff.Buff.AffectProperty;
                hero_buff.AffactProperty = abc.TargetDepend;
                long selfPropertyValue = GetHeroPropertyBaseValue(abc.SelfDepend, spellcaster.Property);
                long othersPropertyValue = GetHeroPropertyBaseValue(hero_buff.AffactProperty, receiver.Property);
                hero_buff.affactValue = (int)(abc.DependAbs + selfPropertyValue * abc.DependK / 100f + othersPropertyValue * abc.DependPct / 100f);

                // Duration comes from the hit point, not from the buff config.
                hero_buff.LestRound = ContinueRound;

                if (hero_buff.Buff.AttachPassive != 0)
                {
                    // Tagged with the buff ID so that removing or replacing the buff removes the
                    // passive too.
                    HeroPassiveAdd(receiver, hero_buff.Buff.AttachPassive, addBuffID);
                }

                receiver.BuffList.Add(hero_buff);
            }
        }
    }

    /// <summary>
    /// Rebuilds every buff-derived value from scratch: stat deltas, crit and dodge changes, status
    /// flags and immunities. It recomputes the Real stats, rebases the action bar if agility
    /// changed, and returns Stun or Normal for display.
    /// </summary>
    HERO_STATE_TYPE HeroBuffListReflash(HERO_DATA hd)
    {
        bool isStun = false;
        bool isBanATK = false;
        bool isSilence = false;
        bool isCannotHeal = false;

        int miType = 0;//0=无，1=关闭正面免疫，2=关闭负面免疫,3=关闭双面免疫

        float add_CriX = 0;
        float add_FltX = 0;

        int add_CriPct = 0;
        int add_FltPct = 0;

        PROPERTY_VALUE buffAffect = new PROPERTY_VALUE();
        for (int i = 0, len = hd.BuffList.Count; i < len; i++)
        {
            HERO_BUFF buff = hd.BuffList[i];
            // The stat delta counts only when the buff's affect property exists, but the crit and
            // dodge modifiers and the flags always count.
            if (buff.Buff.AffectProperty.Exist)
            {
                switch (buff.AffactProperty)
                {
                    case PROPERTY_TYPE.ATK:
                        buffAffect.ATK += buff.affactValue;
                        break;
                    case PROPERTY_TYPE.MIG:
                        buffAffect.MIG += buff.affactValue;
                        break;
                    case PROPERTY_TYPE.AGI:
                        buffAffect.AGI += buff.affactValue;
                        break;
                    case PROPERTY_TYPE.DEF:
                        buffAffect.DEF += buff.affactValue;
                        break;
                    case PROPERTY_TYPE.HPorCOM:
                        buffAffect.HPCOM += buff.affactValue;
                        break;
                    case PROPERTY_TYPE.Luck:
                        buffAffect.LUCK += buff.affactValue;
                        break;
                }
            }
            add_CriX += buff.Buff.AffectCriX;
            add_CriPct += buff.Buff.AffectCriPct;
            add_FltX += buff.Buff.AffectFltX;
            add_FltPct += buff.Buff.AffectFltPct;
            isStun = isStun || buff.Buff.Stun;
            isBanATK = isBanATK || buff.Buff.BanATK;
            isSilence = isSilence || buff.Buff.Silence;
            isCannotHeal = isCannotHeal || buff.Buff.CannotHeal;
            // An MI buff with help type Negative adds Positive to the immunity list; any other
            // help type adds Negative.
            if (buff.Buff.MI)
            {
                if (buff.Buff.BuffHelp == S_BUFFHELP_TYPE.Negative)
                {
                    miType = miType | 0x01;
                }
                else
                {
                    miType = miType | 0x02;
                }
            }
        }

        HERO_PROPERTY property = hd.Property;
        PROPERTY_VALUE auraAffect = property.AuraAffect;

        property.BuffAffect = buffAffect;
        property.RealATK = property.BaseATK + auraAffect.ATK + buffAffect.ATK;
        property.RealMIG = property.BaseMIG + auraAffect.MIG + buffAffect.MIG;
        // Agility has a floor of half its base, defense a floor of 0, and the dodge multiplier a
        // cap of 1. Other stats have no limits.
        property.RealAGI = GetHeroThresholdAGI(property.BaseAGI, (property.BaseAGI + auraAffect.AGI + buffAffect.AGI));
        property.RealDEF = GetHeroThresholdDEF(property.BaseDEF + auraAffect.DEF + buffAffect.DEF);
        property.RealLUCK = property.BaseLUCK + auraAffect.LUCK + buffAffect.LUCK;
        property.RealCriX = property.BaseCriX + add_CriX;
        property.RealCriPct = property.BaseCriPct + add_CriPct;
        property.RealFltX = GetHeroThresholdFltX(property.BaseFltX + add_FltX);
        property.RealFltPct = property.BaseFltPct + add_FltPct;

        //AGI发生变化时，ATP立即刷新
        if (hd.Atp.V != property.RealAGI)
        {
            // Keeps the bar position continuous: S1 = 50, V = 100 and Time = 2, refreshed at time
            // 3, give S1 = 150 and Time = 3 before the new speed applies.
            hd.Atp.S1 += hd.Atp.V * (mBattleTime - hd.Atp.Time);
            hd.Atp.V = property.RealAGI;
            hd.Atp.Time = mBattleTime;
        }

        HERO_STATE_TYPE state = HERO_STATE_TYPE.Normal;
        if (isStun)
        {
            state = HERO_STATE_TYPE.Stun;
        }
        property.IsStun = isStun;
        property.IsInSilence = isSilence;
        property.IsCannotHeal = isCannotHeal;
        property.MITypeList.Clear();
        if ((miType & 0x01) != 0)
        {
            property.MITypeList.Add(S_BUFFHELP_TYPE.Positive);
        }
        if ((miType & 0x02) != 0)
        {
            property.MITypeList.Add(S_BUFFHELP_TYPE.Negative);
        }
        return state;
    }

    /// <summary>
    /// A hero at zero HP or below is clamped to 0, marked dead, loses its aura contribution and is
    /// queued for this turn's death handling.
    /// </summary>
    bool CheckHeroDie(HERO_DATA hd)
    {
        if (hd.Property.HP <= 0)
        {
            hd.Property.HP = 0;
            hd.IsAlive = false;
            RemoveHeroAura(hd.Camp, hd.Set);
            RoundDieHeroList.Add(hd);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Runs death passives for each hero that died this turn, with IsAlive false. The count is
    /// re-read so deaths caused by those passives are handled too. If camp B's target died, camp B
    /// picks a new one.
    /// </summary>
    void DisposeRoundHeroDie(ref List<SHOW_HERO_SKILL> showPassiveList)
    {
        bool isBChangeSelect = false;
        for (int i = 0; i < RoundDieHeroList.Count; i++)
        {
            HERO_DATA hd = RoundDieHeroList[i];
            if (hd.Camp == BATTLE_CAMP.Camp_A && hd.Set == mCampBSelectSet)
            {
                isBChangeSelect = true;
            }
            DisposeHeroPassive(TRIGGER_TIME.Die, new HERO_PASSIVE_DATA(false, hd.IsAlive, hd.RoundNum), hd, ref showPassiveList);
        }

        if (isBChangeSelect)
        {
            BattleCampBChangeSelectSet();
        }
    }

    /// <summary>
    /// Builds the round-over record. For a living hero it refills every passive's per-turn uses,
    /// ticks every buff, removes expired ones and refreshes stats, and grants +1 energy (capped)
    /// unless energy was spent. RoundNum increases even for a hero that died.
    /// </summary>
    void DisposeHeroAfterRound(HERO_DATA hd, ref SHOW_ROUND_OVER showRoundOver,bool useEnergy)
    {
        showRoundOver = new SHOW_ROUND_OVER();

        List<int> backBuffList = new List<int>();
        if (hd.IsAlive)
        {
            for (int i = 0, len = hd.PassiveList.Count; i < len; i++)
            {
                HERO_PASSIVE passive = hd.PassiveList[i];
                passive.EachLestTimes = passive.PassiveSkill.EachTimes;
            }

            for (int i = 0, len = hd.BuffList.Count; i < len; i++)
            {
                HERO_BUFF buff = hd.BuffList[i];
                // Buffs count down only on the carrier's own turns: a 2-round buff expires at the
                // end of its carrier's second turn.
                buff.LestRound--;
                if (buff.LestRound <= 0)
                {
                    backBuffList.Add(buff.BuffID);
                }
            }
            if (backBuffList.Count > 0)
            {
                DisposeHeroRemoveBuff(backBuffList, hd);
                // HeroState is set only when a buff expired; otherwise the record keeps its
                // default.
                showRoundOver.HeroState = HeroBuffListReflash(hd);
            }
            showRoundOver.RemoveBuffList.AddRange(backBuffList);

            if (!useEnergy)
            {
                hd.Property.Energy++;
                if (hd.Property.Energy > hd.Property.Energy_Threshold)
                {
                    hd.Property.Energy = hd.Property.Energy_Threshold;
                }
            }
            showRoundOver.Energy = hd.Property.Energy;
        }
        else
        {
            showRoundOver.HeroState = HERO_STATE_TYPE.Die;
        }
        hd.RoundNum++;
    }

    /// <summary>
    /// 接受单位身上的皇冠
    /// </summary>
    /// <param name="auraList">获取皇冠对应阵营皇冠列表</param>
    /// <param name="auraID">单位身上携带的皇冠ID</param>
    /// <param name="set">单位列表位置</param>
    void ReceiveHeroAura(List<HERO_AURA> auraList, int auraID, int set)
    {
        // A hero whose aura ID is already listed joins that entry's source sets instead of adding
        // a second copy, so a duplicated aura counts once.
        for (int i = 0, len = auraList.Count; i < len; i++)
        {
            HERO_AURA other = auraList[i];
            if (other.AuraID == auraID)
            {
                other.FromSetList.Add(set);
                return;
            }
        }
        HERO_AURA aura = new HERO_AURA(auraID);
        aura.FromSetList.Add(set);
        auraList.Add(aura);
    }

    /// <summary>
    /// 当某个位置单位死亡时，此位置必定不存在于战场阵营中了，检查阵营皇冠列表中有没有以此位置作为发起者的光环，
    /// 有的话真接移除，有的话皇冠效果刷新
    /// </summary>
    /// <param name="camp">发生阵营</param>
    /// <param name="set">发生位置</param>
    void RemoveHeroAura(BATTLE_CAMP camp, int set)
    {
        // Removes this set from every aura it supports. Auras left with no source are deleted and
        // the camp's aura bonuses are recomputed. Auras that still have another source keep
        // working unchanged.
        List<HERO_AURA> auraList = camp == BATTLE_CAMP.Camp_A ? mCampAAuraList : mCampBAuraList;
        List<int> indexList = new List<int>();
        for (int i = 0, len = auraList.Count; i < len; i++)
        {
            HERO_AURA aura = auraList[i];

            if (aura.FromSetList.Contains(set))
            {
                if (aura.FromSetList.Count == 1)
                {
                    indexList.Add(i);
                }
                else
                {
                    aura.FromSetList.Remove(set);
                }
            }
        }

        // Removing from the highest index down keeps the remaining stored indices valid.
        for (int i = indexList.Count - 1; i >= 0; i--)
        {
            auraList.RemoveAt(indexList[i]);
        }

        if (indexList.Count > 0)
        {
            HeroAuraReflash(camp);
        }
    }

    /// <summary>
    /// 当死亡或者觉醒时，需要刷新英雄属性
    /// </summary>
    /// <param name="camp"></param>
    void HeroAuraReflash(BATTLE_CAMP camp)
    {
        // Recomputes every hero of the camp, dead or alive, from the full aura list. Each aura
        // adds PropertyBase + PropertyPer * base stat for ATK, MIG, AGI, DEF or luck; other
        // property types add nothing. Example: base 10, per 0.1 and BaseAGI 200 give +30 AGI.
        List<HERO_AURA> auraList = null;
        List<HERO_DATA> heroList = null;

        if (camp == BATTLE_CAMP.Camp_A)
        {
            auraList = mCampAAuraList;
            heroList = mCampAHeroList;
        }
        else
        {
            auraList = mCampBAuraList;
            heroList = mCampBHeroList;
        }

        for (int i = 0; i < heroList.Count; i++)
        {
            HERO_DATA hd = heroList[i];

            HERO_PROPERTY property = hd.Property;
            PROPERTY_VALUE auraAffact = new PROPERTY_VALUE();
            
            for (int j = 0; j < auraList.Count; j++)
            {
                AuraConfig.AURA aura_j = auraList[j].Aura;
                
                switch (aura_j.PropertyType)
                {
                    case PROPERTY_TYPE.ATK:
                        auraAffact.ATK += aura_j.PropertyBase + (int)(aura_j.PropertyPer * property.BaseATK);
                        break;
                    case PROPERTY_TYPE.MIG:
                        auraAffact.MIG += aura_j.PropertyBase + (int)(aura_j.PropertyPer * property.BaseMIG);
                        break;
                    case PROPERTY_TYPE.AGI:
                        auraAffact.AGI += aura_j.PropertyBase + (int)(aura_j.PropertyPer * property.BaseAGI);
                        break;
                    case PROPERTY_TYPE.DEF:
                        auraAffact.DEF += aura_j.PropertyBase + (int)(aura_j.PropertyPer * property.BaseDEF);
                        break;
                    case PROPERTY_TYPE.Luck:
                        auraAffact.LUCK += aura_j.PropertyBase + (int)(aura_j.PropertyPer * property.BaseLUCK);
                        break;
                }
            }
            PROPERTY_VALUE buffAffact = property.BuffAffect;
            property.AuraAffect = auraAffact;
            property.RealATK = property.BaseATK+ buffAffact.ATK + auraAffact.ATK;
            property.RealMIG = property.BaseMIG + buffAffact.MIG + auraAffact.MIG;
            property.RealAGI = GetHeroThresholdAGI(property.BaseAGI, (property.BaseAGI + buffAffact.AGI + auraAffact.AGI));
            property.RealDEF = GetHeroThresholdDEF(property.BaseDEF  + buffAffact.DEF + auraAffact.DEF);
            property.RealLUCK = property.BaseLUCK + auraAffact.LUCK + buffAffact.LUCK;

            if (hd.Atp.V != property.RealAGI)
            {
                // Rebases the bar exactly as HeroBuffListReflash does.
                hd.Atp.S1 += hd.Atp.V * (mBattleTime - hd.Atp.Time);
                hd.Atp.V = hd.Property.RealAGI;
                hd.Atp.Time = mBattleTime;
            }
        }
    }

    //伤害转化为武神能量
    void MasterSaveEnergy(long hurtValue, HERO_DATA spellcaster, HERO_DATA receiver, ref List<SHOW_MASTER_ENERGY> masterEnergy)
    {
        // The caster's master gains damage * 5500 / enemy camp total HP, and the receiver's master
        // gains damage * 1700 / receiver full HP; both are capped at the threshold. Example: 1000
        // damage, 50000 enemy total and 8000 full HP give 110 and 212. Damage-over-time passes no
        // caster, so only the receiver side gains.
        MASTER_DATA master = null;
        if (spellcaster != null)
        {
            long enemyTotalHp = 0;
            if (spellcaster.Camp == BATTLE_CAMP.Camp_A)
            {
                master = mCampAMaster;
                enemyTotalHp = mCampBTotalHp;
            }
            else
            {
                master = mCampBMaster;
                enemyTotalHp = mCampATotalHp;
            }
            if (master != null)
            {
                master.Energy += (int)(hurtValue * 5500 / enemyTotalHp);
                if (master.Energy > GameDefine.MASTER_SKILL_THRESHOLD)
                {
                    master.Energy = GameDefine.MASTER_SKILL_THRESHOLD;
                }
                masterEnergy.Add(new SHOW_MASTER_ENERGY(spellcaster.Camp, master.Energy));
            }
        }
        if (receiver != null)
        {
            master = receiver.Camp == BATTLE_CAMP.Camp_A ? mCampAMaster : mCampBMaster;
            if (master != null)
            {
                master.Energy += (int)(hurtValue * 1700 / receiver.Property.FullHP);
                if (master.Energy > GameDefine.MASTER_SKILL_THRESHOLD)
                {
                    master.Energy = GameDefine.MASTER_SKILL_THRESHOLD;
                }
                masterEnergy.Add(new SHOW_MASTER_ENERGY(receiver.Camp, master.Energy));
            }
        }
    }

    /// <summary>
    /// True when the caster stands in sets 3-5 and carries special passive 1.
    /// </summary>
    bool CheckTriggerPassive1(HERO_DATA hd)
    {
        if (hd.Set > 2 && CheckContainPassive(hd, 1))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when the receiver stands in sets 3-5 and the caster carries special passive 3.
    /// </summary>
    bool CheckTriggerPassive3(HERO_DATA hd, HERO_DATA receiver)
    {
        if (receiver.Set > 2 && CheckContainPassive(hd, 3))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when the receiver stands in sets 3-5 and the hero of its own camp at set minus 3
    /// carries special passive 4.
    /// </summary>
    bool CheckTriggerPassive4(HERO_DATA hd)
    {
        if (hd.Set > 2)
        {
            int frontSet = hd.Set - 3;
            List<HERO_DATA> heroList = hd.Camp == BATTLE_CAMP.Camp_A ? mCampAHeroList : mCampBHeroList;
            for (int i = 0; i < heroList.Count; i++)
            {
                HERO_DATA frontHero = heroList[i];
                if (frontHero.Set == frontSet)
                {
                    if (CheckContainPassive(frontHero, 4))
                    {
                        return true;
                    }
                    return false;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same test as passive 3 but for special passive 66, so a caster holding both gains 40 points
    /// against sets 3-5.
    /// </summary>
    bool CheckTriggerPassive66(HERO_DATA hd, HERO_DATA receiver)
    {
        if (receiver.Set > 2 && CheckContainPassive(hd, 66))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when a taunting receiver stands in sets 0-2.
    /// </summary>
    bool CheckTriggerPassive95(HERO_DATA receiver)
    {
        if (receiver.Set < 3 && receiver.Property.IsTaunt)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Looks only in the special passive list; triggered passives with the same ID do not count.
    /// </summary>
    bool CheckContainPassive(HERO_DATA hd, int passiveID)
    {
        for (int i = 0; i < hd.SpecialPassiveList.Count; i++)
        {
            HERO_SPECIAL_PASSIVE special = hd.SpecialPassiveList[i];
            if (special.PassiveID == passiveID)
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region 状态2——武神阶段
    /// <summary>
    /// Runs after hero turns in each fight tick. It returns if a hero turn already ended the
    /// battle, then checks both masters, camp A first.
    /// </summary>
    void DisposeMasterPart()
    {
        if (mBattleState >= BATTLE_STATE.EndState)
        {
            return;
        }
        if (CheckBattleOver())
        {
            ChangeBattleState(BATTLE_STATE.EndState);
            return;
        }

        if (mCampAMaster != null)
        {
            DisposeCheckMaster(mCampAMaster);
        }

        if (mCampBMaster != null)
        {
            DisposeCheckMaster(mCampBMaster);
        }
    }

    /// <summary>
    /// An auto master that reaches full energy waits 1.2 seconds, then spends its energy and marks
    /// a cast. A pending cast resolves only while the opposing camp does not hold the turn. The
    /// master then takes the turn and its result goes into ShowMasterAction.
    /// </summary>
    void DisposeCheckMaster(MASTER_DATA master)
    {
        if (master.IsAuto && !master.IsUseEnergy)
        {
            if (master.IsEnergyFull)
            {
               if(master.UseEnergyTime <= mBattleTime)
                {
                    master.IsUseEnergy = true;
                    master.IsEnergyFull = false;
                    master.Energy = 0;

                    mBattleManager.SendShowUseMasterEnergy(master.Camp, master.Energy, CountLogicAction());
                }
            }
            else
            {
                // Becoming full and firing happen on different ticks, so the delay is at least one
                // tick even when it has already passed.
                if (master.Energy >= GameDefine.MASTER_SKILL_THRESHOLD)
                {
                    master.IsEnergyFull = true;
                    master.UseEnergyTime = mBattleTime + 1.2f;
                }
            }
        }

        BATTLE_CAMP targetCamp = BATTLE_CAMP.Null;
        if (master.Camp == BATTLE_CAMP.Camp_A)
        {
            targetCamp = BATTLE_CAMP.Camp_B;
        }
        else if (master.Camp == BATTLE_CAMP.Camp_B)
        {
            targetCamp = BATTLE_CAMP.Camp_A;
        }

        // Once master A has taken the turn, master B's check fails in the same tick because its
        // target camp A now holds it.
        if (master.IsUseEnergy && mBattleCamp != targetCamp)
        {
            mBattleCamp = master.Camp;
            ShowMasterAction = new SHOW_MASTER_ACTION(CountLogicAction(), mBattleCamp);
            ShowMasterAction.MasterSkill = DisposeMasterSkill(master);
            master.IsUseEnergy = false;
        }
    }

    /// <summary>
    /// 拥挤武神技
    /// </summary>
    void DisposeUseMasterEnergy()
    {
        // Manual use applies only to camp A's master, only when it is not automatic, and only
        // during Fight, Stop or Wait states. The cast itself resolves on a later
        // DisposeCheckMaster.
        if (mCampAMaster.IsAuto) { return; }
        if (mBattleState >= BATTLE_STATE.EndState) { return; }
        if (mBattleState <= BATTLE_STATE.StartState) { return; }

        if (mCampAMaster.Energy >= GameDefine.MASTER_SKILL_THRESHOLD)
        {
            mCampAMaster.IsUseEnergy = true;
            mCampAMaster.Energy = 0;
            mBattleManager.SendShowUseMasterEnergy(BATTLE_CAMP.Camp_A, mCampAMaster.Energy, CountLogicAction());

            //记录行为数据
            AddActionData(2, 0);
        }
    }


    /// <summary>
    /// Same shape as DisposeHeroSkill but cast by a master: receivers are chosen by
    /// GetMasterHitReceiverList and resolved by DisposeMasterSkillValue, and the result is returned
    /// instead of written through a ref.
    /// </summary>
    SHOW_MASTER_SKILL DisposeMasterSkill(MASTER_DATA master)
    {
        int skillID = master.SkillID;
        SHOW_MASTER_SKILL showMasterSkill = new SHOW_MASTER_SKILL(master.Camp,skillID);
        SkillConfig.SKILL skillConfig = SkillConfig.SkillDict[skillID];

        SkillConfig.HIT_POINT mainHitPoint = skillConfig.MainHitPoint;
        for (int i = 0, len = mainHitPoint.Num; i < len; i++)
        {
            SHOW_SKILL_HIT skillHit = new SHOW_SKILL_HIT(skillID);
            skillHit.MainHit = new SHOW_HIT_POINT(0);
            List<HERO_DATA> mainReceivers = GetMasterHitReceiverList(mainHitPoint, master.Camp, null);

            for (int j = 0; j < mainReceivers.Count; j++)
            {
                HERO_DATA receiver = mainReceivers[j];
                SHOW_HIT_RECEIVER showReceiver = DisposeMasterSkillValue(skillID, mainHitPoint, master, receiver);
                skillHit.MainHit.HitReceiverList.Add(showReceiver);
            }

            // Receivers are resolved before this check; an empty list still ends the remaining
            // repetitions.
            if (mainReceivers.Count == 0)
            {
                break;
            }

            HERO_DATA majorHero = mainReceivers[0];

            skillHit.MainHit.Camp = majorHero.Camp;
            skillHit.MainHit.MajorSet = majorHero.Set;
            skillHit.MainHit.AttackMode = mainHitPoint.AttackMode;
            skillHit.MainHit.SkillType = mainHitPoint.SkillType;

            for (int j = 0, j_len = skillConfig.HitPointList.Count; j < j_len; j++)
            {
                SHOW_HIT_POINT hitPoint = new SHOW_HIT_POINT(j+1);
                SkillConfig.HIT_POINT passiveHitPoint = skillConfig.HitPointList[j];
                List<HERO_DATA> passiveReceivers = GetMasterHitReceiverList(passiveHitPoint, master.Camp, majorHero);
                if (passiveReceivers.Count == 0) { continue; }

                for (int k = 0; k < passiveReceivers.Count; k++)
                {
                    HERO_DATA receiver = passiveReceivers[k];
                    SHOW_HIT_RECEIVER showReceiver = DisposeMasterSkillValue(skillID, passiveHitPoint, master, receiver);
                    hitPoint.HitReceiverList.Add(showReceiver);
                }

                HERO_DATA minorHero = passiveReceivers[0];
                hitPoint.Camp = minorHero.Camp;
                hitPoint.MajorSet = minorHero.Set;
                hitPoint.AttackMode = passiveHitPoint.AttackMode;
                hitPoint.SkillType = passiveHitPoint.SkillType;

                skillHit.HitList.Add(hitPoint);
            }
            showMasterSkill.SkillHitList.Add(skillHit);
        }
        return showMasterSkill;
    }

    /// <summary>
    /// Same four passes as GetHitReceiverList, but the caster is identified only by camp, and
    /// SelfType finds no receiver.
    /// </summary>
    private List<HERO_DATA> GetMasterHitReceiverList(SkillConfig.HIT_POINT hitPoint, BATTLE_CAMP spellcasterCamp, HERO_DATA mainReceiver)
    {
        #region 第一遍筛选当前技能作用阵营
        bool isEnemy = false;
        int selectSet = 0;
        List<HERO_DATA> campHeroList = null;
        switch (hitPoint.Camp)
        {
            case CAMP_TYPE.My://受击方是友方方
                if (spellcasterCamp == BATTLE_CAMP.Camp_A)
                {
                    campHeroList = new List<HERO_DATA>(mCampAHeroList);
                }
                else
                {
                    campHeroList = new List<HERO_DATA>(mCampBHeroList);
                }
                break;
            case CAMP_TYPE.Enemy://受击方是敌方
                isEnemy = true;
                if (spellcasterCamp == BATTLE_CAMP.Camp_A)
                {
                    campHeroList = new List<HERO_DATA>(mCampBHeroList);
                    selectSet = mCampASelectSet;
                }
                else
                {
                    campHeroList = new List<HERO_DATA>(mCampAHeroList);
                    selectSet = mCampBSelectSet;
                }
                break;
        }
        #endregion

        #region 第二遍筛选当前技能可释放目标
        List<HERO_DATA> heroList = new List<HERO_DATA>();
        for (int i = 0, len = campHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = campHeroList[i];
            if (hd.IsAlive)
            {
                heroList.Add(hd);
            }
        }
        #endregion

        #region 第三次筛选出目标
        HERO_DATA FirstReceiver = null;
        if (hitPoint.TargetState == S_TARGETSTATE_TYPE.RelativeCurType)//相关人物
        {
            if (mainReceiver.IsAlive)
            {
                FirstReceiver = mainReceiver;
            }
        }
        else
        {
            switch (hitPoint.TargetState)
            {
                case S_TARGETSTATE_TYPE.CurType://当前选中单位
                    List<HERO_DATA> selectCampHeroList = new List<HERO_DATA>();
                    if (isEnemy)
                    {
                        bool isCurTaunt = false;
                        for (int i = 0, len = heroList.Count; i < len; i++)
                        {
                            if (heroList[i].Property.IsTaunt)
                            {
                                isCurTaunt = true;
                                break;
                            }
                        }
                        if (isCurTaunt)
                        {
                            for (int i = 0, len = heroList.Count; i < len; i++)
                            {
                                HERO_DATA hd = heroList[i];
                                if (hd.Property.IsTaunt)
                                {
                                    selectCampHeroList.Add(hd);
                                }
                            }
                        }
                        else
                        {
                            selectCampHeroList.AddRange(heroList);
                        }
                    }
                    else
                    {
                        selectCampHeroList.AddRange(heroList);
                    }
                    
                    for (int i = 0, len = selectCampHeroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = selectCampHeroList[i];
                        if (hd.Set == selectSet)
                        {
                            FirstReceiver = hd;
                            break;
                        }
                    }
                    if (FirstReceiver == null)
                    {
                        int firstSet = 6;
                        for (int i = 0, len = selectCampHeroList.Count; i < len; i++)
                        {
                            HERO_DATA hd = selectCampHeroList[i];
                            if (hd.Set < firstSet)
                            {
                                FirstReceiver = hd;
                                firstSet = hd.Set;
                            }
                        }
                    }
                    break;
                case S_TARGETSTATE_TYPE.RandomType://随机
                    if (heroList.Count > 0)
                    {
                        int target_index = mRandom.NextInt(heroList.Count);
                        FirstReceiver = heroList[target_index];
                    }
                    break;
                case S_TARGETSTATE_TYPE.HPLestType://当前生命值最低
                    long minHp = long.MaxValue;
                    int minIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (hd.Property.HP < minHp)
                        {
                            minHp = hd.Property.HP;
                            minIndex = i;
                        }
                    }
                    if (minIndex >= 0)
                    {
                        FirstReceiver = heroList[minIndex];
                    }
                    break;
                case S_TARGETSTATE_TYPE.ATKHighestType://攻击力最高
                    int maxPower = int.MinValue;
                    int maxPowerIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (hd.Property.RealATK > maxPower)
                        {
                            maxPower = hd.Property.RealATK;
                            maxPowerIndex = i;
                        }
                    }
                    if (maxPowerIndex >= 0)
                    {
                        FirstReceiver = heroList[maxPowerIndex];
                    }
                    break;
                case S_TARGETSTATE_TYPE.HPPctMaxType://当前生命值百分比最高
                    float maxPct = 0;
                    int maxPctIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        float pct = hd.Property.HP * 1.0f / hd.Property.FullHP;
                        if (pct > maxPct)
                        {
                            maxPct = pct;
                            maxPctIndex = i;
                        }
                    }
                    if (maxPctIndex >= 0)
                    {
                        FirstReceiver = heroList[maxPctIndex];
                    }
                    break;
                case S_TARGETSTATE_TYPE.HPPctMinType://当前生命值百分比最低
                    float minPct = float.MaxValue;
                    int minPctIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        float pct = hd.Property.HP * 1.0f / hd.Property.FullHP;
                        if (pct < minPct)
                        {
                            minPct = pct;
                            minPctIndex = i;
                        }
                    }
                    if (minPctIndex >= 0)
                    {
                        FirstReceiver = heroList[minPctIndex];
                    }
                    break;
                case S_TARGETSTATE_TYPE.AGIMaxType://当前敏捷最高
                    int maxAGI = int.MinValue;
                    int maxAGIIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (maxAGI < hd.Property.RealAGI)
                        {
                            maxAGI = hd.Property.RealAGI;
                            maxAGIIndex = i;
                        }
                    }
                    if (maxAGIIndex >= 0)
                    {
                        FirstReceiver = heroList[maxAGIIndex];
                    }
                    break;
                case S_TARGETSTATE_TYPE.AGIMinType://当前敏捷最低
                    int minAGI = int.MaxValue;
                    int minAGIIndex = -1;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (minAGI > hd.Property.RealAGI)
                        {
                            minAGI = hd.Property.RealAGI;
                            minAGIIndex = i;
                        }
                    }
                    if (minAGIIndex >= 0)
                    {
                        FirstReceiver = heroList[minAGIIndex];
                    }
                    break;
            }
        }
        #endregion

        #region 第四次筛选出作用的AttackMode
        List<HERO_DATA> receivers = new List<HERO_DATA>();
        if (FirstReceiver != null)
        {
            receivers.Add(FirstReceiver);
            switch (hitPoint.AttackMode)
            {
                case S_ATTACK_MODE.Single:
                    break;
                case S_ATTACK_MODE.All:
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (FirstReceiver != hd)
                        {
                            receivers.Add(hd);
                        }
                    }
                    break;
                case S_ATTACK_MODE.Column:
                    int columeSet = FirstReceiver.Set < 3 ? FirstReceiver.Set + 3 : FirstReceiver.Set - 3;
                    for (int i = 0, len = heroList.Count; i < len; i++)
                    {
                        HERO_DATA hd = heroList[i];
                        if (columeSet == hd.Set)
                        {
                            receivers.Add(hd);
                            break;
                        }
                    }
                    break;
                case S_ATTACK_MODE.Row:
                    if (FirstReceiver.Set < 3)
                    {
                        for (int i = 0, len = heroList.Count; i < len; i++)
                        {
                            HERO_DATA hd = heroList[i];
                            if (hd.Set < 3 && hd.Set != FirstReceiver.Set)
                            {
                                receivers.Add(hd);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0, len = heroList.Count; i < len; i++)
                        {
                            HERO_DATA hd = heroList[i];
                            if (hd.Set >= 3 && hd.Set != FirstReceiver.Set)
                            {
                                receivers.Add(hd);
                            }
                        }
                    }
                    break;
            }
        }
        #endregion
        
        return receivers;
    }

    /// <summary>
    /// Master version of DisposeSkillValue. The master's stat is not scaled up front; the camp
    /// percentage is applied to the final damage or heal instead. Crits use MASTER_CRI_PCT, no
    /// attack passives run, and only passives 4 and 95 change the damage. A master's damage does
    /// not feed master energy.
    /// </summary>
    private SHOW_HIT_RECEIVER DisposeMasterSkillValue(int skillID,SkillConfig.HIT_POINT hitPoint, MASTER_DATA spellcaster, HERO_DATA receiver)
    {
        SHOW_HIT_RECEIVER showReceiver = new SHOW_HIT_RECEIVER();
        showReceiver.IsSkill = true;
        showReceiver.SkillID = skillID;
        showReceiver.Set = receiver.Set;

        #region 数值相关处理
        bool isCrit = false;
        switch (hitPoint.SkillType)
        {
            case SKILL_TYPE.Physics://物理技能
            case SKILL_TYPE.Magic://魔法技能
                long hurtPropertyValue = GetMasterPropertyValue(hitPoint.HurtDepend, spellcaster.Property);

                int propertyResK = 0;
                if (hitPoint.SkillType == SKILL_TYPE.Physics)
                {
                    propertyResK = 100 - receiver.Property.PhysicResX;
                }
                else
                {
                    propertyResK = 100 - receiver.Property.MagicResX;
                }
               
                showReceiver.HitProperty = hitPoint.HurtProperty;
                switch (hitPoint.HurtProperty)
                {
                    case HURT_PROPERTY.Light:
                        propertyResK = propertyResK * (100 - receiver.Property.LightResX);
                        showReceiver.PropertyX = receiver.Property.LightResX;
                        break;
                    case HURT_PROPERTY.Dark:
                        propertyResK = propertyResK * (100 - receiver.Property.DarkResX);
                        showReceiver.PropertyX = receiver.Property.DarkResX;
                        break;
                    case HURT_PROPERTY.Fire:
                        propertyResK = propertyResK * (100 - receiver.Property.FireResX);
                        showReceiver.PropertyX = receiver.Property.FireResX;
                        break;
                    case HURT_PROPERTY.Ice:
                        propertyResK = propertyResK * (100 - receiver.Property.IceResX);
                        showReceiver.PropertyX = receiver.Property.IceResX;
                        break;
                    case HURT_PROPERTY.Nature:
                        propertyResK = propertyResK * (100 - receiver.Property.NatureResX);
                        showReceiver.PropertyX = receiver.Property.NatureResX;
                        break;
                    default:
                        propertyResK = propertyResK * 100;
                        showReceiver.PropertyX = 0;
                        break;
                }

                long attackValue = 0;
                if (hitPoint.BreakDefense)
                {
                    float pctHurt = GetBloodPctHurtThreshold(hitPoint.HurtPct * receiver.Property.FullHP);
                    float skillValue = hurtPropertyValue * hitPoint.HurtX + hitPoint.HurtBase + pctHurt;
                    attackValue = (long)(skillValue * (propertyResK * 1.0f / 10000) * (90 + mRandom.NextInt(21)) / 100f);
                }
                else
                {
                    float receiverDEF = receiver.Property.RealDEF;
                    if (hitPoint.SkillType == SKILL_TYPE.Physics)
                    {
                        receiverDEF = receiver.Property.RealDEF * 0.5f;
                    }
                    else
                    {
                        receiverDEF = (receiver.Property.RealMIG + receiver.Property.RealDEF) * 0.25f;
                    }
                    float pctHurt = GetBloodPctHurtThreshold(hitPoint.HurtPct * receiver.Property.FullHP);
                    float skillValue = (hurtPropertyValue - receiverDEF) * hitPoint.HurtX + hitPoint.HurtBase + pctHurt;
                    float value = skillValue * (propertyResK * 1.0f / 10000) * (90 + mRandom.NextInt(21)) / 100f;
                    attackValue = (long)value;
                    
                    if (attackValue <= 0)
                    {
                        attackValue = 0;
                    }
                    else
                    {
                        // Example: MASTER_CRI_PCT 10, FltPct 5, master luck 2 and receiver luck 2
                        // give (10 - 5) * 2 + 20 - 10 = 20, a 10 percent critical chance out of
                        // 200.
                        int crit_K = ((MASTER_CRI_PCT - receiver.Property.RealFltPct) * 2 + spellcaster.Property.LUCK * 10 - receiver.Property.RealLUCK * 5);

                        if (crit_K > 0)
                        {
                            crit_K = GetAttackThresholdK(crit_K);
                            if (mRandom.NextInt(200) < crit_K)
                            {
                                attackValue = (long)(value * MASTER_CRI_PCT);
                                isCrit = true;
                                showReceiver.ShowTips = 3;
                            }
                        }
                        else if (crit_K < 0)
                        {
                            if (mRandom.NextInt(200) < -crit_K)
                            {
                                attackValue = (long)(value * receiver.Property.RealFltX);
                                int fltX = (int)(receiver.Property.RealFltX * 100);
                                if (fltX == 0)
                                {
                                    showReceiver.ShowTips = 4;
                                }
                                else if (fltX < 25)
                                {
                                    showReceiver.ShowTips = 5;
                                }
                                else if (fltX < 50)
                                {
                                    showReceiver.ShowTips = 6;
                                }
                                else if (fltX < 100)
                                {
                                    showReceiver.ShowTips = 7;
                                }
                            }
                        }

                        showReceiver.HeroBehivour = HERO_BEHIVOUR_TYPE.Hurt;
                    }
                }

                //计算前排 技能伤害折损
                int hurt_X = 100;
                if (CheckTriggerPassive4(receiver))//前排受击伤害减少
                {
                    hurt_X -= 20;
                }
                if (CheckTriggerPassive95(receiver))//我方嘲讽英雄伤害减少
                {
                    hurt_X -= 20;
                }

                attackValue = attackValue * hurt_X / 100;

                // The camp percentage is applied after the passive modifiers: 600 at 72 percent
                // gives 432.
                attackValue = attackValue * spellcaster.FinalPct / 100;
                attackValue = GetBloodHurtThreshold(attackValue);
                showReceiver.AffectValue = -attackValue;
                receiver.Property.HP -= attackValue;

                // On a kill, the receiver's passives and the buff handling are skipped.
                if (CheckHeroDie(receiver))
                {
                    showReceiver.FinalValue = receiver.Property.HP;
                    showReceiver.HeroState = HERO_STATE_TYPE.Die;
                    return showReceiver;
                }

                showReceiver.FinalValue = receiver.Property.HP;
                DisposeHeroPassive(TRIGGER_TIME.BeAttacked, new HERO_PASSIVE_DATA(isCrit, receiver.IsAlive, receiver.RoundNum), receiver, ref showReceiver.HeroPassiveList);
                break;
            case SKILL_TYPE.Treat://治疗技能
                if (hitPoint.Revive && !receiver.IsAlive)
                {
                    receiver.IsAlive = true;
                    showReceiver.HeroBehivour = HERO_BEHIVOUR_TYPE.Revive;
                }
                if (!receiver.Property.IsCannotHeal)
                {
                    //计算治疗值
                    float pctValue = GetBloodPctAddThreshold(hitPoint.HurtPct * receiver.Property.FullHP);
                    // Uses the master's unscaled MIG. The camp percentage is applied after the
                    // crit and before the clamp and random roll.
                    float skillValue = spellcaster.Property.MIG * hitPoint.HurtX + pctValue + hitPoint.HurtBase;
                    long addValue = (long)skillValue;
                    int crit_K =  20 + spellcaster.Property.LUCK * 10 + receiver.Property.RealLUCK * 5;
                    if (mRandom.NextInt(400) < crit_K)
                    {
                        addValue = (long)(skillValue * MASTER_CRI_PCT);
                        isCrit = true;
                        showReceiver.ShowTips = 3;
                    }

                    addValue = addValue * spellcaster.FinalPct / 100;
                    addValue = GetBloodAddThreshold(addValue);
                    int random = mRandom.NextInt(21);
                    addValue = addValue * (90 + random) / 100;

                    showReceiver.AffectValue = addValue;
                    receiver.Property.HP += addValue;
                    if (receiver.Property.HP > receiver.Property.FullHP)
                    {
                        receiver.Property.HP = receiver.Property.FullHP;
                    }
                }
                else
                {
                    showReceiver.ShowTips = 8;
                }
                showReceiver.FinalValue = receiver.Property.HP;

                break;
            case SKILL_TYPE.NoDamage://无伤技能
                break;
            case SKILL_TYPE.RecoverEnergy://回能技能
                receiver.Property.Energy = GetEnergyChangeThreshold(receiver.Property.Energy, (int)hitPoint.HurtBase, receiver.Property.Energy_Threshold);

                showReceiver.AffectValue = (int)hitPoint.HurtBase;
                showReceiver.FinalValue = receiver.Property.Energy;
                break;
        }
        #endregion

        #region BUFF处理
        //净化技能，当前伤害来源为净化技能
        if (hitPoint.Disperse)
        {
            int percent = (int)(hitPoint.Per * 100);
            if (mRandom.NextInt(100) < percent)
            {
                S_BUFFHELP_TYPE dispelType = spellcaster.Camp == receiver.Camp ? S_BUFFHELP_TYPE.Negative : S_BUFFHELP_TYPE.Positive;
                List<int> disperseList = new List<int>();

                for (int i = 0, len = receiver.BuffList.Count; i < len; i++)
                {
                    HERO_BUFF buff = receiver.BuffList[i];
                    if (buff.Buff.BuffHelp == dispelType)
                    {
                        disperseList.Add(buff.BuffID);
                    }
                }

                if (disperseList.Count > 0)
                {
                    showReceiver.IsDisperse = true;
                    showReceiver.RemoveBuffList.AddRange(disperseList);
                    DisposeHeroRemoveBuff(disperseList, receiver);
                }
            }
        }
        //给目标添加状态
        if (hitPoint.StatusList.Count > 0)
        {
            int percent = (int)(hitPoint.Per * 100);
            if (mRandom.NextInt(100) < percent)
            {
                List<int> addStatusList = new List<int>();

                DisposeMasterAddBuff(hitPoint.StatusList, hitPoint.ContinueRound, spellcaster, receiver, ref addStatusList,ref showReceiver.IsMI);
                showReceiver.ReceiveBuffList.AddRange(addStatusList);
            }
        }
        #endregion

        showReceiver.HeroState = HeroBuffListReflash(receiver);

        return showReceiver;
    }

    /// <summary>
    /// Master version of DisposeHeroAddBuff. Damage-over-time, heal-over-time and the caster side
    /// of the stat delta read the master's property values, and the receiver side still uses hero
    /// base stats.
    /// </summary>
    void DisposeMasterAddBuff(List<int> addBuffList, int ContinueRound, MASTER_DATA spellcaster, HERO_DATA receiver, ref List<int> newBuffList,ref bool isMI)
    {
        bool isImmunity = true;
        for (int i = 0, i_len = addBuffList.Count; i < i_len; i++)
        {
            int addBuffID = addBuffList[i];

            BuffConfig.BUFF buff = BuffConfig.BuffDict[addBuffID];
            if (receiver.Property.BaseMITypeList.Contains(buff.BuffHelp))
            {
                isMI = isMI | isImmunity;
                continue;
            }
            else if (receiver.Property.MITypeList.Contains(buff.BuffHelp))
            {
                isMI = isMI | isImmunity;
                continue;
            }

            bool isOld = false;
            for (int j = 0; j < receiver.BuffList.Count; j++)
            {
                HERO_BUFF checkBuff = receiver.BuffList[j];
                if (checkBuff.BuffID == addBuffID)
                {
                    isOld = true;
                    receiver.BuffList.RemoveAt(j);

                    HeroPassiveRemove(receiver, addBuffID);
                    break;
                }
            }
            if (!isOld)//不是老BUFF
            {
                newBuffList.Add(addBuffID);
            }

            HERO_BUFF hero_buff = new HERO_BUFF();

            hero_buff.BuffID = addBuffID;

            hero_buff.Buff = buff;

            //计算dot相关
            long dotPropertyValue = GetMasterPropertyValue(hero_buff.Buff.DotDepend, spellcaster.Property);
            // The elemental resistance is chosen as in the hero version; Thunder and unlisted
            // elements take none.
            float hurtResX = 0;
            switch (hero_buff.Buff.DotProperty)
            {
                case HURT_PROPERTY.Light:
                    hurtResX = receiver.Property.LightResX;
                    break;
                case HURT_PROPERTY.Dark:
                    hurtResX = receiver.Property.DarkResX;
                    break;
                case HURT_PROPERTY.Fire:
                    hurtResX = receiver.Property.FireResX;
                    break;
                case HURT_PROPERTY.Ice:
                    hurtResX = receiver.Property.IceResX;
                    break;
                case HURT_PROPERTY.Thunder:
                    hurtResX = 0;
                    break;
                case HURT_PROPERTY.Nature:
                    hurtResX = receiver.Property.NatureResX;
                    break;
            }
            float pctHurt = GetBloodPctHurtThreshold(hero_buff.Buff.DotPct * receiver.Property.FullHP);
            float backHurt = hero_buff.Buff.DotAbs + hero_buff.Buff.DotK * dotPropertyValue + pctHurt;
            hero_buff.DotHp = (long)((1 - hurtResX / 100f) * backHurt);
            hero_buff.DotEnery = hero_buff.Buff.DotEnergy;

            long hotPropertyValue = GetMasterPropertyValue(hero_buff.Buff.HotDepend, spellcaster.Property);
            float pctAdd = GetBloodPctAddThreshold(hero_buff.Buff.HotPct * receiver.Property.FullHP);
            hero_buff.HotHp = (long)(hero_buff.Buff.HotAbs + hero_buff.Buff.HotK * hotPropertyValue + pctAdd);
            hero_buff.HotEnery = hero_buff.Buff.HotEnergy;

            //计算属性折损
            BuffConfig.AFFECT_PROPERTY abc = hero_buff.Buff.AffectProperty;
            // Stat delta = DependAbs + master stat * DependK / 100 + receiver base stat *
            // DependPct / 100.
            hero_buff.AffactProperty = abc.TargetDepend;
            long selfPropertyValue = GetMasterPropertyValue(abc.SelfDepend, spellcaster.Property);
            long othersPropertyValue = GetHeroPropertyBaseValue(hero_buff.AffactProperty, receiver.Property);
            hero_buff.affactValue = (int)(abc.DependAbs + selfPropertyValue * abc.DependK / 100f + othersPropertyValue * abc.DependPct / 100f);

            hero_buff.LestRound = ContinueRound;

            //计算挂载被动相关
            if (hero_buff.Buff.AttachPassive != 0)
            {
                HeroPassiveAdd(receiver, hero_buff.Buff.AttachPassive, addBuffID);
            }

            receiver.BuffList.Add(hero_buff);
        }
    }

    /// <summary>
    /// Sends queued hero results in order. While a camp holds the turn, sending stops at the first
    /// action from the other camp (StopState) or whose hero is still animating (WaitState), and the
    /// rest stay queued. A pending master result is sent regardless.
    /// </summary>
    void DisposeHeroMasterAction()
    {
        while (ShowHeroActionQueue.Count > 0)
        {
            SHOW_HERO_ACTION showHeroAction = ShowHeroActionQueue.Peek();

            if (mBattleCamp != BATTLE_CAMP.Null)
            {
                if (showHeroAction.Camp != mBattleCamp)
                {
                    ChangeBattleState(BATTLE_STATE.StopState);
                    break;
                }

                if (!mBattleManager.CheckHeroActionFinish(showHeroAction.Set, showHeroAction.Camp))
                {
                    WaitStateHeroSet = showHeroAction.Set;
                    ChangeBattleState(BATTLE_STATE.WaitState);
                    break;
                }
            }

            ShowHeroActionQueue.Dequeue();
            mBattleManager.SendShowHeroAction(showHeroAction);
        }

        if (ShowMasterAction != null)
        {
            mBattleManager.SendShowMasterAction(ShowMasterAction);
            ShowMasterAction = null;
        }
    }

    /// <summary>
    /// Camp A aims at camp B's lowest set, or at 0 if camp B is empty.
    /// </summary>
    private void BattleSetDefaultSelectSet()
    {
        if (mCampBHeroList.Count > 0)
        {
            mCampASelectSet = mCampBHeroList[0].Set;
        }
        else
        {
            mCampASelectSet = 0;
        }
    }

    /// <summary>
    /// Accepts the set only if a camp B hero has it. It counts a logic action, then logs input type
    /// 1 with the set so it is returned with the battle data.
    /// </summary>
    private void BattleChangeSelectSet(int set)
    {
        for (int i = 0, len = mCampBHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampBHeroList[i];
            if (hd.Set == set)
            {
                mCampASelectSet = set;
                CountLogicAction();

                //记录行为数据
                AddActionData(1, set);
            }
        }
    }

    /// <summary>
    /// Draws a number below the count of living camp A heroes and uses it as an index into camp A's
    /// list, which is in set order. That hero's set becomes camp B's target. Example: 3 living
    /// heroes and a draw of 2 pick the third hero in the list.
    /// </summary>
    private void BattleCampBChangeSelectSet()
    {
        int alive_count = 0;
        for (int i = 0; i < mCampAHeroList.Count; i++)
        {
            HERO_DATA hd = mCampAHeroList[i];
            if (hd.IsAlive)
            {
                alive_count++;
            }
        }
        if (alive_count > 0)
        {
            int alive_index = mRandom.NextInt(alive_count);
            for (int i = 0; i < mCampAHeroList.Count; i++)
            {
                if (alive_index <= 0)
                {
                    mCampBSelectSet = mCampAHeroList[i].Set;
                    break;
                }
                else
                {
                    alive_index--;
                }
            }
        }
    }
    #endregion

    #region 状态3
    /// <summary>
    /// 战斗英雄行为处理
    /// </summary>
    void DisposeMasterHeroActionFinish()
    {
        // Called each time the BattleManager reports finished animations. In FightState it frees
        // the turn once the camp is done. In StopState it also resumes, in WaitState it resumes
        // when the awaited hero is done, and in EndState it moves on to OverState.
        switch (mBattleState)
        {
            case BATTLE_STATE.FightState:
                if (mBattleManager.CheckCampActionFinish(mBattleCamp))
                {
                    mBattleCamp = BATTLE_CAMP.Null;
                }
                break;
            case BATTLE_STATE.StopState:
                if (mBattleManager.CheckCampActionFinish(mBattleCamp))
                {
                    mBattleCamp = BATTLE_CAMP.Null;
                    BattleResumeFromStop();
                }
                break;
            case BATTLE_STATE.WaitState:
                if (mBattleManager.CheckHeroActionFinish(WaitStateHeroSet, mBattleCamp))
                {
                    BattleResumeFromStop();
                }
                break;
            case BATTLE_STATE.EndState:
                if (mBattleManager.CheckCampActionFinish(mBattleCamp))
                {
                    BattleEndToOver();
                }
                break;
        }
    }

    /// <summary>
    /// Runs a fight part immediately without advancing battle time, so heroes ready at the same
    /// moment act at once.
    /// </summary>
    private void BattleResumeFromStop()
    {
        ChangeBattleState(BATTLE_STATE.FightState);
        DisposeFightPart();
    }

    /// <summary>
    /// OverState tells the BattleManager the client-side battle is finished.
    /// </summary>
    private void BattleEndToOver()
    {
        ChangeBattleState(BATTLE_STATE.OverState);
    }
    #endregion

    /// <summary>
    /// 检查战斗是否结束
    /// </summary>
    private bool CheckBattleOver()
    {
        // True when camp A has no living hero, else when camp B has none, else once more than 150
        // hero turns have been counted. An empty camp counts as wiped.
        bool isOver = true;
        for (int i = 0, len = mCampAHeroList.Count; i < len; i++)
        {
            if (mCampAHeroList[i].IsAlive)
            {
                isOver = false;
                break;
            }
        }
        if (isOver) { return isOver; }

        isOver = true;
        for (int i = 0, len = mCampBHeroList.Count; i < len; i++)
        {
            if (mCampBHeroList[i].IsAlive)
            {
                isOver = false;
                break;
            }
        }

        if (!isOver && mShowActionID > 150)
        {
            isOver = true;
        }
        return isOver;
    }
    
    /// <summary>
    /// 获取战斗结果
    /// </summary>
    private BATTLE_RESULT GetBattleResult()
    {
        // A result set earlier, such as BossEscape, is kept. Otherwise passing the action cap
        // gives TimeOut, which is checked before survival, then Victory if any camp A hero lives,
        // else Defeated.
        if (mBattleResult == BATTLE_RESULT.Default)
        {
            if (mShowActionID > 150)
            {
                mBattleResult = BATTLE_RESULT.TimeOut;
            }
            else
            {
                mBattleResult = BATTLE_RESULT.Defeated;
                for (int i = 0, len = mCampAHeroList.Count; i < len; i++)
                {
                    HERO_DATA hd = mCampAHeroList[i];
                    if (hd.IsAlive)
                    {
                        mBattleResult = BATTLE_RESULT.Victory;
                        break;
                    }
                }
            }
        }
        return mBattleResult;
    }

    //设置行动条长度
    float GetATPLength()
    {
        // 2.5 times the highest starting agility of either camp: a fastest agility of 200 gives
        // 500, so that hero fills the bar in 2.5 seconds.
        float speed = 0;
        for (int i = 0, len = mCampAHeroList.Count; i < len; i++)
        {
            if (speed < mCampAHeroList[i].Property.RealAGI)
            {
                speed = mCampAHeroList[i].Property.RealAGI;
            }
        }
        for (int i = 0, len = mCampBHeroList.Count; i < len; i++)
        {
            if (speed < mCampBHeroList[i].Property.RealAGI)
            {
                speed = mCampBHeroList[i].Property.RealAGI;
            }
        }

        return speed * 2.5f;
    }

    /// <summary>
    /// Reads the master's flat property; property types without a case return 0.
    /// </summary>
    long GetMasterPropertyValue(PROPERTY_TYPE propertyType, PROPERTY_VALUE masterProperty)
    {
        switch (propertyType)
        {
            case PROPERTY_TYPE.ATK:
                return masterProperty.ATK;
            case PROPERTY_TYPE.MIG:
                return masterProperty.MIG;
            case PROPERTY_TYPE.AGI:
                return masterProperty.AGI;
            case PROPERTY_TYPE.DEF:
                return masterProperty.DEF;
            case PROPERTY_TYPE.HPorCOM:
                return masterProperty.HPCOM;
            case PROPERTY_TYPE.Luck:
                return masterProperty.LUCK;
        }
        return 0;
    }

    /// <summary>
    /// Current values with buffs and auras, and full HP for HPorCOM. Used for damage and per-turn
    /// values.
    /// </summary>
    long GetHeroPropertyValue(PROPERTY_TYPE propertyType, HERO_PROPERTY heroProperty)
    {
        switch (propertyType)
        {
            case PROPERTY_TYPE.ATK:
                return heroProperty.RealATK;
            case PROPERTY_TYPE.MIG:
                return heroProperty.RealMIG;
            case PROPERTY_TYPE.AGI:
                return heroProperty.RealAGI;
            case PROPERTY_TYPE.DEF:
                return heroProperty.RealDEF;
            case PROPERTY_TYPE.HPorCOM:
                return heroProperty.FullHP;
            case PROPERTY_TYPE.Luck:
                return heroProperty.RealLUCK;
        }
        return 0;
    }

    /// <summary>
    /// Values without buffs or auras, and full HP for HPorCOM. Used for buff stat deltas so buffs
    /// do not compound.
    /// </summary>
    long GetHeroPropertyBaseValue(PROPERTY_TYPE propertyType, HERO_PROPERTY heroProperty)
    {
        switch (propertyType)
        {
            case PROPERTY_TYPE.ATK:
                return heroProperty.BaseATK;
            case PROPERTY_TYPE.MIG:
                return heroProperty.BaseMIG;
            case PROPERTY_TYPE.AGI:
                return heroProperty.BaseAGI;
            case PROPERTY_TYPE.DEF:
                return heroProperty.BaseDEF;
            case PROPERTY_TYPE.HPorCOM:
                return heroProperty.FullHP;
            case PROPERTY_TYPE.Luck:
                return heroProperty.BaseLUCK;
        }
        return 0;
    }


    /// <summary>
    /// Orders by set ascending.
    /// </summary>
    private static int HeroListSortBySet(HERO_DATA a, HERO_DATA b)
    {
        return a.Set.CompareTo(b.Set);
    }

    //根据战斗类型计算战斗结束后英雄真实血量情况
    private long GetHeroBattleOverHp(HERO_DATA hd, BATTLE_TYPE battleType)
    {
        // Boss battles report raw HP. Other battles undo the FinalPct scaling: 720 at 72 gives
        // 1000. A surviving hero whose result rounds to 0 is reported as 1.
        if (battleType == BATTLE_TYPE.BOSS_Type) { return hd.Property.HP; }

        long hp = hd.Property.HP * 100 / hd.Property.FinalPct;
        if (hp <= 0 && hd.Property.HP > 0) { hp = 1; }

        return hp;
    }

    #region 数值计算公式
    //英雄敏捷计算阈值：如果小于基础敏捷的1/2，则按照基础敏捷的1/2处理
    public static int GetHeroThresholdAGI(int baseAGI, int orginalRealAGI)
    {
        // Example: base 201 gives a floor of 100, so a debuff to 80 is raised to 100.
        int minAGI = baseAGI / 2;
        return orginalRealAGI < minAGI ? minAGI : orginalRealAGI;
    }

    //英雄防御力计算阈值：如果小于0，按0处理
    public static int GetHeroThresholdDEF(int orginalRealDEF)
    {
        // A debuff can lower defense to 0 but not below it.
        return orginalRealDEF < 0 ? 0 : orginalRealDEF;
    }

    //英雄闪避几率计算阈值：如果大于1，按照1处理
    public static float GetHeroThresholdFltX(float orginalRealFltX)
    {
        // Keeps dodged damage from exceeding the undodged amount.
        return orginalRealFltX > 1 ? 1 : orginalRealFltX;
    }

    //攻击方幸运 和 受击方 闪避 计算阈值：K小于-190，按-190处理
    public static int GetAttackThresholdK(int K)
    {
        // With rolls out of 200, the -190 floor caps dodge chance at 95 percent.
        int limitMin = -190;
        return K < limitMin ? limitMin : K;
    }

    //血量百分比值伤害计算阈值：伤害值大于99999
    public static float GetBloodPctHurtThreshold(float hurtValue)
    {
        // Caps the full-HP share of a damage hit or damage-over-time at 99999.
        float hurtMaxValue = 99999;
        return hurtValue > hurtMaxValue ? hurtMaxValue : hurtValue;
    }

    public static float GetBloodPctAddThreshold(float addValue)
    {
        // The same cap applied to the full-HP share of heals.
        float addMaxValue = 99999;
        return addValue > addMaxValue ? addMaxValue : addValue;
    }

    //伤血计算阈值：伤害值小于0
    public static long GetBloodHurtThreshold(long hurtValue)
    {
        // Keeps damage from turning into healing.
        return hurtValue < 0 ? 0 : hurtValue;
    }

    public static long GetBloodAddThreshold(long addValue)
    {
        // Keeps heals from turning into damage.
        return addValue < 0 ? 0 : addValue;
    }

    //能量改变计算阈值：如果大于上限，按上限算，如果小于下限，按下限算
    public static int GetEnergyChangeThreshold(int originalEnergy, int changeEnergy, int energyThreshold)
    {
        // Example: energy 3, change +4 and threshold 5 give 5; change -10 gives 0.
        originalEnergy += changeEnergy;
        if (originalEnergy < 0)
        {
            originalEnergy = 0;
        }
        else if (originalEnergy > energyThreshold)
        {
            originalEnergy = energyThreshold;
        }
        return originalEnergy;
    }
    #endregion
    
    /// <summary>
    /// Public entry that starts the battle. Start-of-battle passives run now, and fighting begins
    /// on the next fixed tick.
    /// </summary>
    public void StartFight()
    {
        ChangeBattleState(BATTLE_STATE.StartState);
    }

    /// <summary>
    /// The BattleManager calls this whenever animations finish, so a paused or ending battle can
    /// move on.
    /// </summary>
    public void MasterHeroActionFinish()
    {
        DisposeMasterHeroActionFinish();
    }


    /// <summary>
    /// Player request to use camp A's master skill.
    /// </summary>
    public void UseMasterEnergy()
    {
        DisposeUseMasterEnergy();
    }


    /// <summary>
    /// Player request to change camp A's target to a camp B set.
    /// </summary>
    public void ChangeSelectSet(int set)
    {
        BattleChangeSelectSet(set);
    }

    /// <summary>
    /// Allowed only during Fight, Stop or Wait states. It notifies the BattleManager and goes
    /// straight to OverState, so EndStateInit and SendBattleResult do not run.
    /// </summary>
    public void ChangeBattleAuto()
    {
        if (mBattleState >= BATTLE_STATE.EndState) { return; }
        if (mBattleState <= BATTLE_STATE.StartState) { return; }

        mBattleManager.SendBattleAuto();
        ChangeBattleState(BATTLE_STATE.OverState);
    }

    void Send_AtpInfo()
    {
        // Sends each living hero's current bar position. It can exceed the bar length for a hero
        // that is ready but has not acted yet.
        List<SHOW_UI_ATP_DATA> new_data = new List<SHOW_UI_ATP_DATA>();
        for (int i = 0, len = mCampAHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampAHeroList[i];
            if (!hd.IsAlive) { continue; }
            SHOW_UI_ATP_DATA ia = new SHOW_UI_ATP_DATA();
            ia.Set = hd.Set;
            ia.Camp = hd.Camp;
            ia.Pos = hd.Atp.S1 + hd.Atp.V * (mBattleTime - hd.Atp.Time);
            new_data.Add(ia);
        }
        for (int i = 0, len = mCampBHeroList.Count; i < len; i++)
        {
            HERO_DATA hd = mCampBHeroList[i];
            if (!hd.IsAlive) { continue; }
            SHOW_UI_ATP_DATA ia = new SHOW_UI_ATP_DATA();
            ia.Set = hd.Set;
            ia.Camp = hd.Camp;
            ia.Pos = hd.Atp.S1 + hd.Atp.V * (mBattleTime - hd.Atp.Time);
            new_data.Add(ia);
        }
        mBattleManager.UI_SendHeroAtpData(new_data);
    }

    private void AddActionData(int type, int param)
    {
        // Stamps the input with the current logic action ID; ActionList goes out with the battle
        // data in EndStateInit.
        C_BattleAction action = new C_BattleAction();
        action.ActionID = mLogicActionID;
        action.Type = type;
        action.Param = param;
        ActionList.Add(action);
    }

    /// <summary>
    /// 给展示思路的行为做计数
    /// 需要记录，展示到底进行到多少回合，准备战报数据
    /// </summary>
    /// <returns></returns>
    private int CountAllAction()
    {
        // Used only for hero turns. Both counters advance, and the show counter drives the
        // 150-turn cap.
        mLogicActionID += 1;
        mShowActionID += 1;
        return mLogicActionID;
    }

    /// <summary>
    /// 给回好的记录行为做计数
    /// </summary>
    /// <returns></returns>
    private int CountLogicAction()
    {
        // Master casts and target changes advance only the logic counter, so they do not count
        // toward the turn cap.
        mLogicActionID += 1;
        return mLogicActionID;
    }
}
