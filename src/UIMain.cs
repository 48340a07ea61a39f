/*
 * Declares the constants, scene references and runtime state of UIMain, a partial Unity
 * MonoBehaviour whose fields are grouped by #region into one block per screen, popup or feature.
 * Public fields of Unity object types are wired in the Inspector and saved with the scene or
 * prefab, so renaming one drops its assignment there. Private fields get no Unity serialization
 * and start at C# defaults: null for references and collections, 0, false, or the enum member
 * whose value is 0. Most screens pair tween references for their left, right or center parts with
 * a private UI_INOUT_TYPE field, and the static sInstance is one reference shared by every UIMain.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class UIMain : MonoBehaviour
{
    //好友消息条目最大上限
    private const int Max_FriendMessage_Num = 100;
    //最大好友数目
    private const int Max_Comrade_Num = 10;
    //战友消息条目最大上限
    private const int Max_ComradeMessage_Num = 100;
    //最大系统邮件上限
    private const int Max_SystemMail_Num = 100;
    //用户邮件条目最大上限
    private const int Max_UserMail_Num = 100;

    /// <summary>
    /// Page size for card search results; as a worked number, 45 matching cards at 20 per page fill
    /// two full pages and a third holding 5. Being private const, it is inlined at compile time and
    /// visible only inside UIMain's own declarations.
    /// </summary>
    private const int SEARCH_CARD_NUM_EACH_PAGE = 20;

    //强化相关常量，显式化
    private const int CARD_STRENGTHEN_NORMAL_CRYSTAL_COST = 1000;
    /// <summary>
    /// Paired with the crystal constant above, so each strengthen mode named here has one crystal
    /// value and one diamond value; a zero in a pair leaves that mode priced in the other currency
    /// alone.
    /// </summary>
    private const int CARD_STRENGTHEN_NORMAL_DIAMOND_COST = 0;
    private const int CARD_STRENGTHEN_FULL_CRYSTAL_COST = 0;
    /// <summary>
    /// The full mode mirrors the normal one with the currencies swapped, zero crystal and 100
    /// diamond, so changing one mode's pair does not touch the other's.
    /// </summary>
    private const int CARD_STRENGTHEN_FULL_DIAMOND_COST = 100;
    /// <summary>
    /// Float rather than int so a fractional value like 0.5 is kept; the f suffix is required
    /// because a bare 0.5 literal is a double and cannot initialize a float constant.
    /// </summary>
    private const float CARD_STRENGTHEN_CONTINUOUS_STRENGTHEN_PRESSED_TIME_TRESHOLD = 0.5f;

    //市场专用常量
    private const int MARKET_CARD_STAR_LIMIT = 4;

    #region Static

    /// <summary>
    /// Static, so one reference is shared by every UIMain and is null until first assigned. The
    /// field is not reset when the referenced component is destroyed; Unity's overloaded == then
    /// reports the destroyed object as null even though the reference remains.
    /// </summary>
    private static UIMain sInstance;

    #endregion

    #region Common


    /// <summary>
    /// The = null initializer only applies before deserialization; a value set in the Inspector
    /// replaces it when the scene or prefab loads.
    /// </summary>
    public GameObject SinglePosi = null;
    public GameObject LineUpPosiParent = null;
    /// <summary>
    /// Serialized list filled in the Inspector; the element order there is the index order code
    /// sees, so reordering entries in the editor changes which GameObject each index refers to.
    /// </summary>
    public List<GameObject> LineUpPosi;

    public List<GameObject> MainPosiList;
    /// <summary>
    /// Assigned separately from MainPosiList in the Inspector; their lengths and orders are set by
    /// hand, so any code that indexes both by the same position relies on them being kept aligned.
    /// </summary>
    public List<BoxCollider> mainPosiBoxColliderList;

    public CardDrawedAnimManager theCardDrawedAnimManager;

    #region Loading
    /// <summary>
    /// Loading
    /// </summary>
    public GameObject LoadingPanel;

    public UISprite LoadingBG;
    public UISprite exploreBtnSprite;

    #endregion

    #region Main

    /// <summary>
    /// Main
    /// </summary>
    public GameObject MainPanel;

    //右上
    public GameObject MP_RightTop;
    //右下
    public GameObject MP_RightBottom;
    //左下
    public GameObject MP_LeftBottom;
    //左上
    public GameObject MP_LeftTop;

    //MainInfo 玩家名和体力、金币等
    public M_MI_MasterInfoScript MI_MasterInfo;

    //MainInfo 战盟盟战倒计时，没有倒计时就为空
    public M_AW_ActivityWarScript AW_ActivityWar;

    //MainInfo 战力
    public GameObject mainUIbattlePowerRoot;
    /// <summary>
    /// Two battle-power displays, each a root GameObject with its own
    /// BattlePowerLabelAnimationManager reference, one for the main UI and one named specific, so
    /// the two can be driven separately.
    /// </summary>
    public BattlePowerLabelAnimationManager mainUIBattlePowerAnimationManager;
    public GameObject specificBattlePowerRoot;
    public BattlePowerLabelAnimationManager specificUIBattlePowerAnimationManager;

    //Main Etc 收取信息按钮弹起部分
    public UIBaseTweenPos MP_EtcTweenPos;
    /// <summary>
    /// Alert objects for the Etc area; the private bools declared a few lines below are named after
    /// these alerts, so an object and its matching bool describe the same alert and should be
    /// changed together.
    /// </summary>
    public GameObject MP_EtcArrowAlert;
    public GameObject MP_EtcContSignAlert;
    public GameObject MP_EtcFirstChargeAlert;

    /// <summary>
    /// Each time-limited activity has a button and a separate alert object, three pairs in all:
    /// exchange, recharge and seckill.
    /// </summary>
    public GameObject MP_Etc_TLA_ExchangeBtn;//限时活动---兑换
    public GameObject MP_Etc_TLA_ExchangeAlert;
    public GameObject MP_Etc_TLA_RechargeBtn;//限时活动---充值
    public GameObject MP_Etc_TLA_RechargeAlert;
    public GameObject MP_Etc_TLA_SecKillBtn;//限时活动---秒杀
    public GameObject MP_Etc_TLA_SecKillAlert;

    public GameObject MP_Etc_FBShareBtnRoot;
    //某个活动有收取信息时
    private bool contSignAlertIsOn;
    /// <summary>
    /// Together with contSignAlertIsOn above, five private bools named after the five alert
    /// objects; none is serialized, so each starts false and every alert counts as off until code
    /// sets its flag.
    /// </summary>
    private bool firstChargeAlertIsOn;

    private bool exchangeAlertIsOn;
    private bool rechargeAlertIsOn;
    private bool secKillAlertIsOn;

    //Main SocialAlert 绿光社交信息
    public GameObject MP_SocialAlert;
    /// <summary>
    /// Icon and label are kept as separate references from MP_SocialAlert, so the sprite and text
    /// can be changed without touching the root object.
    /// </summary>
    public UISprite MP_SocialAlertIcon;
    public UILabel MP_SocialAlertLabel;


    //Main SubAlert 小运转圈按钮
    public GameObject[] MP_SubAlert;
    /// <summary>
    /// Array lengths are set separately in the Inspector for MP_SubAlert, MP_SubIcon and
    /// MP_SubLabel, so code that walks all three with one index needs the three sizes to match.
    /// </summary>
    public UISprite[] MP_SubIcon;
    public UILabel[] MP_SubLabel;

    //Main Broadcast 上方系统公告
    public UILabel MP_BroadcastLabel;
    /// <summary>
    /// The broadcast area has a label, a border sprite and a position tween; MP_Broadcast_Index and
    /// MP_Broadcast_Playing further down are named to hold its runtime state.
    /// </summary>
    public UISprite MP_BroadcastBorder;
    public UIBaseTweenPos MP_BroadcastTweenPos;

    //Main DailyAlert 日常活动可参与数量，只在进入游戏期间初始化一次，不会改变
    public GameObject DailyAlertRoot;
    public GameObject DailyAlertIcon;
    public UILabel DailyAlertNumLabel;

    //Main StoreAlert 商店按钮打折提示
    public GameObject MP_StoreAlertRoot;
    public GameObject MP_StoreAlertIcon;
    public UILabel MP_StoreAlertLabel;

    //Main OptionAlert 设置按钮大乱斗布阵提示
    public GameObject OptionAlertRoot;
    public GameObject OptionAlertIcon;
    public UILabel OptionAlertLabel;

    //SO 主场景右下角左滑出列表
    public GameObject SFP_LeftPart;
    /// <summary>
    /// The SO list is scaled by a UIBaseTweenScale rather than moved like most parts, and
    /// SFP_Collider is a separate object assigned next to it.
    /// </summary>
    public UIBaseTweenScale SO_TweenScale;

    public GameObject SFP_Collider;

    public GameObject SO_OperateParent;
    public GameObject SO_OperatePos;
    public GameObject SO_OperateBG;

    /// <summary>
    /// Button objects and their sprites sit in two parallel Inspector lists; their order must match
    /// for index i to mean the same button in both.
    /// </summary>
    public List<GameObject> SO_OperateBtnList;
    public List<UISprite> SO_OperateSpriteList;

    #endregion

    #region Bag

    /// <summary>
    /// Hero
    /// </summary>
    public GameObject HP_LeftPart;
    public GameObject HP_RightPart;
    
    //Hero.Team 队伍系统UI
    public UIBaseTweenPos HS_LeftPart;
    /// <summary>
    /// Team screen parts are UIBaseTweenPos references, while HP_LeftPart and HP_RightPart above
    /// are plain GameObjects.
    /// </summary>
    public UIBaseTweenPos HS_RightPart;
    //Hero.Team.list
    public UIPanel HS_HeroListPanel;
    /// <summary>
    /// Each hero list keeps both a UIPanel and a UIDraggablePanel reference; the same pair recurs
    /// for the HI, HF and HO lists below.
    /// </summary>
    public UIDraggablePanel HS_HeroListDragPanel;
    public GameObject HS_FuncBg;
    //Hero.Team.set
    public UIPopupList HS_SetSortBtn;
    public GameObject HS_HeroParent;
    //Hero.Team.title
    public UILabel HS_TitleLabel;
    public UILabel HS_UpDownLabel;
    /// <summary>
    /// Two alternative show-number roots, one marked HA version and one normal, each with its own
    /// label below, so updating the count may need both labels.
    /// </summary>
    public GameObject HS_ShowNumRoot_HAVersion;
    public GameObject HS_ShowNumRoot_NormalVersion;
    public UILabel HS_ShowNumLabel;
    public UILabel HS_ShowNumLabelInNormalShowNumRoot;

    //Hero LineUp.parent 编队系统UI
    public UIBaseTweenPos HL_LeftPart;
    public UIBaseTweenPos HL_RightPart;
    /// <summary>
    /// UIPopupList drop-downs; the HS, HI, HF, HO, ES and EI lists each get one or two of these for
    /// sort or filter choices as their names say.
    /// </summary>
    public UIPopupList HL_SetLineUpBtn;
    public UILabel HL_TitleLabel;

    //Hero Detail 英雄详情
    public UIBaseTweenPos HD_LeftPart;
    public UIBaseTweenPos HD_RightPart;
    public UILabel HD_NameLabel;
    public UILabel HD_LevelLabel;
    public UILabel HD_AwakeTimes;
    public UILabel HD_ExpLabel;
    public UILabel HD_AtkLabel;
    public UILabel HD_MigLabel;
    public UILabel HD_HpLabel;
    public UILabel HD_DefLabel;
    public UILabel HD_AgiLabel;
    public UILabel HD_LuckLabel;
    //Hero Detail 英雄四属性详情按钮
    public M_HD_AttributeBtnScript HD_AtkAttributeScript;
    /// <summary>
    /// Six attribute button scripts, one per stat label above; unlike those plain labels, each is a
    /// script component of its own type.
    /// </summary>
    public M_HD_AttributeBtnScript HD_MigAttributeScript;
    public M_HD_AttributeBtnScript HD_HpAttributeScript;
    public M_HD_AttributeBtnScript HD_DefAttributeScript;
    public M_HD_AttributeBtnScript HD_AgiAttributeScript;
    public M_HD_AttributeBtnScript HD_LuckAttributeScript;
    public UISprite HD_NameBg;
    public GameObject HD_PropertyCollider;
    //Hero Detail 打上锁状态显示
    public UISprite HD_Trade;
    /// <summary>
    /// Four labels for the lock states, next to the HD_Trade sprite; the same
    /// sprite-plus-four-labels group repeats for HA and HT, so a change to one screen's lock
    /// display usually has two more copies.
    /// </summary>
    public UILabel HD_TradeYesLabel;
    public UILabel HD_TradeNoLabel;
    public UILabel HD_TradeWaitLabel;
    public UILabel HD_TradeWaitTimeLabel;
    //Hero Detail 技能名
    public UILabel HD_SkillName1;
    public UILabel HD_SkillName2;
    public UILabel HD_SkillName3;
    public UILabel HD_SkillName4;
    /// <summary>
    /// Skill slot 4 is the only slot with a brief description label alongside its name.
    /// </summary>
    public UILabel HD_SkillName4_BriefDescription;
    public UILabel HD_SkillName5;
    public UISprite elementSprite;
    //Hero Detail 经验条
    public UISlider HD_ExpBar;
    //Hero Detail 星级
    public List<UISprite> HD_StarList;

    //Hero Awake 英雄突破详情
    public UIBaseTweenPos HA_LeftPart;
    public UIBaseTweenPos HA_RightPart;
    public UILabel HA_NameLabel;
    public UILabel HA_LevelLabel;
    public UILabel HA_AwakeTimes;
    public UILabel HA_SkillNameLabel;
    public UILabel HA_ExpLabel;
    public UILabel HA_AtkLabel;
    public UILabel HA_MigLabel;
    public UILabel HA_HpLabel;
    public UILabel HA_DefLabel;
    public UILabel HA_AgiLabel;
    public UILabel HA_LuckLabel;
    public UILabel HA_CostGoldLabel;
    public UILabel HA_OblationAwake;
    public UILabel HA_OblationLevel;
    //献祭的该英雄相关
    public GameObject HA_OblationInfo;
    /// <summary>
    /// The sacrificed hero is drawn from three sprites, hero, star and add, under the
    /// HA_OblationInfo root above them.
    /// </summary>
    public UISprite HA_OblationHero;
    public UISprite HA_OblationStar;
    public UISprite HA_OblationAdd;
    //Hero Awake 打上锁状态显示
    public UISprite HA_Trade;
    public UILabel HA_TradeYesLabel;
    public UILabel HA_TradeNoLabel;
    public UILabel HA_TradeWaitLabel;
    public UILabel HA_TradeWaitTimeLabel;
    //Hero Awake 经验条
    public UISlider HA_ExpBar;
    //Hero Awake 星级
    public List<UISprite> HA_StarList;

    //Hero Train 英雄属性升级详情
    public UIBaseTweenPos HT_LeftPart;
    public UIBaseTweenPos HT_RightPart;
    public UILabel HT_NameLabel;
    public UILabel HT_LevelLabel;
    public UILabel HT_AwakeTimes;
    public UILabel HT_ExpLabel;
    public UILabel HT_AtkLabel;
    public UILabel HT_MigLabel;
    public UILabel HT_HpLabel;
    public UILabel HT_DefLabel;
    public UILabel HT_AgiLabel;
    //五属性成长值条
    public UISlider Ht_AtkGrowSlider;
    /// <summary>
    /// Five growth sliders matching the five HT stat labels above; HT has no luck label or slider,
    /// unlike HD and HA, which each have six stat labels.
    /// </summary>
    public UISlider Ht_MigGrowSlider;
    public UISlider Ht_HPGrowSlider;
    public UISlider Ht_DefGrowSlider;
    public UISlider Ht_AgiGrowSlider;
    //普通和强力修行按钮
    public UILabel HT_NormalTrainBtnNameLabel;
    /// <summary>
    /// The normal train button shows only a crystal cost, while the force train button shows both a
    /// crystal and a diamond cost.
    /// </summary>
    public UILabel HT_NormalCrystalCost;
    public UILabel HT_ForceTrainBtnNameLabel;
    public UILabel HT_ForceCrystalCost;
    public UILabel HT_ForceDiamondCost;
    //属性激活了180点的标志和属性
    public UISprite HT_AtkMax;
    public UISprite HT_MigMax;
    public UISprite HT_DefMax;
    public UISprite HT_AgiMax;
    public UISprite HT_HpMax;

    //Hero Train 打上锁状态显示
    public UISprite HT_Trade;
    public UILabel HT_TradeYesLabel;
    public UILabel HT_TradeNoLabel;
    public UILabel HT_TradeWaitLabel;
    public UILabel HT_TradeWaitTimeLabel;
    //Hero Train 经验条
    public UISlider HT_ExpBar;
    //Hero Train 星级
    public List<UISprite> HT_StarList;

    //Hero Item 剩余英雄系统UI
    public UIBaseTweenPos HI_LeftPart;
    public UIBaseTweenPos HI_RightPart;
    //Hero Item.list
    public UIPanel HI_HeroListPanel;
    public UIDraggablePanel HI_HeroListDragPanel;
    public GameObject HI_FuncBg;

    //Hero Item.TitleLabel
    public UILabel HI_UpDownLabel;

    //Hero Item.set
    public UIPopupList HI_SetFilterBtn;
    /// <summary>
    /// HI_HeroParent is typed as UIGrid, whereas the HS, HF and HO hero parents are plain
    /// GameObjects.
    /// </summary>
    public UIGrid HI_HeroParent;
    //Hero Item.title
    public UILabel HI_TitleLabel;
    public UILabel HI_ShowNumLabel;

    //Hero Favor 精灵召唤系统UI
    public UIBaseTweenPos HF_LeftPart;
    public UIBaseTweenPos HF_RightPart;
    //Hero Favor.set
    public GameObject HF_AlertOnPerfectFree;
    public UILabel HF_AlertOnPerfectFreeNumLabel;
    /// <summary>
    /// Private counter placed among the public HF references; it is not serialized, so it starts at
    /// 0 whatever the scene holds.
    /// </summary>
    private int canPerfectFreeHeroNum;
    //Hero Favor.list
    public UIPanel HF_HeroListPanel;
    public UIDraggablePanel HF_HeroListDragPanel;
    public GameObject HF_FuncBg;
    public UIPopupList HF_SetSortBtn;
    public GameObject HF_HeroParent;
    //Hero Favor.title
    public UILabel HF_TitleLabel;
    /// <summary>
    /// Perfect mode and normal mode each have their own root object and labels, so a selected count
    /// appears twice, once under each mode root.
    /// </summary>
    public GameObject HF_PerfectModeRoot;
    public GameObject HF_NormalModeRoot;
    public UILabel HF_FreePerfectAwakeNumLabelInPerfectMode;
    public UILabel HF_GetGoldLabelInNormalMode;
    public UILabel HF_SelectedNumLabelInPerfectMode;
    public UILabel HF_SelectedNumLabelInNormalMode;
    public GameObject HF_NotAnyAvailableInfoInPerfectMode;
    public UILabel HF_InPerfectModeLabel;
    public UILabel HF_UpDownLabel;

    //Hero Oblat 献祭英雄系统UI
    public UIBaseTweenPos HO_LeftPart;
    public UIBaseTweenPos HO_RightPart;
    //Hero Oblat.list
    public UIPanel HO_HeroListPanel;
    public UIDraggablePanel HO_HeroListDragPanel;
    public GameObject HO_FuncBg;
    //Hero Oblat.set
    public UIPopupList HO_SetSortBtn;
    public GameObject HO_HeroParent;
    //Hero Oblat.title
    public UILabel HO_TitleLabel;
    //Hero Oblat.btn
    public UILabel HO_GetExpLabel;
    public UILabel HO_CostGoldLabel;
    public UILabel HO_UpDownLabel;

    //Leader Panel.parent 队长系统
    public GameObject LP_LeftTop;
    public GameObject LP_RightTop;

    //Leader Detail 队长详情
    public UIBaseTweenPos LD_LeftPart;
    public UIBaseTweenPos LD_RightPart;
    public UILabel LD_TitleLabel;
    public UILabel LD_NameLabel;
    public UILabel LD_LevelLabel;
    public UILabel LD_AtkLabel;
    public UILabel LD_MigLabel;
    public UILabel LD_ComLabel;
    public UILabel LD_DefLabel;
    public UILabel LD_AgiLabel;
    public UILabel LD_LuckLabel;
    //选择项
    public UISprite LD_0Equip;
    /// <summary>
    /// Equipment slot sprites numbered 0 and 2 through 6, six in all, each with a level label of
    /// the same number below.
    /// </summary>
    public UISprite LD_2Equip;
    public UISprite LD_3Equip;
    public UISprite LD_4Equip;
    public UISprite LD_5Equip;
    public UISprite LD_6Equip;
    //上面文字
    public UILabel LD_0EquipLvLabel;
    public UILabel LD_2EquipLvLabel;
    public UILabel LD_3EquipLvLabel;
    public UILabel LD_4EquipLvLabel;
    public UILabel LD_5EquipLvLabel;
    public UILabel LD_6EquipLvLabel;

    //Equip.parent 装备系统
    public GameObject EP_LeftTop;
    public GameObject EP_RightTop;

    //Equip Select 装备系统UI下面的选择区域
    public UIBaseTweenPos ES_LeftPart;
    public UIBaseTweenPos ES_RightPart;
    /// <summary>
    /// ES has two popups, one for sorting and one for filtering, while EI below has only a filter
    /// popup.
    /// </summary>
    public UIPanel ES_EquipListPanel;
    public UIDraggablePanel ES_EquipListDragPanel;
    public GameObject ES_FuncBg;
    public UIPopupList ES_SetSortBtn;
    public UIPopupList ES_SetFilterBtn;
    public GameObject ES_EquipParent;
    public UILabel ES_TitleLabel;

    //Equip Detail 装备详情
    public UIBaseTweenPos ET_LeftPart;
    public UIBaseTweenPos ET_RightPart;
    public UILabel ET_ATKLabel;
    public UILabel ET_AGILabel;
    public UILabel ET_COMLabel;
    public UILabel ET_DEFLabel;
    public UILabel ET_LUKLabel;
    public UILabel ET_MIGLabel;
    public UILabel ET_DescLabel;
    public UILabel ET_LevelLabel;
    public UILabel ET_NameLabel;
    public UISprite ET_EquipIcon;
    public UISprite ET_Equiped;
    //Equip Detail 单次强化按钮
    public UISprite ET_OnceBtnBg;
    /// <summary>
    /// The single strengthen button and the continuous one below each have a background sprite, two
    /// labels and a button script, laid out the same way.
    /// </summary>
    public UILabel ET_OnceLabel1;
    public UILabel ET_OnceLabel2;
    public M_ET_OnceBtnScript ET_onceBtnScript;
    //Equip Detail 连续强化按钮
    public UISprite ET_MultiBtnBg;
    public UILabel ET_MultiLabel1;
    public UILabel ET_MultiLabel2;
    public M_ET_MultiBtnScript ET_multiBtnScript;

    //Equip Detail 装备技能栏
    public GameObject[] ET_Ability;
    /// <summary>
    /// Five parallel arrays for the equipment ability rows; each length is set in the Inspector, so
    /// index i refers to the same row only when all five are kept the same length and order.
    /// </summary>
    public UILabel[] ET_AbilityDesc;
    public UILabel[] ET_AbilityLevel;
    public UILabel[] ET_AbilityValue;
    public UISprite[] ET_AbilityIcon;

    //Equip Item 装备背包UI
    public UIBaseTweenPos EI_LeftPart;
    public UIBaseTweenPos EI_RightPart;
    public UIPanel EI_EquipListPanel;
    public UIDraggablePanel EI_EquipListDragPanel;
    public GameObject EI_FuncBg;
    public UIPopupList EI_SetFilterBtn;
    public GameObject EI_EquipParent;
    public UILabel EI_TitleLabel;
    #endregion

    #region Stage

    /// <summary>
    /// StagePanel
    /// </summary>
    public GameObject StagePanel_LeftPart;
    public GameObject StagePanel_RightPart;
    public GameObject StagePanelCollider;

    //StagePanel Chapter
    public UIBaseTweenPos CS_LeftPart;
    public UIBaseTweenPos CS_RightPart;
    /// <summary>
    /// The chapter screen moves its sides with position tweens and scales its center with a scale
    /// tween.
    /// </summary>
    public UIBaseTweenScale CS_Center;

    public UILabel CS_ChapterName;

    public UISprite CS_PrevBtn;
    public UISprite CS_NextBtn;

    public GameObject CS_StageNewTips;

    /// <summary>
    /// Legacy UnityEngine.Animation components, separate from the tween scripts declared above.
    /// </summary>
    public Animation CS_Left;
    public Animation CS_Right;

    //StagePanel SmallStage
    public UIBaseTweenPos SS_LeftPart;
    public UIBaseTweenScale SS_Center;

    public M_SS_StageScript SS_Stage;

    //StagePanel StageAward
    public UIBaseTweenScale StageAward;
    public GameObject StageCollider;

    //物品和材料Panel
    public List<GameObject> SA_Hero;
    /// <summary>
    /// Reward rows are stored as parallel lists, one element per reward slot across the hero, item
    /// and equipment variants; code indexing them by slot needs every list to have the same length
    /// and order in the Inspector.
    /// </summary>
    public List<GameObject> SA_Item;
    public List<GameObject> SA_Equip;
    public List<FirstChargePanelRewardDetailItem> SA_GeneralClickableItem;
    public List<UISprite> SA_HeroIcon;
    public List<UISprite> SA_HeroBorder;
    public List<UISprite> SA_ItemIcon;
    public List<UISprite> SA_EquipIcon;
    public List<GameObject> SA_HighlightRoot;
    public List<UISprite> SA_HasReceive;
    public List<UILabel> SA_Num;
    public List<UILabel> SA_Tips;
    public List<UISlider> SA_Progress;

    /// <summary>
    /// A second set of the reward lists with a 2 suffix; it lacks the highlight, received, tip and
    /// progress lists that the first set has.
    /// </summary>
    public List<GameObject> SA_Hero2;
    public List<GameObject> SA_Item2;
    public List<GameObject> SA_Equip2;
    public List<FirstChargePanelRewardDetailItem> SA_GeneralClickableItem2;
    public List<UISprite> SA_HeroIcon2;
    public List<UISprite> SA_HeroBorder2;
    public List<UISprite> SA_ItemIcon2;
    public List<UISprite> SA_EquipIcon2;
    public List<UILabel> SA_Num2;
    #endregion

    #region DailyStage
    /// <summary>
    /// DailyStagePanel
    /// </summary>
    public UIBaseTweenPos DS_LeftPart;
    public UIBaseTweenScale DS_Center;

    public M_DS_DailyStageScript DS_DailyStage;
    #endregion

    #endregion

    #region Floating

    /// <summary>
    /// GameWait
    /// </summary>
    public M_GW_GameWaitScript GameWait;

    #region GameConfirm

    /// <summary>
    /// GameConfirm
    /// </summary>
    public GameObject GC_Collider;
    /// <summary>
    /// GameConfirm is named to go with the private GC_ConfirmAction and GC_CancelAction delegates
    /// further down, which hold what runs on each choice.
    /// </summary>
    public GameObject GameConfirm;

    public UILabel GC_MessageLabel;
    public UILabel GC_ConfirmTextLabel;
    public UILabel GC_CancelTextLabel;

    #endregion

    #region GameAlert

    /// <summary>
    /// GameAlert
    /// </summary>
    public GameObject GameAlert;
    public UILabel GA_MessageLabel;

    #endregion

    #region UseDiamond

    /// <summary>
    /// UseDiamond
    /// </summary>
    public UIBaseTweenScale UseDiamond;

    public UILabel UD_Tips;
    #endregion

    #region ReceiveAward

    /// <summary>
    /// ReceiveAward
    /// </summary>
    public UIBaseTweenScale ReceiveAward;

    /// <summary>
    /// The award popup has separate hero, item and equipment objects, each with its own icon
    /// sprite; only the hero also has a border.
    /// </summary>
    public GameObject RA_Collider;
    public GameObject RA_Hero;
    public GameObject RA_Item;
    public GameObject RA_Equip;
    public UISprite RA_HeroIcon;
    public UISprite RA_HeroBorder;
    public UISprite RA_ItemIcon;
    public UISprite RA_EquipIcon;
    public UILabel RA_Name;
    public UILabel RA_Num;
    public UILabel RA_Title;

    #endregion

    #region AttributeTip

    /// <summary>
    /// AttributeTip
    /// </summary>
    public GameObject AttributeTip_Leader;
    public GameObject AttributeTip_Hero;
    public GameObject SkillTip_Hero;
    public GameObject EquipDetail;

    #endregion

    /// <summary>
    /// FriendDetail
    /// </summary>
    public GameObject FriendDetail;

    public UILabel FD_NameLabel;
    public UILabel FD_LevelLabel;
    public UILabel FD_OnlineLabel;
    public UISprite FD_Icon;
    public UISprite FD_IconStar;
    public UISprite FD_MaleIcon;
    public UISprite FD_OnlineIcon;
    public UILabel FD_RemoveFriendLabel;
    /// <summary>
    /// The add-comrade button is kept as an object, a back sprite and a label, so its look and text
    /// can be set apart from the button root.
    /// </summary>
    public GameObject FD_AddComradeBtn;
    public UISprite FD_AddComradeBtnBack;
    public UILabel FD_AddComradeLabel;

    #region StoreDetail

    /// <summary>
    /// StoreDetail
    /// </summary>
    public GameObject StoreDetail;
    #endregion


    /// <summary>
    /// StoreDetailForItem
    /// </summary>
    public GameObject StoreDetailForItem;

    #region StoreDetailForItem

    /// <summary>
    /// StoreDetailForCard
    /// </summary>
    public GameObject StoreDetailForCard;
    #endregion

    #region StallPanel

    /// <summary>
    /// StallDetail
    /// </summary>
    public GameObject StallDetail;
    /// <summary>
    /// 选择出售还是求购
    /// </summary>
    public GameObject StallTypeSelect;
    /// <summary>
    /// The stall popups are plain GameObjects, not tween references like most panels here.
    /// </summary>
    public GameObject StallAO;
    #endregion

    #region NoticeDetail

    /// <summary>
    /// NoticeDetail
    /// </summary>
    public GameObject NoticeDetail;
    public M_ND_SimpleDetailPanelScript SimpleNoticeDetailPanel;
    #endregion

    #region Other Player Panel
    /// <summary>
    /// Popups referenced through their own script types rather than as GameObjects.
    /// </summary>
    public UIOtherPlayerDetailPanel otherPlayerDetailPanel;
    #endregion

    #region Pop Up HeroDetailPanel
    public M_PopUpHeroDetailPanel popUpHeroDetailPanel;
    #endregion

    #region Pop Up ItemDetailPanel
    public M_PopUpItemDetailPanel popUpItemDetailPanel;
    #endregion


    #region UseHorn

    /// <summary>
    /// UseHorn
    /// </summary>
    public UIBaseTweenScale UseHorn;
    /// <summary>
    /// UseHorn shows a tips label and two number labels; UseGrass below has only the two number
    /// labels.
    /// </summary>
    public UILabel UH_TipsLabel;
    public UILabel UH_BigNum;
    public UILabel UH_SmallNum;

    #endregion

    #region UseGrass

    /// <summary>
    /// UseGrass
    /// </summary>
    public UIBaseTweenScale UseGrass;
    public UILabel UG_BigNum;
    public UILabel UG_SmallNum;

    #endregion

    #region CreateChar

    /// <summary>
    /// CreateChar
    /// </summary>
    public M_CC_CreateCharScript CC_CreateChar;
    public GameObject CC_LeftPart;
    public GameObject CC_RightPart;
    #endregion

    #region GameGuide
    /// <summary>
    /// GameGuide
    /// </summary>
    public GameObject GameGuide;
    public GameObject GG_Collider;
    #endregion

    #region SystemConfirm
    /// <summary>
    /// SystemConfirm
    /// </summary>
    public UIBaseTweenScale SystemConfirm;
    /// <summary>
    /// SystemConfirm and SystemWait each have a scale tween plus a collider object; their runtime
    /// state sits in SYC_InOutType, SYC_Type and SW_InOutType further down.
    /// </summary>
    public GameObject SYC_Collider;
    public UILabel SYC_Tips;
    public UILabel SYC_Btn;
    #endregion

    #region SystemWait
    /// <summary>
    /// SystemWait
    /// </summary>
    public UIBaseTweenScale SystemWait;
    public GameObject SW_Collider;
    public SystemWaitPanel SW_SystemWait;
    #endregion

    #endregion

    #region Activity

    /// <summary>
    /// ActivityPanel
    /// </summary>
    public GameObject AP_LeftTop;
    public GameObject AP_RightTop;
    public GameObject AP_Center;

    /// <summary>
    /// 信息按钮活动
    /// </summary>
    public UIBaseTweenPos AI_RightTopPart;
    public ActivityInfoPanel AI_ActivityInfo;

    /// <summary>
    /// 排名按钮活动
    /// </summary>
    public UIBaseTweenPos AR_LeftTopPart;
    /// <summary>
    /// The rank activity has a center description object besides its panel script.
    /// </summary>
    public UIBaseTweenPos AR_CenterPart;
    public GameObject AR_CenterDescription;
    public ActivityRankPanel AR_ActivityRank;


    /// <summary>
    /// 无尽炼狱活动
    /// </summary>
    public UIBaseTweenPos AE_LeftTopPart;
    public UIBaseTweenPos AE_CenterPart;
    public ActivityEndlessPanel AE_ActivityEndless;


    /// <summary>
    /// 乱斗之巅活动
    /// </summary>
    public UIBaseTweenPos AS_LeftTopPart;
    /// <summary>
    /// Scuffle, unlike the other activities here, keeps direct labels and a group sprite instead of
    /// a single panel script.
    /// </summary>
    public UIBaseTweenPos AS_CenterPart;
    public UILabel AS_ContwinLabel;
    public UILabel AS_MaxContwinLabel;
    public UILabel AS_LevelupRequireLabel;
    public UISprite AS_GroupBg;

    /// <summary>
    /// 不朽战线活动
    /// </summary>
    public UIBaseTweenPos AH_LeftTopPart;
    public UIBaseTweenPos AH_CenterPart;
    public ActivityHegemoneyPanel AH_ActivityHegemoney;


    /// <summary>
    /// 宝物抢夺活动
    /// </summary>
    public UIBaseTweenPos AT_LeftTopPart;
    public UIBaseTweenPos AT_CenterPart;
    public ActivityTreasurePanel AT_ActivityTreasurePanel;

    #endregion

    #region Hegemony
    /// <summary>
    /// HegemonyAttack
    /// </summary>
    public GameObject HEA_Collider;
    /// <summary>
    /// Each Hegemony popup pairs a collider object with a scale tween; HegemonyRecord adds a
    /// draggable list and a parent for its rows.
    /// </summary>
    public UIBaseTweenScale HEA_HegemonyAttack;
    public M_HEA_HegemonyAttackScript HegemonyAttackPanel;
    #endregion

    #region HegemonyScore
    /// <summary>
    /// HegemonyScore
    /// </summary>
    public GameObject HES_Collider;
    public UIBaseTweenScale HegemonyScore;
    public M_HES_HegemonyScoreScript HES_HegemonyScore;
    #endregion

    #region HegemonyRecord
    /// <summary>
    /// HegemonyRecord
    /// </summary>
    public GameObject HER_Collider;
    public UIBaseTweenScale HER_HegemonyRecord;
    public UIDraggablePanel HER_DraggablePanel;
    public GameObject HER_ListParent;
    #endregion

    #region Store

    /// <summary>
    /// Store
    /// </summary>
    public GameObject Store_Panel;
    public UILabel Store_DiamondNumLabel;

    /// <summary>
    /// The store list is a UIDraggablePanel with a separate parent object for product rows.
    /// </summary>
    public UIDraggablePanel Store_ProductListPanel;
    public GameObject Store_ProductListParent;


    public UIBaseTweenPos Store_LeftTopPart;
    public UIBaseTweenPos Store_RightTopPart;
    public UIBaseTweenScale Store_CenterPart;
    #endregion


    #region SCD

    /// <summary>
    /// StoreCardDraw
    /// </summary>
    public UIBaseTweenPos SCD_TopLeftPart;
    public UIBaseTweenPos SCD_BottomLeftPart;

    /// <summary>
    /// Two alternative draw-again buttons, named high and low.
    /// </summary>
    public GameObject SCD_AnotherDrawBtnHigh;
    public GameObject SCD_AnotherDrawBtnLow;

    public UIBaseTweenPos SCD_RightPart;
    public StoreCardDrawedHeroDetailPanel SCD_HeroDetailPanel;

    public UIBaseTweenPos SCD_bottomPart;

    public GameObject SCD_SkipAnimationBtn;

    #endregion

    #region SP

    /// <summary>
    /// StagePrepare
    /// </summary>
    public GameObject SP_LeftPart;
    public GameObject SP_RightPart;
    #endregion


    #region SF

    /// <summary>
    /// SocialFriend
    /// </summary>
    public UIBaseTweenPos SF_LeftPart;
    /// <summary>
    /// The friend list block has a panel and a draggable panel, a background, a row parent, a count
    /// label and an apply alert with its own count; SC below has the same shape without a draggable
    /// panel.
    /// </summary>
    public UIBaseTweenPos SF_RightPart;
    public UIPanel SF_FriendListPanel;
    public UIDraggablePanel SF_FriendListDragPanel;
    public GameObject SF_FuncBg;
    public GameObject SF_FriendListParent;
    public UILabel SF_FriendNumLabel;
    public GameObject SF_ApplyAlert;
    public UILabel SF_ApplyNumLabel;

    #endregion

    #region SFM

    /// <summary>
    /// SocialFriendMessage
    /// </summary>
    public UIBaseTweenPos SFM_LeftPart;
    /// <summary>
    /// The friend message list mirrors the friend list; SCM below has no draggable panel.
    /// </summary>
    public UIBaseTweenPos SFM_RightPart;
    public UIPanel SFM_MessageListPanel;
    public UIDraggablePanel SFM_MessageListDragPanel;
    public GameObject SFM_FuncBg;
    public GameObject SFM_FriendMessageParent;
    public UILabel SFM_FriendMessageNumLabel;

    #endregion

    #region SFA

    /// <summary>
    /// SocialFriendAdd
    /// </summary>
    public UIBaseTweenPos SFA_LeftPart;
    public UIBaseTweenPos SFA_RightPart;
    public UIPanel SFA_RecommendListPanel;
    public GameObject SFA_FuncBg;
    public GameObject SFA_FriendAdd;
    public GameObject SFA_FriendRecommendParent;
    /// <summary>
    /// The add screen keeps the friend count, input label and request result label; SCA below has
    /// the same three for comrades.
    /// </summary>
    public UILabel SFA_FriendNumLabel;
    public UILabel SFA_InputLabel;
    public UILabel SFA_SendReqResultLabel;

    #endregion

    #region SCD

    /// <summary>
    /// SocialComrade
    /// </summary>
    public UIBaseTweenPos SC_LeftPart;
    public UIBaseTweenPos SC_RightPart;
    public UIPanel SC_ComradeListPanel;
    public GameObject SC_FuncBg;
    public GameObject SC_ComradeListParent;
    public UILabel SC_ComradeNumLabel;
    public UILabel SC_ApplyNumLabel;
    public GameObject SC_ApplyAlert;

    #endregion

    #region SCM

    /// <summary>
    /// SocialComradeMessage
    /// </summary>
    public UIBaseTweenPos SCM_LeftPart;
    public UIBaseTweenPos SCM_RightPart;
    public UIPanel SCM_MessageListPanel;
    public GameObject SCM_FuncBg;
    public GameObject SCM_ComradeMessageParent;
    public UILabel SCM_ComradeMessageNumLabel;
    #endregion

    #region SCA

    /// <summary>
    /// SocialComradeAdd
    /// </summary>
    public UIBaseTweenPos SCA_LeftPart;
    public UIBaseTweenPos SCA_RightPart;
    public UIPanel SCA_RecommendListPanel;
    public GameObject SCA_FuncBg;
    public GameObject SCA_ComradeAdd;
    public GameObject SCA_ComradeRecommendParent;
    public UILabel SCA_ComradeNumLabel;
    public UILabel SCA_InputLabel;
    public UILabel SCA_SendReqResultLabel;

    #endregion

    #region SM

    /// <summary>
    /// SocialMail
    /// </summary>
    public UIBaseTweenPos SM_LeftPart;
    public UIBaseTweenPos SM_RightPart;
    public UIPanel SM_MailListPanel;
    public GameObject SM_FuncBg;
    public GameObject SM_MailListParent;
    public UILabel SM_MailNumLabel;

    /// <summary>
    /// System mail and user mail each have their own alert object and count label.
    /// </summary>
    public GameObject SM_SystemMailAlert;
    public GameObject SM_UserMailAlert;

    public UILabel SM_SystemMailNumLabel;
    public UILabel SM_UserMailNumLabel;
    #endregion

    #region SMR

    /// <summary>
    /// SocialMaileRead
    /// </summary>
    public UIBaseTweenPos SMR_LeftPart;
    public UIBaseTweenPos SMR_RightPart;
    public GameObject SMR_FuncBg;
    public GameObject SMR_LaceTitleBg;
    public GameObject SMR_LaceContentBg;
    public GameObject SMR_RewardArea;

    public UILabel SMR_TitleLabel;
    public UILabel SMR_SenderNameLabel;
    public UILabel SMR_SendTimeLabel;
    public UILabel SMR_DescLabel;

    /// <summary>
    /// The reply button has a GameObject and a background sprite, the get-reward button only a
    /// background sprite, plus a separate gotten marker.
    /// </summary>
    public GameObject SMR_ReplyBtn;
    public UISprite SMR_ReplyBtnBg;

    public UISprite SMR_GetRewardBtnBg;

    public UISprite SMR_RewardGotten;

    #endregion

    #region SMW

    /// <summary>
    /// SocialMaileWrite
    /// </summary>
    public UIBaseTweenPos SMW_LeftPart;
    public UIBaseTweenPos SMW_RightPart;
    public GameObject SMW_FuncBg;
    public GameObject SMW_LaceTitleBg;
    public GameObject SMW_LaceContentBg;

    /// <summary>
    /// Title and description inputs are GameObjects, with separate labels for target, title and
    /// text.
    /// </summary>
    public GameObject SMW_DescInput;
    public GameObject SMW_TitleInput;

    public UILabel SMW_TargetIdNameLabel;
    public UILabel SMW_TitleLabel;
    public UILabel SMW_DescLabel;
    #endregion

    #region ST

    /// <summary>
    /// StallTrading
    /// </summary>
    public UIBaseTweenPos ST_LeftPart;
    public UIBaseTweenPos ST_RightPart;
    public GameObject ST_FuncBg;
    public UIPanel ST_StallListPanel;
    public GameObject ST_StallListParent;
    public UILabel ST_StallNumLabel;
    #endregion

    #region STO

    /// <summary>
    /// StallTradingOwn
    /// </summary>
    public UIBaseTweenPos STO_LeftPart;
    public UIBaseTweenPos STO_RightPart;
    public GameObject STO_FuncBg;
    public UIPanel STO_StallListPanel;
    public GameObject STO_StallListParent;
    public UILabel STO_InputLabel;
    public UILabel STO_StallNumLabel;
    /// <summary>
    /// STO_StallFind is the one object here beyond the list layout ST and STS share.
    /// </summary>
    public GameObject STO_StallFind;
    #endregion

    #region STS

    /// <summary>
    /// StallTradingSearch
    /// </summary>
    public UIBaseTweenPos STS_LeftPart;
    public UIBaseTweenPos STS_RightPart;
    public GameObject STS_FuncBg;
    public UIPanel STS_StallListPanel;
    public GameObject STS_StallListParent;
    /// <summary>
    /// STS shows a page number label; the paging state is held in STS_Search_Card_RecentPageID and
    /// STS_Search_Card_TotalPageNum further down.
    /// </summary>
    public UILabel STS_PageNumLabel;
    #endregion

    #region NewStall
    /// <summary>
    /// The new stall list reuses the ST prefix with its own parts and has no count label.
    /// </summary>
    public UIBaseTweenPos ST_NewStallLeftPart;
    public UIBaseTweenPos ST_NewStallRightPart;
    public GameObject ST_NewStall_FuncBg;
    public UIPanel ST_NewStallListPanel;
    public GameObject ST_NewStallListParent;
    #endregion

    #region SI

    /// <summary>
    /// SocialInvite
    /// </summary>
    public UIBaseTweenPos SI_LeftPart;
    public UIBaseTweenPos SI_RightPart;

    public UIDraggablePanel SI_InviteListPanel;
    public GameObject SI_InviteListParent;

    public UISprite SI_AddRefereeBtnBg;
    public GameObject SI_IDNameInput;
    public GameObject SI_FacebookBtn;

    public UILabel SI_Info;
    public UILabel SI_InputLabel;
    public UILabel SI_IDLabel;
    #endregion

    #region OP

    /// <summary>
    /// OtherPanel
    /// </summary>
    public GameObject OP_CenterPart;

    #region OPN

    /// <summary>
    /// OtherPanel_Notice
    /// </summary>
    public UIBaseTweenScale OPN_CenterPart;
    public GameObject OPN_NoticeListParent;
    public UIDraggablePanel OPN_NoticeListPanel;
    public SeasonPanel theSeasonPanel;
    #endregion

    #region OPA
    /// <summary>
    /// OtherPanel_Activity
    /// </summary>
    public GameObject OPA_NoticeListParent;
    public UIDraggablePanel OPA_NoticeListPanel;
    #endregion

    #region OPC

    /// <summary>
    ///OtherPanel_CouponAndCharge
    /// </summary>
    public UIBaseTweenScale OPC_CenterPart;
    /// <summary>
    /// The coupon and charge area holds one input label and five panel script references, each of
    /// its own type.
    /// </summary>
    public UILabel OPC_InputLabel;
    public FirstChargePanel theFirstChargePanel;
    public ChargePanel theChargePanel;
    public SecretShopPanel theSecretShopPanel;
    public VitalityPanel theVitalityPanel;
    public TimeLimitActivityPanrl theTimeLimitActivityPanel;
    #endregion

    #region OPI

    /// <summary>
    /// OtherPanel_Item
    /// </summary>
    public UIBaseTweenScale OPI_CenterPart;
    public GameObject OPI_ItemListParent;
    public UIDraggablePanel OPI_ItemListPanel;

    /// <summary>
    /// Serialized ints, set in the Inspector and 0 if left unset; unlike the rest of this region
    /// they hold numbers, not scene objects.
    /// </summary>
    public int OPI_CameraItem1;
    public int OPI_CameraItem2;
    #endregion

    #region OPS

    /// <summary>
    /// OtherPanel_Setting
    /// </summary>
    public UIBaseTweenScale OPS_CenterPart;
    /// <summary>
    /// Music and sound effects each have an on and a mute checkbox, four UICheckbox references in
    /// all.
    /// </summary>
    public UICheckbox musicIsOnCheckBox;
    public UICheckbox musicIsMuteCheckBox;
    public UICheckbox SEIsOnCheckBox;
    public UICheckbox SEIsMuteCheckBox;
    #endregion

    #region AchievementPanel
    public AchievementPanel theAchievementPanel;
    #endregion

    #endregion

    #region ContSign

    /// <summary>
    /// ContSign
    /// </summary>
    public GameObject ContSign_Panel;
    public GameObject ContSign_RewardListParent;
    public UILabel ContSign_DescLabel;
    public UIBaseTweenScale ContSign_CenterPart;
    #endregion

    #region Common

    #region AtlasReference

    public UIAtlas heroIconAtlas; //新图集已经建立，直接拖了图集，不再动态加载 heroIcons256、MainUI处也做了相应修改
    public UIAtlas itemAtlas;
    public UIAtlas equipmentAtlas;

    #endregion

    #region AudioReference
    //语音引用播报在UI中
    public AudioClip errorAudioClip;  //错误声音，目前只有一个，因为报错使用的地方不多，所以放在UIMain里，Utility中手动调用 
    /// <summary>
    /// Clips referenced from the scene like errorAudioClip above; each is null if not assigned in
    /// the Inspector.
    /// </summary>
    public AudioClip successAudioClip;
    public AudioClip finisheQuestAudioClip;    //完成任务的语音
    #endregion

    #endregion

    public AchievementPopUp theAchievementPopUp;

    #region Variable

    #region MainScene

    //主场景点击次数的No，用于记录是点击的哪个单位触发了等级提升动画
    private int _mainSceneCharacterClickNo;

    #endregion

    #region Socialpanel

    /// <summary>
    /// 摊位搜索的返回值里面我如果不用返回值直接用他的参数的话返回值不是同一个信的 所以需要一个变量去保存。
    /// </summary>
    private string STS_StallSearchBtnResponseStallNameCache;

    #endregion

    #region MainPlayer

    /// <summary>
    /// Private and not serialized, so it is null until assigned at runtime.
    /// </summary>
    private C_PlayerInfo mPlayerInfo;

    /// <summary>
    /// Current and target states share the UI_FUNC_STATE type; both start at the enum member with
    /// value 0, so they compare equal until code sets one of them.
    /// </summary>
    private UI_FUNC_STATE UIFuncState;
    private UI_FUNC_STATE UITargetFuncState;
    #endregion

    #region Relation

    private C_Relation mRelationInfo;

    #endregion

    #region Mail

    /// <summary>
    /// The mail list and the mail counts are kept as separate objects, so each is refreshed on its
    /// own.
    /// </summary>
    private C_MailList mMailInfo;
    private C_MailNum mMailNumInfo;
    #endregion

    #region Invitation

    /// <summary>
    /// An int count, while mInvitationInfo below holds a C_Invitation object; the two are separate
    /// fields and are not tied together by type.
    /// </summary>
    private int mInvitationNumInfo;
    #endregion

    #region Stall

    private C_Stalls mStallInfo;

    private C_Invitation mInvitationInfo;

    #endregion

    #region MainInfo

    //主界面的体力用来更新体力恢复为MAX时的提示
    private int MI_CurEnergy;
    #endregion

    #region Model

    /// <summary>
    /// Two lists, null until created; being separate, their elements line up by index only if code
    /// adds to both in the same order.
    /// </summary>
    private List<Actor> MD_ModelList;

    private List<int> MD_InstanceIDList;

    #endregion

    #region MainPanel

    /// <summary>
    /// A UI_INOUT_TYPE field like this appears once per screen, so each screen tracks its own
    /// in/out state; all start at the enum's 0 value.
    /// </summary>
    private UI_INOUT_TYPE MP_EtcInOutType;
    private bool MP_EtcOpened;

    /// <summary>
    /// The index is private, but MP_Broadcast_Playing is public, so other classes can read and set
    /// it; Unity also serializes it, so a value saved in the scene becomes its start value.
    /// </summary>
    private int MP_Broadcast_Index;
    public bool MP_Broadcast_Playing;

    private UI_INOUT_TYPE SO_OperateInOutType;
    private SO_OPERATE_TYPE SO_OperateType;

    /// <summary>
    /// Five string lists named hero, equip, daily, other and social, all null until created.
    /// </summary>
    private List<string> SO_Operate_Hero;
    private List<string> SO_Operate_Equip;
    private List<string> SO_Operate_Daily;
    private List<string> SO_Operate_Other;
    private List<string> SO_Operate_Social;
    #endregion

    #region Hero

    #region Hero Common
    /// <summary>
    /// Start X and column count for hero grids; EQUIP_StartX and EQUIP_ColumnNum further down are
    /// the equipment counterpart, and all four begin at 0 until set.
    /// </summary>
    private int HERO_StartX;
    private int HERO_ColumnNum;
    #endregion

    #region HeroVolume

    private HV_STEP HV_Step;
    #endregion

    #region HeroSystem

    private HS_OPEN_RESASON HS_OpenReason;

    private GameObject HS_HeroItemParent;
    private GameObject HS_SelectNullGo;
    private BoxCollider HS_ParentCollider;
    /// <summary>
    /// Three sorted item lists named fight, line-up and bag; HF and HO keep the same three-list
    /// split with their own item types.
    /// </summary>
    private List<HS_SORTITEM> HS_FightItemList;
    private List<HS_SORTITEM> HS_LineUpItemList;
    private List<HS_SORTITEM> HS_BagItemList;
    private UI_INOUT_TYPE HS_InOutType;
    private int HS_SelectedID;
    private int HS_SortType;
    /// <summary>
    /// List-down flags exist separately for HS, HI, HF and HO, each false at start.
    /// </summary>
    private bool HS_IsListDown;
    private HS_STEP HS_Step;
    private int selectLineUpID;

    private int HS_InDataID;
    #endregion

    #region HeroLineupSystem

    private HL_STEP HL_Step;
    private UI_INOUT_TYPE HL_InOutType;
    private int HL_SelectLineUpID;
    private GameObject HL_HeroModelParent;
    /// <summary>
    /// Keyed by int with unique keys, so Add with a key already present throws ArgumentException,
    /// while the indexer setter replaces the stored tween.
    /// </summary>
    private Dictionary<int, UIBaseTweenPos> HL_HeroModelDict;
    private C_Formation HL_CurFormation;
    private int HL_SelectedPos;
    #endregion

    #region HeroAwake

    private HA_STEP HA_Step;
    private int HA_HeroID;
    private int HA_OblationID;
    private UI_INOUT_TYPE HA_InOutType;
    /// <summary>
    /// HA, HT and HD each hold their own Actor and right-part offset, so the three screens do not
    /// share a model reference.
    /// </summary>
    private Actor HA_Actor;
    private int HA_RightPartOffset;
    #endregion

    #region HeroTrain

    private HT_STEP HT_Step;
    private int HT_HeroID;
    private UI_INOUT_TYPE HT_InOutType;
    private Actor HT_Actor;
    private int HT_RightPartOffset;
    #endregion

    #region HeroItem

    private HI_STEP HI_Step;
    private GameObject HI_HeroItemParent;
    private BoxCollider HI_ParentCollider;
    private int HI_SelectedID;
    private UI_INOUT_TYPE HI_InOutType;
    private int HI_RightPartOffset;
    private HI_FILTER_TYPE HI_FilterType;
    private HI_OPEN_REASON HI_OpenReason;
    private bool HI_IsListDown;
    /// <summary>
    /// Four hero lists named all, mine, not-have and 5-star, plus two owned counts, all null or 0
    /// until filled.
    /// </summary>
    private List<HI_SORTITEM> HI_AllHeroList;
    private List<HI_SORTITEM> HI_MyHeroList;
    private List<HI_SORTITEM> HI_NotHaveList;
    private List<HI_SORTITEM> HI_5StarList;
    private int HI_AllOwnNum;
    private int HI_5StarOwnNum;
    #endregion

    #region HeroDetail

    /// <summary>
    /// Public, unlike the rest of the HD state, so other classes can set the open reason and ID;
    /// Unity serializes both, so a scene value becomes the starting value.
    /// </summary>
    public HD_OPEN_REASON HD_OpenReason;
    public int HD_ID;
    private UI_INOUT_TYPE HD_InOutType;
    private Actor HD_Actor;
    private bool HD_IsPreview;
    private int HD_RightPartOffset;
    #endregion

    #region HeroFavor

    private GameObject HF_HeroItemParent;
    private BoxCollider HF_ParentCollider;
    private List<HF_SORTITEM> HF_FightItemList;
    private List<HF_SORTITEM> HF_LineUpItemList;
    private List<HF_SORTITEM> HF_BagItemList;
    private UI_INOUT_TYPE HF_InOutType;
    private bool HF_IsListDown;
    /// <summary>
    /// The perfect-mode flag starts false, so HF begins outside perfect mode until code sets it.
    /// </summary>
    private bool HF_InPerfectMode;
    private int HF_SortType;
    private List<HF_SORTITEM> HF_FreedomList;
    #endregion

    #region HeroOblation
    private GameObject HO_HeroItemParent;
    private BoxCollider HO_ParentCollider;
    private List<HO_SORTITEM> HO_FightItemList;
    private List<HO_SORTITEM> HO_LineUpItemList;
    private List<HO_SORTITEM> HO_BagItemList;
    private UI_INOUT_TYPE HO_InOutType;
    private int HO_RightPartOffset;
    private int HO_MaxOblationNum;
    private int HO_SortType;
    private bool HO_IsListDown;
    /// <summary>
    /// HO keeps both C_Card objects and HO_SORTITEM entries for the chosen heroes, two lists that
    /// code has to keep in step.
    /// </summary>
    private List<C_Card> HO_OblationHeroList;
    private List<HO_SORTITEM> HO_OblationItemList;
    #endregion

    #endregion

    #region Leader

    #region LeaderDetail
    private LD_STEP LD_Step;
    private UI_INOUT_TYPE LD_InOutType;
    private MasterActor LD_MasterActor;
    private EQUIP_TYPE LD_SelectEquipType;
    /// <summary>
    /// Keyed by EQUIP_TYPE, so at most one C_Weapon is held per type; Add with a type already
    /// present throws, while the indexer replaces the earlier weapon.
    /// </summary>
    private Dictionary<EQUIP_TYPE, C_Weapon> LD_EquipedDict;
    private PROPERTY_VALUE LD_Attribute;
    /// <summary>
    /// Starts false and is named to mark LD_Attribute as filled.
    /// </summary>
    private bool LD_Attribute_Inited;
    #endregion

    #endregion

    #region Equip

    #region EquipCommon

    private int EQUIP_StartX;
    private int EQUIP_ColumnNum;
    #endregion

    #region EquipSystem
    private ES_OPEN_REASON ES_OpenReason;
    private GameObject ES_EquipItemParent;
    private BoxCollider ES_ParentCollider;
    private int ES_SelectedID;
    private UI_INOUT_TYPE ES_InOutType;
    private int ES_RightPartOffset;
    private ES_FILTER_TYPE ES_FilterType;
    private int ES_SortType;
    /// <summary>
    /// One sorted list for all equipment plus one per category: artifact, necklace, shoe, armour,
    /// second weapon and ring; EI below repeats the same seven-list split with EI_SORTITME.
    /// </summary>
    private List<ES_SORTITME> ES_AllList;
    private List<ES_SORTITME> ES_ArtifactList;
    private List<ES_SORTITME> ES_NecklaceList;
    private List<ES_SORTITME> ES_ShoeList;
    private List<ES_SORTITME> ES_ArmourList;
    private List<ES_SORTITME> ES_SecondWeaponList;
    private List<ES_SORTITME> ES_RingList;
    #endregion

    #region EquipDetail
    private ET_STEP ET_Step;
    private UI_INOUT_TYPE ET_InOutType;
    private int ET_EquipID;
    private C_Weapon ET_Equip;
    /// <summary>
    /// Stored as a plain int rather than an enum, so the field itself accepts any int value.
    /// </summary>
    private int ET_StrengthenBtnStatus;
    #endregion

    #region EquipItem
    private GameObject EI_EquipItemParent;
    private BoxCollider EI_ParentCollider;
    private int EI_SelectedID;
    private UI_INOUT_TYPE EI_InOutType;
    private int EI_RightPartOffset;
    private EI_FILTER_TYPE EI_FilterType;
    private List<EI_SORTITME> EI_AllList;
    private List<EI_SORTITME> EI_ArtifactList;
    private List<EI_SORTITME> EI_NecklaceList;
    private List<EI_SORTITME> EI_ShoeList;
    private List<EI_SORTITME> EI_ArmourList;
    private List<EI_SORTITME> EI_SecondWeaponList;
    private List<EI_SORTITME> EI_RingList;
    #endregion

    #endregion

    #region GameWait

    #endregion

    #region GameConfirm

    /// <summary>
    /// Delegates for the confirm popup's two choices; null until assigned, and invoking a null
    /// Action throws NullReferenceException.
    /// </summary>
    private Action GC_ConfirmAction;
    private Action GC_CancelAction;

    #endregion

    #region UseDiamond

    private UI_INOUT_TYPE UD_InOutType;
    private Action UD_Action;
    private int UD_UseType;
    private ItemConfig.ITEM UD_Item;
    private int UD_ToType;
    #endregion

    #region GameAlert

    /// <summary>
    /// The alert popup keeps only a confirm action, unlike GameConfirm's confirm and cancel pair.
    /// </summary>
    private Action GA_ConfirmAction;

    #endregion

    #region AttributeTip


    private int ED_EquipID;
    private ED_OPEN_REASON ED_OpenReason;

    #endregion

    #region Stage

    #region Chapter
    private STAGE_STEP Stage_Step;
    private STAGE_OPEN_REASON Stage_OpenReason;

    private UI_INOUT_TYPE CS_InOutType;
    /// <summary>
    /// Chapter ID, its info and the min and max chapter bounds are all separate fields; the ints
    /// start at 0, so the bounds mean nothing until set.
    /// </summary>
    private int CS_ChapterID;
    private StageConfig.CHAPTER_INFO CS_ChapterInfo;

    private int CS_MinChapterID;
    private int CS_MaxChapterID;

    private int CS_BigStageID;

    private GameObject CS_ChapterGo;
    private M_CS_ChapterScript CS_Chapter;
    #endregion

    #region SmallStage
    private UI_INOUT_TYPE SS_InOutType;
    private int SS_BigStageID;
    private int SS_DefaultSmallStageID;
    /// <summary>
    /// SS keeps its own big-stage ID apart from CS_BigStageID and SA_BigStageID, so the three can
    /// hold different values.
    /// </summary>
    private bool SS_DefaultDirect;
    #endregion

    #region StageAward
    private UI_INOUT_TYPE SA_InOutType;
    private int SA_BigStageID;

    private StageConfig.BIGSTAGE_INFO SA_BigStageInfo;
    /// <summary>
    /// One bool per reward slot, with SA_ReceiveIndex below as an int index; reading an index at or
    /// past Count throws ArgumentOutOfRangeException, and the list is null until created.
    /// </summary>
    private List<bool> SA_CanReceive;
    private int SA_ReceiveIndex;

    #endregion
    #endregion
    #region DailyStage
    //---------主场景下方菜单栏信息--------
    private UI_INOUT_TYPE DS_InOutType;
    private int DS_ActivityID;//进入活动后的ID
    #endregion

    #region StagePrepare
    /// <summary>
    /// StagePrepare
    /// </summary>
    private int SP_NewBigStageID;
    private int SP_ReflashStageID;
    #endregion

    #region ReceiveAward

    private UI_INOUT_TYPE RA_InOutType;
    private C_Reward RA_Reward;
    /// <summary>
    /// System.Action is the same delegate type as the Action used elsewhere in this class, written
    /// fully qualified.
    /// </summary>
    private System.Action RA_Action;
    private int RA_Index;

    #endregion

    #region SystemConfirm

    private UI_INOUT_TYPE SYC_InOutType; //保存打开时的目标状态
    //打开类型，进入类型0是返回主场景、1是重启游戏  退出类型0是断开连接、1是断开连接后重新连接，2是取消不操作
    //类型代表 0:用户在其他地方登陆，这里用户点击登录会重新建立连接 
    //1:服务器维护断开连接，这里用户点击结束会断开连接 
    //2:技能或者基础服务器崩溃，临时解决方案，这里用户点击结束会断开连接 
    //3:获取用户信息返回为空，这里应谨慎操作请联系服务器 
    //4:与服务断开连接，这里应用户点击会跳转到无法连接的界面 
    //5:接受客户端主动请求的Session达到上限，这里应用户点击会跳转到无法连接的界面 
    //6:程序非正常退出，这里应用户点击会跳转到无法连接的界面，这部分需要服务器记录日志出来查看，目前的bug包括，nullpointerException ，illegalArgumentException，自定义的报错信息
    //7:这个是用户触发了自定义违规操作，需要重启游戏刷新 
    //8:发送错误协议 
    //9:客户端收到错误偏移量,客户端一次之后消息滞后20s
    //10：绝望魔界因为中间层的bug不能开启，错误信息
    //11:应用commonConifg中的配置数量异常
    //12圣铠分解个数填写错误
    //21:绝望魔界字数列表填写错误
    //31:绝望魔界关卡配置没有怪物
    //32:传回绝望魔界关卡id没有找到对应的配置
    //41:限时活动不存在，无法得到限时商品
    //70:订阅的主题里面的消息为空
    //71类型超过限制
    private int SYC_Type;

    #endregion

    #region SystemWait
    /// <summary>
    /// 这部分逻辑依赖SW_SystemWait的WSW_PANEL_TYPE类型和SystemWaitPanel的PANEL_STEP状态之间的对应关系
    /// </summary>
    private UI_INOUT_TYPE SW_InOutType;
    #endregion

    #region ActivityPanel
    /// <summary>
    /// Public and serialized like HD_OpenReason, so other classes can read and set the activity
    /// panel step.
    /// </summary>
    public AP_STEP AP_Step;
    private bool AP_DirectEnter;
    private ACTIVITY_TYPE AP_ActivityType;
    #endregion

    #region Activity_Rank

    private C_RankList AR_RankList;
    private ACTIVITY_TYPE AR_GoActivityType;  //打开排名面板时要查看的活动类型
    private UI_INOUT_TYPE AR_InOutType;
    #endregion

    #region Activity_Endless

    private UI_INOUT_TYPE AE_InOutType;

    #endregion

    #region Activity_Scuffle

    private UI_INOUT_TYPE AS_InOutType;
    /// <summary>
    /// Scuffle and Treasure each keep a stage option object, null until set.
    /// </summary>
    private C_ScuffleStageOption AS_StageOption;

    #endregion

    #region Activity_Hegemony

    private UI_INOUT_TYPE AH_InOutType;
    private int AH_Index;

    #endregion

    #region Activity_Treasure

    private UI_INOUT_TYPE AT_InOutType;

    private C_TreasureStageOption AT_StageOption;


    #endregion

    #region Hegemony

    #region HegemonyAttack
    private UI_INOUT_TYPE HEA_InOutType;
    /// <summary>
    /// Each Hegemony popup keeps the data object it shows: opponent, score statistic or attack
    /// history.
    /// </summary>
    private C_HegemonyOpponent HEA_Opponent;
    #endregion

    #region HegemonyScore
    private UI_INOUT_TYPE HES_InOutType;
    private C_HegemonyScoreStatistic HES_Statistic;
    #endregion

    #region HegemonyRecord
    private UI_INOUT_TYPE HER_InOutType;
    private C_HegemonyAttackHistory HER_History;

    private GameObject HER_Parent;
    private BoxCollider HER_ParentCollider;

    #endregion

    #endregion

    #region Store

    private int Store_RightPartOffset;
    private UI_INOUT_TYPE Store_InOutType;

    private GameObject Store_ProductItemParent;
    private BoxCollider Store_ProductParentCollider;

    /// <summary>
    /// Explicit false initializer; field initializers run when the component object is constructed,
    /// before Unity calls Awake.
    /// </summary>
    private bool Store_PanelOpened = false;
    private C_Store CurrentStore;

    /// <summary>
    /// A pending purchase is described by type, product ID and multi flag, three fields that only
    /// make sense updated as a group.
    /// </summary>
    private int BuyType;
    private int BuyProductID;
    private bool BuyIsMulti;

    private List<GameObject> StoreItemObjects;

    #endregion

    #region SF

    private SF_STATE SF_State;
    private GameObject SF_FriendItemParent;
    private BoxCollider SF_ParentCollider;
    private UI_INOUT_TYPE SF_InOutType;
    private List<SF_ITEM> SF_FriendList;
    #endregion

    #region SFM

    private GameObject SFM_FriendMessageItemParent;
    private BoxCollider SFM_ParentCollider;
    private UI_INOUT_TYPE SFM_InOutType;

    private List<SFM_ITEM> SFM_FriendMessageList;

    #endregion

    #region SFA

    private GameObject SFA_FriendRecommendItemParent;
    private BoxCollider SFA_ParentCollider;
    private UI_INOUT_TYPE SFA_InOutType;

    #endregion

    #region SC
    private SC_STATE SC_State;
    private GameObject SC_ComradeItemParent;
    private BoxCollider SC_ParentCollider;
    private UI_INOUT_TYPE SC_InOutType;
    private List<SC_ITEM> SC_ComradeList;

    /// <summary>
    /// Comrade ID used by friend detail, kept in the SC region apart from FD_FriendID further down.
    /// </summary>
    private int FD_ComradeID;
    #endregion

    #region SCM

    private GameObject SCM_ComradeMessageItemParent;
    private BoxCollider SCM_ParentCollider;
    private UI_INOUT_TYPE SCM_InOutType;

    private List<SCM_ITEM> SCM_ComradeMessageList;

    #endregion

    #region SCA

    private GameObject SCA_ComradeRecommendItemParent;
    private BoxCollider SCA_ParentCollider;
    private UI_INOUT_TYPE SCA_InOutType;

    #endregion

    #region SM

    private GameObject SM_MailItemParent;
    private BoxCollider SM_ParentCollider;
    private UI_INOUT_TYPE SM_InOutType;
    private List<SM_ITEM> SM_MailList;
    private bool SM_PanelOpened = false;
    #endregion

    #region SMR

    private UI_INOUT_TYPE SMR_InOutType;
    /// <summary>
    /// A long, so a mail ID can exceed int's limit of 2,147,483,647.
    /// </summary>
    private long SMR_MailId;
    private C_Mail SMR_MailInfo;

    private GameObject SMR_RewardAreaItemParent;

    #endregion

    #region SMW
    private UI_INOUT_TYPE SMW_InOutType;
    private SMW_OPEN_REASON SMW_Open_Reason;
    #endregion

    #region ST

    private GameObject ST_StallItemParent;
    private BoxCollider ST_ParentCollider;
    private UI_INOUT_TYPE ST_InOutType;
    private List<ST_ITEM> ST_StallList;

    private bool ST_PanelOpened = false;
    private ST_STEP ST_Step;
    #endregion

    #region STO

    private GameObject STO_StallItemParent;
    private BoxCollider STO_ParentCollider;
    private UI_INOUT_TYPE STO_InOutType;
    private List<STO_ITEM> STO_StallList;

    private bool STO_PanelOpened = false;
    private C_Stalls STO_Stalls;
    #endregion

    #region STS

    private GameObject STS_StallItemParent;
    private BoxCollider STS_ParentCollider;
    private UI_INOUT_TYPE STS_InOutType;
    private List<STS_ITEM> STS_StallList;
    private bool STS_PanelOpened = false;
    private int STS_Search_CardId;
    private int STS_Search_Card_RecentPageID;
    private int STS_Search_Card_TotalPageNum;
    private C_SearchCardResult STS_SearchResult;


    #endregion

    #region NewStall
    private GameObject ST_NewStallItemParent;
    private BoxCollider ST_NewStall_ParentCollider;
    private UI_INOUT_TYPE ST_NewStall_InOutType;
    /// <summary>
    /// Uses STS_ITEM like STS_StallList, and its result field carries the STS_ prefix even though
    /// it sits in the NewStall region.
    /// </summary>
    private List<STS_ITEM> ST_NewStallList;
    private bool ST_NewStallPanelOpend = false;
    private C_SearchCardResult STS_NewStall_SearchResult;
    #endregion

    #region SI

    private int SI_RightPartOffset;
    private GameObject SI_InviteItemParent;
    private BoxCollider SI_ParentCollider;
    private UI_INOUT_TYPE SI_InOutType;
    private List<SI_ITEM> SI_InviteList;

    private bool SI_PanelOpened = false;

    #endregion

    #region OP

    private GameObject OPN_NoticeItemParent;
    private BoxCollider OPN_ParentCollider;
    private UI_INOUT_TYPE OPN_InOutType;
    private List<OPN_ITEM> OPN_NoticeList;

    private bool OPN_PanelOpened = false;


    private GameObject OPA_NoticeItemParent;
    private BoxCollider OPA_ParentCollider;


    private GameObject OPI_ItemItemParent;
    private BoxCollider OPI_ParentCollider;
    private UI_INOUT_TYPE OPI_InOutType;
    /// <summary>
    /// Element type is OPN_ITEM, the same as OPN_NoticeList, so items and notices share one row
    /// type.
    /// </summary>
    private List<OPN_ITEM> OPI_ItemList;


    #endregion

    #region ContSign

    private int ContSign_RightPartOffset;
    private UI_INOUT_TYPE ContSign_InOutType;

    private GameObject ContSign_RewardItemParent;
    private BoxCollider ContSign_RewardParentCollider;

    /// <summary>
    /// Starts false, so ContSign counts as not set up until code sets this flag.
    /// </summary>
    private bool ContSign_PanelInited = false;
    private List<ContSign_ITEM> ContSign_RewardList;
    #endregion

    #region FriendDetail

    private int FD_FriendID;
    private C_BriefPlayer FD_Player;
    private FD_TYPE FD_Type;
    #endregion

    #region StallDetail

    private int SD_ItemID;
    private int RMB_ItemID;
    //大摊位详情
    private C_Stall StallDetail_Stall;

    //出售的物品参数
    private int StallDetail_Provide_CardInstId;
    //需要的物品参数
    private STALL_ITEM_TYPE StallDetail_Require_Type;
    /// <summary>
    /// The required side is a type, ID and count triple, while the provided side is a single card
    /// instance ID.
    /// </summary>
    private int StallDetail_Require_Id;
    private int StallDetail_Require_Num;
    //跳转摊位选择界面时获得的参数
    private int StallTypeSelectStallID;
    private STALL_ITEM_TYPE StallTypeSelectStallType;

    #endregion

    #region StallAO
    private StallAO_OPEN_REASON StallAO_Reason;

    private C_Stall StallAO_Stall;
    private C_Card StallAO_SelectCard;
    private int ND_NoticeID;
    private C_Notice ND_Notice;
    /// <summary>
    /// Array of parent objects, null until created; its length is fixed once the array is made.
    /// </summary>
    private GameObject[] ND_PanelItemParent;
    #endregion
    #region UseHorn

    private UI_INOUT_TYPE UH_InOutType;
    /// <summary>
    /// UseHorn and UseGrass each take an Action&lt;int&gt; and an int close type; only UseHorn also
    /// keeps a recover-energy int.
    /// </summary>
    private Action<int> UH_UseAction;
    private int UH_RecoverEnergy;
    private int UH_CloseType;

    #endregion

    #region UseGrass

    private UI_INOUT_TYPE UG_InOutType;
    private Action<int> UG_UseAction;
    private int UG_CloseType;

    #endregion


    #endregion

    #region Stack
    //记录通用详情面板按下返回按钮状态的action
    private Stack<Action> returnBtnActionStack;
    #endregion

    #region Model

    #region Position 1
    /// <summary>
    /// Position 1 and position 2 each hold a model object, its camera and an anchor object, two
    /// independent sets.
    /// </summary>
    private GameObject mModelGo;
    private Camera ModelCamera1;
    private GameObject ModelPosi1;
    #endregion

    #region Position 2
    private GameObject mModelGo2;
    private Camera ModelCamera2;
    private GameObject ModelPosi2;
    #endregion

    #region ModelCameraInfoStack
    /// <summary>
    /// One stack per position; the last ModelCameraInfo pushed is the first popped, and Pop or Peek
    /// on an empty stack throws InvalidOperationException.
    /// </summary>
    private Stack<ModelCameraInfo> modelCameraInfoStackAtPosition1;
    private Stack<ModelCameraInfo> modelCameraInfoStackAtPosition2;
    #endregion

    #region StrengthenData
    private int normalTrainTimes;
    private int forceTrainTimes;
    #endregion

    #endregion

    #region List
    private bool recentHCDPanelIsIn;

    /// <summary>
    /// Two separate flags, in progress and finished; both start false, so neither state holds until
    /// code sets it.
    /// </summary>
    private bool inCardDrawedAnimation;
    private bool cardDrawedAnimationFinished;
    #endregion

    #region 推荐好友处理逻辑
    //暂存以备请求结束以后再显示的标志ID
    private int invitationSeriesIdCacheWaitingToComplete;

    //使用推荐码是得到推荐人的名字，并且加载动态图标，避免延迟显示
    private string refereeNameCache;
    #endregion

    #region 优惠券处理4次限制
    /// <summary>
    /// A long holds millisecond counts far past int's limit of 2,147,483,647, which is only about
    /// 24.8 days of milliseconds.
    /// </summary>
    private long lastCouponMS;
    #endregion

    #region 充值优惠缓存
    /// <summary>
    /// Cached data objects for recharge, the mystery store, vitality, the three time-limited
    /// activity kinds and achievements follow; each is null until first filled.
    /// </summary>
    private C_RechargeStaticInfo rechargeStaticInfoCache;
    #endregion

    #region 神秘商店
    private C_MysteryStore secretStoreCache;
    #endregion

    #region 体力缓存
    private C_VitalityInfo vitalityInfoCache;
    #endregion

    #region 限时活动的三各类型的结果集
    private C_TLActivityExchangeInfo TLAExchangeInfo;

    private C_TLActivityRechargeInfo TLARechargeInfo;

    private C_TLSecKillInfo TLASecKillInfo;

    #endregion

    #region 成就
    private C_AchievementInfo achievementInfoCache;
    #endregion

}
