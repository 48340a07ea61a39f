/*
 * Central game configuration, kept as static members that other code reads directly. The values
 * fall into groups: store product ids and their prices, names and crystal amounts; resource folder
 * prefixes; millisecond time units; channel, version and login-server settings; gameplay limits;
 * and the scene list. The `const` members are compile-time values. The `static` fields can be
 * reassigned at run time. `LOGIN_ADDRESS` is built once, during type initialisation, from `HOST`
 * and `PORT`, so changing either later does not update it. C# runs static initialisers in textual
 * order, so `HOST` and `PORT` must stay declared above it; otherwise it would read null and 0.
 */
using System.Collections.Generic;
/// <summary>
/// 游戏配置参数
/// </summary>
public class GameDefine
{
    /// <summary>
    /// The product ids 1 to 7 match the numeric suffix of the parallel `RMB_GOODS_VALUE_n`,
    /// `RMB_GOODS_NAME_n`, `RMB_GOODS_PRICE_n` and `RMB_GOODS_DIAMOND_n` fields, so changing or
    /// adding a product means editing every set with the same suffix.
    /// </summary>
    public const int RMB_GOODS_1 = 1;
    public const int RMB_GOODS_2 = 2;
    public const int RMB_GOODS_3 = 3;
    public const int RMB_GOODS_4 = 4;
    public const int RMB_GOODS_5 = 5;
    public const int RMB_GOODS_6 = 6;
    public const int RMB_GOODS_7 = 7;

    /// <summary>
    /// Each resource prefix ends with '/', so appending a file name directly gives a path inside
    /// that folder.
    /// </summary>
    public const string HeroModelPath = "CharacterPrefab/";
    public const string MasterModelPath = "MasterPrefab/";
    public const string SceneObjPath = "ScenePrefab/";
    public const string EquipObjPath = "EquipPrefab/";
    public const string SkillParticlePath = "SkillParticlePrefab_new/";
    public const string BuffParticlePath = "BuffParticle_new/";
    public const string UIParticlePath = "UI_ParticlePrefab/";
    public const string UIPrefabPath = "UIPrefab/UI/";
    public const string UIIconPath = "UIPrefab/Icon/";
    public const string UIChapterMapPath = "UIPrefab/ChapterUI/";
    public const string UIGuidePath = "UIPrefab/GuideUI/";
    public const string ProtoPath = "Config/ClientProto/";
    public const string SystemPath = "System/";
    /*************游戏时间常量************/
    public const int MILSECOND_1SECOND = 1000;
    /// <summary>
    /// One minute is 60 × 1000 = 60000 ms; `STAMINA_TIME` below uses it, giving 3 × 60000 = 180000
    /// ms per stamina point.
    /// </summary>
    public const int MILSECOND_1MINITE = 60000;
    public const int MILSECOND_1HOUR = 3600000;
    /// <summary>
    /// One day is 24 × 3600000 = 86400000 ms.
    /// </summary>
    public const int MILSECOND_ONE_DAY = 86400000;
    /// <summary>
    /// 7 × 86400000 = 604800000, which still fits in an int (maximum about 2.147 billion).
    /// </summary>
    public const int MILSECOND_ONE_WEEK = 7 * MILSECOND_ONE_DAY;
    /***************渠道参数***************/
    /// <summary>
    /// Editor模式使用的渠道名称
    /// </summary>
    public static string EDITOR_CHANNEL_NAME = "ANDROID_TAIWAN";
    /// <summary>
    /// 第三方SDK使用的渠道ID
    /// </summary>
    public static int THIRD_PARTY_ID = 12;
    /// <summary>        
    /// 游戏名称
    /// </summary>
    public static string GAME_NAME = "諸神契約";
    /// <summary>
    /// 游戏包名
    /// </summary>
    public static string BUNDLE_IDENTIFIER = "org.example.game";
    /// <summary>
    /// 版本号
    /// </summary>
    public static string VERSION = "1.0.3";
    /// <summary>
    /// 版本号代码化
    /// </summary>
    public static int VERSION_CODE = 6;
    /// <summary>
    /// HOST IP
    /// </summary>
    public static string HOST = "login.game.example";
    /// <summary>
    /// HOST PORT
    /// </summary>
    public static int PORT = 80;
    /// <summary>  
    /// 登陆地址
    /// </summary>
    public static string LOGIN_ADDRESS = "http://" + HOST + ":" + PORT + "/projectl_login/pc";
    /// <summary>
    /// 起始场景名
    /// </summary>
    public static string START_SCENE = "StartScene_Taiwan";
    /// <summary>
    /// 加载场景名
    /// </summary>
    public static string LOADING_SCENE = "LoadingScene_Taiwan";
    /// <summary>
    /// 商城商品价格
    /// </summary>
    public static int RMB_GOODS_VALUE_1 = 50;
    /// <summary>
    /// These integer prices are repeated as display text in `RMB_GOODS_PRICE_n`, for example 150
    /// here and "NT$ 150" below, so the two must be edited together.
    /// </summary>
    public static int RMB_GOODS_VALUE_2 = 150;
    public static int RMB_GOODS_VALUE_3 = 340;
    public static int RMB_GOODS_VALUE_4 = 490;
    public static int RMB_GOODS_VALUE_5 = 990;
    public static int RMB_GOODS_VALUE_6 = 1640;
    public static int RMB_GOODS_VALUE_7 = 3240;
    /// <summary>
    /// 商城商品名称
    /// </summary>
    public static string RMB_GOODS_NAME_1 = "60龙晶";
    /// <summary>
    /// The number inside each name is the same as the matching `RMB_GOODS_DIAMOND_n` amount, for
    /// example 300 for product 2.
    /// </summary>
    public static string RMB_GOODS_NAME_2 = "300龙晶";
    public static string RMB_GOODS_NAME_3 = "680龙晶";
    public static string RMB_GOODS_NAME_4 = "980龙晶";
    public static string RMB_GOODS_NAME_5 = "1980龙晶";
    public static string RMB_GOODS_NAME_6 = "3280龙晶";
    public static string RMB_GOODS_NAME_7 = "6480龙晶";
    /// <summary>
    /// 商城商品价格
    /// </summary>
    public static string RMB_GOODS_PRICE_1 = "NT$ 50";
    /// <summary>
    /// Display strings only; nothing here derives them from `RMB_GOODS_VALUE_n`, so they can drift
    /// apart if only one is changed.
    /// </summary>
    public static string RMB_GOODS_PRICE_2 = "NT$ 150";
    public static string RMB_GOODS_PRICE_3 = "NT$ 340";
    public static string RMB_GOODS_PRICE_4 = "NT$ 490";
    public static string RMB_GOODS_PRICE_5 = "NT$ 990";
    public static string RMB_GOODS_PRICE_6 = "NT$ 1640";
    public static string RMB_GOODS_PRICE_7 = "NT$ 3240";
    /***************服务器参数***************/
    /// <summary>
    /// 是否是调试模式
    /// </summary>
    public static bool IS_DEBUG = false;
    /// <summary>
    /// 服务器ID
    /// </summary>
    public static int SERVER_ID;
    /// <summary>
    /// 商城商品价格(水晶)
    /// </summary>
    public static int RMB_GOODS_DIAMOND_1 = 60;
    /// <summary>
    /// Crystal amounts granted per product, indexed by the same suffix as `RMB_GOODS_n`; for
    /// example, product 7 costs 3240 and grants 6480.
    /// </summary>
    public static int RMB_GOODS_DIAMOND_2 = 300;
    public static int RMB_GOODS_DIAMOND_3 = 680;
    public static int RMB_GOODS_DIAMOND_4 = 980;
    public static int RMB_GOODS_DIAMOND_5 = 1980;
    public static int RMB_GOODS_DIAMOND_6 = 3280;
    public static int RMB_GOODS_DIAMOND_7 = 6480;

    /// <summary>
    /// 需要更新资源的场景
    /// </summary>
    public static List<string> BUILD_SECENE_LIST = new List<string>(){
            "MainScene/MainScene",
            "Map/NewStage001",
            "Map/NewStage002",
            "Map/NewStage003",
            "Map/NewStage004",
            "Map/NewStage005",
            "Map/NewStage006",
            "Map/NewStage007",
            "Map/NewStage008",
            "Map/NewStage009",
            "Map/NewStage010",
            "Map/NewStage011",
            "Map/NewStage012",
            "Map/NewStage014",
            "Map/NewStage016",
            "Map/NewStage017",
            "Map/NewStage018",
            "Map/NewStage024",
            "Map/NewStage025",
            "Map/NewStage026",
            "Map/NewStage027",
            "Map/NewStage04_1",
            "Map/NewStage04_2",
            "Map/NewStage04_3",
            "Map/NewStage04_4",
            "Map/NewStage04_5",
            "Map/NewStage04_6",
            "Map/NewStage04_7",
            "Map/NewStage05_1",
            "Map/NewStage05_2",
            "Map/NewStage05_3",
            "Map/NewStage05_4",
            "Map/NewStage05_5",
            "Map/NewStage05_6",
            "Map/NewStage05_7",
            "MainScene/TutorialScene"

        };
    /// <summary>
    /// 体力最大值
    /// </summary>
    public static int FULL_STAMINA = 30;
    /// <summary>
    /// 能量最大值
    /// </summary>
    public static int FULL_ENERGY = 3;
    /// <summary>
    /// 主角技能释放需要的怒气值
    /// </summary>
    public static int MASTER_SKILL_THRESHOLD = 10000;
    /// <summary>
    /// BOSS逃跑时间轮数
    /// </summary>
    public static int BOSS_RUNAWAY_ROUND = 3;
    /// <summary>
    /// 体力恢复时间
    /// </summary>
    public static long STAMINA_TIME = 3 * MILSECOND_1MINITE;
    /// <summary>
    /// 能量恢复时间
    /// </summary>
    public static long ENERGY_TIME = 15 * MILSECOND_1MINITE;
}
