/*
 * Turns hero and equipment configuration plus the player's own data into stat values, battle
 * power, display resource names and localized text. Hero stats are built in layers. First the
 * config is looked up by ItemID. A "naked" stat is then formed from base, level growth, awakening
 * and training. That stat is scaled by the master property into a final stat, and final stats feed
 * per-hero and whole-formation battle power. The formation check shares two static fields, the
 * last recorded power and an ascending threshold list, to decide when to send an achievement
 * message over the network. Equipment helpers give level-based weapon stats, the number of levels
 * gained from added experience, and an opponent's master property built from weapons and master
 * level.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every member is static. The only shared state is the two static fields: the static constructor
/// sets both, and afterwards only CheckBattlePowerThreshold changes battlePowerEverChecked.
/// </summary>
public class DataProcessing
{
	// 是否检查过战斗力
    private static int battlePowerEverChecked;
    // 战斗力可能触发成就等级的列表
    private static List<int> battlePowerThresholdList;
	
	//-------------------------------------------------------
	// Method

	static DataProcessing()
	{
        // Starting at -1 means the first check treats any non-negative power as a rise, so a first
        // reading of 12000 already reports a threshold.
        battlePowerEverChecked = -1;
        // 在此添加或删除模板，每个新的模板都要高于前一个模板
        List<int> tempList = new List<int>();
        // The check scans this list from its last entry backwards and reports the first one inside
        // the newly reached range. Ascending order is what makes it report the highest threshold
        // crossed: going from 4000 to 21000 reports 20000, not 5000.
        tempList.Add(5000);
        tempList.Add(10000);
        tempList.Add(15000);
        tempList.Add(20000);
        tempList.Add(30000);
        tempList.Add(40000);
        tempList.Add(50000);
        tempList.Add(60000);
        tempList.Add(80000);
        tempList.Add(100000);
        battlePowerThresholdList = tempList;
	}

	// Base
	public static PROPERTY_VALUE CalculateHeroPropertyNakedWithoutTrain(C_Card hero)
	{
		// Training is forced to 0 here, so only base, level growth and awakening count, and luck
		// comes straight from config.
		HeroConfig.HERO hero_config = HeroConfig.HeroDict[hero.ItemID];
		return new PROPERTY_VALUE()
		{
			ATK = CalculateHeroATKNaked(hero_config, hero.Level, 0, hero.AwakeTime),
			AGI = CalculateHeroAGINaked(hero_config, hero.Level, 0, hero.AwakeTime),
			DEF = CalculateHeroDEFNaked(hero_config, hero.Level, 0, hero.AwakeTime),
			MIG = CalculateHeroMIGNaked(hero_config, hero.Level, 0, hero.AwakeTime),
			HPCOM = CalculateHeroHPNaked(hero_config, hero.Level, 0, hero.AwakeTime),
			LUCK = CalculateHeroLUCKNaked(hero_config),
		};
	}
	
	// ATK
	public static int CalculateHeroATKNaked(HeroConfig.HERO data, C_Card hero)
	{
		return CalculateHeroATKNaked(data, hero.Level, hero.ATKTrain, hero.AwakeTime);
	}
	/// <summary>
	/// Card-only overloads resolve the config by ItemID and hand off to the config-and-card
	/// overload, which reads level, the matching training value and awakening count; every stat
	/// below follows this pattern.
	/// </summary>
	public static int CalculateHeroATKNaked(C_Card hero)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[hero.ItemID];
		return CalculateHeroATKNaked(data, hero);
	}
	// Low level method
	public static int CalculateHeroATKNaked(HeroConfig.HERO data, int level, int train, int awake)
	{
		// Each awakening is worth five levels of growth, and level 1 with no awakening gives the
		// bare base. Example: ATKBase 100, ATKGrow 10, level 20, awake 2 gives 100 + 10 × (10 +
		// 19) = 390, then training is added flat.
		return data.ATKBase + (data.ATKGrow * (awake * 5 + level - 1)) + train;
	}
	
	// DEF
	public static int CalculateHeroDEFNaked(HeroConfig.HERO data, C_Card hero)
	{
		return CalculateHeroDEFNaked(data, hero.Level, hero.DEFTrain, hero.AwakeTime);
	}
	public static int CalculateHeroDEFNaked(C_Card hero)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[hero.ItemID];
		return CalculateHeroDEFNaked(data, hero);
	}
	// Low level method
	public static int CalculateHeroDEFNaked(HeroConfig.HERO data, int level, int train, int awake)
	{
		return data.DEFBase + (data.DEFGrow * (awake * 5 + level - 1)) + train;
	}
	
	// AGI
	public static int CalculateHeroAGINaked(HeroConfig.HERO data, C_Card hero)
	{
		return CalculateHeroAGINaked(data, hero.Level, hero.AGITrain, hero.AwakeTime);
	}
	public static int CalculateHeroAGINaked(C_Card hero)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[hero.ItemID];
		return CalculateHeroAGINaked(data, hero);
	}
	// Low level method
	public static int CalculateHeroAGINaked(HeroConfig.HERO data, int level, int train, int awake)
	{
		return data.AGIBase + (data.AGIGrow * (awake * 5 + level - 1)) + train;
	}
	
	// MIG
	public static int CalculateHeroMIGNaked(HeroConfig.HERO data, C_Card hero)
	{
		return CalculateHeroMIGNaked(data, hero.Level, hero.MIGTrain, hero.AwakeTime);
	}
	public static int CalculateHeroMIGNaked(C_Card hero)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[hero.ItemID];
		return CalculateHeroMIGNaked(data, hero);
	}
	// Low level method
	public static int CalculateHeroMIGNaked(HeroConfig.HERO data, int level, int train, int awake)
	{
		return data.MIGBase + (data.MIGGrow * (awake * 5 + level - 1)) + train;
	}
	
	// HP
	public static long CalculateHeroHPNaked(HeroConfig.HERO data, C_Card hero)
	{
		return CalculateHeroHPNaked(data, hero.Level, hero.HPTrain, hero.AwakeTime);
	}
	public static long CalculateHeroHPNaked(C_Card hero)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[hero.ItemID];
		return CalculateHeroHPNaked(data, hero);
	}

	// Low level method
	public static long CalculateHeroHPNaked(HeroConfig.HERO data, int level, int train, int awake)
	{
		// The 5L and 1L literals make the growth product long arithmetic, matching the long return
		// used for HP.
		return data.HPBase + (data.HPGrow *(awake * 5L + level - 1L)) + train;
	}
		
	// LUCK
	public static int CalculateHeroLUCKNaked(HeroConfig.HERO data)
	{
		// Luck has no level, awakening or training term; it is the config value as stored.
		return data.LUK;
	}	

	// Master only
	public static PROPERTY_VALUE GetFinalHeroProperty(C_Card hero, PROPERTY_VALUE master)
	{
		HeroConfig.HERO hero_config = HeroConfig.HeroDict[hero.ItemID];
		return GetFinalHeroProperty(hero_config, hero, master);
	}
	/// <summary>
	/// Every stat except luck is the naked value including training, scaled by the master's
	/// matching stat; luck gets a flat half of master luck instead.
	/// </summary>
	public static PROPERTY_VALUE GetFinalHeroProperty(HeroConfig.HERO hero_config, C_Card hero, PROPERTY_VALUE master)
	{
		return new PROPERTY_VALUE()
		{
			ATK = GetFinalHeroATK(hero_config, hero, master),
			AGI = GetFinalHeroAGI(hero_config, hero, master),
			DEF = GetFinalHeroDEF(hero_config, hero, master),
			MIG = GetFinalHeroMIG(hero_config, hero, master),
			HPCOM = GetFinalHeroHP(hero_config, hero, master),
			LUCK = GetFinalHeroLUCK(hero_config, master),
		};
	}
	public static int GetFinalHeroATK(C_Card hero, PROPERTY_VALUE master)
	{
		HeroConfig.HERO hero_config = HeroConfig.HeroDict[hero.ItemID];
		return GetFinalHeroATK(hero_config, hero, master);
	}
	public static int GetFinalHeroATK(HeroConfig.HERO data, C_Card hero, PROPERTY_VALUE master)
	{
		// Multiplication happens before the integer division, so the master stat acts as a
		// per-2000 bonus with truncation: naked 390 with master ATK 200 gives 390 × 2200 / 2000 =
		// 429.
		return (DataProcessing.CalculateHeroATKNaked(data, hero)) * (2000 + master.ATK)/2000;
	}
	
	public static int GetFinalHeroAGI(C_Card hero, PROPERTY_VALUE master)
	{
		HeroConfig.HERO hero_config = HeroConfig.HeroDict[hero.ItemID];
		return GetFinalHeroAGI(hero_config, hero, master);
	}
	public static int GetFinalHeroAGI(HeroConfig.HERO data, C_Card hero, PROPERTY_VALUE master)
	{
		return (DataProcessing.CalculateHeroAGINaked(data, hero)) * (2000 + master.AGI)/2000;
	}
	
	public static int GetFinalHeroDEF(C_Card hero, PROPERTY_VALUE master)
	{
		HeroConfig.HERO hero_config = HeroConfig.HeroDict[hero.ItemID];
		return GetFinalHeroDEF(hero_config, hero, master);
	}
	public static int GetFinalHeroDEF(HeroConfig.HERO data, C_Card hero, PROPERTY_VALUE master)
	{
		return (DataProcessing.CalculateHeroDEFNaked(data, hero)) * (2000 + master.DEF)/2000;
	}
	
	public static int GetFinalHeroMIG(C_Card hero, PROPERTY_VALUE master)
	{
		HeroConfig.HERO hero_config = HeroConfig.HeroDict[hero.ItemID];
		return GetFinalHeroMIG(hero_config, hero, master);
	}
	public static int GetFinalHeroMIG(HeroConfig.HERO data, C_Card hero, PROPERTY_VALUE master)
	{
		return (DataProcessing.CalculateHeroMIGNaked(data, hero)) * (2000 + master.MIG)/2000;
	}

	public static long GetFinalHeroHP(C_Card hero, PROPERTY_VALUE master)
	{
		HeroConfig.HERO hero_config = HeroConfig.HeroDict[hero.ItemID];
		return GetFinalHeroHP(hero_config, hero, master);
	}
	public static long GetFinalHeroHP(HeroConfig.HERO data, C_Card hero, PROPERTY_VALUE master)
	{
		// Same per-2000 scaling as the other stats, done in long using the master's HPCOM.
		return (DataProcessing.CalculateHeroHPNaked(data, hero)) * (2000L + master.HPCOM)/2000L;
	}

	public static int GetFinalHeroLUCK(C_Card hero, PROPERTY_VALUE master)
	{
		HeroConfig.HERO hero_config = HeroConfig.HeroDict[hero.ItemID];
		return GetFinalHeroLUCK(hero_config, master);
	}
	public static int GetFinalHeroLUCK(HeroConfig.HERO data, PROPERTY_VALUE master)
	{
		// Master luck adds at half weight with integer division, so master LUCK 7 adds 3.
		return (DataProcessing.CalculateHeroLUCKNaked(data)) + (master.LUCK/2);
	}	
	
	public static int CalculateHeroMaxLevel(HeroConfig.HERO data, C_Card hero)
	{
		return CalculateHeroMaxLevel(data, hero.AwakeTime);
	}
	
	public static int CalculateHeroMaxLevel(C_Card hero)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[hero.ItemID];
		return CalculateHeroMaxLevel(data, hero);
	}	
	
	public static int CalculateHeroMaxLevel(HeroConfig.HERO data, int AwakeTime)
	{
		// The star grade sets the base level cap from HeroStarDict, and each awakening raises it
		// by five, the same five levels of growth each awakening adds in the naked stat formulas.
		return HeroConfig.HeroStarDict[data.Star].Limit + AwakeTime * 5;
	}
	
	public static PROPERTY_VALUE CalculateHeroTrainMaxValue(HeroConfig.HERO data)
	{
		PROPERTY_VALUE trainMaxValue = new PROPERTY_VALUE();
		HeroConfig.HERO_STAR heroStar = HeroConfig.HeroStarDict[data.Star];
		// The level used for training caps is the star Limit minus 1 plus ten per allowed
		// awakening (WakeTimes), so the bound comes from the star's configuration, not the hero's
		// current level or awakening.
		int levelMax = heroStar.Limit - 1 + heroStar.WakeTimes * 10;
		// Each cap is 20% of base plus growth at that level, truncated: ATKBase 100, ATKGrow 10,
		// levelMax 59 gives 0.2 × 690 = 138. Luck keeps the PROPERTY_VALUE default.
		trainMaxValue.ATK = (int)(0.2 * (data.ATKBase + data.ATKGrow * levelMax));
		trainMaxValue.DEF = (int)(0.2 * (data.DEFBase + data.DEFGrow * levelMax));
		trainMaxValue.MIG = (int)(0.2 * (data.MIGBase + data.MIGGrow * levelMax));
		trainMaxValue.AGI = (int)(0.2 * (data.AGIBase + data.AGIGrow * levelMax));
		trainMaxValue.HPCOM = (int)(0.2 * (data.HPBase + data.HPGrow * levelMax));
		return trainMaxValue;
	}
	
	public static int CalculateHeroFreedomCost(HeroConfig.HERO data, C_Card hero)
	{
		// Cost rises linearly from FreedomBase at level 1; awakening plays no part.
		return data.FreedomBase + data.FreedomGrow * (hero.Level - 1);
	}
	
	public static int CalculateHeroFreedomCost(C_Card hero)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[hero.ItemID];
		return CalculateHeroFreedomCost(data, hero);
	}

    public static int GetHeroActiveSkill(C_Card card)
    {
        HeroConfig.HERO data = HeroConfig.HeroDict[card.ItemID];
        return GetHeroActiveSkill(data, card.AwakeTime);
    }

    public static int GetHeroActiveSkill(HeroConfig.HERO hero, C_Card card)
    {
        return GetHeroActiveSkill(hero, card.AwakeTime);
    }

    public static int GetHeroActiveSkill(HeroConfig.HERO hero, int awakeTimes)
    {
        // The list is indexed by awakening count, so entry 0 is the skill before any awakening and
        // the list needs an entry for each awakening count a card can reach.
        return hero.ActiveSkillList[awakeTimes];
    }
	
	public static string GetCardIcon(C_Card card)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[card.ItemID];
		return GetCardIcon(data);
	}
	public static string GetCardIcon(int heroID)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[heroID];
		return GetCardIcon(data);
	}
	public static string GetCardIcon(HeroConfig.HERO hero)
	{
		return hero.Icon;
	}

	public static string GetCardBorderName(C_Card card)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[card.ItemID];
		return GetCardBorderName(data);
	}

	public static string GetCardBorderName(int heroID)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[heroID];
		return GetCardBorderName(data);
	}

	/// <summary>
	/// Stars 1 to 7 map to border1 through border7; any other star yields an empty string.
	/// </summary>
	public static string GetCardBorderName(HeroConfig.HERO hero)
	{
		string border = string.Empty;
		switch (hero.Star) 
		{
		case 1:
			border = "border1";
			break;
		case 2:
			border = "border2";
			break;
		case 3:
			border = "border3";
			break;
		case 4:
			border = "border4";
			break;
		case 5:
			border = "border5";
			break;
		case 6:
			border = "border6";
			break;
		case 7:
			border = "border7";
			break;
		}
		return border;
	}
	
	public static string GetCardElementName(C_Card card)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[card.ItemID];
		return GetCardElementName(data);
	}
	public static string GetCardElementName(HeroConfig.HERO hero)
	{
		S_ELEMENT_TYPE element_type = hero.Element;
		return GetCardElementName(element_type);
	}

	/// <summary>
	/// Each listed element has its own icon name; a value not listed returns an empty string.
	/// </summary>
	public static string GetCardElementName(S_ELEMENT_TYPE inputElementType)
	{
		string elementIcon = string.Empty;
		switch (inputElementType) 
		{
		case S_ELEMENT_TYPE.Wind:
			elementIcon = "element_Wind";
			break;
		case S_ELEMENT_TYPE.Ice:
			elementIcon = "element_Ice";
			break;
		case S_ELEMENT_TYPE.Fire:
			elementIcon = "element_Fire";
			break;
		case S_ELEMENT_TYPE.Light:
			elementIcon = "element_Light";
			break;
		case S_ELEMENT_TYPE.Dark:
			elementIcon = "element_Dark";
			break;
		case S_ELEMENT_TYPE.NoElement:
			elementIcon = "element_NoElement";
			break;
		}
		return elementIcon;
	}

	/// <summary>
	/// Maps damage properties onto the element icon names: Nature uses the Wind icon, and both
	/// Thunder and Null use the NoElement icon. Any other value gives an empty string.
	/// </summary>
	public static string GetElementNameFromHurtProperty(HURT_PROPERTY inputHurtProperty)
	{
		string elementIcon = string.Empty;
		switch (inputHurtProperty) 
		{
		case HURT_PROPERTY.Nature:
			elementIcon = "element_Wind";
			break;
		case HURT_PROPERTY.Ice:
			elementIcon = "element_Ice";
			break;
		case HURT_PROPERTY.Fire:
			elementIcon = "element_Fire";
			break;
		case HURT_PROPERTY.Light:
			elementIcon = "element_Light";
			break;
		case HURT_PROPERTY.Dark:
			elementIcon = "element_Dark";
			break;
		case HURT_PROPERTY.Thunder:
			elementIcon = "element_NoElement";
			break;
		case HURT_PROPERTY.Null:
			elementIcon = "element_NoElement";
			break;

		}
		return elementIcon;
	}
	
	public static string GetCardCareerName(C_Card card)
	{
		HeroConfig.HERO data = HeroConfig.HeroDict[card.ItemID];
		return GetCardCareerName(data);
	}
	public static string GetCardCareerName(HeroConfig.HERO hero)
	{
		// Career codes are grouped into roles by fixed numbers; any code not listed here falls
		// through to the attacker icon.
		if ((hero.Career == 114) || (hero.Career == 118))
		{
			return "Career_Tank";
		}
		else if ((hero.Career == 112) || (hero.Career == 121))
		{
			return "Career_Wizard";
		}
		else if (hero.Career == 116)
		{
			return "Career_Healer";
		}
		else
		{
			return "Career_Attacker";
		}
	}

    // 需要刷新一次战斗力并检查成就
    public static int CalculateBattlePower()
    {
        // The parameterless form always runs the achievement threshold check after summing.
        return CalculateBattlePower(true);
    }

    // 方法重载，增加是否需要触发战斗力成就的功能
	public static int CalculateBattlePower(bool needToCheckBattlePowerAndSendAchievement)
	{
        // 锁定上阵的队伍
        C_Formation newFormation = GameData.instance.PlayerInfo.Formations.Formations[GameData.instance.PlayerInfo.Formations.LastUsedFormationId - 1];
        // The formation list is indexed with LastUsedFormationId - 1, so formation IDs are treated
        // as starting at 1.
        int battlePower = 0;
        for (int i = 0; i < newFormation.SlotCards.Count; i++)
        {
            // Each slot value is cast to an instance ID and matched by a linear scan over all
            // owned cards. A slot matching no card adds nothing, and every matching card is summed
            // using the current master property.
            int instanceID = (int)newFormation.SlotCards[i].Value;
            // 在卡片人物中确定上阵的英雄
            for (int j = 0; j < GameData.instance.PlayerInfo.Cards.Cards.Count; j++)
            {
                C_Card tempCard = GameData.instance.PlayerInfo.Cards.Cards[j];
                if (tempCard.InstanceID == instanceID)
                {
                    battlePower = battlePower + CalculateSingleHeroBattlePower(tempCard, GameData.instance.MasterProperty);
                }
            }
        }
        // Passing false computes power without touching battlePowerEverChecked and without sending
        // anything.
        if (needToCheckBattlePowerAndSendAchievement)
        {
            CheckBattlePowerThreshold(battlePower);
        }
        return battlePower;
    }

    /// <summary>
    /// 判定是不是踩线了，如果踩线则发送战力成就更新
    /// </summary>
    private static void CheckBattlePowerThreshold(int battlePower)
    {
        // Only a rise above the last recorded power can report. Example: last 18000, now 31000;
        // scanning down from 100000, 30000 is the first in (18000, 31000], so 30000 is sent with
        // the formation ID and 31000 recorded. At most one threshold is sent per call.
        if (battlePower > battlePowerEverChecked)
        {
            for (int i = 0; i < battlePowerThresholdList.Count; i++)
            {
                int j = battlePowerThresholdList.Count - 1 - i;
                if (battlePowerThresholdList[j] > battlePowerEverChecked && battlePowerThresholdList[j] <= battlePower)
                {
                    // 如果在此区间线，发送成就信息，并记录新的检测值
                    NetSender.instance.SEND_ACHIEVEMENT_POWER_CHANGE(GameData.instance.PlayerInfo.Formations.LastUsedFormationId, battlePowerThresholdList[j]);
                    battlePowerEverChecked = battlePower;
                    return;
                }
            }
        }
        // Reached whenever nothing was sent, including when power drops. Recording the lower value
        // means climbing back past a threshold later reports it again.
        battlePowerEverChecked = battlePower;
    }
    
    public static int CalculateSingleHeroBattlePower(C_Card hero, PROPERTY_VALUE master)
    {
        HeroConfig.HERO hero_config = HeroConfig.HeroDict[hero.ItemID];
        PROPERTY_VALUE hero_property = GetFinalHeroProperty(hero_config, hero, master);
        int Star_Modifer = GetStarModifer(hero_config.Star);

        // HP counts one third, and the sum is multiplied by the star modifier over 1000 and
        // truncated. Example: ATK+DEF+AGI+MIG = 3000 and HPCOM 9000 at star 4 gives (3000 + 3000)
        // × 120 × 0.001 = 720.
        int battlePower = (int)((hero_property.ATK + hero_property.DEF + hero_property.AGI + hero_property.MIG + hero_property.HPCOM / 3f) * Star_Modifer * 0.001f);
        return battlePower;
    }

    private static int GetStarModifer(int star)
    {
        // Star 2 and any unlisted star, including 1, use 100, which is ×0.1 in the battle power
        // formula; each star above 2 adds 10.
        switch (star)
        {
            case 2:
                return 100;
            case 3:
                return 110;
            case 4:
                return 120;
            case 5:
                return 130;
            case 6:
                return 140;
            case 7:
                return 150;
            default:
                return 100;
        }
    }

    // 武器部分
    public static int CalculateEquipATKNaked(EquipConfig.EQUIP data, C_Weapon equip)
    {
        // The growth part is cast to int, dropping any fraction, before the base is added; level 1
        // gives exactly the base.
        return data.ATK + (int)(data.ATKGrow * (equip.LV - 1));
    }
    public static int CalculateEquipDEFNaked(EquipConfig.EQUIP data, C_Weapon equip)
    {
        return data.DEF + (int)(data.DEFGrow * (equip.LV - 1));
    }
    public static int CalculateEquipMIGNaked(EquipConfig.EQUIP data, C_Weapon equip)
    {
        return data.MIG + (int)(data.MIGGrow * (equip.LV - 1));
    }
    public static int CalculateEquipAGINaked(EquipConfig.EQUIP data, C_Weapon equip)
    {
        return data.AGI + (int)(data.AGIGrow * (equip.LV - 1));
    }
    public static int CalculateEquipCOMNaked(EquipConfig.EQUIP data, C_Weapon equip)
    {
        return data.COM + (int)(data.COMGrow * (equip.LV - 1));
    }
    public static int CalculateEquipLUCKNaked(EquipConfig.EQUIP data)
    {
        return data.LUCK;
    }


    // CHARACTER PROPERTY 刷新信息
    public static string GetEquipIcon(EquipConfig.EQUIP data, bool isMale)
    {
        // Equipment 1001 has gendered icon variants chosen by suffix; all other equipment uses
        // Icon unchanged.
        if (data.ID == 1001)
        {
            return isMale ? data.Icon + "_male" : data.Icon + "_female";
        }
        else
        {
            return data.Icon;
        }
    }

    public static PROPERTY_VALUE GetEquipAdditionProperty(C_WeaponAbility weaponProperty)
    {
        return new PROPERTY_VALUE()
        {
            ATK = weaponProperty.Atk,
            DEF = weaponProperty.Def,
            MIG = weaponProperty.Mig,
            AGI = weaponProperty.Agi,
            HPCOM = weaponProperty.Com,
            LUCK = weaponProperty.Luk
        };
    }



    // Zone# 武器强化
    public static int CalculateEquipLevelUpNum(EquipConfig.EQUIP data, C_Weapon equip, int exp, int humanLevel)
    {
        int modifiedLevel = 0;  // 对应升级数目
        int maxLevel = humanLevel;  // 最高等级

        // Despite its name, equipLevel holds experience: the weapon's stored Exp, plus the added
        // amount when below the cap.
        int equipLevel = equip.Exp;   // 武器实际经验
        // At or above the cap given by humanLevel no experience is applied and 0 is returned.
        if (equip.LV < maxLevel)
        {
            equipLevel = equipLevel + exp;
            int equipLevelNeed = EquipConfig.EquipExpDict[equip.LV].Exp;
            // EquipExpDict[n].Exp is the experience needed to leave level n, and -1 marks a level
            // with no further step. Example: LV 3, Exp 50, exp 200, needs 100, 120, 150 for levels
            // 3 to 5, cap 10. The pool of 250 pays 100, then 120, leaves 30 short of 150, and the
            // result is 2.
            while (equipLevelNeed != -1 && equipLevel >= equipLevelNeed && equip.LV + modifiedLevel < maxLevel)
            {
                modifiedLevel = modifiedLevel + 1;
                equipLevel = equipLevel - equipLevelNeed;
                equipLevelNeed = EquipConfig.EquipExpDict[equip.LV + modifiedLevel].Exp;
            }
        }
        // Only the number of levels gained is returned; leftover experience is not kept here.
        return modifiedLevel;
    }

    public static int CalculateEquipATKToAdd(EquipConfig.EQUIP data, C_Weapon equip, int levelUpNum)
    {
        // Growth for all gained levels is computed in one product and truncated once.
        return (int)(data.ATKGrow * levelUpNum) ;
    }
    public static int CalculateEquipDEFToAdd(EquipConfig.EQUIP data, C_Weapon equip, int levelUpNum)
    {
        return (int)(data.DEFGrow * levelUpNum) ;
    }
    public static int CalculateEquipMIGToAdd(EquipConfig.EQUIP data, C_Weapon equip, int levelUpNum)
    {
        return (int)(data.MIGGrow * levelUpNum) ;
    }
    public static int CalculateEquipAGIToAdd(EquipConfig.EQUIP data, C_Weapon equip, int levelUpNum)
    {
        return (int)(data.AGIGrow * levelUpNum) ;
    }
    public static int CalculateEquipCOMToAdd(EquipConfig.EQUIP data, C_Weapon equip, int levelUpNum)
    {
        return (int)(data.COMGrow * levelUpNum) ;
    }
    public static int CalculateEquipLUCKToAdd(EquipConfig.EQUIP data, C_Weapon equip, int levelUpNum)
    {
        // Luck never grows with upgrades, matching CalculateEquipLUCKNaked, which has no growth
        // term.
        return 0;
    }



    public static string ConvertFriendRequestResultType(FRIEND_REQUEST_RESULT_TYPE resultType)
    {
        // Each result maps to a fixed ScriptConfig text ID; unlisted results give an empty string.
        switch (resultType)
        {
            case FRIEND_REQUEST_RESULT_TYPE.Success:
                return ScriptConfig.GetText(483);
            case FRIEND_REQUEST_RESULT_TYPE.User_Not_Exist:
                return ScriptConfig.GetText(484);
            case FRIEND_REQUEST_RESULT_TYPE.Wait_List_Full:
                return ScriptConfig.GetText(485);
            case FRIEND_REQUEST_RESULT_TYPE.Already_Applied:
                return ScriptConfig.GetText(486);
            case FRIEND_REQUEST_RESULT_TYPE.Already_Friends:
                return ScriptConfig.GetText(487);
            case FRIEND_REQUEST_RESULT_TYPE.Too_Frequent:
                return ScriptConfig.GetText(488);
            case FRIEND_REQUEST_RESULT_TYPE.Input_Invalid:
                return ScriptConfig.GetText(489);
            case FRIEND_REQUEST_RESULT_TYPE.FRIEND_NUM_FULL:
                return ScriptConfig.GetText(509);
            default:
                return string.Empty;
        }
    }

    public static string GetInternationalNumber(int num)
    {
        // "N0" uses group separators, no decimals and the current culture, e.g. 1234567 becomes
        // "1,234,567" under an English culture.
        return num.ToString("N0");
    }

    public static string GetInternationalNumber(long num)
    {
        return num.ToString("N0");
    }

    public static string GetHegemonyNobilityName(int nobility)
    {
        // Ranks 1 to 8 map to consecutive text IDs; others give an empty string.
        switch (nobility)
        {
            case 1:
                return ScriptConfig.GetText(450);
            case 2:
                return ScriptConfig.GetText(451);
            case 3:
                return ScriptConfig.GetText(452);
            case 4:
                return ScriptConfig.GetText(453);
            case 5:
                return ScriptConfig.GetText(454);
            case 6:
                return ScriptConfig.GetText(455);
            case 7:
                return ScriptConfig.GetText(456);
            case 8:
                return ScriptConfig.GetText(457);
            default:
                return string.Empty;
        }
    }

    public static string GetHegemonyLevelName(int level)
    {
        // Levels 1 to 5 become Roman numerals; others give an empty string.
        switch (level)
        {
            case 1:
                return "I";
            case 2:
                return "II";
            case 3:
                return "III";
            case 4:
                return "IV";
            case 5:
                return "V";
            default:
                return string.Empty;
        }
    }

    public static PROPERTY_VALUE CalculateMasterPropertyValue(C_PvPOpponent opponentInfo)
    {
        // 获取武器加成
        PROPERTY_VALUE equipProperty = new PROPERTY_VALUE();
        // Accumulation starts from the opponent's AdditionProperty; weapon and master-level stats
        // are then added onto it.
        equipProperty = opponentInfo.AdditionProperty;

        // 传入主角不同等级的上限
        MasterConfig.MASTER_INFO masterStepData = MasterConfig.MasterInfoDict[opponentInfo.Level];

        // 武器属性
        for (int i = 0; i < opponentInfo.EquippedWeapons.Count; i++)
        {
            // A temporary weapon with only ID and level set is enough for the naked equipment
            // formulas, which read only LV from it.
            C_Weapon tempWeapon = new C_Weapon();
            tempWeapon.ItemID = opponentInfo.EquippedWeapons[i].ID;
            tempWeapon.LV = opponentInfo.EquippedWeapons[i].Level;
            // Weapons whose ID is not in EquipDict are skipped and contribute nothing.
            if (EquipConfig.EquipDict.ContainsKey(tempWeapon.ItemID))
            {
                // 武器属性累加
                EquipConfig.EQUIP hero_equip_data = EquipConfig.EquipDict[tempWeapon.ItemID];
                equipProperty.ATK = equipProperty.ATK + DataProcessing.CalculateEquipATKNaked(hero_equip_data, tempWeapon);
                equipProperty.AGI = equipProperty.AGI + DataProcessing.CalculateEquipAGINaked(hero_equip_data, tempWeapon);
                equipProperty.DEF = equipProperty.DEF + DataProcessing.CalculateEquipDEFNaked(hero_equip_data, tempWeapon);
                equipProperty.MIG = equipProperty.MIG + DataProcessing.CalculateEquipMIGNaked(hero_equip_data, tempWeapon);
                equipProperty.HPCOM = equipProperty.HPCOM + DataProcessing.CalculateEquipCOMNaked(hero_equip_data, tempWeapon);
                // Luck is added flat from config, with no level growth.
                equipProperty.LUCK = equipProperty.LUCK + hero_equip_data.LUCK;
            }

        }

        // Base stats for the opponent's master level are added last, with the config's COM feeding
        // HPCOM.
        equipProperty.ATK = equipProperty.ATK + masterStepData.ATK;
        equipProperty.AGI = equipProperty.AGI + masterStepData.AGI;
        equipProperty.DEF = equipProperty.DEF + masterStepData.DEF;
        equipProperty.MIG = equipProperty.MIG + masterStepData.MIG;
        equipProperty.HPCOM = equipProperty.HPCOM + masterStepData.COM;
        return equipProperty;
    }
}
