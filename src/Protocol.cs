/*
 * Holds the plain data types for game state passed between game code and protocol messages:
 * player, weapon, card, item, stage, battle, formation, store, social, mail, stall, notice,
 * activity and boss data. The three pair types (C_KeyPair, C_IntPair, C_BoolPair) have
 * constructors that copy fields out of generated proto messages. Larger types nest smaller ones,
 * such as C_PlayerInfo holding C_Cards, which holds C_Card lists. Where a constructor exists, it
 * only creates empty lists or child objects; types without one leave every reference field null
 * until assigned, so readers must check before use. Apart from constructors, the only methods are
 * C_Card.isFullAwake, which reads HeroConfig tables, and C_Card.Clone.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;

using LitJson;
using lanmetia;

/// <summary>
/// Pairs an int key with a long value. Lists below such as CurHps, EnemyHps, SlotCards and
/// productList use it, and the comment on each list gives the meaning of each side.
/// </summary>
public class C_KeyPair
{
	public int ID;
	public long Value;
	
	public C_KeyPair(int id, long value)
	{
		this.ID = id;
		this.Value = value;
	}
	
	/// <summary>
	/// Copies id and value straight from the proto message with no checks, so a null proto throws
	/// NullReferenceException on the first field read.
	/// </summary>
	public C_KeyPair(VariableValueProto proto)
	{
		this.ID = proto.id;
		this.Value = proto.value;
	}
}

/// <summary>
/// Holds two ints with no fixed meaning. C_WeaponAbilityChange reads them as ability type and
/// change, and C_LevelStatus reads them as hero instance ID and level.
/// </summary>
public class C_IntPair
{
	public int Value1;
	public int Value2;
	
	public C_IntPair(int value1, int value2)
	{
		this.Value1 = value1;
		this.Value2 = value2;
	}
	
	public C_IntPair(IntIntProto proto)
	{
		this.Value1 = proto.intValue1;
		this.Value2 = proto.intValue2;
	}
}

/// <summary>
/// This class declares only a constructor that takes a parameter, so C# gives it no parameterless
/// constructor. An IntBoolProto is needed to create one.
/// </summary>
public class C_BoolPair
{
	public int ID;
	public bool Value;
	
	public C_BoolPair(IntBoolProto proto)
	{
		this.ID = proto.intValue;
		this.Value = proto.boolValue;
	}
}

//-----  玩家信息 ------
public class C_PlayerInfo
{
	public int ID; 					// 玩家ID
	public string Name; 			// 玩家名字
	public bool IsMale; 			// 玩家性别
	public int Lv; 					// 玩家等级
	public int Exp; 				// 玩家经验
	public int Icon; 				// 玩家头像
	public int[] Honours;			// 玩家称号
	public long Gold; 				// 金币
	public int Crystal; 			// 魔液
	public int Diamond; 			// 钻石
	public int Stamina; 			// 体力
	public int Energy; 				// 元气
	public long LastStaminaUseTime;	// 上次使用体力的时间
	public long LastEnergyUseTime;	// 上次使用元气的时间
	
	/// <summary>
	/// C_PlayerInfo has no constructor, so Weapons, Cards, Items, Stages, StageState, Formations,
	/// ContSign, Handbook, Honours, rechargeRecordsList and GuideList all stay null until something
	/// assigns them.
	/// </summary>
	public C_Weapons Weapons;		// 玩家所有武器的信息
	public C_Cards Cards;			// 玩家所有卡片的信息
	public C_Items Items;			// 玩家所有物品的信息
	
	public C_Stages Stages;			// 玩家所有副本的信息
	public C_StageStateBrief StageState;	// 玩家副本的状态（只在副本中使用）
	
	public C_Formations Formations; // 玩家所有布阵的信息
	
	public C_ContSign ContSign;     // 玩家连续签到的信息
	public C_Handbook Handbook;     // 玩家图鉴的信息
	
	public int totalRecharge;	// 累计充值数量
	public List<int> rechargeRecordsList;	// 已经领取的累计充值记录
	
	public List<int> GuideList; // 用户已经走过的引导列表
	
	public long CurrentTime;	//当前时间
}

public class C_PlayerExtraInfo
{
	public bool FBShared; // 是否通过Facebook发送了循环卡
	public string UpdateUrl; // 更新的网址
}

//------   武器  ------
public class C_Weapons
{
	public List<C_Weapon> Weapons;
	public List<int> EquippedIDs;
	/// <summary>
	/// The constructor does not create WeaponAbility, so it stays null on a fresh C_Weapons until
	/// assigned.
	/// </summary>
	public C_WeaponAbility WeaponAbility;

	public C_Weapons()
	{
		Weapons = new List<C_Weapon>();
		// The list starts with eight entries, each 0, so positions 0 to 7 can be read or set by
		// index at once. Calling Add would grow the list past eight rather than fill a slot.
		EquippedIDs = new List<int>{0, 0, 0, 0, 0, 0, 0, 0};
	}
}

public class C_Weapon
{
	public int ItemID;
	public int LV;
	public int Exp;
	public bool Equipped; // for weapon switching
}

/// <summary>
/// Holds only stat values and limits with no calculation. Every field reads 0 until it is filled.
/// </summary>
public class C_WeaponAbility
{
	public int Atk;
	public int Mig;
	public int Agi;
	public int Def;
	public int Com;
	public int Luk;
	
	public int FriendLimit; 		// 友情能上限
	public int BagLimit; 			// 背包格子数上限
	public int StaminaLimit; 		// 体力上限
	public int RemoveComradeLimit;	// 每日减少的战友信赖上限
	public int CardExp; 			// 战友的经验加成
	
	public int BoxGold;				// 从杀死的敌人身上能得到的宝箱
	public int BoxCrystal;
}

//DescriptionStringTable: "WeaponAbilityType"
public enum W_ABILITY_TYPE
{	Attack = 0,
	Defense,
	Defense_PVP,
	Agility,
	Movement,
	Luck,
	Companion,
	Friendship,
	BagLimit,
	StaminaLimit,
	RomoveCompanion,
	Exp,
	Crystal,
	/// <summary>
	/// Count equals 13, the number of members before it, because Attack starts at 0 and the rest
	/// follow in steps of one. It can size an array or bound a loop over the ability types, but
	/// only if new members are inserted before Count.
	/// </summary>
	Count
}

//武器升级之后能力变化记录
public class C_WeaponAbilityChange
{
	/// <summary>
	/// A new C_WeaponAbilityChange holds an empty list rather than null, so code can loop over it
	/// when no ability changed.
	/// </summary>
	public List<C_IntPair> WeaponAbilityChange; //<ability type, change value>
	
	public C_WeaponAbilityChange()
	{
		WeaponAbilityChange = new List<C_IntPair>();
	}
}

//------   卡片  ------
public class C_Cards
{
	public List<C_Card> Cards;
	public List<C_Card> CardsInMarket;
	/// <summary>
	/// No constructor sets NextCardInstanceID or CardNumLimit, so both read 0 until assigned.
	/// </summary>
	public int NextCardInstanceID;
	public int BestCardId;
	
	public int CardNumLimit;
	
	public C_Cards()
	{
		Cards = new List<C_Card>();
		CardsInMarket = new List<C_Card>();
	}
}

public class C_Card
{
	/// <summary>
	/// ItemID is the key isFullAwake passes to HeroConfig.HeroDict. InstanceID and GlobalID are
	/// separate numbers that card lists and formations refer to.
	/// </summary>
	public int ItemID;
	public int InstanceID;
	public long GlobalID;
	public int Level;
	public int Exp;
	public int AwakeTime;
	public int HPTrain;
	public int ATKTrain;
	public int DEFTrain;
	public int MIGTrain;
	public int AGITrain;
	public long LockEndTime;
	
	/// <summary>
	/// Finds the hero entry by ItemID, then the star entry by that hero's Star value, and compares
	/// that star's WakeTimes with this card's AwakeTime. The test is exact equality: with WakeTimes
	/// 3, AwakeTime 3 returns true and AwakeTime 2 returns false, and so does any count above 3.
	/// </summary>
	public bool isFullAwake()
	{
		HeroConfig.HERO Hero = HeroConfig.HeroDict[ItemID];
		HeroConfig.HERO_STAR Star = HeroConfig.HeroStarDict[Hero.Star];
		return Star.WakeTimes == AwakeTime;
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy. Every field of C_Card is an int, long or other value
    /// type, so the copy shares no state with the original and can be changed without affecting it.
    /// </summary>
    public C_Card Clone()
    {
        return this.MemberwiseClone() as C_Card;
    }
}

//------   物品  ------
public class C_Items
{
	public List<C_Item> Items;
	
	public C_Items()
	{
		Items = new List<C_Item>();
	}
}

public class C_Item
{
	public int ItemID;
	public int Num;
}

public class C_ItemUseResult
{
	public bool Result;
	public C_IntPair UseInfo;
}

//------   副本  ------
public class C_Stages
{
	public int CurrentStageID; 						// 当前副本号
	/// <summary>
	/// A fresh C_Stages holds an empty dictionary, so reading a stage that has not been explored
	/// must use TryGetValue or ContainsKey, because the indexer throws KeyNotFoundException for a
	/// missing key.
	/// </summary>
	public Dictionary<int, int> SmallStageExploreNum; 	// <小副本号, 已探索次数>
	public List<int> OpenedStageList; 				// 解锁副本列表
	public List<int> RewardGottenList;				// 已获得联合剧情奖励的副本列表
	
	public int PvPContNum;							// PvP连胜次数
	public int PvPDailyContNum;						// PvP每日连胜次数
	public List<int> PvPDailyRewardGotten;			// PvP每日奖励获取情况
	
	public C_DailyStageInfo DailyStageInfo;			// 每日副本信息
	
	/// <summary>
	/// Creates all four collections and DailyStageInfo, whose own constructor creates an empty
	/// DailyStageList. A new C_Stages can therefore be walked down to the daily list without null
	/// checks. CurrentStageID and both PvP counters start at 0.
	/// </summary>
	public C_Stages()
	{
		OpenedStageList = new List<int>();
		SmallStageExploreNum = new Dictionary<int, int>();
		PvPDailyRewardGotten = new List<int>();
		RewardGottenList = new List<int>();
		DailyStageInfo = new C_DailyStageInfo();
	}
}

public class C_StageStateBrief
{
	public int StageID;
	public ACTIVITY_TYPE StageType;
	public int FormationID; // 布阵ID
	public int CurrentBlockIndex; // 当前事件号
	public List<C_StageBlockBrief> Blocks;
	public List<C_KeyPair> CurHps; // 我方和敌方卡当前的血量
	public int Energy; // 当前副本疲劳值
	
	public int GoldBoxNum; // 当前副本中可开启的金宝箱的数量
	
	public int EnemyAttributeX; // 敌方相性力修正(PvP)
	
	/// <summary>
	/// Creates empty Blocks and CurHps lists. The ID and counter fields start at 0 and StageType at
	/// its zero value.
	/// </summary>
	public C_StageStateBrief()
	{
		Blocks = new List<C_StageBlockBrief>();
		CurHps = new List<C_KeyPair>();
	}
}

/// <summary>
/// Carries only the index, type, enemy and awaken flag of a block. The full data, with seed,
/// rewards and battle details, is in C_StageBlock.
/// </summary>
public class C_StageBlockBrief
{
	public int Index;
	public EVENT_TYPE Type;
	public int EnemyID; // 若此block有敌人，代表对战敌人的ID
	public bool Awaken; // 怪物是否觉醒(PvP没有此字段)
}

public class C_StageBlock
{
	public int Index;
	public EVENT_TYPE Type;
	public int ContentID;
	public long Seed; // 随机数种子
	public C_Reward Reward; // 战胜敌人的奖励
	public C_StageBattleBlockEnemy Enemy; // 与对方战斗的方阵
	public C_Boss Boss; //野生boss的战斗信息
	public C_PvPBrief PvpBrief; // PvP相关信息
	public C_StageBlockPlayer PlayerInfo; // 玩家信息
	public C_MasterLevelUp LevelUpMaster; // 空白事件带来的玩家经验提升信息

	public List<int> EliteAPct; // 精英卡光环
	public List<GuideConfig.STORY_ITEM> StoryItemList; // 剧情及引导信息
	public int EmptyBlockExp; // 空白事件带来的经验

	public C_StaminaChange StaminaChange;//体力变更情况

	/// <summary>
	/// Only EliteAPct and StoryItemList are created here. Reward, Enemy, Boss, PvpBrief,
	/// PlayerInfo, LevelUpMaster and StaminaChange stay null unless assigned, so each must be
	/// checked before use.
	/// </summary>
	public C_StageBlock()
	{
		EliteAPct = new List<int>();
		StoryItemList = new List<GuideConfig.STORY_ITEM>();
	}
}

public class C_StageBlockPlayer
{
	public int PlayerID;
	public string PlayerName;
	public int PlayerLevel;
	public int PlayerIcon;
	public int HelpType;  //通关奖励值  0:金币 1：魔液 2： 攻击力 3:防御力 4:体力 5:经验
	public int HelpValue;
}

//每日副本信息
public class C_DailyStageInfo
{
	public List<C_DailyStage> DailyStageList; // 每日副本列表
	
	public C_DailyStageInfo()
	{
		// Creates the list so that a new C_DailyStageInfo, such as the one built by C_Stages,
		// reports zero daily stages instead of null.
		DailyStageList = new List<C_DailyStage>();
	}
}

//每日副本
public class C_DailyStage
{
	public int ActivityID; //副本活动ID
	public int LeftNum; // 今日剩余可挑战的次数	
	public int MaxNum; // 每日最大攻击次数
	public long NextAttackTime; // 下次攻击时间
	public int OpenedDifficulty; // 玩家已通关的难度
}


//每日副本攻击结果
public class C_DailyStageAttackResult
{
	public int Result;
	public C_StageBattleBlockEnemy Enemy; // 与对方战斗的方阵
	public int FormationID;
	public long Seed; // 随机数种子
	public C_LevelStatus LevelStatus;
	/// <summary>
	/// This field is spelled AcitivityID, while C_DailyStageAttackCompleteResult and
	/// C_DailyStageAttackCompleteRequest use ActivityID, so code that copies between them must use
	/// each name exactly as written.
	/// </summary>
	public int AcitivityID;
	public int Difficulty;
}

public class C_DailyStageAttackCompleteResult
{
	public int Result;
	public int Winner;
	public List<int> ExpGain;
	public C_CardsLevelUp LevelUpCards; // 卡片升级信息
	public C_Reward Reward; // 获得的物品奖励列表
	public int DropCardID; // 挑战通关奖励的卡片ID. 0：未挑战；-1：挑战但没有获取到卡片；其它：卡片ID
	public int Energy; // 本次消耗元气数
	public int CatchRate; // 捕获率
	public int ActivityID;
	public int Difficulty;
	
	/// <summary>
	/// Only ExpGain is created. LevelUpCards and Reward stay null until assigned.
	/// </summary>
	public C_DailyStageAttackCompleteResult()
	{
		ExpGain = new List<int>();
	}
}

//奖励类
public class C_Reward
{
	/// <summary>
	/// A reward is only a list of items. Because the constructor creates an empty list, a reward
	/// with nothing in it can be looped over without a null check.
	/// </summary>
	public List<C_RewardItem> Items;
	
	public C_Reward()
	{
		Items = new List<C_RewardItem>();
	}
}

public class C_RewardItem
{
	public REWARD_ITEM_TYPE Type; //REWARD_ITEM_TYPE
	public int ID; // 物品ID
	public int Num; // 物品的数量
	public int Level; // 卡片的等级(只在卡片有效)
	public C_Card CardFromMarket; // 若为花瓣市场中产生的卡，则有卡片的具体信息
}

// 副本战斗敌人信息
public class C_StageBattleBlockEnemy
{
	/// <summary>
	/// Starts with an empty enemy list, so a block with no enemies reports a count of 0.
	/// </summary>
	public List<C_StageBattleEnemy> Enemies;
	
	public C_StageBattleBlockEnemy()
	{
		Enemies = new List<C_StageBattleEnemy>();
	}
}

public class C_StageBattleEnemy
{
	public int ID; // 怪物的副本分布信息中的配置ID（而非武将的ID）
	public int SlotID; // 怪物所在卡位
	public int CardID; // 怪物的武将的ID
	public int Level; // 怪物的等级（等同武将等级）
	public int Awake; // 怪物的觉醒数
}

public class C_StageReviveResult
{
	public bool Revive; // 是否战斗成功
	public int Index; //　发生战斗的block序列号
	public C_StageBattleBlockEnemy Enemy; // 与对方战斗的方阵
	public List<C_KeyPair> EnemyHps; // 敌方卡的血量
	public long Seed; // 随机数种子
	public List<int> EliteAPct; // 敌方精英卡光环
	
	/// <summary>
	/// Creates empty EnemyHps and EliteAPct lists. Enemy stays null until assigned.
	/// </summary>
	public C_StageReviveResult()
	{
		EnemyHps = new List<C_KeyPair>();
		EliteAPct = new List<int>();
	}
}

public class C_StageExploreReward
{
	public int StageID;
	public C_Reward Reward;
}

//--------    布阵    --------
public class C_Formations
{
	public List<C_Formation> Formations;
	/// <summary>
	/// No constructor sets LastUsedFormationId, so it reads 0 until assigned.
	/// </summary>
	public int LastUsedFormationId;
	
	public C_Formations()
	{
		Formations = new List<C_Formation>();
	}
}

public class C_Formation
{
	public int FormationID;
	public List<C_KeyPair> SlotCards; // key:卡位,value:卡牌的实例ID
	
	public C_Formation()
	{
		SlotCards = new List<C_KeyPair>();
	}
}

//--------   战斗结果   ---------
public class C_LevelStatus
{
	public int MasterLv;
	public List<C_IntPair> HeroLvList; // <英雄实例 ID, 英雄等级>
	
	public C_LevelStatus()
	{
		// Creates an empty HeroLvList. MasterLv reads 0 until assigned.
		HeroLvList = new List<C_IntPair>();
	}
}

public class C_PveBattleRequest
{
	public int StageID;
	public int BlockIndex;
	public int Winner;
	public List<C_KeyPair> MyCurHps;
	public List<C_KeyPair> EnemyCurHps;
	public List<C_BattleAction> ActionList;
	public int Energy;
	public BattleCheckProto CheckInfo;
	
	public C_PveBattleRequest()
	{
		// Only the two HP lists are created here. ActionList and CheckInfo stay null, unlike
		// C_DailyStageAttackCompleteRequest, which also creates its ActionList, so code must
		// assign ActionList before adding to it.
		MyCurHps  = new List<C_KeyPair>();
		EnemyCurHps = new List<C_KeyPair>();
	}
}

public class C_BattleRequest
{
	public int Winner;
	public List<C_BattleAction> Action;
	
	public C_BattleRequest()
	{
		// Creates an empty Action list so actions can be added at once. Winner reads 0 until
		// assigned.
		Action = new List<C_BattleAction>();
	}
}

public class C_BattleAction
{
	/// <summary>
	/// All three fields are plain ints. No enum here ties Type or Param to a meaning.
	/// </summary>
	public int ActionID;
	public int Type;
	public int Param;
}


public class C_PveBattleResult
{
	public int Winner; //0：进攻方胜 1：防守方胜 2：平局
	public List<int> ExpGain;
	public int Energy;
	public int DropCardId;
	public int CatchRate;
	public int SurpriseBossId;
	public List<C_KeyPair> CardCurHps;
	public C_CardsLevelUp LevelUpCards;
	public C_MasterLevelUp LevelUpMaster;
	
	/// <summary>
	/// Creates empty ExpGain and CardCurHps lists. LevelUpCards and LevelUpMaster stay null until
	/// assigned.
	/// </summary>
	public C_PveBattleResult()
	{
		ExpGain = new List<int>();
		CardCurHps = new List<C_KeyPair>();
	}
}

public class C_CardLevelUp
{
	/// <summary>
	/// Keeps the before and after state of one card, so a change is a difference of its fields. For
	/// example, OldLevel 5 and NewLevel 7 mean the card gained 2 levels.
	/// </summary>
	public int InstanceID;
	public int OldLevel;
	public int NewLevel;
	public int OldExp;
	public int NewExp;
}

public class C_CardsLevelUp
{
	public List<C_CardLevelUp> Cards;
	
	public C_CardsLevelUp()
	{
		Cards = new List<C_CardLevelUp>();
	}
}

public class C_MasterLevelUp
{
	public bool IsLevelUp; // 玩家是否升级
	public int OldLevel;
	public int NewLevel;
	public int OldExp;
	public int NewExp;
	
	public C_MasterLevelUp()
	{
		// This sets IsLevelUp to false, which is already the default for a bool. The level and
		// experience fields read 0 until assigned.
		IsLevelUp = false;
	}
}


public class C_StageComplete
{
	public bool IsExitReward; // 是否奖励通关时的宝箱
	public List<C_Reward> GoldBoxes;
	public C_Reward CompleteReward; // 通关的宝物
	public List<int> StageOpenIDs; //副本解开
	
	/// <summary>
	/// CompleteReward is created with an empty item list, so it is never null on a new
	/// C_StageComplete. The GoldBoxes and StageOpenIDs lists also start empty.
	/// </summary>
	public C_StageComplete()
	{
		GoldBoxes = new List<C_Reward>();
		CompleteReward = new C_Reward();
		StageOpenIDs = new List<int>();
	}
}

//--------  武将相关  ---------
//刷新武将能力
public class C_CardAwakeResult
{
	public int CardInstanceID; // 武将实例ID
	public int AwakeTimes; // 觉醒次数
	public long LockEndTime; // 卡片解封时间
}

//武将强化
public class C_CardStrengthenResult
{
	public int InstanceID; // 武将实例ID
	public int HPTrain; // 刷新后获得的HP训练值
	public int ATKTrain; // 刷新后获得的ATK训练值
	public int DEFTrain; // 刷新后获得的DEF训练值
	public int MIGTrain; // 刷新后获得的MIG训练值
	public int AGITrain; // 刷新后获得的AGI训练值
}

public class C_CardSoldResult
{
	public long Gold;
	public List<C_Reward> Boxes;
	
	public C_CardSoldResult()
	{
		// Creates an empty Boxes list. Gold reads 0 until assigned.
		Boxes = new List<C_Reward>();
	}
}

public class C_CardLevelExperience
{
	public int CardInstanceID;
	public int Level;
	public int Experience;
}

public class C_WeaponLevelExperience
{
	public int WeaponID;
	public int Level;
	public int Experience;
}

//------    商店   ------
public class C_Store
{
	public int StoreType; //商店的类型
	public List<C_StoreCardBag> CardBags; //卡包列表
	public List<C_StoreItem> Items; //物品列表
	/// <summary>
	/// Creates empty CardBags and Items lists so a store with no products can be shown without null
	/// checks.
	/// </summary>
	public C_Store()
	{
		CardBags = new List<C_StoreCardBag>();
		Items = new List<C_StoreItem>();
	}
}

public class C_StoreItem
{
	public int ItemID;
	public string Name;
	public string Desc;
	public int BuyNumLeft;
	public long BuyTimeLeft;
	public int RefreshType; //0表示限时限量，1表示每日刷新，2表示每周刷新，3表示每月刷新
	public int Price;
	public int OriginalPrice;
	public int MultiBuyNum;
	public int MultiBuyPrice;
	public string SalesInfo;
	public int Status; //该物品是否可购买，0表示可购买状态，1表示不可购买
	public string IconName; //物品的icon名字
    public string IconBorder; //物品的边框名字
	public int BgID;
    public int BuyNumTotal;
	public int priority;
}

public class C_StoreCardBag
{
	public int CardBagID;
	public string Name;
	public string Desc;
	public int BuyNumLeft;
	public long BuyTimeLeft;
	public int RefreshType; //0表示限时限量，1表示每日刷新，2表示每周刷新，3表示每月刷新
	public int ConsumeItemID; //消耗的物品ID， 0表示消耗钻石，1表示消耗探索地图，2表示消耗探索地图（多张）
	public int DiamondPrice; //钻石价格
	public int MultiDrawNum; //多次抽取的次数
	public int MultiDrawPrice; //多次抽取的价格（钻石）
	public string SalesInfo; //打折信息，如 1.5表示15折，0.9表示9折
	public int Status; //该卡包是否可抽取，0表示可抽取状态，1表示不可抽取
	public int IconType;
	public string IconName; //卡包的icon名字
    public string IconBorder; //物品的边框名字
	public int BgID;
    public int BuyNumTotal;
	public int priority;
	public List<int> ShowCards; // 外观预览列表,其中第一个是标志卡片卡片的ID，后面的是物品的ID 
	
	/// <summary>
	/// Creates an empty ShowCards list. Per its comment, the first entry is read differently from
	/// the rest, so an empty list has no marker card.
	/// </summary>
	public C_StoreCardBag()
	{
		ShowCards = new List<int>();
	}
}

public class C_BuyCardBagResult
{
	public int result;
	public int productID;
	public int buyNumLeft;
	/// <summary>
	/// This class has no constructor, so cardIDList stays null until assigned.
	/// </summary>
	public List<int> cardIDList; //卡片实例ID列表
}

public class C_BuyItemResult
{
	public int result;
	public int productID;
	/// <summary>
	/// Uses C_KeyPair with Value as a long, so an item count copied into an int needs an explicit
	/// cast.
	/// </summary>
	public List<C_KeyPair> productList; //<物品ID, 物品数量>
	public int buyNumLeft;
}

public class C_StoreProductRefresh
{
	public int productType; //商品类型
	public int productID; //商品ID
	public int leftNum; //剩余数量
}

//神秘商店
public class C_MysteryStore
{
	/// <summary>
	/// This class has no constructor, so itemList stays null until assigned.
	/// </summary>
	public List<C_MysteryStoreItem> itemList; // 神秘商店的物品列表
	public int refreshMysteryDiamondNum; //刷新神秘商店需要的钻石
}

public class C_MysteryStoreItem
{
	public int index; // 序号
	public bool bought; // 是否已购买
	public int currency; // 货币类型
	public int price; // 价格
	public int type; // 卡或物品
	public int id; // 类型为卡时，此字段为卡ID
	public int num; // 类型为卡时，此字段为卡数量
}

public class C_MysteryStoreBuyResult
{
	public int result; // 购买结果。$POST_RESULT_$
	public C_RewardItem rewardItem; // 买到的物品
}

public class C_MysteryStoreRefreshResult
{
	public int result; // 购买结果。$POST_RESULT_$
	public List<C_MysteryStoreItem> itemList; // 神秘商店的物品列表
}

//-------   事件  --------
//事件出现的概率
public enum EVENT_RATE
{
	/// <summary>
	/// The eight event weights add up to 100: 60 + 4 + 5 + 7 + 15 + 3 + 3 + 3 = 100. That total is
	/// the value of Count. Here Count is that total, not the number of members as in
	/// W_ABILITY_TYPE.
	/// </summary>
	Nothing = 60,
	NormalCorpse = 4,
	ImproveCard = 5,
	GetCard = 7,
	TreasureBox = 15,
	/// <summary>
	/// GetPhysicalStrengh, GetYuanQi and Warp all have the value 3, so a value of 3 cast to
	/// EVENT_RATE cannot tell them apart. These members work as weights, not as distinct
	/// identifiers.
	/// </summary>
	GetPhysicalStrengh = 3,
	GetYuanQi = 3,
	Warp = 3,
	Count = 100
}

//------    联盟  ------

public class C_Relation
{
	/// <summary>
	/// This class has no constructor, so all four C_BriefPlayers fields stay null until assigned.
	/// Each C_BriefPlayers creates its own empty players list once built.
	/// </summary>
	public C_BriefPlayers friends;
	public C_BriefPlayers beFriendRequests;
	public C_BriefPlayers comrades;
	public C_BriefPlayers beComradeRequests;
	public int removeComradeNumLeft;
	public int friendNumLimit;
}

//关系中存储玩家的列表
public class C_BriefPlayers
{
	public List<C_BriefPlayer> players;
	
	public C_BriefPlayers()
	{
		players = new List<C_BriefPlayer>();
	}
}

public class C_BriefPlayer
{
	public int ID; //玩家ID
	public string Name; //玩家姓名
	public bool IsMale; //玩家性别
	public int Level; //玩家等级
	public int Icon; //玩家的头像ID
	public List<int> Honours; //玩家身上的称号
	public long LeaveTime; //玩家上次离开游戏的时间
	public bool IsFriend; //是否是玩家的朋友
	public bool InGame; //玩家是否在线
	// 战友在推荐列表的时候, 这个字段是他的战友排行
	// 在其他地方, 这个字段用于表明战友的排名(目前只对战友列表有效)
	public int ComradeRank; 
	public long ComradeScore; //战友排行
	public long ComradeSharedScore; //共鸣分数
	public RECOMMEND_TYPE RecommendType; //用于标注推荐好友中，玩家的类型
	
	public C_BriefPlayer()
	{
		// Only Honours is created. Name stays null and RecommendType holds its zero value until
		// assigned.
		Honours = new List<int>();
	}
}

public class C_BriefPlayerEventInfos// 简单的玩家信息附加   （如果玩家信息错误情况额，从给客户端玩家信息结构中提出）
{
	public List<C_BriefPlayerEventInfo> eventInfos;
	
	public C_BriefPlayerEventInfos()
	{
		eventInfos = new List<C_BriefPlayerEventInfo>();
	}
}

public class C_BriefPlayerEventInfo
{
	/// <summary>
	/// Carries the same ID and comrade ranking and score fields as C_BriefPlayer, so these values
	/// can be copied onto a matching C_BriefPlayer by ID.
	/// </summary>
	public int ID; //玩家ID
	public int ComradeRank; //战友排名
	public long ComradeScore; //战友的战友度
	public long ComradeSharedScore; //共鸣值
}

//------  邮件 -------

//邮件相关的结构
public class C_MailNum
{
	public int TotalNum; // 邮件的全部数量
	public int UnreadNum; // 未读的邮件数量
	public int UnreadSystemMailNum; //未读的系统邮件数量
	public int UnreadUserMailNum; //未读的玩家邮件数量
}

public class C_Mail
{
	public long MailID; //邮件的的唯一ID
	public int Type; //邮件的类型（系统、玩家）
	/// <summary>
	/// FromId is a long here, while C_MailBrief.FromID is an int, so copying from a C_Mail to a
	/// C_MailBrief needs an explicit narrowing cast.
	/// </summary>
	public long FromId; // 发送方的ID；系统发送的为0
	public string Title; //邮件标题
	public string Desc; //邮件的内容
	public C_Reward reward;	//邮件内可以得到的奖励
	/// <summary>
	/// Status is a plain int here, while C_MailBrief uses MAIL_STATUS_TYPE, so converting between
	/// them needs a cast.
	/// </summary>
	public int Status; //多选一,  未读0,已读1, 已领取2
	public long SendTime; //发送时间
	public string SenderName; //发送人的姓名，对于系统邮件，则为<系统>
}

public class C_MailList
{
	public int TypeGroup; //邮件的类型
	public List<C_MailBrief> MailList; //邮件的内容
	
	/// <summary>
	/// Creates an empty MailList. TypeGroup reads 0 until assigned.
	/// </summary>
	public C_MailList()
	{
		MailList = new List<C_MailBrief>();
	}
}

public class C_MailBrief
{
	public long MailID; //邮件的的唯一ID
	public int Type; //邮件的类型（系统、玩家）
	public int FromID; //发送人的ID
	public string Title; //邮件标题
	public MAIL_STATUS_TYPE Status; //多选一,  未读0,已读1, 已领取2
	public string ShortDesc; //邮件摘要的内容（截取一部分）。如果只有奖励的话，则为 "附件内容"
	public long SendTime; //发送时间
	public string SenderName; //发送人的姓名，对于系统邮件，则为<系统>
	public bool HasReward; //是否带附件
}

//邮件中领取奖励的返回值结构
public class C_MailGottenResult
{
	public int typeGroup; //邮件的类型
	public long mailID; //邮件的的唯一ID
	public C_Reward reward;	//邮件内可以得到的奖励
}


//-----    连续签到   -----
public class C_ContSign
{
	public int SignMonth;
	public int SignNum;
	public int LastSignDay;
	public List<C_RewardItem> Rewards;
	
	public C_ContSign()
	{
		// Creates an empty Rewards list. The month, count and day fields read 0 until assigned.
		Rewards = new List<C_RewardItem>();
	}
}

//------    好友相关  ------
public class C_Invitation
{
	/// <summary>
	/// Refree is an int here, while C_InvitationSetRefreeResult carries refereeID as a string, so
	/// moving between them needs parsing or formatting.
	/// </summary>
	public int Refree; //推荐人
	public string RefreeName; //推荐人的姓名
	public int InvitedPlayerNum; // 已经被邀请的人数
	public List<C_InviteStatus> Status;
	
	public C_Invitation()
	{
		// Creates an empty Status list, one entry per C_InviteStatus.
		Status = new List<C_InviteStatus>();
	}
}

public class C_InvitationSetRefreeResult
{
	public int result;
	public string refereeID;
	public C_Reward reward;
}

public class C_InviteStatus
{
	public int SeriesId; //标识是第几轮邀请奖励
	public int CurrentLevel;//标识当前邀请奖励进行到哪一步
	public int Status;		//当前状态：未达成（0），可领取（1），已领取（2）
	public int RequireLv;	//达到邀请的等级要求
	public int RequireRecharge;	//达到邀请的充值金额要求
	public int RequireNum;	//达到邀请的人数要求
	public C_RewardItem Reward;//礼包
	public int MeetNum;		//已经达到人数
}

//------   摆摊  ------
public class C_Stalls
{
	public int OwnerID;
	public string OwnerName;
	public List<int> StallOpenLevel; //只有客户端赋值
	public string Password;
	public bool PasswordEnabled;
	public List<C_Stall> Stalls;
	
	/// <summary>
	/// Creates empty Stalls and StallOpenLevel lists. Password stays null and PasswordEnabled false
	/// until assigned.
	/// </summary>
	public C_Stalls()
	{
		Stalls = new List<C_Stall>();
		StallOpenLevel = new List<int>();
	}
}

public class C_Stall
{
	public int StallID;
	public long OrderID;
	public long EndTime;
	/// <summary>
	/// Provide and Require are both C_StallItem and stay null until assigned, because C_Stall has
	/// no constructor.
	/// </summary>
	public C_StallItem Provide;
	public C_StallItem Require;
}

public class C_StallItem
{
	/// <summary>
	/// Type chooses whether ID and Num describe an item or a card. The card fields below it carry
	/// data only for a card.
	/// </summary>
	public STALL_ITEM_TYPE Type; // 类型--卡or物品
	public int ID; // 卡or物品的ID
	public int Num; // 物品的数量
	public long GlobalID; // 卡片的外观Id
	public int Level; // 卡的等级
	public int Experience; // 卡的经验
	public int AwakeTime; // 卡的觉醒次数
	public int HPTrain; // 卡的HP训练值
	public int ATKTrain; // 卡的ATK训练值
	public int DEFTrain; // 卡的DEF训练值
	public int MIGTrain; // 卡的MIG训练值
	public int AGITrain; // 卡的AGI训练值
}

public class C_SearchCardResult
{
	public List<C_SearchCardStall> Stalls;
	public int TotalPageNum;
	public int CurrentPageNum;
	
	public C_SearchCardResult()
	{
		// Creates an empty Stalls list. Both page numbers read 0 until assigned.
		Stalls = new List<C_SearchCardStall>();
	}
}

/// <summary>
/// Inherits StallID, OrderID, EndTime, Provide and Require from C_Stall, and adds the owner's ID
/// and name so search results can list stalls from many owners together.
/// </summary>
public class C_SearchCardStall : C_Stall
{
	public int OwnerID;
	public string OwnerName;
}

//------   摆摊历史记录  ------
public class C_TradeHistories
{
	public List<C_TradeHistory> histories;
	
	public C_TradeHistories()
	{
		// Creates an empty histories list so a player with no trades gets zero entries.
		histories = new List<C_TradeHistory>();
	}
}

public class C_TradeHistory
{
	public int Type;
	public int AnotherID;
	public string AnotherName;
	public long Time;
	/// <summary>
	/// These two C_StallItem fields stay null until assigned, because C_TradeHistory has no
	/// constructor.
	/// </summary>
	public C_StallItem AnotherProvide;
	public C_StallItem IProvide;
}


//-------  兑换码  --------
public class C_CouponReward
{
	public int Result;
	public C_Reward Reward;
}


//------   充值信息   ------
//充值静态信息
public class C_RechargeStaticInfo
{
	/// <summary>
	/// This class has no constructor, so rechargeItemStaticList stays null until assigned.
	/// </summary>
	public List<C_RechargeItemStaticInfo> rechargeItemStaticList;
}

public class C_RechargeItemStaticInfo
{
	public int requireRechargeNum; //需要达到充值数量
	public List<C_RewardItem> rewardItemList; //可以获得的奖励
}

//充值奖励结构
public class C_RechargeReward
{
	public int result; // 结果（0为可领取，1为已领取，2无法领取）
	public int requireRechargeNum; //需要达到充值数量
	public C_Reward reward; //可领取的奖励
}

//------   通告  ------

public class C_SeasonNotice
{
	public C_Notice seasonNotice; //当季通告
	public List<C_Notice> eventNotices; //海报
	
	public C_SeasonNotice()
	{
		// seasonNotice is created, and its own constructor creates an empty Indexes list, so a new
		// C_SeasonNotice can be read two levels down without null checks.
		seasonNotice = new C_Notice();
		eventNotices = new List<C_Notice>();
	}
}

public class C_WorldNotice
{
	public List<C_Notice> Notices;
	
	public C_WorldNotice()
	{
		Notices = new List<C_Notice>();
	}
}

public class C_Notice
{
	public int ID;
	public long StartTime;
	public long EndTime;
	public int BreifType;
	public int Type;
	public string Title;
	public string Content;
	public string TitlePic;
	public List<C_NoticeIndex> Indexes;
	public int status; // 已读未读标识: 0 未读 1 已读
	
	public C_Notice()
	{
		// Creates an empty Indexes list. Title, Content and TitlePic stay null until assigned.
		Indexes = new List<C_NoticeIndex>();
	}
}

public class C_NoticeIndex
{
	public int IndexID;//索引的ID
	public string IndexName;//索引的引导语
	public int IndexType;//索引的类型
	public int IndexContentType;// 索引的静态/动态类型,0表示静态,1表示动态
	public string IndexContent;//索引的参数
	public int AdditionalButtonType;//点击对应附加按键的事件类型,0表示跳转到对应的模块,1表示外链
}


//------   世界广播  ------
public class C_WorldBroadcast
{
	public List<C_Broadcast> Broadcasts;
	
	public C_WorldBroadcast()
	{
		// Creates an empty Broadcasts list so an empty broadcast set can be looped over.
		Broadcasts = new List<C_Broadcast>();
	}
}

public class C_Broadcast
{
	public int BroadcastID;
	public long StartTime;
	public long EndTime;
	public int PlayFrequent;
	public int PlayNum;
	public string Content;
	public int CurrentPlayNum; //已播放次数
}

//------   软性货币  ------

public class C_VitalityInfo
{
	/// <summary>
	/// This class has no constructor, so vitalityRewardList and vitalityItemList stay null until
	/// assigned.
	/// </summary>
	public int vitalityValue; //活力值
	public List<C_VitalityReward> vitalityRewardList;
	public List<C_VitalityItem> vitalityItemList;
}

public class C_VitalityReward
{
	public int requireValue; //领取此奖励需要达到的值
	public bool isClaimed; //是否已领取
	public C_Reward reward; //奖励内容
}

public class C_VitalityItem
{
	public int type;            //今日完成的项目类型
	public string description;  //项目的描述
	public int addVitality;     //完成项目获得的活力值
	public int currentNum;      //项目已进行的数量
	public int maxNum;          //项目的最大上限
}

public class C_VitalityGetReward
{
	public int result;
	public C_Reward reward;
}

//------   成就  ------

public class C_AchievementInfo
{
	/// <summary>
	/// This class has no constructor, so achievementSeriesList stays null until assigned.
	/// </summary>
	public List<C_AchievementSeries> achievementSeriesList;
}

public class C_AchievementSeries
{
	public int seriesID; //成就系列ID
	public string seriesName; //成就系列名（类别）
	public List<C_AchievementItem> achievementItemList; //这个系列所有的成就列表
}

public class C_AchievementItem
{
	public int seriesCatagoryID; //使用在客户端，成就属于的类别
	public int id; //成就的唯一ID
	public string title; //成就的标题
	public string description; //成就的描述
	public int currentNum; //当前的数量（就是该项成就到了什么程度）
	public int maxNum; //需要达到的数量
	public bool achieved; //是否已达成
	public bool gotten; //是否已经领取
	public int rewardType; //如果未领取该项成就，可领取的奖励类型
	public int rewardID; //如果未领取该项成就，可领取的奖励ID
	public int rewardNum; //如果未领取该项成就，可领取的奖励数量
}

public class C_AchievementReach
{
	public List<C_AchievementItem> achievementItemList; //此次达成的成就
}

public class C_AchievementGetReward
{
	public int result;
	public C_Reward reward;
}

//------  TL活动  ------
//TL活动信息
public class C_TLActivityExchangeInfo
{
	/// <summary>
	/// The three TL activity info classes have no constructors, so each itemList stays null until
	/// assigned.
	/// </summary>
	public List<C_TLActivityExchangeItem> itemList; //活动可兑换的物品列表
}

public class C_TLActivityRechargeInfo
{
	public List<C_TLRechargeItem> itemList; //活动可获得的物品列表
}

public class C_TLSecKillInfo
{
	public List<C_TLSecKillItem> itemList; //活动的产品列表
}

//TL活动的数据结构
public class C_TLActivityExchangeItem
{
	public int id; //活动唯一ID
	public long endTime; //结束时间
	public int currentNum; //当前次数
	public int maxNum; //最大次数
	public C_ActivityItem targetItem; //可以兑换的物品
	public List<C_ActivityItem> provideItemList;//兑换物品需要的材料
}

public enum T_ACTIVITY_ITEM_TYPE
{
	/// <summary>
	/// Both values are set explicitly, so ITEM stays 0 and CARD stays 1 even if the members are
	/// reordered.
	/// </summary>
	ITEM = 0,
	CARD = 1,
}

public class C_TLRechargeItem
{
	public int id; //活动唯一ID
	public long endTime; //结束时间
	public int currentNum; //当前次数
	public int maxNum; //最大次数
	public List<C_ActivityItem> reward; //达到某额度充值的礼品
    public bool rewardGotten; // 是否已经领取过该礼品
}

public class C_TLSecKillItem
{
	public int id; //活动唯一ID
	public long startTime; //开始时间
	public long endTime; //结束时间
	public int currentNum; //当前次数
	public int maxNum; //最大次数
	public C_ActivityItem target; //可以兑换的物品
	public List<C_ActivityItem> provide;//兑换物品需要的材料
	public bool bought; //是否已经购买
}

public class C_ActivityItem
{
	public int type; //物品类型
	public int id; //物品ID
	public int num; //物品数量
}

public class C_ActivityExchangeExchangeResult
{
	public int result;
	public C_Reward reward;
}

public class C_ActivityRechargeGetRewardResult
{
	public int result;
	public C_Reward reward;
}

public class C_SecKillBuyRequest
{
	public int activityID; //计时抢购的活动ID
	/// <summary>
	/// This class has no constructor, so provideCardInstIDList stays null until assigned.
	/// </summary>
	public List<int> provideCardInstIDList; //抢购活动提供的卡片实例ID列表
}

public class C_SecKillBuyResult
{
	public int result;
	public C_Reward reward; //购买到的物品
}

public class C_SecKillNumChange
{
	public int id; //活动唯一ID
	public int currentNum; //当前次数
}

//------  TL活动图标  ------
public class C_TLA_Status
{
	public bool exchangeIcon; //计时兑换活动图标
	public bool rechargeIcon; //计时充值活动图标
	public bool secKillIcon; // 计时抢购图标
	
	public bool exchangeAlert; //计时兑换活动图标
	public bool rechargeAlert; //计时充值活动图标
	public bool secKillAlert; // 计时抢购图标
}

// ---------- 每日副本 -------
public class C_DailyStageAttackCompleteRequest
{
	public int ActivityID;
	public int Difficulty;
	public int Winner;
	public List<C_KeyPair> MyCurHps;
	public List<C_KeyPair> EnemyCurHps;
	public List<C_BattleAction> ActionList;
	public int Energy;
	public int FormationID;
	
	/// <summary>
	/// Unlike C_PveBattleRequest, this constructor creates ActionList as well as both HP lists, so
	/// actions can be added at once.
	/// </summary>
	public C_DailyStageAttackCompleteRequest()
	{
		MyCurHps  = new List<C_KeyPair>();
		EnemyCurHps = new List<C_KeyPair>();
		ActionList = new List<C_BattleAction>();
	}
}


// --------- Boss System ---------
public class C_Boss
{
	public int InstanceID; //实例 ID
	public int BossID; //boss ID
	public int BossType; //boss type
	public int Level; //boss 等级
	public long CurHP; //当前 HP
	public int FindPlayerID; //发现者 ID
	public string FindPlayerName; //发现者名字
	public long LeaveTime; //boss 离开时间
	public int KillPlayerID; //击杀者 ID, 在 kill boss 之后再赋值
	public string KillPlayerName; //击杀者名字
	public long KillTime; //击杀时间
	public List<C_Damage> DamageList; //伤害列表

	/// <summary>
	/// Creates an empty DamageList. KillPlayerName and FindPlayerName stay null until assigned.
	/// </summary>
	public C_Boss()
	{
		DamageList = new List<C_Damage>();
	}
}

public class C_Damage
{
	public int PlayerID; //玩家 ID
	public string PlayerName; //玩家姓名
	public long Damage; //造成的伤害
}

public class C_BossListBrief // boss 列表简要信息
{
	public List<C_BossBrief> BossList;

	/// <summary>
	/// Creates an empty BossList so an empty boss list can be looped over.
	/// </summary>
	public C_BossListBrief()
	{
		BossList = new List<C_BossBrief>();
	}
}

public class C_BossBrief
{
	public int InstanceID; //实例 ID
	public int BossID; //boss ID
	public int Level; //boss 等级
	public string FinderName; //发现者名字
	public long CurHP; //当前血量
	public long LeaveTime; //boss 离开时间
	public bool Attacked; //是否已攻击
	public long KillTime; //击杀时间
}

//Boss 通知信息
public class C_BossNote
{
	public int Type; //附加类型
	public int InstanceID; //boss 实例 ID
	public int PlayerID; //玩家 ID
	public string PlayerName; //玩家姓名
	public long Damage; //造成的伤害
	public long RemainHP; //剩余血量
	public C_Boss BossInfo; //boss 详细信息
}


// Boss 攻击结果
public class C_BossAttackResult
{
	public int BatttleType; //攻击类型 类型同 BossDefs.BattleType, 0: 前面 3 种普通攻击(其实是解析普通攻击信息), 1: 战斗 2结果匹配 (客户端校验用)
	public int BossType; //boss 类型
	public int RequestResult; //请求的结果
	public int BattleResult; // 战斗结果
	public int AttackType; // 本次攻击类型
	public List<int> ExpGain; //普通攻击力战斗力提供的经验,executePartialFight 使用
	public int BossInstID;	//bossInstID 替换原来的ID
	public int BossID;	//BossID 相当于用原来的ID 代替ID，用于继续战斗界面显示血量 	
	public int BossLv;		//boss 等级
	public long BossCurHp;
	public int FormationID; // 布阵ID
	public long Seed; // 随机数种子
	public long Damage; // 本次战斗带来的伤害
	public int Gold; // 本次战斗获得的金币
	/// <summary>
	/// The constructor creates none of Reward, EvolutionBoss, LevelUpMaster, LevelUpCards or
	/// levelStatus, so each stays null until assigned.
	/// </summary>
	public C_BossReward Reward; // 本次战斗获得的物品奖励
	public C_Boss EvolutionBoss; // 进化 boss 信息
	public C_MasterLevelUp LevelUpMaster; // 驯服玩家经验信息
	public C_CardsLevelUp LevelUpCards; // 猎人等级升级信息

	public int CampAPct; // 光环对战斗力的倍数加成
	public List<int> EliteAPct; // 精英卡光环

	public C_LevelStatus levelStatus; // 主角与卡的等级信息

	public List<long> TestHps; // 测试点

	/// <summary>
	/// Creates only the three lists ExpGain, EliteAPct and TestHps. All numeric fields read 0 until
	/// assigned.
	/// </summary>
	public C_BossAttackResult()
	{
		ExpGain = new List<int>();
		EliteAPct = new List<int>();
		TestHps = new List<long>();
	}
}

//Boss 奖励
public class C_BossReward
{
	public int InstanceID; //boss 实例 ID
	/// <summary>
	/// HasReward is kept apart from the six C_Reward fields. Those fields have no constructor and
	/// stay null until assigned, so each one must be checked on its own.
	/// </summary>
	public bool HasReward; //是否有奖励
	public C_Reward AttackReward; //攻击奖励
	public C_Reward FindReward; //发现奖励
	public C_Reward KillReward; //击杀奖励
	public C_Reward MvpReward;
	public C_Reward Mvp2Reward;
	public C_Reward Mvp3Reward;
}

public class C_BossListDetail
{
	public C_Boss MyBoss;
	public List<C_Boss> BossList;

	/// <summary>
	/// Creates an empty BossList. MyBoss stays null until assigned.
	/// </summary>
	public C_BossListDetail()
	{
		BossList = new List<C_Boss>();
	}
}
