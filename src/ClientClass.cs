/*
 * Converts game server messages into the client's C_ model objects, and builds the request
 * messages the client sends back. Each top-level builder copies its scalar fields and hands every
 * nested message to the matching smaller builder, so one call such as S2C_Build_EnterGameChar fans
 * out into a tree of calls. When an optional part is absent, the code follows a few patterns: an
 * empty object, a -1 identifier (cards, stage state, bosses), or an unset property. A few builders
 * compute values instead of copying them: level-up detection, the any-reward flag, the handbook
 * bit decoding and the hegemony refresh deadline. The class keeps no state, and none of the
 * methods depends on being called in a particular order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Static converters between the lanmetia protocol messages and the client C_ objects. The S2C
/// methods read server messages, and the C2S methods build requests. Each call returns a new object
/// and holds no state.
/// </summary>
public class ClientClass
{
    #region S2C Build功能


    /// <summary>
    /// Builds the whole player snapshot sent on entering the game. Scalar fields are copied
    /// directly, and each sub-collection goes to its own builder below. Those builders read their
    /// argument's members without a null check, so weapons, cards, items, stages, formations,
    /// contSign and handbook are expected in the message. stageState is the exception, because
    /// S2C_Build_StageStateBrief turns a missing value into StageID -1.
    /// </summary>
    public static C_PlayerInfo S2C_Build_EnterGameChar(lanmetia.EnterGameCharProto proto)
    {
        C_PlayerInfo playerInfo = new C_PlayerInfo();
        playerInfo.ID = proto.cid;
        playerInfo.Name = proto.name;
        playerInfo.IsMale = proto.isMale;
        playerInfo.Lv = proto.lv;
        playerInfo.Exp = proto.exp;
        playerInfo.Icon = proto.icon;
        // ToArray gives Honours its own array, so a later change to the proto's repeated field
        // does not reach the player object.
        playerInfo.Honours = proto.honours.ToArray();
        playerInfo.Gold = proto.gold;
        playerInfo.Crystal = proto.crystal;
        playerInfo.Diamond = proto.diamond;
        playerInfo.Stamina = proto.stamina;
        playerInfo.Energy = proto.energy;

        // Weapons, cards, items and the rest are each built into new C_ objects, so the returned
        // player shares no collection instances with the proto.
        playerInfo.Weapons = S2C_Build_Weapons(proto.weapons);
        playerInfo.Cards = S2C_Build_Cards(proto.cards);
        playerInfo.Items = S2C_Build_Items(proto.items);
        playerInfo.Stages = S2C_Build_Stages(proto.stages);
        playerInfo.StageState = S2C_Build_StageStateBrief(proto.stageState);
        playerInfo.Formations = S2C_Build_Formations(proto.formations);
        playerInfo.ContSign = S2C_Build_ContSign(proto.contSign);


        // The three time values are copied unchanged. Regeneration of stamina and energy is worked
        // out elsewhere from these values.
        playerInfo.CurrentTime = proto.currentTime;
        playerInfo.LastStaminaUseTime = proto.lastStaminaUseTime;
        playerInfo.LastEnergyUseTime = proto.lastEnergyUseTime;

        // GuideList is created before the null test, so callers get an empty list rather than null
        // when the server sends no guide values.
        playerInfo.GuideList = new List<int>();
        if (proto.guide != null)
            playerInfo.GuideList.AddRange(proto.guide.values);
        // The handbook bit sets are decoded by S2C_Build_Handbook through FromByteArray. The bit
        // order is described at that method.
        playerInfo.Handbook = S2C_Build_Handbook(proto.handbook);
        playerInfo.totalRecharge = proto.totalRecharge;
        // Same pattern as GuideList: rechargeRecordsList is never null, and it is empty when the
        // recharge message is missing.
        playerInfo.rechargeRecordsList = new List<int>();
        if (proto.recharge != null)
            playerInfo.rechargeRecordsList.AddRange(proto.recharge.values);

        return playerInfo;
    }

    /// <summary>
    /// Copies the two extra login fields, the FB shared flag and the update URL, without any check.
    /// </summary>
    public static C_PlayerExtraInfo S2C_Build_EnterGameCharExtra(lanmetia.EnterGameCharExtraProto proto)
    {
        return new C_PlayerExtraInfo()
        {
            FBShared = proto.fbShared,
            UpdateUrl = proto.updateUrl,
        };
    }

    /// <summary>
    /// The user info arrives as one string and is stored as userInfoJson without being parsed here,
    /// together with the session value.
    /// </summary>
    public static C_LogInUserInfo S2C_Build_LogInUserInfo(lanmetia.LoginUserInfoProto proto)
    {
        return new C_LogInUserInfo()
        {
            session = proto.session,
            userInfoJson = proto.userInfo,
        };
    }

    /// <summary>
    /// Builds the weapon inventory. Every weapon goes through S2C_Build_Weapon in server order,
    /// followed by the equipped ids and the combined ability values.
    /// </summary>
    public static C_Weapons S2C_Build_Weapons(lanmetia.WeaponsProto proto)
    {
        C_Weapons m = new C_Weapons();
        for (int i = 0; i < proto.weapons.Count; i++)
        {
            m.Weapons.Add(S2C_Build_Weapon(proto.weapons[i]));
        }
        // equippedIds must be present, because its values list is read directly.
        for (int i = 0; i < proto.equippedIds.values.Count; i++)
        {
            // Equipped ids are written by index instead of appended. EquippedIDs must therefore
            // already hold at least as many slots as the server sends. For example, three values
            // fill slots 0, 1 and 2.
            m.EquippedIDs[i] = proto.equippedIds.values[i];
        }
            
        // The ability block is built by S2C_Build_WeaponAbility, which reads attributeAbility
        // without a null check.
        m.WeaponAbility = S2C_Build_WeaponAbility(proto.attributeAbility);
        return m;
    }


    /// <summary>
    /// The protocol's id field becomes ItemID. Level, exp and the equipped flag are copied as sent.
    /// </summary>
    public static C_Weapon S2C_Build_Weapon(lanmetia.WeaponProto proto)
    {
        return new C_Weapon()
        {
            ItemID = proto.id,
            LV = proto.lv,
            Exp = proto.exp,
            Equipped = proto.equipped,
        };
    }

    /// <summary>
    /// Owned cards and market cards both pass through S2C_Build_Card but are kept in separate
    /// lists. Each list keeps the server's order.
    /// </summary>
    public static C_Cards S2C_Build_Cards(lanmetia.CardsProto proto)
    {
        C_Cards m = new C_Cards();
        for (int i = 0; i < proto.cards.Count; i++)
        {
            m.Cards.Add(S2C_Build_Card(proto.cards[i]));
        }

        for (int i = 0; i < proto.cardsInMarket.Count; i++)
        {
            m.CardsInMarket.Add(S2C_Build_Card(proto.cardsInMarket[i]));
        }
        // Copies the next instance id, best card id and card limit as the server reports them. The
        // client does not derive them from the card lists.
        m.NextCardInstanceID = proto.nextCardInstId;
        m.BestCardId = proto.bestCardId;
        m.CardNumLimit = proto.cardNumLimit;
        return m;
    }

    /// <summary>
    /// Converts one card message into a C_Card, copying identity, level, experience, awake count,
    /// the five train values and the lock end time.
    /// </summary>
    public static C_Card S2C_Build_Card(lanmetia.CardProto proto)
    {
        C_Card m = new C_Card();
        // A missing card becomes a placeholder with ItemID -1, and every other field keeps its
        // default. S2C_Build_RewardItem depends on this, because it passes cardFromMarket even
        // when the reward has no card.
        if (proto == null)
        {
            m.ItemID = -1;
            return m;
        }
        m.ItemID = proto.id;
        m.InstanceID = proto.instId;
        m.GlobalID = proto.globalId;
        m.Level = proto.level;
        // The protocol field experience maps to Exp, and instId maps to InstanceID.
        m.Exp = proto.experience;
        m.AwakeTime = proto.awakeTime;
        m.HPTrain = proto.HPTrain;
        m.ATKTrain = proto.ATKTrain;
        m.DEFTrain = proto.DEFTrain;
        m.MIGTrain = proto.MIGTrain;
        m.AGITrain = proto.AGITrain;
        m.LockEndTime = proto.lockEndTime;
        return m;
    }

    /// <summary>
    /// Item list in server order. Each entry is just an item id and a count built by
    /// S2C_Build_Item.
    /// </summary>
    public static C_Items S2C_Build_Items(lanmetia.ItemsProto proto)
    {
        C_Items m = new C_Items();
        for (int i = 0; i < proto.items.Count; i++)
        {
            m.Items.Add(S2C_Build_Item(proto.items[i]));
        }
        return m;
    }

    /// <summary>
    /// Maps id to ItemID and num to Num. The count is not checked.
    /// </summary>
    public static C_Item S2C_Build_Item(lanmetia.ItemProto proto)
    {
        return new C_Item()
        {
            ItemID = proto.id,
            Num = proto.num
        };
    }

    /// <summary>
    /// Maps the snake_case protocol fields one to one onto the ability properties. Example:
    /// friend_limit becomes FriendLimit and box_crystal becomes BoxCrystal. No value is adjusted.
    /// </summary>
    public static C_WeaponAbility S2C_Build_WeaponAbility(lanmetia.WeaponAbilityProto proto)
    {
        return new C_WeaponAbility()
        {
            Atk = proto.atk,
            Def = proto.def,
            Mig = proto.mig,
            Agi = proto.agi,
            Com = proto.com,
            Luk = proto.luk,
            FriendLimit = proto.friend_limit,
            BagLimit = proto.bag_limit,
            StaminaLimit = proto.stamina_limit,
            RemoveComradeLimit = proto.remove_comrade_limit,
            CardExp = proto.card_exp,
            BoxGold = proto.box_gold,
            BoxCrystal = proto.box_crystal
        };
    }

    /// <summary>
    /// Each entry in changes is wrapped in a C_IntPair made from the proto entry, in order. The
    /// pair's layout belongs to C_IntPair.
    /// </summary>
    public static C_WeaponAbilityChange S2C_Build_WeaponAbilityChange(lanmetia.WeaponAbilityChangeProto proto)
    {
        C_WeaponAbilityChange m = new C_WeaponAbilityChange();
        for (int i = 0; i < proto.changes.Count; i ++)
        {
            m.WeaponAbilityChange.Add(new C_IntPair(proto.changes[i]));
		}
		return m;
	}

    /// <summary>
    /// useInfo is passed straight to the C_IntPair constructor, so this message is expected to
    /// carry it.
    /// </summary>
    public static C_ItemUseResult S2C_Build_ItemUseResult(lanmetia.ItemUseResultProto proto)
    {
        return new C_ItemUseResult()
        {
            Result = proto.result,
            UseInfo = new C_IntPair(proto.useInfo)
        };
    }

    /// <summary>
    /// Builds stage progress. The opened stages, the PvP daily rewards taken and the rewards taken
    /// are appended from their value lists, so all three lists must be present.
    /// </summary>
    public static C_Stages S2C_Build_Stages(lanmetia.StagesProto proto)
    {
        C_Stages g = new C_Stages();
        g.CurrentStageID = proto.currentStageId;
        g.PvPContNum = proto.pvpContNum;
        g.PvPDailyContNum = proto.pvpDailyContNum;
        g.OpenedStageList.AddRange(proto.openedStageList.values);
        g.PvPDailyRewardGotten.AddRange(proto.pvpDailyRewardGotten.values);
        g.RewardGottenList.AddRange(proto.rewardGottenList.values);
        // Every IntIntProto pair becomes one entry in SmallStageExploreNum. intValue1 is the key
        // and intValue2 the value. Example: (1203, 4) records 4 for key 1203.
        for (int i = 0; i < proto.stageIdExploreNum.Count; i++)
        {
            lanmetia.IntIntProto item = proto.stageIdExploreNum[i];
            g.SmallStageExploreNum.Add(item.intValue1, item.intValue2);
        }
        // The daily stage block is built by S2C_Build_DailyStageInfo, which reads its activity
        // list directly.
        g.DailyStageInfo = S2C_Build_DailyStageInfo(proto.dailyStage);
        return g;
    }

    /// <summary>
    /// Builds the brief state of the stage in progress: ids, the block list and the current HP
    /// pairs.
    /// </summary>
    public static C_StageStateBrief S2C_Build_StageStateBrief(lanmetia.StageStateBriefProto proto)
    {
        C_StageStateBrief ss = new C_StageStateBrief();
        // When no stage is in progress the result is a placeholder with StageID -1. Callers test
        // that value instead of testing for null.
        if (proto == null)
        {
            ss.StageID = -1;
            return ss;
        }
        ss.StageID = proto.stageId;
        // The integer stageType is cast to ACTIVITY_TYPE without a range check. A number the enum
        // does not define is kept as an unnamed enum value.
        ss.StageType = (ACTIVITY_TYPE)proto.stageType;
        ss.FormationID = proto.formationId;
        ss.CurrentBlockIndex = proto.currentBlockIndex;
        ss.Energy = proto.energy;
        ss.GoldBoxNum = proto.goldBoxNum;
        ss.EnemyAttributeX = proto.enemyAttributeX;
        // Blocks are added in the order received, each through S2C_Build_StageBlockBrief.
        for(int i = 0; i < proto.blocks.Count; i++)
        {
            ss.Blocks.Add(S2C_Build_StageBlockBrief(proto.blocks[i]));
        }
        // Each current-HP entry is wrapped as a C_KeyPair. curHps must be present, because its
        // values are read directly.
        for (int i = 0; i < proto.curHps.values.Count; i++)
        {
            ss.CurHps.Add(new C_KeyPair(proto.curHps.values[i]));
        }

        return ss;
    }

    public static C_StageBlockBrief S2C_Build_StageBlockBrief(lanmetia.StageBlockBriefProto proto)
    {
        // Awaken is true only when the server sends exactly 1. A value of 0, 2 or any other number
        // gives false. The type is cast to EVENT_TYPE without a check.
        return new C_StageBlockBrief()
        {
            Index = proto.index,
            Type = (EVENT_TYPE)proto.type,
            EnemyID = proto.enemyId,
            Awaken = proto.awaken == 1
        };
    }

    /// <summary>
    /// Each daily activity becomes a C_DailyStage in server order. An empty activity list gives an
    /// empty DailyStageList.
    /// </summary>
    public static C_DailyStageInfo S2C_Build_DailyStageInfo(lanmetia.DailyStageInfoProto proto)
    {
        C_DailyStageInfo ss = new C_DailyStageInfo();
        
        for (int i = 0; i < proto.activity.Count; i++)
        {
            C_DailyStage ds = S2C_Build_DailyStage(proto.activity[i]);
            ss.DailyStageList.Add(ds);
        }
        
        return ss;
    }

    /// <summary>
    /// Copies the remaining and maximum attempts, the next allowed attack time and the opened
    /// difficulty for one daily activity.
    /// </summary>
    public static C_DailyStage S2C_Build_DailyStage(lanmetia.DailyStageProto proto)
    {
        return new C_DailyStage()
        {
            ActivityID = proto.activityId,
            LeftNum = proto.leftNum,
            MaxNum = proto.maxNum,
            NextAttackTime = proto.nextAttackTime,
            OpenedDifficulty = proto.openedDifficulty,
        };
    }

    /// <summary>
    /// Assembles the start-of-battle reply for a daily stage. The enemy and level-status builders
    /// both accept null and return empty objects, so a failed request with neither part still gives
    /// a usable result.
    /// </summary>
    public static C_DailyStageAttackResult S2C_Build_DailyStageAttackResult(lanmetia.DailyStageAttackResultProto proto)
    {
        return new C_DailyStageAttackResult()
        {
            Result = proto.result,
            Enemy = S2C_Build_StageBattleBlockEnemy(proto.enemy),
            FormationID = proto.formationId,
            Seed = proto.seed,
            LevelStatus = S2C_Build_LevelStatus(proto.levelStatus),
            AcitivityID = proto.activityId,
            Difficulty = proto.difficulty,
        };
    }

    /// <summary>
    /// Result of finishing a daily stage. expGain is appended as is, and level-ups and rewards go
    /// through builders that return empty objects for null.
    /// </summary>
    public static C_DailyStageAttackCompleteResult S2C_Build_DailyStageAttackCompleteResult(lanmetia.DailyStageAttackCompleteResultProto proto)
    {
        C_DailyStageAttackCompleteResult m = new C_DailyStageAttackCompleteResult();

        m.Result = proto.result;
        m.Winner = proto.winner;
        m.ExpGain.AddRange(proto.expGain);
        m.LevelUpCards = S2C_Build_CardsLevelUp(proto.levelupCards);
        m.Reward = S2C_Build_Reward(proto.reward);
        m.DropCardID = proto.dropCardId;
        m.CatchRate = proto.catchRate;
        m.ActivityID = proto.activityId;
        m.Difficulty = proto.difficulty;

        return m;
    }
    /// <summary>
    /// Copies the last used formation id and builds every formation in order.
    /// </summary>
    public static C_Formations S2C_Build_Formations(lanmetia.FormationsProto proto)
    {
        C_Formations lf = new C_Formations();
    
        lf.LastUsedFormationId = proto.lastUsedFormationId;

        for (int i = 0; i < proto.formations.Count; i++)
        {
            lf.Formations.Add(S2C_Build_Formation(proto.formations[i]));
        }

        return lf;
    }

    /// <summary>
    /// The slot-to-card assignments of a formation become C_KeyPair entries. slotCards must be
    /// present.
    /// </summary>
    public static C_Formation S2C_Build_Formation(lanmetia.FormationProto proto)
    {
        C_Formation f = new C_Formation();
        f.FormationID = proto.formationId;
        for (int i = 0; i < proto.slotCards.values.Count; i++)
        {
            f.SlotCards.Add(new C_KeyPair(proto.slotCards.values[i]));
        }
        return f;
    }

    /// <summary>
    /// Copies the sign-in month, count and last day, then builds each reward through
    /// S2C_Build_RewardItem in server order.
    /// </summary>
    public static C_ContSign S2C_Build_ContSign(lanmetia.ContSignProto proto)
    {
        C_ContSign cs = new C_ContSign();
        cs.SignMonth = proto.signMonth;
        cs.SignNum = proto.signNum;
        cs.LastSignDay = proto.lastSignDay;
        
    
        for (int i = 0; i < proto.rewards.Count; i++)
        {
            cs.Rewards.Add(S2C_Build_RewardItem(proto.rewards[i]));
        }
      
        return cs;
    }

    

   
    /// <summary>
    /// Builds the full content of one stage block when it is entered. Reward, enemy, hero level-up
    /// and stamina change are always built, because those builders handle their own cases. PvP,
    /// boss and player info are built only when present.
    /// </summary>
    public static C_StageBlock S2C_Build_StageBlock(lanmetia.StageBlockProto proto)
    {
        C_StageBlock sb = new C_StageBlock();
        sb.Index = proto.index;
        sb.Type = (EVENT_TYPE)proto.type;
        sb.ContentID = proto.contentId;
        sb.Seed = proto.seed;
        sb.Reward = S2C_Build_Reward(proto.reward);
        sb.Enemy = S2C_Build_StageBattleBlockEnemy(proto.enemy);
        // A missing levelupHero gives a C_MasterLevelUp with IsLevelUp false, so LevelUpMaster is
        // never null here.
        sb.LevelUpMaster = S2C_Build_HeroLevelUp(proto.levelupHero);
        // The three optional sub-messages stay at their default values when absent. Code that
        // reads them cannot assume a placeholder object.
        if (proto.pvpInfo != null) sb.PvpBrief = S2C_Build_PvPBrief(proto.pvpInfo);
        if(proto.bossInfo != null) sb.Boss = S2C_Build_Boss(proto.bossInfo);
        if(proto.playerInfo != null) sb.PlayerInfo = S2C_Build_StageBlockPlayer(proto.playerInfo);
        // Story lines are appended in order, so dialogue plays in the sequence the server sent.
        if (proto.story != null)
        {
            for (int i = 0; i < proto.story.words.Count; i++)
                sb.StoryItemList.Add(S2C_Build_StoryItem(proto.story.words[i]));
        }
        // eliteAPct is appended element by element to the existing EliteAPct list.
        sb.EliteAPct.AddRange(proto.eliteAPct);
        sb.EmptyBlockExp = proto.emptyBlockExp;
        // staminaInfo is read without a null check by S2C_Build_StaminaChange, so this message is
        // expected to carry it.
        sb.StaminaChange = S2C_Build_StaminaChange(proto.staminaInfo);
        return sb;
    }
     
    
    /// <summary>
    /// Maps one dialogue line onto the guide story structure: iconName becomes Icon, charName
    /// becomes Name, and pos and text are copied.
    /// </summary>
    public static GuideConfig.STORY_ITEM S2C_Build_StoryItem(lanmetia.WordProto proto)
    {
        return new GuideConfig.STORY_ITEM
        {
            Icon = proto.iconName,
            Name = proto.charName,
            Pos = proto.pos,
            Text = proto.text
        };

    }

    /// <summary>
    /// A missing reward gives an empty C_Reward instead of null. Many builders rely on this to pass
    /// optional reward fields through unchecked.
    /// </summary>
    public static C_Reward S2C_Build_Reward(lanmetia.RewardProto proto)
    {
        C_Reward r = new C_Reward();
        if (proto != null)
        {
            for (int i = 0; i < proto.items.Count; i++)
            {
                r.Items.Add(S2C_Build_RewardItem(proto.items[i]));
            }
        }

        return r;
    }

    /// <summary>
    /// The numeric type is cast to REWARD_ITEM_TYPE. CardFromMarket is always set, to ItemID -1
    /// when the reward has no market card.
    /// </summary>
    public static C_RewardItem S2C_Build_RewardItem(lanmetia.RewardItemProto proto)
    {
        return new C_RewardItem()
        {
            Type = (REWARD_ITEM_TYPE)proto.type,
            ID = proto.id,
            Num = proto.num,
            Level = proto.level,
            CardFromMarket = S2C_Build_Card(proto.cardFromMarket)
        };
    }

    

    /// <summary>
    /// A missing enemy list gives an empty C_StageBattleBlockEnemy.
    /// </summary>
    public static C_StageBattleBlockEnemy S2C_Build_StageBattleBlockEnemy(lanmetia.StageBattleBlockEnemyProto proto)
    {
        C_StageBattleBlockEnemy enemys = new C_StageBattleBlockEnemy();
        if (proto != null)
        {
            for (int i = 0; i < proto.enemies.Count; i++)
            {
                // Enemy IDs are 1-based positions in the list, not values from the server.
                // Example: the third enemy gets ID 3.
                enemys.Enemies.Add(S2C_Build_StageBattleEnemy(i+1, proto.enemies[i]));
            }
        }
        return enemys;
    }

    /// <summary>
    /// ID comes from the caller's index, while SlotID, CardID, Level and Awake are copied from the
    /// proto.
    /// </summary>
    public static C_StageBattleEnemy S2C_Build_StageBattleEnemy(int index, lanmetia.StageBattleEnemyProto proto)
    {
        return new C_StageBattleEnemy()
        {
            ID = index,
            SlotID = proto.slotId,
            CardID = proto.cardId,
            Level = proto.level,
            Awake = proto.awake
        };
    }
    /// <summary>
    /// Builds the reply to a revive request: the revive flag, block index, new seed, enemies and
    /// elite percentages.
    /// </summary>
    public static C_StageReviveResult S2C_Build_StageReviveResult(lanmetia.StageReviveResultProto proto)
    {
        C_StageReviveResult r = new C_StageReviveResult();
        r.Revive = proto.revive;
        r.Index = proto.index;
        r.Seed = proto.seed;
        r.Enemy = S2C_Build_StageBattleBlockEnemy(proto.enemy);
        r.EliteAPct.AddRange(proto.eliteAPct);
        // Enemy HPs are optional. Without them EnemyHps stays as the object created it.
        if (proto.enemyHps != null)
        {
            for (int i = 0; i < proto.enemyHps.values.Count; i++)
            {
                r.EnemyHps.Add(new C_KeyPair(proto.enemyHps.values[i]));
            }
        }
        return r;
    }

    /// <summary>
    /// Pairs a stage id with its exploration reward. A missing reward becomes empty.
    /// </summary>
    public static C_StageExploreReward S2C_Build_StageExploreReward(lanmetia.StageExploreRewardProto proto)
    {
        return new C_StageExploreReward()
        {
            StageID = proto.stageId,
            Reward = S2C_Build_Reward(proto.reward)
        };
    }
  

    /// <summary>
    /// Before and after values of one card's level and experience, copied unchanged.
    /// </summary>
    public static C_CardLevelUp S2C_Build_CardLevelUp(lanmetia.CardLevelUpProto proto)
    {
        return new C_CardLevelUp()
        {
            InstanceID = proto.cardInstId,
            OldLevel = proto.oldLevel,
            OldExp = proto.oldExp,
            NewLevel = proto.newLevel,
            NewExp = proto.newExp
        };
   }

    /// <summary>
    /// A missing level-up message gives an empty card list.
    /// </summary>
    public static C_CardsLevelUp S2C_Build_CardsLevelUp(lanmetia.CardsLevelUpProto proto)
    {
        C_CardsLevelUp cardsLevelUp = new C_CardsLevelUp();
        if (proto != null)
        {
            for (int i = 0; i < proto.cards.Count; i++)
            {
                cardsLevelUp.Cards.Add(S2C_Build_CardLevelUp(proto.cards[i]));
            }
        }
        
        return cardsLevelUp;
    }

    /// <summary>
    /// Detects a hero level-up by comparing the old and new level.
    /// </summary>
    public static C_MasterLevelUp S2C_Build_HeroLevelUp(lanmetia.HeroLevelUpProto proto)
    {
        C_MasterLevelUp m = new C_MasterLevelUp();
        // Missing data means no level-up. The level and experience fields keep their defaults.
        if (proto == null)
        {
            m.IsLevelUp = false;
            return m;
        }

        m.OldLevel = proto.oldLevel;
        m.OldExp = proto.oldExp;
        m.NewLevel = proto.newLevel;
        m.NewExp = proto.newExp;
        // IsLevelUp is set only when the level changes. Example: old level 12 and new level 13
        // gives true. Experience gained within level 12 leaves the flag as the object was created.
        if (m.OldLevel != m.NewLevel)
            m.IsLevelUp = true;

        return m;
    }

    /// <summary>
    /// Copies the PvE battle outcome: winner, experience gains, card drop and catch rate, a
    /// surprise boss id, energy, level-ups and the card HPs after the fight.
    /// </summary>
    public static C_PveBattleResult S2C_Build_PveBattleResult(lanmetia.PveBattleResultProto proto)
    {
        C_PveBattleResult m = new C_PveBattleResult();
        m.Winner = proto.winner;
        m.ExpGain.AddRange(proto.expGain);
        m.DropCardId = proto.dropCardId;
        m.CatchRate = proto.catchRate;
        m.LevelUpCards = S2C_Build_CardsLevelUp(proto.levelupCards);
        m.SurpriseBossId = proto.surpriseBossId;
        m.Energy = proto.energy;
        m.LevelUpMaster = S2C_Build_HeroLevelUp(proto.levelupHero);
        // cardCurHps must be present. Each entry becomes a C_KeyPair.
        for (int i = 0; i < proto.cardCurHps.values.Count; i++)
        {
            m.CardCurHps.Add(new C_KeyPair(proto.cardCurHps.values[i]));
        }

        return m;
    }

    /// <summary>
    /// Builds the stage-complete rewards and records whether any reward exists at all.
    /// </summary>
    public static C_StageComplete S2C_Build_StageComplete(lanmetia.StageCompleteProto proto)
    {
        // rewardCount sums the items across the completion reward and every gold box.
        int rewardCount = 0;
        C_StageComplete m = new C_StageComplete();
        m.CompleteReward = S2C_Build_Reward(proto.exploreReward);
        rewardCount = m.CompleteReward.Items.Count;

        for (int i = 0; i < proto.goldBoxes.Count; i ++ )
        {
            C_Reward reward = S2C_Build_Reward(proto.goldBoxes[i]);
            m.GoldBoxes.Add(reward);
            rewardCount += reward.Items.Count;
        }
        // IsExitReward is true when any reward item exists. Example: a completion reward with 0
        // items and boxes with 1 and 2 items give 3, so the flag is true. With no items in any of
        // them it is false.
        m.IsExitReward = rewardCount > 0;

        // The list of newly opened stages is optional. Without it StageOpenIDs stays as created.
        if(proto.stageOpenIds != null)
            m.StageOpenIDs.AddRange(proto.stageOpenIds.values);

        return m;
    }

    /// <summary>
    /// Copies the id, name, level, icon and help type and value of the other player met on a stage
    /// block.
    /// </summary>
    public static C_StageBlockPlayer S2C_Build_StageBlockPlayer(lanmetia.StageBlockPlayerProto proto)
    {
        C_StageBlockPlayer m = new C_StageBlockPlayer();

        m.PlayerID = proto.playerId;
        m.PlayerName = proto.playerName;
        m.PlayerLevel = proto.playerLevel;
        m.PlayerIcon = proto.playerIcon;
        m.HelpType = proto.helpType;
        m.HelpValue = proto.helpValue;

        return m;
    }
     
    /// <summary>
    /// The awake count arrives as awakeTime and is stored as AwakeTimes, together with the new lock
    /// end time.
    /// </summary>
    public static C_CardAwakeResult S2C_Build_CardAwakeResult(lanmetia.CardAwakeResultProto proto)
    {
        C_CardAwakeResult m = new C_CardAwakeResult();
        m.CardInstanceID = proto.cardInstId;
        m.AwakeTimes = proto.awakeTime;
        m.LockEndTime = proto.lockEndTime;
        return m;
    }
     
    /// <summary>
    /// Copies the five train values of the card after strengthening, keyed by its instance id.
    /// </summary>
    public static C_CardStrengthenResult S2C_Build_CardStrengthenResult(lanmetia.CardStrengthenResultProto proto)
    {
        C_CardStrengthenResult m = new C_CardStrengthenResult();
        m.InstanceID = proto.cardInstId;
        m.AGITrain = proto.AGITrain;
        m.ATKTrain = proto.ATKTrain;
        m.DEFTrain = proto.DEFTrain;
        m.HPTrain = proto.HPTrain;
        m.MIGTrain = proto.MIGTrain;

        return m;
    }
     
    /// <summary>
    /// Selling cards returns gold plus any number of boxes. Each box is built as a C_Reward in
    /// server order.
    /// </summary>
    public static C_CardSoldResult S2C_Build_CardSoldResult(lanmetia.CardSoldResultProto proto)
    {
        C_CardSoldResult m = new C_CardSoldResult();
        m.Gold = proto.gold;
        for (int i = 0; i < proto.boxes.Count; i++)
        {
            m.Boxes.Add(S2C_Build_Reward(proto.boxes[i]));
        }

        return m;
    }

    /// <summary>
    /// Current level and experience of one card, by instance id.
    /// </summary>
    public static C_CardLevelExperience S2C_Build_CardLevelExperience(lanmetia.CardLevelExperienceProto proto)
    {
        C_CardLevelExperience m = new C_CardLevelExperience();
        m.CardInstanceID = proto.cardInstId;
        m.Level = proto.level;
        m.Experience = proto.experience;

        return m;
    }

    /// <summary>
    /// Current level of one weapon. No experience value is carried.
    /// </summary>
    public static C_WeaponLevelExperience S2C_Build_WeaponLevelExperience(lanmetia.WeaponLevelExperienceProto proto)
    {
        C_WeaponLevelExperience m = new C_WeaponLevelExperience();
        m.WeaponID = proto.weaponId;
        m.Level = proto.level;

        return m;
    }
    
    
    /// <summary>
    /// 构造商店
    /// </summary>
    public static C_Store S2C_Build_Store(lanmetia.StoreProto proto)
    {
        // storeType is copied as an integer. Card bags and items are built in two separate lists,
        // each in server order.
        C_Store store = new C_Store();
        store.StoreType = proto.storeType;

        for (int i = 0; i < proto.cardBags.Count; i++)
        {
            store.CardBags.Add(S2C_Build_StoreCardBag(proto.cardBags[i]));
        }

        for (int i = 0; i < proto.items.Count; i++)
        {
            store.Items.Add(S2C_Build_StoreItem(proto.items[i]));
        }

        return store;
    }

    /// <summary>
    /// 构造商品
    /// </summary>
    public static C_StoreItem S2C_Build_StoreItem(lanmetia.StoreItemProto proto)
    {
        // Copies every display and pricing field of one store item. The protocol field saleInfo
        // becomes SalesInfo, and bgId becomes BgID.
        return new C_StoreItem
        {
            ItemID = proto.itemId,
            Name = proto.name,
            Desc = proto.desc,
            BuyNumLeft = proto.buyNumLeft,
            BuyTimeLeft = proto.buyTimeLeft,
            RefreshType = proto.refreshType,
            Price = proto.price,
            OriginalPrice = proto.originalPrice,
            MultiBuyNum = proto.multiBuyNum,
            MultiBuyPrice = proto.multiBuyPrice,
            SalesInfo = proto.saleInfo,
            Status = proto.status,
            IconName = proto.iconName,
            IconBorder = proto.iconBorder,
            BgID = proto.bgId,
            BuyNumTotal = proto.buyNumTotal,
            priority = proto.priority,
        };

    }

    /// <summary>
    /// 构造商店卡包
    /// </summary>
    public static C_StoreCardBag S2C_Build_StoreCardBag(lanmetia.StoreCardBagProto proto)
    {
        // Copies the purchase limits, prices, display fields and priority of one card bag.
        C_StoreCardBag m = new C_StoreCardBag();
        m.CardBagID = proto.cardBagId;
        m.Name = proto.name;
        m.Desc = proto.desc;
        m.BuyNumLeft = proto.buyNumLeft;
        m.BuyTimeLeft = proto.buyTimeLeft;
        m.RefreshType = proto.refreshType;
        m.ConsumeItemID = proto.consumeItemId;
        m.DiamondPrice = proto.diamondPrice;
        m.MultiDrawNum = proto.multiDrawNum;
        m.MultiDrawPrice = proto.multiDrawPrice;
        m.SalesInfo = proto.saleInfo;
        m.Status = proto.status;
        m.IconType = proto.iconType;
        m.IconName = proto.iconName;
        m.IconBorder = proto.iconBorder;
        m.BgID = proto.bgId;
        m.BuyNumTotal = proto.buyNumTotal;
        m.priority = proto.priority;

        // The preview card ids are appended one by one. showCards must be present.
        for (int i = 0; i < proto.showCards.values.Count; i++ )
        {
            m.ShowCards.Add(proto.showCards.values[i]);
        }

        return m;
    }

    /// <summary>
    /// Result of buying a card bag. The drawn card ids are copied into a new list in the order
    /// received.
    /// </summary>
    public static C_BuyCardBagResult S2C_Build_StoreCardDrawed(lanmetia.StoreBuyCardBagResultProto proto)
    {
        C_BuyCardBagResult result = new C_BuyCardBagResult();
        result.result = proto.result;
        result.productID = proto.productId;
        result.buyNumLeft = proto.buyNumLeft;
        result.cardIDList = new List<int>();
        for (int i = 0; i < proto.card.values.Count; i++)
        {
            result.cardIDList.Add(proto.card.values[i]);
        }

        return result;
    }

    /// <summary>
    /// Result of buying an item. Each received product becomes a C_KeyPair in the new productList.
    /// </summary>
    public static C_BuyItemResult S2C_Build_StoreItemResult(lanmetia.StoreBuyItemResultProto proto)
    {
        C_BuyItemResult m = new C_BuyItemResult();
        m.result = proto.result;
        m.productID = proto.productId;
        m.buyNumLeft = proto.buyNumLeft;
        m.productList = new List<C_KeyPair>();
        for (int i = 0; i < proto.product.values.Count; i++)
        {
            m.productList.Add(new C_KeyPair(proto.product.values[i]));
        }

        return m;
    }

    /// <summary>
    /// Maps buyNumLeft to leftNum, so the client can update the remaining count of one product.
    /// </summary>
    public static C_StoreProductRefresh S2C_Build_StoreProductRefresh(lanmetia.StoreProductRefreshProto proto)
    {
        return new C_StoreProductRefresh()
        {
            productType = proto.productType,
            productID = proto.productId,
            leftNum = proto.buyNumLeft
        };
    }

    /// <summary>
    /// Builds each mystery store slot in order, then copies the diamond cost of refreshing the
    /// store.
    /// </summary>
    public static C_MysteryStore S2C_Build_MysteryStore(lanmetia.MysteryStoreProto proto)
    {
        C_MysteryStore m = new C_MysteryStore();
        m.itemList = new List<C_MysteryStoreItem>();
        for (int i = 0; i < proto.items.Count; i++)
        {
            m.itemList.Add(S2C_Build_MysteryItem(proto.items[i]));
        }

        m.refreshMysteryDiamondNum = proto.refreshMysteryDiamondNum;

        return m;
    }

    /// <summary>
    /// Copies the slot index, bought flag, currency, price and the granted type, id and count.
    /// </summary>
    public static C_MysteryStoreItem S2C_Build_MysteryItem(lanmetia.MysteryStoreItemProto proto)
    {
        C_MysteryStoreItem item = new C_MysteryStoreItem();
        item.index = proto.index;
        item.bought = proto.bought;
        item.currency = proto.currency;
        item.price = proto.price;
        item.type = proto.type;
        item.id = proto.id;
        item.num = proto.num;

        return item;
    }

    /// <summary>
    /// rewardItem stays unset when the reply carries no reward, for example on a failed purchase.
    /// Callers should check result first.
    /// </summary>
    public static C_MysteryStoreBuyResult S2C_Build_MysteryStoreBuyResult(lanmetia.MysteryStoreBuyResultProto proto)
    {
        C_MysteryStoreBuyResult m = new C_MysteryStoreBuyResult();
        m.result = proto.result;
        if(proto.reward != null)
            m.rewardItem = S2C_Build_RewardItem(proto.reward);

        return m;
    }

    /// <summary>
    /// A refresh reply returns the full new slot list, built the same way as in
    /// S2C_Build_MysteryStore.
    /// </summary>
    public static C_MysteryStoreRefreshResult S2C_Build_MysteryRefreshResult(lanmetia.MysteryStoreRefreshResultProto proto)
    {
        C_MysteryStoreRefreshResult m = new C_MysteryStoreRefreshResult();

        m.result = proto.result;
        m.itemList = new List<C_MysteryStoreItem>();
        for (int i = 0; i < proto.items.Count; i++)
        {
            m.itemList.Add(S2C_Build_MysteryItem(proto.items[i]));
        }

        return m;
    }

    /// <summary>
    /// Builds all four relation lists through S2C_Build_BriefPlayers, which returns an empty list
    /// for a missing part. removeComradeTimeLeft is stored as removeComradeNumLeft.
    /// </summary>
    public static C_Relation S2C_Build_Relation(lanmetia.RelationProto proto)
    {
        return new C_Relation
        {
            friends = S2C_Build_BriefPlayers(proto.friends),
            beFriendRequests = S2C_Build_BriefPlayers(proto.beFriendRequests),
            comrades = S2C_Build_BriefPlayers(proto.comrades),
            beComradeRequests = S2C_Build_BriefPlayers(proto.beComradeRequests),
            removeComradeNumLeft = proto.removeComradeTimeLeft,
            friendNumLimit = proto.friendNumLimit
        };
    }

    /// <summary>
    /// A missing player list gives an empty C_BriefPlayers, not null.
    /// </summary>
    public static C_BriefPlayers S2C_Build_BriefPlayers(lanmetia.BriefPlayersProto proto)
    {
        C_BriefPlayers m = new C_BriefPlayers();
        if (proto != null)
        {
            for (int i = 0; i < proto.players.Count; i++)
            {
                m.players.Add(S2C_Build_BriefPlayer(proto.players[i]));
            }
        }

        return m;
    }

    /// <summary>
    /// Honours are appended into the existing list, and recommendType is cast to RECOMMEND_TYPE
    /// without a range check.
    /// </summary>
    public static C_BriefPlayer S2C_Build_BriefPlayer(lanmetia.BriefPlayerProto proto)
    {
        C_BriefPlayer m = new C_BriefPlayer();
        m.ID = proto.id;
        m.Name = proto.name;
        m.IsMale = proto.isMale;
        m.Level = proto.level;
        m.Icon = proto.icon;
        m.Honours.AddRange(proto.honours);
        m.LeaveTime = proto.leaveTime;
        m.IsFriend = proto.isFriend;
        m.InGame = proto.inGame;
        m.ComradeRank = proto.comradeRank;
        m.ComradeScore = proto.comradeScore;
        m.ComradeSharedScore = proto.comradeSharedScore;

        m.RecommendType = (RECOMMEND_TYPE)proto.recommendType;

        return m;
    }

    /// <summary>
    /// A missing event info list gives an empty result.
    /// </summary>
    public static C_BriefPlayerEventInfos S2C_Build_BriefPlayerEventInfos(lanmetia.BriefPlayerEventInfosProto proto)
    {
        C_BriefPlayerEventInfos m = new C_BriefPlayerEventInfos();
        if (proto != null)
        {
            for (int i = 0; i < proto.eventInfos.Count; i++)
            {
                m.eventInfos.Add(S2C_Build_BriefPlayerEventInfo(proto.eventInfos[i]));
            }
        }

        return m;
    }

    /// <summary>
    /// Copies the comrade ranking values for one player id.
    /// </summary>
    public static C_BriefPlayerEventInfo S2C_Build_BriefPlayerEventInfo(lanmetia.BriefPlayerEventInfoProto proto)
    {
        C_BriefPlayerEventInfo m = new C_BriefPlayerEventInfo();
        m.ID = proto.id;
        m.ComradeRank = proto.comradeRank;
        m.ComradeScore = proto.comradeScore;
        m.ComradeSharedScore = proto.comradeSharedScore;


        return m;
    }

    /// <summary>
    /// unreadSystemNum and unreadUserNum map to the system and user unread counts.
    /// </summary>
    public static C_MailNum S2C_Build_MailNum(lanmetia.MailNumProto proto)
    {
        return new C_MailNum()
        {
            TotalNum = proto.totalNum,
            UnreadNum = proto.unreadNum,
            UnreadSystemMailNum = proto.unreadSystemNum,
            UnreadUserMailNum = proto.unreadUserNum
        };
    }

    /// <summary>
    /// Full mail. The reward is built through S2C_Build_Reward, so it is empty rather than null
    /// when the mail has none. The status stays a raw number here.
    /// </summary>
    public static C_Mail S2C_Build_Mail(lanmetia.MailProto proto)
    {
        return new C_Mail()
        {
            MailID = proto.mailId,
            Type = proto.type,
            FromId = proto.FromId,
            Title = proto.title,
            Desc = proto.description,
            reward = S2C_Build_Reward(proto.reward),
            Status = proto.status,
            SendTime = proto.sendTime,
            SenderName = proto.senderName
        };
    }

    public static C_MailBrief S2C_Build_MailBrief(lanmetia.MailBriefProto proto)
    {
        // In the brief form the status is cast to MAIL_STATUS_TYPE, unlike the full mail, and
        // HasReward comes from the server instead of from a reward object.
        return new C_MailBrief()
        {
            MailID = proto.mailId,
            Type = proto.type,
            FromID = proto.fromId,
            Title = proto.title,
            Status = (MAIL_STATUS_TYPE)proto.status,
            ShortDesc = proto.shortDesc,
            SendTime = proto.sendTime,
            SenderName = proto.senderName,
            HasReward = proto.hasReward
        };
    }

    /// <summary>
    /// Copies the type group and builds the mail briefs in server order.
    /// </summary>
    public static C_MailList S2C_Build_MailList(lanmetia.MailListProto proto)
    {
        C_MailList m = new C_MailList();
        m.TypeGroup = proto.typeGroup;
        for (int i = 0; i < proto.mailBriefs.Count; i++)
        {
            m.MailList.Add(S2C_Build_MailBrief(proto.mailBriefs[i]));
        }

        return m;
    }

    /// <summary>
    /// The reward collected from one mail, with its type group and id.
    /// </summary>
    public static C_MailGottenResult S2C_BuildMailGottenResult(lanmetia.MailGottenProto proto)
    {
        return new C_MailGottenResult()
        {
            typeGroup = proto.typeGroup,
            mailID = proto.mailId,
            reward = S2C_Build_Reward(proto.reward)
        };
    }

    /// <summary>
    /// referee and refereeName are stored as Refree and RefreeName. The status entries are built in
    /// order.
    /// </summary>
    public static C_Invitation S2C_Build_Invitation(lanmetia.InvitationProto proto)
    {
        C_Invitation m = new C_Invitation();
        m.Refree = proto.referee;
        m.RefreeName = proto.refereeName;
        m.InvitedPlayerNum = proto.invitedPlayerNum;
        for (int i = 0; i < proto.status.Count; i++)
        {
            m.Status.Add(S2C_Build_InviteStatus(proto.status[i]));
        }

        return m;
    }

    /// <summary>
    /// Reply to setting a referee: result code, referee id and reward.
    /// </summary>
    public static C_InvitationSetRefreeResult S2C_Build_InvitationSetRefree(lanmetia.InvitationSetRefereeResultProto proto)
    {
        return new C_InvitationSetRefreeResult()
        {
            result = proto.result,
            refereeID = proto.refereeId,
            reward = S2C_Build_Reward(proto.reward)
        };
    }

    public static C_InviteStatus S2C_Build_InviteStatus(lanmetia.InviteStatusProto proto)
    {
        // The reward is a single RewardItem, read without a null check on the reward message.
        return new C_InviteStatus()
        {
            SeriesId = proto.seriesId,
            CurrentLevel = proto.currentLevel,
            Status = proto.status,
            RequireLv = proto.requireLv,
            RequireRecharge = proto.requireRecharge,
            RequireNum = proto.requireNum,
            Reward = S2C_Build_RewardItem(proto.reward),
            MeetNum = proto.meetNum
        };
    }

    public static C_CouponReward S2C_Build_CouponReward(lanmetia.CouponRewardProto proto)
    {
        // Coupon result code and the reward, which is empty when the server sends none.
        return new C_CouponReward()
        {
            Result = proto.result,
            Reward = S2C_Build_Reward(proto.reward)
        };
    }

    public static C_RechargeStaticInfo S2C_Build_RechargeStaticInfo(lanmetia.RechargeStaticInfoProto proto)
    {
        // Each recharge tier pairs a required recharge amount with its reward items. Both levels
        // of lists are built in server order.
        C_RechargeStaticInfo info = new C_RechargeStaticInfo();
        info.rechargeItemStaticList = new List<C_RechargeItemStaticInfo>();
        for (int i = 0; i < proto.items.Count; i ++)
        {
            C_RechargeItemStaticInfo itemInfo = new C_RechargeItemStaticInfo();
            itemInfo.requireRechargeNum = proto.items[i].requireRechargeNum;
            itemInfo.rewardItemList = new List<C_RewardItem>();
            for(int j = 0; j < proto.items[i].rewardItems.Count; j ++)
            {
                itemInfo.rewardItemList.Add(S2C_Build_RewardItem(proto.items[i].rewardItems[j]));
            }
            info.rechargeItemStaticList.Add(itemInfo);
        }

        return info;
    }

    public static C_RechargeReward S2C_Build_RechargeReward(lanmetia.RechargeRewardProto proto)
    {
        // Result, tier amount and reward for claiming one recharge tier.
        return new C_RechargeReward()
        {
            result = proto.result,
            requireRechargeNum = proto.requireRechargeNum,
            reward = S2C_Build_Reward(proto.reward)
        };
    }

    public static C_WorldNotice S2C_Build_WorldNotice(lanmetia.WorldNoticeProto proto)
    {
        // Builds each world notice in order.
        C_WorldNotice m = new C_WorldNotice();
        for (int i = 0; i < proto.notices.Count; i++)
        {
            m.Notices.Add(S2C_Build_Notice(proto.notices[i]));
        }

        return m;
    }
    
    public static C_Notice S2C_Build_Notice(lanmetia.NoticeProto proto)
    {
        // The protocol tag goes into Type and the protocol type into BreifType. The two are
        // crossed by name, so keep this mapping when editing.
        C_Notice m = new C_Notice();
        m.ID = proto.id;
        m.Type = proto.tag;
        m.BreifType = proto.type;
        m.Title = proto.title;
        m.TitlePic = proto.titlePic;
        m.StartTime = proto.startTime;
        m.EndTime = proto.endTime;
        m.Content = proto.content;
        m.status = proto.status;

        // Index entries are appended in server order.
        for (int i = 0; i < proto.indexes.Count; i++)
        {
            m.Indexes.Add(S2C_Build_NoticeIndex(proto.indexes[i]));
        }
        return m;
    }
    
    public static C_NoticeIndex S2C_Build_NoticeIndex(lanmetia.NoticeIndexProto proto)
    {
        // Copies the id, name, content and type fields of one notice index entry, plus its extra
        // button type.
        return new C_NoticeIndex()
        {
            IndexID = proto.indexId,
            IndexName = proto.indexName,
            IndexContentType = proto.indexContentType,
            IndexType = proto.indexType,
            IndexContent = proto.indexContent,
            AdditionalButtonType = proto.additionalButtonType,
        };
    }

    public static C_WorldBroadcast S2C_Build_WorldBroadcast(lanmetia.WorldBroadcastProto proto)
    {
        // Builds each broadcast in order.
        C_WorldBroadcast m = new C_WorldBroadcast();
        for (int i = 0; i < proto.broadcasts.Count; i ++)
        {
            m.Broadcasts.Add(S2C_Build_Broadcast(proto.broadcasts[i]));
        }

        return m;
    }

    public static C_Broadcast S2C_Build_Broadcast(lanmetia.BroadcastProto proto)
    {
        // Copies the id, start and end time, play frequency, play count and content of one
        // broadcast.
        return new C_Broadcast()
        {
            BroadcastID = proto.id,
            StartTime = proto.startTime,
            EndTime = proto.endTime,
            PlayFrequent = proto.playFrequent,
            PlayNum = proto.playNum,
            Content = proto.content
        };
    }

    public static C_Stalls S2C_Build_Stalls(lanmetia.StallsProto proto)
    {
        // stallOpenLevel must be present, because its values are appended directly. The stall
        // password and its enabled flag are copied too.
        C_Stalls m = new C_Stalls();
        m.OwnerID = proto.ownerId;
        m.OwnerName = proto.ownerName;
        m.StallOpenLevel.AddRange(proto.stallOpenLevel.values);
        m.Password = proto.password;
        m.PasswordEnabled = proto.passwordEnabled;
        for (int i = 0; i < proto.stalls.Count; i++)
        {
            m.Stalls.Add(S2C_Build_Stall(proto.stalls[i]));
        }

        return m;
    }

    public static C_Stall S2C_Build_Stall(lanmetia.StallProto proto)
    {
        // Each stall has a provided and a required item, and both are built by
        // S2C_Build_StallItem.
        return new C_Stall()
        {
            StallID = proto.stallId,
            OrderID = proto.orderId,
            EndTime = proto.endTime,
            Provide = S2C_Build_StallItem(proto.provide),
            Require = S2C_Build_StallItem(proto.require),
        };
    }

    public static C_StallItem S2C_Build_StallItem(lanmetia.StallItemProto proto)
    {
        // The type is cast to STALL_ITEM_TYPE, and the protocol field gloablId maps to GlobalID.
        // The card fields only mean something when the item is a card.
        return new C_StallItem()
        {
            Type = (STALL_ITEM_TYPE)proto.type,
            ID = proto.id,
            Num = proto.num,
            GlobalID = proto.gloablId,
            Level = proto.level,
            Experience = proto.experience,
            AwakeTime = proto.awakeTime,
            HPTrain = proto.HPTrain,
            ATKTrain = proto.ATKTrain,
            DEFTrain = proto.DEFTrain,
            MIGTrain = proto.MIGTrain,
            AGITrain = proto.AGITrain
        };
    }


    public static C_SearchCardResult S2C_Build_SearchCardResult(lanmetia.SearchCardResultProto proto)
    {
        // Page numbers and the stalls on the current page of a card search.
        C_SearchCardResult m = new C_SearchCardResult();
        m.CurrentPageNum = proto.currentPageNum;
        m.TotalPageNum = proto.totalPageNum;
        for (int i = 0; i < proto.stalls.Count; i++)
        {
            m.Stalls.Add(S2C_Build_SearchCardStall(proto.stalls[i]));
        }

        return m;
    }

    public static C_SearchCardStall S2C_Build_SearchCardStall(lanmetia.SearchCardStallProto proto)
    {
        // Like a stall, but with the owner's id and name included, because results come from many
        // players.
        return new C_SearchCardStall()
        {
            OwnerID = proto.ownerId,
            OwnerName = proto.ownerName,
            OrderID = proto.orderId,
            EndTime = proto.endTime,
            Provide = S2C_Build_StallItem(proto.provide),
            Require = S2C_Build_StallItem(proto.require),
        };
    }

    /// <summary>
    /// 构建E券活动信息
    /// </summary>
    public static C_VitalityInfo S2C_Build_VitalityInfo(lanmetia.VitalityProto proto)
    {
        // Copies the current vitality value, then builds the reward tiers and the task items into
        // new lists.
        C_VitalityInfo m = new C_VitalityInfo();
        m.vitalityValue = proto.vitalityValue;

        m.vitalityRewardList = new List<C_VitalityReward>();
        for(int i = 0; i < proto.rewards.Count; i ++)
        {
            m.vitalityRewardList.Add(S2C_Build_VitalityReward(proto.rewards[i]));
        }

        m.vitalityItemList = new List<C_VitalityItem>();
        for(int i = 0; i < proto.items.Count; i ++)
        {
            m.vitalityItemList.Add(S2C_Build_VitalityItem(proto.items[i]));
        }

        return m;
    }

    public static C_VitalityReward S2C_Build_VitalityReward(lanmetia.VitalityRewardProto proto)
    {
        // The protocol field gotten becomes isClaimed.
        return new C_VitalityReward()
        {
            isClaimed = proto.gotten,
            requireValue = proto.requireValue,
            reward = S2C_Build_Reward(proto.reward)
        };
    }

    public static C_VitalityItem S2C_Build_VitalityItem(lanmetia.VitalityItemProto proto)
    {
        // itemType maps to type and desc to description. The current and maximum counts are
        // copied.
        return new C_VitalityItem()
        {
            type = proto.itemType,
            description = proto.desc,
            addVitality = proto.addVitality,
            currentNum = proto.currentNum,
            maxNum = proto.maxNum,
        };
    }

    public static C_VitalityGetReward S2C_Build_VitalityGetReward(lanmetia.VitalityGetRewardProto proto)
    {
        // Result code and reward for claiming one vitality tier.
        return new C_VitalityGetReward()
        {
            result = proto.result,
            reward = S2C_Build_Reward(proto.reward)
        };
    }

    /// <summary>
    /// 构建成就活动信息
    /// </summary>
    public static C_AchievementInfo S2C_Build_AchievementInfo(lanmetia.AchievementProto proto)
    {
        // Each achievement series is built in server order into a new list.
        C_AchievementInfo m = new C_AchievementInfo();
        m.achievementSeriesList = new List<C_AchievementSeries>();
        for(int i = 0; i < proto.series.Count; i ++)
        {
            m.achievementSeriesList.Add(S2C_Build_AchievmentSeries(proto.series[i]));
        }

        return m;
    }

    public static C_AchievementSeries S2C_Build_AchievmentSeries(lanmetia.AchievementSeriesProto proto)
    {
        // Copies the series id and name, then builds each achievement item.
        C_AchievementSeries m = new C_AchievementSeries();
        m.seriesID = proto.seriesId;
        m.seriesName = proto.seriesName;
        m.achievementItemList = new List<C_AchievementItem>();
        for(int i = 0; i < proto.items.Count; i ++)
        {
            m.achievementItemList.Add(S2C_Build_AchievementItem(proto.items[i]));
        }

        return m;
    }

    public static C_AchievementItem S2C_Build_AchievementItem(lanmetia.AchievementItemProto proto)
    {
        // desc maps to description, and the reward type, id and count are copied as plain values.
        return new C_AchievementItem()
        {
            id = proto.id,
            title = proto.title,
            description = proto.desc,
            currentNum = proto.currentNum,
            maxNum = proto.maxNum,
            achieved = proto.achieved,
            gotten = proto.gotten,
            rewardType = proto.rewardType,
            rewardID = proto.rewardId,
            rewardNum = proto.rewardNum
        };
    }

    public static C_AchievementReach S2C_Build_AchievementReach(lanmetia.AchievementReachProto proto)
    {
        // Achievements just reached, built the same way as in a series.
        C_AchievementReach m = new C_AchievementReach();
        m.achievementItemList = new List<C_AchievementItem>();
        for(int i = 0; i < proto.items.Count; i ++)
        {
            m.achievementItemList.Add(S2C_Build_AchievementItem(proto.items[i]));
        }

        return m;
    }

    public static C_AchievementGetReward S2C_AchiementGetRewardResult(lanmetia.AchievementGetRewardProto proto)
    {
        // Result code and reward for claiming an achievement.
        return new C_AchievementGetReward()
        {
            result = proto.result,
            reward = S2C_Build_Reward(proto.reward)
        };
    }

    /// 构建Activity信息
    public static C_TLActivityExchangeInfo S2C_Build_ActivityExchangeInfo(lanmetia.ActivityExchangeProto proto)
    {
        // Builds every exchange offer in server order into a new list.
        C_TLActivityExchangeInfo m = new C_TLActivityExchangeInfo();
        m.itemList = new List<C_TLActivityExchangeItem>();
        for(int i = 0; i < proto.items.Count; i ++)
        {
            m.itemList.Add(S2C_Build_ActivityExchangeItem(proto.items[i]));
        }

        return m;
    }

    public static C_TLActivityExchangeItem S2C_Build_ActivityExchangeItem(lanmetia.ActivityExchangeItemProto proto)
    {
        // The target item and each provided item are built as C_ActivityItem. target is read
        // without a null check.
        C_TLActivityExchangeItem m = new C_TLActivityExchangeItem();
        m.id = proto.id;
        m.endTime = proto.endTime;
        m.currentNum = proto.currentNum;
        m.maxNum = proto.maxNum;
        m.targetItem = S2C_Build_ActivityItem(proto.target);

        m.provideItemList = new List<C_ActivityItem>();
        for(int i = 0; i < proto.provide.Count; i ++)
        {
            m.provideItemList.Add(S2C_Build_ActivityItem(proto.provide[i]));
        }

        return m;
    }

    public static C_TLActivityRechargeInfo S2C_Build_ActivityRechargeInfo(lanmetia.ActivityRechargeProto proto)
    {
        // Builds every recharge activity tier into a new list.
        C_TLActivityRechargeInfo m = new C_TLActivityRechargeInfo();
        m.itemList = new List<C_TLRechargeItem>();
        for (int i = 0; i < proto.items.Count; i++)
        {
            m.itemList.Add(S2C_Build_ActivityRechargeItem(proto.items[i]));
        }

        return m;
    }

    public static C_TLRechargeItem S2C_Build_ActivityRechargeItem(lanmetia.ActivityRechargeItemProto proto)
    {
        // Copies the tier's counters, builds its reward items in order, then its claimed flag.
        C_TLRechargeItem m = new C_TLRechargeItem();
        m.id = proto.id;
        m.endTime = proto.endTime;
        m.currentNum = proto.currentNum;
        m.maxNum = proto.maxNum;

        m.reward = new List<C_ActivityItem>();
        for (int i = 0; i < proto.reward.Count; i++)
        {
            m.reward.Add(S2C_Build_ActivityItem(proto.reward[i]));
        }
        m.rewardGotten = proto.rewardGotten;

        return m;
    }

    public static C_TLSecKillInfo S2C_Build_ActivitySecKillInfo(lanmetia.ActivitySeckillProto proto)
    {
        // Builds every timed sale item into a new list.
        C_TLSecKillInfo m = new C_TLSecKillInfo();
        m.itemList = new List<C_TLSecKillItem>();
        for (int i = 0; i < proto.items.Count; i++)
        {
            m.itemList.Add(S2C_Build_SecKillItem(proto.items[i]));
        }

        return m;
    }

    public static C_TLSecKillItem S2C_Build_SecKillItem(lanmetia.ActivitySeckillItemProto proto)
    {
        // Copies the time window and counters, then the target and the provided items, then the
        // bought flag.
        C_TLSecKillItem m = new C_TLSecKillItem();
        m.id = proto.id;
        m.startTime = proto.startTime;
        m.endTime = proto.endTime;
        m.currentNum = proto.currentNum;
        m.maxNum = proto.maxNum;

        m.target = S2C_Build_ActivityItem(proto.target);

        m.provide = new List<C_ActivityItem>();
        for (int i = 0; i < proto.provide.Count; i++)
        {
            m.provide.Add(S2C_Build_ActivityItem(proto.provide[i]));
        }
        m.bought = proto.bought;

        return m;
    }

    public static C_ActivityItem S2C_Build_ActivityItem(lanmetia.ActivityItemProto proto)
    {
        // Copies type, id and count. No cast is applied to type.
        return new C_ActivityItem()
        {
            type = proto.type,
            id = proto.id,
            num = proto.num
        };
    }

    public static C_ActivityExchangeExchangeResult S2C_Build_ActivityExchangeExchangeResult(lanmetia.ActivityExchangeExchangeResultProto proto)
    {
        // Result code and reward of one exchange.
        return new C_ActivityExchangeExchangeResult()
        {
            result = proto.result,
            reward = S2C_Build_Reward(proto.reward)
        };
    }

    public static C_ActivityRechargeGetRewardResult S2C_BuildAcvitiyRechargeGetRewardResult(lanmetia.ActivityRechargeGetRewardResultProto proto)
    {
        // Result code and reward for one recharge activity tier.
        return new C_ActivityRechargeGetRewardResult()
        {
            result = proto.result,
            reward = S2C_Build_Reward(proto.reward)
        };
    }

    public static C_SecKillBuyResult S2C_BuildSecKillBuyResult(lanmetia.ActivitySeckillBuyResultProto proto)
    {
        // Result code and reward of a timed sale purchase.
        return new C_SecKillBuyResult()
        {
            result = proto.result,
            reward = S2C_Build_Reward(proto.reward)
        };
    }
    
    public static C_SecKillNumChange S2C_BuildSecKillNumChange(lanmetia.ActivitySeckillNumChangeProto proto)
    {
        // New current count for the timed sale item with this id.
        return new C_SecKillNumChange()
        {
            id = proto.id,
            currentNum = proto.currentNum
        };
    }

    public static C_TLA_Status S2C_BuildTLAStatus(lanmetia.ActivityStatusProto proto)
    {
        // The protocol's seckill fields map to the secKill icon and alert flags.
        return new C_TLA_Status()
        {
            exchangeIcon = proto.exchangeIcon,
            rechargeIcon = proto.rechargeIcon,
            secKillIcon = proto.seckillIcon,
            exchangeAlert = proto.exchangeAlert,
            rechargeAlert = proto.rechargeAlert,
            secKillAlert = proto.seckillAlert
        };
    }

    /// <summary>
    /// 构建Boss信息
    /// </summary>
    public static C_Boss S2C_Build_Boss(lanmetia.BossProto proto)
    {
        // Builds a boss with its damage list. When the boss is absent, the result is a placeholder
        // with InstanceID -1.
        C_Boss m = new C_Boss();
        // S2C_Build_BossAttackResult and S2C_Build_BossListDetail pass optional bosses here, so
        // they get the -1 placeholder instead of null.
        if (proto == null)
        {
            m.InstanceID = -1;
            return m;
        }

        m.InstanceID = proto.instId;
        m.BossID = proto.bossId;
        m.BossType = proto.bossType;
        m.Level = proto.level;
        m.CurHP = proto.curHP;
        m.FindPlayerID = proto.finderId;
        m.FindPlayerName = proto.finderName;
        m.LeaveTime = proto.leaveTime;
        m.KillPlayerID = proto.killerId;
        m.KillPlayerName = proto.killerName;
        m.KillTime = proto.killTime;
        // Damage entries keep the server's order.
        for (int i = 0; i < proto.damageList.Count; i++)
        {
            m.DamageList.Add(S2C_Build_Damage(proto.damageList[i]));
        }

        return m;
    }

    public static C_Damage S2C_Build_Damage(lanmetia.DamageProto proto)
    {
        // Copies the player id, name and damage dealt.
        return new C_Damage()
        {
            PlayerID = proto.playerId,
            PlayerName = proto.playerName,
            Damage = proto.damage
        };
    }

    public static C_BossListBrief S2C_Build_BossListBrief(lanmetia.BossListBriefProto proto)
    {
        // Builds every brief boss entry in order.
        C_BossListBrief m = new C_BossListBrief();
        for (int i = 0; i < proto.bossList.Count; i ++)
        {
            m.BossList.Add(S2C_Build_BossBrief(proto.bossList[i]));
        }

        return m;
    }

    public static C_BossBrief S2C_Build_BossBrief(lanmetia.BossBriefProto proto)
    {
        // Copies the summary fields of one boss, including whether the player attacked it.
        return new C_BossBrief()
        {
            InstanceID = proto.instId,
            BossID = proto.bossId,
            Level = proto.level,
            FinderName = proto.finderName,
            CurHP = proto.curHP,
            LeaveTime = proto.leaveTime,
            Attacked = proto.attacked,
            KillTime = proto.killTime
        };
    }

    public static C_BossNote S2C_Build_BossNote(lanmetia.BossNoteProto proto)
    {
        // Copies the note type, boss instance id, player, damage and remaining HP.
        C_BossNote m = new C_BossNote();
        m.Type = proto.type;
        m.InstanceID = proto.bossInstId;
        m.PlayerID = proto.playerId;
        m.PlayerName = proto.playerName;
        m.Damage = proto.damage;
        m.RemainHP = proto.remainHp;
        // Unlike S2C_Build_Boss, a missing bossInfo leaves BossInfo null here, so readers must
        // null-check it.
        if (proto.bossInfo == null)
            m.BossInfo = null;
        else
            m.BossInfo = S2C_Build_Boss(proto.bossInfo);

        return m;
    }

    public static C_BossAttackResult S2C_Build_BossAttackResult(lanmetia.BossAttackResultProto proto)
    {
        // battleType is stored as BatttleType. Most fields are copied unchanged.
        C_BossAttackResult m = new C_BossAttackResult();
        m.BatttleType = proto.battleType;
        m.BossType = proto.bossType;
        m.BossInstID = proto.bossInstId;
        m.BossID = proto.bossId;
        m.BossLv = proto.bossLevel;
        m.BossCurHp = proto.bossCurHp;
        m.AttackType = proto.attackType;
        m.FormationID = proto.formationId;
        m.RequestResult = proto.requestResult;
        m.BattleResult = proto.battleResult;
        m.Seed = proto.seed;
        m.Damage = proto.damage;
        m.Gold = proto.gold;
        m.LevelUpMaster = S2C_Build_HeroLevelUp(proto.levelupHero);
        // A missing reward block becomes an empty C_BossReward, so Reward is never null.
        if (proto.reward != null) m.Reward = S2C_Build_BossReward(proto.reward);
        else m.Reward = new C_BossReward();
        m.LevelUpCards = S2C_Build_CardsLevelUp(proto.levelupCards);
        // A missing surprise boss gives a boss with InstanceID -1, not null.
        m.EvolutionBoss = S2C_Build_Boss(proto.surpriseBoss);
        m.CampAPct = proto.campAPct;
        // eliteAPct, expGain and testHps are appended into lists the result object already owns.
        m.EliteAPct.AddRange(proto.eliteAPct);
        m.ExpGain.AddRange(proto.expGain);
        m.levelStatus = S2C_Build_LevelStatus(proto.levelStatus);
        m.TestHps.AddRange(proto.testHps);

        return m;
    }

    public static C_BossReward S2C_Build_BossReward(lanmetia.BossRewardProto proto)
    {
        // Each of the six reward slots is built through S2C_Build_Reward, so an absent slot is an
        // empty reward.
        return new C_BossReward()
        {
            InstanceID = proto.bossInstId,
            HasReward = proto.hasReward,
            AttackReward = S2C_Build_Reward(proto.attackReward),
            FindReward = S2C_Build_Reward(proto.findReward),
            KillReward = S2C_Build_Reward(proto.killReward),
            MvpReward = S2C_Build_Reward(proto.mvpReward),
            Mvp2Reward = S2C_Build_Reward(proto.mvp2Reward),
            Mvp3Reward = S2C_Build_Reward(proto.mvp3Reward)
        };
    }

    public static C_BossListDetail S2C_Build_BossListDetail(lanmetia.BossListDetailProto proto)
    {
        // MyBoss is the -1 placeholder when the player has no boss of their own.
        C_BossListDetail m = new C_BossListDetail();
        m.MyBoss = S2C_Build_Boss(proto.myBoss);
        for (int i = 0; i < proto.bossList.Count; i ++)
        {
            m.BossList.Add(S2C_Build_Boss(proto.bossList[i]));
        }

        return m;
    }

    public static C_PvPOpponentBrief S2C_Build_PvPOpponentBrief(lanmetia.PvPOpponentBriefProto proto)
    {
        // The protocol field power maps to the lowercase power.
        C_PvPOpponentBrief m = new C_PvPOpponentBrief {
                    ID = proto.id,
                    Name = proto.name,
                    IsMale = proto.isMale,
                    Level = proto.level,
                    Icon = proto.icon,
                    Score = proto.score,
            power = proto.power
        };
        // Each defence card entry becomes a C_BoolPair, and the equipped weapon ids are appended
        // as received.
        for(int i = 0; i < proto.defenceCardIds.Count; i ++)
        {
            m.DefenceCards.Add(new C_BoolPair(proto.defenceCardIds[i]));
        }
        for (int i = 0; i < proto.equippedWeaponIds.Count; i++)
        {
            m.EquippedWeaponIDs.Add(proto.equippedWeaponIds[i]);
        }

        return m;
    }

    public static C_PvPBrief S2C_Build_PvPBrief(lanmetia.PvPBriefProto proto)
    {
        // A missing PvP brief gives an empty object with no opponents.
        C_PvPBrief m = new C_PvPBrief();
        if (proto != null)
        {
            m.InstanceID = proto.instId;
            m.FinishTime = proto.finishTime;
            m.CurrentIndex = proto.currentIndex;
            m.PvPContNum = proto.pvpContNum;
            m.groupLevel = proto.groupLevel;
            for (int i = 0; i < proto.opponents.Count; i++)
            {
                m.Opponents.Add(S2C_Build_PvPOpponentBrief(proto.opponents[i]));
            }
        }

        return m;
    }

    public static C_PvPCardInfo S2C_Build_PvPCardInfo(lanmetia.PvPCardInfoProto proto)
    {
        // Copies one opponent card's id, level, awake count and five train values.
        return new C_PvPCardInfo()
        {
            ID = proto.id,
            Level = proto.level,
            AwakeTime = proto.awakeTime,
            HPTrain = proto.HPTrain,
            ATKTrain = proto.ATKTrain,
            DEFTrain = proto.DEFTrain,
            MIGTrain = proto.MIGTrain,
            AGITrain = proto.AGITrain
        };
    }

    public static C_PvPWeaponInfo S2C_Build_PvPWeaponInfo(lanmetia.PvPWeaponInfoProto proto)
    {
        // Copies a weapon id and level.
        return new C_PvPWeaponInfo()
        {
            ID = proto.id,
            Level = proto.level,
        };
    }

    public static C_PvPOpponent S2C_Build_PvPOpponent(lanmetia.PvPOpponentProto proto)
    {
        C_PvPOpponent m = new C_PvPOpponent();
        // A missing opponent gives an object with no fields set.
        if (proto == null)
        {
            return m;
        }

        m.ID = proto.id;
        m.Name = proto.name;
        m.IsMale = proto.isMale;
        m.Level = proto.level;
        for (int i = 0; i < proto.defenceCards.Count; i++)
        {
            m.DefenceCards.Add(S2C_Build_PvPCardInfo(proto.defenceCards[i]));
        }
        for (int i = 0; i < proto.equippedWeapons.Count; i++)
        {
            m.EquippedWeapons.Add(S2C_Build_PvPWeaponInfo(proto.equippedWeapons[i]));
        }
        // propertyValues is read by position, so it must hold at least six entries. In order they
        // are ATK, MIG, AGI, DEF, HPCOM and LUCK. Example: index 3 always goes to DEF.
        m.AdditionProperty = new PROPERTY_VALUE();
        m.AdditionProperty.ATK = proto.propertyValues[0];
        m.AdditionProperty.MIG = proto.propertyValues[1];
        m.AdditionProperty.AGI = proto.propertyValues[2];
        m.AdditionProperty.DEF = proto.propertyValues[3];
        m.AdditionProperty.HPCOM = proto.propertyValues[4];
        m.AdditionProperty.LUCK = proto.propertyValues[5];

        return m;
    }

    public static C_PvPAttackResult S2C_Build_PvPAttackResult(lanmetia.PvPAttackResultProto proto)
    {
        // result is stored as RequestResult. The opponent and level status builders both accept
        // null.
        C_PvPAttackResult m = new C_PvPAttackResult();
        m.RequestResult = proto.result;
        m.AttackType = proto.attackType;
        m.FormationID = proto.formationId;
        m.OpponentIndex = proto.opponentIndex;
        m.Opponent = S2C_Build_PvPOpponent(proto.opponent);
        m.Seed = proto.seed;
        m.CampAPct = proto.campAPct;
        m.CampBPct = proto.campBPct;
        // Elite percentages for both sides are appended in order.
        m.EliteAPct.AddRange(proto.eliteAPct);
        m.EliteBPct.AddRange(proto.eliteBPct);
        m.LevelStatus = S2C_Build_LevelStatus(proto.levelStatus);
        return m;
    }

    public static C_LevelStatus S2C_Build_LevelStatus(lanmetia.LevelStatusProto proto)
    {
        // A missing level status gives an empty object: MasterLv keeps its default and there are
        // no card levels.
        C_LevelStatus m = new C_LevelStatus();
        if (proto == null)
        {
            return m;
        }
        m.MasterLv = proto.heroLevel;
        for(int i = 0; i < proto.cardLevels.Count; i ++)
        {
            // Each card level entry is wrapped as a C_IntPair.
            m.HeroLvList.Add(new C_IntPair(proto.cardLevels[i]));
        }

        return m;

    }

    public static C_PvPAttackCompleteResult S2C_Build_PvPAttackCompleteResult(lanmetia.PvPAttackCompleteResultProto proto)
    {
        // Assembles the end-of-PvP result. The reward and the next PvP brief come from builders
        // that return empty objects for null.
        C_PvPAttackCompleteResult m = new C_PvPAttackCompleteResult();
        m.BattleType = proto.battleType;
        m.Result = proto.result;
        m.Winner = proto.winner;
        m.ExpGain.AddRange(proto.expGain);
        m.LevelUpCards = S2C_Build_CardsLevelUp(proto.levelupCards);
        m.LevelUpMaster = S2C_Build_HeroLevelUp(proto.levelupHero);
        m.reward = S2C_Build_PvPReward(proto.reward);
        m.OpponentPlayerId = proto.opponentPlayerId;
        m.OpponentPlayerName = proto.opponentPlayerName;
        m.OpponentPlayerLevel = proto.opponentPlayerLevel;
        m.OpponentPlayerIcon = proto.opponentPlayerIcon;
        m.ContNum = proto.contNum;
        m.DailyContNum = proto.dailyContNum;
        m.NextPvp = S2C_Build_PvPBrief(proto.nextPvP);
        return m;
    }

    public static C_PvPReward S2C_Build_PvPReward(lanmetia.PvPRewardProto proto)
    {
        // Without a reward message both reward slots are empty C_Reward objects, so ContReward and
        // DailyReward are never null.
        C_PvPReward m = new C_PvPReward();
        if (proto == null)
        {
            m.ContReward = new C_Reward();
            m.DailyReward = new C_Reward();
        }
        else
        {
            m.ContReward = S2C_Build_Reward(proto.contReward);
            m.DailyReward = S2C_Build_Reward(proto.dailyReward);
        }

        return m;
    }

    public static C_EventBriefInfo S2C_Build_EventBriefInfo(lanmetia.EventBriefInfoProto proto)
    {
        // Copies the event summary. The numeric type and status are cast to the ACTIVITY_TYPE and
        // ACTIVITY_STATE enums.
        C_EventBriefInfo m = new C_EventBriefInfo();
        m.EventID = proto.eventId;
        m.EventType = (ACTIVITY_TYPE)proto.eventType;
        m.EventStatus = (ACTIVITY_STATE)proto.eventStatus;
        m.EventEndTime = proto.eventEndTime;
        m.Score = proto.score;
        m.Rank = proto.rank;
        // anotherRank is stored as OtherRank.
        m.OtherRank = proto.anotherRank;
        m.NextRewardScoreLeft = proto.nextRewardScoreLeft;
        m.NextReward = S2C_Build_Reward(proto.nextReward);
        m.EventName = proto.eventName;
        m.NoticeID = proto.noticeId;
        m.ScoreX = proto.scoreX;
        m.ScoreXEndTime = proto.scoreXEndTime;

        // Elite heroes are built in server order.
        for(int i = 0; i < proto.elites.Count; i ++)
        {
            m.EventElites.Add(S2C_Build_EventElite(proto.elites[i]));
        }

        return m;
    }

    public static C_EventElite S2C_Build_EventElite(lanmetia.EventEliteProto proto)
    {
        // Copies the hero id, awake count and attribute multiplier.
        return new C_EventElite()
        {
            heroId = proto.heroId,
            awakeTime = proto.awakeTime,
            attributeX = proto.attributeX
        };
    }

    public static C_RankList S2C_Build_RankList(lanmetia.RankListProto proto)
    {
        C_RankList m = new C_RankList();
        // Logs the entry count on every call through Unity's debug log.
        UnityEngine.Debug.Log("ranklist count:" + proto.list.Count);
        for (int i = 0; i < proto.list.Count; i ++)
        {
            m.List.Add(S2C_Build_RankInfo(proto.list[i]));
        }

        return m;
    }

    public static C_RankInfo S2C_Build_RankInfo(lanmetia.RankInfoProto proto)
    {
        // Copies one ranking row. Honours are appended into the row's existing list.
        C_RankInfo m = new C_RankInfo();
        m.PlayerID = proto.playerId;
        m.PlayerName = proto.playerName;
        m.PlayerLevel = proto.playerLevel;
        m.PlayerIcon = proto.playerIcon;
        m.Rank = proto.rank;
        m.Relation = proto.relation;
        m.Score = proto.score;
        m.Honours.AddRange(proto.honours);

        return m;
    }

    public static C_EventScoreReward S2C_Build_EventScoreReward(lanmetia.EventScoreRewardProto proto)
    {
        // Copies the score reached and the remaining score to the next reward. Both rewards are
        // empty when absent.
        return new C_EventScoreReward()
        {
            RewardScore = proto.rewardScore,
            ScoreReward = S2C_Build_Reward(proto.scoreReward),
            NextReward = S2C_Build_Reward(proto.nextReward),
            NextRewardScoreLeft = proto.nextRewardScoreLeft
        };

    }

    public static C_SeasonNotice S2C_Build_SeasonNotice(lanmetia.SeasonNoticeProto proto)
    {
        // The season notice is built first, and its ID decides whether the event notices are read.
        C_SeasonNotice m = new C_SeasonNotice();
        m.seasonNotice = S2C_Build_Notice(proto.seasonNotice);
        // Event notices are added only when the season notice ID is not -1. An ID of -1 therefore
        // means no season is active, and the event list stays empty.
        if (m.seasonNotice.ID != -1)
        {
            for (int i = 0; i < proto.eventNotices.Count; i++)
            {
                m.eventNotices.Add(S2C_Build_Notice(proto.eventNotices[i]));
            }
        }

        return m;
    }

	public static C_EndlessStageBriefInfo S2C_Build_EndlessStageBrief(lanmetia.EndlessStageBriefInfoProto proto)
	{
		// Copies the stage id, special event and score rate.
		return new C_EndlessStageBriefInfo()
		{
			StageID = proto.stageId,
			SpecialEvent = proto.specialEvent,
			ScoreRate = proto.scoreRate
		};
	}

	public static C_EndlessStageOption S2C_Build_EndlessStageOption(lanmetia.EndlessStageOptionProto proto)
	{
		C_EndlessStageOption m = new C_EndlessStageOption();
        // The current difficulty and level go into both the New and the Old fields. Until the
        // player changes them, a comparison of New with Old shows no change.
        m.NewDiff = proto.difficulty;
        m.NewLevel = proto.level;
        m.OldDiff = m.NewDiff;
        m.OldLevel = m.NewLevel;
		m.MaxLevel = proto.maxLevel;
		m.MaxDifficulty = proto.maxDifficulty;

		// Stage choices are built in server order.
		for (int i = 0; i < proto.stageList.Count; i++)
		{
			m.StageList.Add(S2C_Build_EndlessStageBrief(proto.stageList[i]));
		}

		return m;
	}

	public static C_EndlessDifficultyLevelChange S2C_Build_EndlessDifficultyLevelChange(lanmetia.EndlessDifficultyLevelChangeProto proto)
	{
		// StageList is replaced with a new list, so stages from the previous difficulty do not
		// remain.
		C_EndlessDifficultyLevelChange m = new C_EndlessDifficultyLevelChange();
		m.Difficulty = proto.difficulty;
		m.Level = proto.level;

		m.StageList = new List<C_EndlessStageBriefInfo>();
		for (int i = 0; i < proto.stageList.Count; i++)
		{
			m.StageList.Add(S2C_Build_EndlessStageBrief(proto.stageList[i]));
		}
		
		return m;
	}

	public static C_EndlessDifficultyRankInfo S2C_Build_EndlessDifficultyRankInfo(lanmetia.EndlessDifficultyRankInfoProto proto)
	{
		// Copies one difficulty ranking row, including the difficulty and level reached.
		C_EndlessDifficultyRankInfo m = new C_EndlessDifficultyRankInfo();
		m.Rank = proto.rank;
		m.PlayerID = proto.playerId;
		m.PlayerName = proto.playerName;
		m.PlayerLevel = proto.playerLevel;
		m.PlayerIcon = proto.playerIcon;
		m.Relation = proto.relation;
		m.Difficulty = proto.difficulty;
		m.Level = proto.level;
		m.Honours.AddRange(proto.honours);
		
		return m;
	}

	public static C_EndlessDifficultyRankList S2C_Build_EndlessDifficultyRankList(lanmetia.EndlessDifficultyRankListProto proto)
	{
		// Copies the rank type, then each row in order.
		C_EndlessDifficultyRankList m = new C_EndlessDifficultyRankList();
		m.RankType = proto.rankType;
		for (int i = 0; i < proto.list.Count; i++)
		{
			m.List.Add(S2C_Build_EndlessDifficultyRankInfo(proto.list[i]));
		}

	    return m;
	}

	public static C_EndlessCompleteStageReward S2C_Build_EndlessCompleteStageReward(lanmetia.EndlessCompleteStageRewardProto proto)
	{
		// The normal and first-clear rewards are both built through S2C_Build_Reward.
		// firstCompleteDifficultyReward maps to FirstCompleteDifficulty.
		return new C_EndlessCompleteStageReward()
		{
			NormalCompleteReward = S2C_Build_Reward(proto.normalCompleteReward),
			FirstCompleteDifficulty = S2C_Build_Reward(proto.firstCompleteDifficultyReward)
		};
	}

	public static C_EndlessScoreStatistic S2C_Build_EndlessScoreStatistic(lanmetia.EndlessScoreStatisticProto proto)
	{
		// Copies the score parts as sent. firstCompleteX becomes CompleteX, and TotalScore is not
		// recomputed here.
		return new C_EndlessScoreStatistic()
		{
			BaseScore = proto.baseScore,
			DifficultyX = proto.difficultyX,
			EventX = proto.eventX,
			CompleteX = proto.firstCompleteX,
			TotalScore = proto.totalScore
		};
	}
    
	public static C_ScuffleContWinRankInfo S2C_Build_ScuffleContWinRankInfo(lanmetia.ScuffleContWinRankInfoProto proto)
	{
		// Copies one win-streak ranking row.
		C_ScuffleContWinRankInfo m = new C_ScuffleContWinRankInfo();
		m.Rank = proto.rank;
		m.PlayerID = proto.playerId;
		m.PlayerName = proto.playerName;
		m.PlayerLevel = proto.playerLevel;
		m.PlayerIcon = proto.playerIcon;
		m.Relation = proto.relation;
		m.ContWinNum = proto.contWinNum;
		m.Honours.AddRange(proto.honours);

		return m;
	}

	public static C_ScuffleContWinRankList S2C_Build_ScuffleContWinRankList(lanmetia.ScuffleContWinRankListProto proto)
	{
		// Copies the rank type, then each row in order.
		C_ScuffleContWinRankList m = new C_ScuffleContWinRankList();
		m.RankType = proto.rankType;
		for (int i = 0; i < proto.list.Count; i++)
		{
			m.List.Add(S2C_Build_ScuffleContWinRankInfo(proto.list[i]));
		}

		return m;
	}

	/// <summary>
	/// 构建 关卡信息
	/// </summary>
	public static C_ScuffleStageBriefInfo S2C_Build_ScuffleStageBriefInfo(lanmetia.ScuffleStageBriefInfoProto proto)
	{
		// Stage id and the score rate for a win.
		return new C_ScuffleStageBriefInfo() {
			StageID = proto.stageId,
			WinScoreRate = proto.winScoreRate
		};
	}

	/// <summary>
	/// 构建 secusufflestage 开始关卡战斗时的返回
	/// </summary>
	public static C_ScuffleStageOption S2C_Build_ScuffleStageOption(lanmetia.ScuffleStageOptionProto proto)
	{
		// Copies the group and streak counters, then the stage choices in order.
		C_ScuffleStageOption m = new C_ScuffleStageOption();
		m.GroupID = proto.groupId;
		m.ContWinNum = proto.contWinNum;
		m.MaxContWinNum = proto.maxContWinNum;

		for (int i = 0; i < proto.stageList.Count; i++)
		{
			m.StageList.Add(S2C_Build_ScuffleStageBriefInfo(proto.stageList[i]));
		}

		return m;
	}

	/// <summary>
	/// 构建 连胜变化
	/// </summary>
	public static C_ScuffleContWinChange S2C_Build_ScuffleContWinChange(lanmetia.ScuffleContWinChangeProto proto)
	{
		// Current and best win streak after a battle.
		return new C_ScuffleContWinChange()
		{
			ContWinNum = proto.contWinNum,
			MaxContWinNum = proto.maxContWinNum
		};
	}

	/// <summary>
	/// 构建 连胜达到 要领取
	/// </summary>
	public static C_ScuffleContWinReward S2C_Build_ScuffleContWinReward(lanmetia.ScuffleContWinRewardProto proto)
	{
		// The streak count reached and the reward to collect for it.
		return new C_ScuffleContWinReward()
		{
			ContWinNum = proto.contWinNum,
			ContWinReward = S2C_Build_Reward(proto.contWinReward)
		};
	}
    
	public static C_HegemonyKingdomRankInfo S2C_Build_HegemonyKingdomRankInfo(lanmetia.HegemonyKingdomRankInfoProto proto)
	{
		// Copies one kingdom ranking row, including land held.
		C_HegemonyKingdomRankInfo m = new C_HegemonyKingdomRankInfo();
		m.Rank = proto.rank;
		m.PlayerID = proto.playerId;
		m.PlayerName = proto.playerName;
		m.PlayerLevel = proto.playerLevel;
		m.PlayerIcon = proto.playerIcon;
		m.Relation = proto.relation;
		m.Land = proto.land;
		m.Honours.AddRange(proto.honours);

		return m;
	}

	public static C_HegemonyKingdomRankList S2C_Build_HegemonyKingdomRankList(lanmetia.HegemonyKingdomRankListProto proto)
	{
		// Copies the rank type, then each row in order.
		C_HegemonyKingdomRankList m = new C_HegemonyKingdomRankList();
		m.RankType = proto.rankType;
		for (int i = 0; i < proto.list.Count; i++)
		{
			m.List.Add(S2C_Build_HegemonyKingdomRankInfo(proto.list[i]));
		}

		return m;
	}

    public static C_HegemonyEventStatus S2C_Build_HegemonyEventStatus(lanmetia.HegemonyEventStatusProto proto)
	{
		// The detailed fields are filled only when Result is 0. For any other result only Result
		// is set, and OpponentList stays empty.
		C_HegemonyEventStatus m = new C_HegemonyEventStatus();
		m.Result = proto.result;
		if(m.Result == 0)
		{
			m.Level = proto.level;
			m.LastLevel = proto.lastLevel;
			m.Land = proto.land;
			m.Tax = proto.tax;
			m.DefendFormationId = proto.defendFormationId;
			m.ProtectEndTime = proto.protectTime;
			m.LandGrowValue = proto.landGrowValue;
			m.TaxRate = proto.taxRate;
			m.MaxTax = proto.maxTax;
			// nextPermitGetTaxTime is stored as NextGetTaxTime.
			m.NextGetTaxTime = proto.nextPermitGetTaxTime;
			m.NextLevelRequireLandNum = proto.nextLevelRequireLandNum;
            // RefreshTime is 15 × 1000 = 15,000 added to GameTimeManager's Local_MS at build time.
            // Example: Local_MS 1,000,000 gives 1,015,000. The result depends on the time of the
            // call, not only on the message.
            m.RefreshTime = GameTimeManager.instance.Local_MS + 15 * 1000;
			// The opponent list is read without a null check when Result is 0.
			for(int i = 0; i < proto.opponent.list.Count; i ++)
			{
				m.OpponentList.Add(S2C_Build_HegemonyOpponent(proto.opponent.list[i]));
			}

		}
		return m;
	}

	public static C_HegemonyOpponent S2C_Build_HegemonyOpponent(lanmetia.HegemonyOpponentProto proto)
	{
		// Copies the opponent's identity, nobility level, land, tax, kingdom rank and stage.
		return new C_HegemonyOpponent()
		{
			PlayerId = proto.playerId,
			PlayerName = proto.playerName,
			PlayerLevel = proto.playerLevel,
			PlayerIcon = proto.playerIcon,
			NobilityLevel = proto.nobilityLevel,
			Land = proto.land,
            Tax = proto.tax,
            KingdomRank = proto.kingdomRank,
            StageID = proto.stageId
		};
	}

	public static C_HegemonyOpponentList S2C_Build_HegemonyOpponentList(lanmetia.HegemonyOpponentListProto proto)
	{
		// A missing list leaves the result empty.
		C_HegemonyOpponentList m = new C_HegemonyOpponentList();
		if(proto.list != null)
		{
			for (int i = 0; i < proto.list.Count; i++)
			{
				m.List.Add(S2C_Build_HegemonyOpponent(proto.list[i]));
			}
		}

		return m;
	}

    public static C_HegemonyNobilityLevelUp S2C_Build_HegemonyNobilityLevelUp(lanmetia.HegemonyNobilityLevelUpProto proto)
	{
		// Copies the values of the new nobility level and the land needed for the next one.
		return new C_HegemonyNobilityLevelUp()
		{
			NewLevel = proto.newLevel,
			NewLevelLandGrow = proto.newLevelLandGrow,
			NewLevelTaxRate = proto.newLevelTaxRate,
			NextLevelRequireLandNum = proto.nextLevelRequireLandNum,
			NewLevelMaxTax = proto.newLevelMaxTax
		};
	}

	public static C_HegemonyAttackRecord S2C_Build_HegemonyAttackRecord(lanmetia.HegemonyAttackRecordProto proto)
	{
		// Copies one attack on the player: attacker, type, result, amount lost and time.
		return new C_HegemonyAttackRecord()
		{
			AttackerId = proto.attackerId,
			AttackerName = proto.attackerName,
			AttackType = proto.attackType,
			Result = proto.result,
			LoseValue = proto.loseValue,
			AttackTime = proto.attackTime
		};
	}

	public static C_HegemonyAttackHistory S2C_Build_HegemonyAttackHistory(lanmetia.HegemonyAttackHistoryProto proto)
	{
		// Attack records keep the server's order.
		C_HegemonyAttackHistory m = new C_HegemonyAttackHistory();
		for (int i = 0; i < proto.histories.Count; i++)
		{
			m.List.Add(S2C_Build_HegemonyAttackRecord(proto.histories[i]));
		}

		return m;
	}

	public static C_HegemonyScoreStatistic S2C_Build_HegemonyScoreStatistic(lanmetia.HegemonyScoreStatisticProto proto)
	{
		C_HegemonyScoreStatistic m = new C_HegemonyScoreStatistic();
		m.BaseScore = proto.baseScore;
		m.BeatScore = proto.beatScore;
		m.BeatLevel = proto.beatLevel;
		m.TotalScore = proto.totalScore;
        // Type is fixed at 0 for every hegemony statistic. The protocol does not supply it.
        m.Type = 0;

		return m;
	}
   
	public static C_TreasureStageBriefInfo S2C_Build_TreasureStageBriefInfo(lanmetia.TreasureStageBriefInfoProto proto)
	{
		// Copies the stage, map and race ids and the special event.
		return new C_TreasureStageBriefInfo() {
			StageId = proto.stageId,
			MapId = proto.mapId,
			RaceId = proto.raceId,
			SpecialEvent = proto.specialEvent
		};
	}

	public static C_TreasureStageOption S2C_Build_TreasureStageOption(lanmetia.TreasureStageOptionProto proto)
	{
		// The three per-race lists are copied element by element in index order, so equal
		// positions refer to the same race.
		C_TreasureStageOption m = new C_TreasureStageOption();
		m.HunterLevel = proto.hunterLevel;
		for (int i = 0; i < proto.treasureLevel.Count; i++ ) {
			m.TreasureLevel.Add(proto.treasureLevel[i]);
		}
	    for (int i = 0; i < proto.pieceNum.Count; i++ ) {
	        m.PieceNum.Add(proto.pieceNum[i]);
	    }
	    for (int i = 0; i < proto.pieceMaxNum.Count; i++ ) {
	        m.PieceMaxNum.Add(proto.pieceMaxNum[i]);
	    }
	    
		// Stage choices are built in server order.
		for (int i = 0; i < proto.stageList.Count; i ++) {
			m.StageList.Add(S2C_Build_TreasureStageBriefInfo(proto.stageList[i]));
		}

		return m;
	}

	public static C_TreasureTotalLevelRankInfo S2C_Build_TreasureTotalLevelRankInfo(lanmetia.TreasureTotalLevelRankInfoProto proto)
	{
		// Copies one total-level ranking row.
		C_TreasureTotalLevelRankInfo m = new C_TreasureTotalLevelRankInfo();
		m.PlayerID = proto.playerId;
		m.PlayerName = proto.playerName;
		m.PlayerLevel = proto.playerLevel;
		m.PlayerIcon = proto.playerIcon;
		m.Rank = proto.rank;
		m.Relation = proto.relation;
		m.TotalLevel = proto.totalLevel;
        m.Honours.AddRange(proto.honours);

		return m;
	}

	public static C_TreasureTotalLevelRankList S2C_Build_TreasureTotalLevelRankList(lanmetia.TreasureTotalLevelRankListProto proto)
	{
		// Copies the rank type, then each row in order.
		C_TreasureTotalLevelRankList m = new C_TreasureTotalLevelRankList();
		m.RankType = proto.rankType;
		for (int i = 0; i < proto.list.Count; i++)
		{
			m.List.Add(S2C_Build_TreasureTotalLevelRankInfo(proto.list[i]));
		}

		return m;
	}
	public static C_TreasureTreasureLevelPieceNumChange S2C_Build_TreasureTreasureLevelPieceNumChange(lanmetia.TreasureTreasureLevelPieceNumChangeProto proto)
	{
		// New level and piece counts for one race's treasure.
		return new C_TreasureTreasureLevelPieceNumChange() {
			raceId = proto.raceId,
			level = proto.level,
			pieceNum = proto.pieceNum,
			maxPieceNum = proto.maxPieceNum
		};
	}

	public static C_TreasureHunterLevelChange S2C_Build_TreasureHunterLevelChange(lanmetia.TreasureHunterLevelChangeProto proto)
	{
		// New hunter level and treasure rank.
		return new C_TreasureHunterLevelChange(){
			TreasureRank = proto.treasureRank,
			NewLevel = proto.newLevel
		};
	}

    public static C_TreasureScoreStatistic S2C_Build_TreasureScoreStatistic(lanmetia.TreasureScoreStatisticProto proto)
    {
        // Copies the score parts and type as sent. The total is not recomputed.
        return new C_TreasureScoreStatistic()
        {
            baseScore = proto.baseScore,
            eventX = proto.eventX,
            raceLevel = proto.raceLevel,
            totalScore = proto.totalScore,
            type = proto.type
        };
    }
    
	/// <summary>
	/// 构建 击杀boss信息
	/// </summary>
	public static C_RaidbossKillRankInfo S2C_Build_RaidbossKillRankInfo(lanmetia.RaidbossKillRankInfoProto proto)
	{
		// Copies one boss-kill ranking row.
		C_RaidbossKillRankInfo m = new C_RaidbossKillRankInfo();
		m.PlayerID = proto.playerId;
		m.PlayerName = proto.playerName;
		m.PlayerLevel = proto.playerLevel;
		m.PlayerIcon = proto.playerIcon;
		m.Rank = proto.rank;
		m.Relation = proto.relation;
		m.KillScore = proto.killScore;
		m.Honours.AddRange(proto.honours);

		return m;
	}

	/// <summary>
	/// 构建 击杀boss排行榜
	/// </summary>
	public static C_RaidbossKillRankList S2C_Build_RaidbossKillRankList(lanmetia.RaidbossKillRankListProto proto)
	{
		// Copies the rank type, then each row in order.
		C_RaidbossKillRankList m = new C_RaidbossKillRankList();
		m.RankType = proto.rankType;
		for (int i = 0; i < proto.list.Count; i++)
		{
			m.List.Add(S2C_Build_RaidbossKillRankInfo(proto.list[i]));
		}

		return m;
	}
    
	/// <summary>
	/// 构建 打击boss统计
	/// </summary>
	public static C_RaidbossScoreStatistic S2C_Build_RaidbossScoreStatistic(lanmetia.RaidbossScoreStatisticProto proto)
	{
		// Copies every score part and multiplier. mvpNumber maps to MvpNum.
		return new C_RaidbossScoreStatistic()
		{
			DamageScore = proto.damageScore,
			AttackScore = proto.attackScore,
			FriendX = proto.friendX,
			ComradeX = proto.comradeX,
			ComboNum = proto.comboNum,
			ComboX = proto.comboX,
			MvpNum = proto.mvpNumber,
			MvpX = proto.mvpX,
			TotalScore = proto.totalScore
		};
	}

	/// <summary>
	/// 构建 最大连胜排行信息
	/// </summary>
	public static C_RaidpvpMaxContWinRankInfo S2C_Build_RaidpvpMaxContWinRankInfo(lanmetia.RaidpvpMaxContWinRankInfoProto proto)
	{
		// Copies one max-win-streak ranking row, plus its group level.
		C_RaidpvpMaxContWinRankInfo m = new C_RaidpvpMaxContWinRankInfo();
		m.PlayerID = proto.playerId;
		m.PlayerName = proto.playerName;
		m.PlayerLevel = proto.playerLevel;
		m.PlayerIcon = proto.playerIcon;
		m.Rank = proto.rank;
		m.Relation = proto.relation;
		m.MaxContWin = proto.maxContWin;
		m.Honours.AddRange(proto.honours);
        m.groupLevel = proto.groupLevel;

		return m;
	}

	/// <summary>
	/// 构建 最大连胜排行榜
	/// </summary>
	public static C_RaidpvpMaxContWinRankList S2C_Build_RaidpvpMaxContWinRankList(lanmetia.RaidpvpMaxContWinRankListProto proto)
	{
		// Copies the rank type, then each row in order.
		C_RaidpvpMaxContWinRankList m = new C_RaidpvpMaxContWinRankList();
		m.RankType = proto.rankType;
		for (int i = 0; i < proto.list.Count; i++)
		{
			m.List.Add(S2C_Build_RaidpvpMaxContWinRankInfo(proto.list[i]));
		}

		return m;
	}
    
	/// <summary>
	/// 构建 积分统计
	/// </summary>
	public static C_RaidpvpScoreStatistic S2C_Build_RaidpvpScoreStatistic(lanmetia.RaidpvpScoreStatisticProto proto)
	{
		// Copies the score, combo, total and group multiplier as sent.
		return new C_RaidpvpScoreStatistic()
		{
			Score = proto.score,
			ComboNum = proto.comboNum,
			ComboX = proto.comboX,
			TotalScore = proto.totalScore,
            groupX = proto.groupX
		};
	}

    /// <summary>
    /// The new stamina and its last-use time. Regeneration is worked out elsewhere from these
    /// values.
    /// </summary>
    public static C_StaminaChange S2C_Build_StaminaChange(lanmetia.StaminaChangeProto proto)
    {
        return new C_StaminaChange()
        {
            Stamina = proto.stamina,
            LastStaminaUseTime = proto.lastStaminaUseTime
        };
    }

    /// <summary>
    /// The new energy and its last-use time.
    /// </summary>
    public static C_EnergyChange S2C_Build_EnergyChange(lanmetia.EnergyChangeProto proto)
    {
        return new C_EnergyChange()
        {
            Energy = proto.energy,
            LastEnergyUseTime = proto.lastEnergyUseTime
        };
    }

    /// <summary>
    /// Both handbook bit sets go through FromByteArray, which gives each one a fixed 1024-bit
    /// array.
    /// </summary>
    public static C_Handbook S2C_Build_Handbook(lanmetia.HandBookProto proto)
    {
        return new C_Handbook()
        {
            BitArray1 = FromByteArray(proto.bitSet1),
            BitArray2 = FromByteArray(proto.bitSet2)
        };
    }

	/// <summary>
	/// Decodes a byte array into bits, with the last byte holding the lowest bits.
	/// </summary>
	private static BitArray FromByteArray(byte[] bytes) {
		// n is the number of source bits. Example: a 3-byte array gives 24.
		int n = bytes.Length * 8;
		// The result always has 1024 bits. Input longer than 128 bytes would call Set past the end
		// and throw ArgumentOutOfRangeException.
		BitArray bits = new BitArray(1024);
		// Bit i comes from bit i % 8 of byte Length-1-i/8, low bit first. Example: bytes {0x01,
		// 0x80} set bits 7 (from the last byte, 0x80) and 8 (from the first byte, 0x01). All other
		// bits stay false.
		for (int i = 0 ; i < n ; i++)
			if ((bytes[bytes.Length - i / 8 - 1] & (1 << (i % 8))) > 0)
				bits.Set(i, true);
		return bits;
	}


    /// Talking Data
    public static C_TalkingDataOnReward S2C_Build_TalkingDataOnReward(lanmetia.TalkingDataOnRewardProto proto)
    {
        // Copies the amount and the reason from the message.
        return new C_TalkingDataOnReward()
        {
            amount = proto.amount,
            reason = proto.reason
        };
    }

    public static C_TalkingDataOnPurchase S2C_BuildTalkingDataOnPurchase(lanmetia.TalkingDataOnPurchaseProto proto)
    {
        // Copies the item, count and price from the message.
        return new C_TalkingDataOnPurchase()
        {
            item = proto.item,
            itemNumber = proto.itemNumber,
            price = proto.price
        };
    }

    public static C_TalkingDataChargeSuccess S2C_BuildTalkingDataChargeSuccess(lanmetia.TalkingDataChargeSuccessProto proto)
    {
        // Copies only the order id.
        return new C_TalkingDataChargeSuccess()
        {
            orderID = proto.orderId
        };
    }

    public static C_TalkingDataOnEvent S2C_BuildTalkingDataOnEvent(lanmetia.TalkingDataOnEventProto proto)
    {
        // Turns the parameter pairs into a new dictionary keyed by the first string.
        C_TalkingDataOnEvent m = new C_TalkingDataOnEvent();
        m.actionID = proto.actionId;
        m.dic = new Dictionary<string, object>();
        for (int i = 0; i < proto.parameters.Count; i++ )
        {
            C_StringString sPair = S2C_BuildStringString(proto.parameters[i]);
            // Dictionary.Add throws on a repeated key, so every parameter name must be unique
            // within one event. Values are stored as strings typed as object.
            m.dic.Add(sPair.stringValue1, sPair.stringValue2);
        }

        return m;
    }

    public static C_StringString S2C_BuildStringString(lanmetia.StringStringProto proto)
    {
        // Copies the two strings unchanged.
        return new C_StringString() {stringValue1 = proto.stringValue1, stringValue2 = proto.stringValue2};
    }
    #endregion

    #region C2S Build功能


    /// <summary>
    /// Maps ID to id and Value to value, the reverse of the C_KeyPair made from the same message.
    /// </summary>
    public static lanmetia.VariableValueProto C2S_Build_VariableValueProto(C_KeyPair keypair)
    {
        return new lanmetia.VariableValueProto()
        {
            id = keypair.ID,
            value = keypair.Value,
        };
    }

    /// <summary>
    /// Converts each pair, then appends all of them to a new list message. An empty input gives an
    /// empty values list.
    /// </summary>
    public static lanmetia.VariableValuesProto C2S_Build_VariableValuesProto(List<C_KeyPair> keypairList)
    {
        List<lanmetia.VariableValueProto> keypairProtolist = new List<lanmetia.VariableValueProto>();
        for(int i = 0; i < keypairList.Count; i ++)
        {
            keypairProtolist.Add(C2S_Build_VariableValueProto(keypairList[i]));
        }

        lanmetia.VariableValuesProto list = new lanmetia.VariableValuesProto();
        list.values.AddRange(keypairProtolist);

        return list;
    }
    /// <summary>
    /// The slot assignments are packed through C2S_Build_VariableValuesProto.
    /// </summary>
    public static lanmetia.FormationProto C2S_Build_FormationProto(C_Formation formation)
    {
        lanmetia.FormationProto proto = new lanmetia.FormationProto()
        {
            formationId = formation.FormationID,
            slotCards = C2S_Build_VariableValuesProto(formation.SlotCards),

        };
        return proto;
    }
    /// <summary>
    /// Wraps a formation message as the newformation field of a change request.
    /// </summary>
    public static lanmetia.CardChangeFormationRequestProto C2S_Build_CardChangeFormationRequestProto(C_Formation formation)
    {
        lanmetia.CardChangeFormationRequestProto proto = new lanmetia.CardChangeFormationRequestProto()
        {
            newformation = C2S_Build_FormationProto(formation),
        };
        return proto;
    }

    /// <summary>
    /// Builds the PvE battle report from the client's request object.
    /// </summary>
    public static lanmetia.PveBattleRequestProto C2S_Build_PveBattleRequest(C_PveBattleRequest request)
    {
        lanmetia.PveBattleRequestProto proto = new lanmetia.PveBattleRequestProto();
        proto.stageId = request.StageID;
        proto.blockIndex = request.BlockIndex;
        proto.energy = request.Energy;
        // The battle request is built first, and checkInfo is set on it afterwards. Setting
        // checkInfo before this line would be lost when battleRequest is assigned.
        proto.battleRequest = C2S_Build_BattleRequestProto(request.Winner, request.ActionList);
        proto.battleRequest.checkInfo = request.CheckInfo;
        // The HP lists are created empty here, then filled one entry per pair in order.
        proto.cardCurHps = new lanmetia.VariableValuesProto();
        for(int i = 0; i < request.MyCurHps.Count; i ++)
        {
            proto.cardCurHps.values.Add(C2S_Build_VariableValueProto(request.MyCurHps[i]));
        }
        proto.enemyCurHps = new lanmetia.VariableValuesProto();
        for (int i = 0; i < request.EnemyCurHps.Count; i++)
        {
            proto.enemyCurHps.values.Add(C2S_Build_VariableValueProto(request.EnemyCurHps[i]));
        }
        return proto;
    }

    public static lanmetia.DailyStageAttackCompleteRequestProto C2S_Build_DailyStageAttackCompleteRequest(C_DailyStageAttackCompleteRequest request)
    {
        // Same shape as the PvE request, but keyed by activity and difficulty, with formationId
        // also sent.
        lanmetia.DailyStageAttackCompleteRequestProto proto = new lanmetia.DailyStageAttackCompleteRequestProto();
        proto.activityId = request.ActivityID;
        proto.difficulty = request.Difficulty;
       
        proto.energy = request.Energy;
        proto.formationId = request.FormationID;
        proto.battleRequest = C2S_Build_BattleRequestProto(request.Winner, request.ActionList);
        proto.cardCurHps = new lanmetia.VariableValuesProto();
        proto.cardCurHps = new lanmetia.VariableValuesProto();
        // Our side's HPs, then the enemy's, each converted pair by pair.
        for (int i = 0; i < request.MyCurHps.Count; i++)
        {
            proto.cardCurHps.values.Add(C2S_Build_VariableValueProto(request.MyCurHps[i]));
        }
        proto.enemyCurHps = new lanmetia.VariableValuesProto();
        for (int i = 0; i < request.EnemyCurHps.Count; i++)
        {
            proto.enemyCurHps.values.Add(C2S_Build_VariableValueProto(request.EnemyCurHps[i]));
        }

        return proto;
    }

    public static lanmetia.CardSoldRequestProto C2S_Build_CardSoldRequest(List<int> cardInstanceIDList)
    {
        // Instance ids are appended in the caller's order. An empty list gives a request with no
        // ids.
        lanmetia.CardSoldRequestProto proto = new lanmetia.CardSoldRequestProto();
        for (int i = 0; i < cardInstanceIDList.Count; i++)
        {
            proto.cardInstIds.Add(cardInstanceIDList[i]);
        }

        return proto;
    }

    public static lanmetia.WeaponStrengthenRequestProto C2S_Build_WeaponStrengthenRequest(int equipID, int levelupTime)
    {
        // equipID is sent as weaponId, with the number of level-ups.
        return new lanmetia.WeaponStrengthenRequestProto()
        {
            weaponId = equipID,
            levelupTime = levelupTime
        };
    }

    public static lanmetia.MailSendProto C2S_Build_MailSendRequest(int targetId, string title, string content)
    {
        // Target player id, title and body, sent unchanged.
        return new lanmetia.MailSendProto()
        {
            targetId = targetId,
            title = title,
            content = content
        };
    }

    public static lanmetia.BossAttackRequestProto C2S_Build_BossAttackRequestProto(int battleType, int attackType, int bossInstanceID, int formationID, int useItemID)
    {
        // Copies the five arguments into the same-named fields. bossInstanceID becomes bossInstId.
        return new lanmetia.BossAttackRequestProto()
        {
            battleType = battleType,
            attackType = attackType,
            bossInstId = bossInstanceID,
            formationId = formationID,
            useItemId = useItemID
        };
    }

    public static lanmetia.PvPAttackRequestProto C2S_Build_PvPAttackRequestProto(int battleType, int attackType, int playerID, int formationID, int useItemID)
    {
        // The playerID argument is written to opponentIndex, so callers pass the opponent's
        // position.
        return new lanmetia.PvPAttackRequestProto()
        {
            battleType = battleType,
            attackType = attackType,
            opponentIndex = playerID,
            formationId = formationID,
            useItemId = useItemID
        };
    }

    public static lanmetia.PvPAttackCompleteRequestProto C2S_Build_PvPAttackCompleteRequestProto(C_PvPAttackCompleteRequest request)
    {
        // Battle result for a PvP fight. checkInfo is set after the battle request is created, as
        // in the PvE request.
        lanmetia.PvPAttackCompleteRequestProto proto = new lanmetia.PvPAttackCompleteRequestProto();
        proto.battleType = request.BattleType;
        proto.attackType = request.AttackType;
        proto.formationId = request.FormationID;
        proto.opponentIndex = request.OpponentIndex;
        proto.battleRequest = C2S_Build_BattleRequestProto(request.Winner, request.ActionList);
        proto.battleRequest.checkInfo = request.CheckInfo;

        return proto;
    }

    public static lanmetia.BattleRequestProto C2S_Build_BattleRequestProto(int winner, List<C_BattleAction> actionList)
    {
        // The action list keeps the caller's order, so the server receives the actions in the
        // sequence they happened.
        lanmetia.BattleRequestProto proto = new lanmetia.BattleRequestProto();
        proto.winner = winner;
        for (int i = 0; i < actionList.Count; i++)
        {
            proto.action.Add(C2S_Build_BattleActionProto(actionList[i]));
        }

        return proto;
    }

    public static lanmetia.BattleActionProto C2S_Build_BattleActionProto(C_BattleAction action)
    {
        // The action's Param goes into the protocol's target field.
        return new lanmetia.BattleActionProto()
        {
            actionId = action.ActionID,
            type = action.Type,
            target = action.Param
        };
    }

    public static lanmetia.StallAddProto C2S_Build_AddStallProto(int stallId, int cardInstId, int requireType, int requireId, int requireNum)
    {
        // Builds a stall listing: the card offered by instance id and the item wanted in return.
        return new lanmetia.StallAddProto
        {
            stallId = stallId,
            cardInstId = cardInstId,
            requireType = requireType,
            requireId = requireId,
            requireNum = requireNum
        };
    }

    public static lanmetia.SearchCardRequestProto C2S_Build_SearchCardRequestProto(int type, int cardId, int pageNum, int numEachPage)
    {
        // type goes to requestType. The page number and page size are sent unchanged.
        return new lanmetia.SearchCardRequestProto()
        {
            requestType = type,
            cardId = cardId,
            pageNum = pageNum,
            numEachPage = numEachPage
        };
    }

    public static lanmetia.AcceptOrderRequestProto C2S_Build_AcceptOrderRequestProto(long orderId, int cardInstId)
    {
        // The order id is a long and the card instance id an int, both sent as given.
        return new lanmetia.AcceptOrderRequestProto()
        {
            orderId = orderId,
            cardInstId = cardInstId
        };
    }
    #endregion
}
