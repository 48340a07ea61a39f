/*
 * Runs one stage scene: in exploration it lays out step markers, chests and enemy models, walks
 * the master along the steps after each server reply and settles each block, and in battle it
 * builds both teams and hands them to BattleManager. Server replies arrive through the Server_
 * methods, UI panels report back through the N_Show, F_Show and UIIS_ methods, and BattleManager
 * calls the Delegate_ methods, so most transitions are state-change methods re-entered from these
 * callbacks. Moving between exploring and fighting passes through a loading screen that clears the
 * old part and prepares the next. Shared mBR_ and mSS_ fields carry results from the server
 * handlers to the settle machines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using lanmetia;

// 控制关卡的生成
public class StageManager : MonoBehaviour
{
    /// <summary>
    /// Settle steps after an ordinary stage battle; F_ChangePveSettleState picks each next step
    /// itself, so the order here is not what drives the flow. ReveiveState is the only step that
    /// can leave the chain for a revive battle.
    /// </summary>
    enum PVE_SETTLE_STATE
    {
        ReadyState,
        ResultState,
        ReveiveState,
        ExpGainState,
        LevelUpState,
        CatchState,
        EndState
    }
    /// <summary>
    /// Settle steps for the daily activity battle; unlike the stage battle it adds a reward step
    /// before the recruit step and ends by loading the main scene instead of returning to
    /// exploration.
    /// </summary>
    enum SOLOPVE_SETTLE_STATE
    {
        ReadyState,
        ResultState,
        ExpGainState,
        LevelUpState,
        RewardState,
        CatchState,
        EndState
    }
    /// <summary>
    /// Settle steps for a raid pvp battle; only result, hero experience and hero level up are shown
    /// before returning to exploration.
    /// </summary>
    enum PVP_SETTLE_STATE
    {
        ReadyState,
        ResultState,
        ExpGainState,
        LevelUpState,
        EndState
    }
    /// <summary>
    /// Settle steps for the battle entered with StageBattleType 1; a ranking step and a reward step
    /// follow level up, and the end step loads the main scene.
    /// </summary>
    enum SOLOPVP_SETTLE_STATE
    {
        ReadyState,
        ResultState,
        ExpGainState,
        LevelUpState,
        ScoreState,
        RewardState,
        EndState
    }

    /// <summary>
    /// Settle steps for a boss battle; experience is shown only on victory, then level up, then the
    /// return to exploration.
    /// </summary>
    enum BOSS_SETTLE_STATE
    {
        ReadyState,
        ResultState,
        ExpGainState,
        LevelUpState,
        EndState
    }

    /// <summary>
    /// Steps shown after closing the loading screen back into exploration (mOutSettleType 2):
    /// ranking, battle reward, master level up, surprise boss, then a per battle type display.
    /// </summary>
    enum SCENE_SETTLE_STATE
    {
        ReadyState,//WARNING:平常状态
        ScoreState,
        RewardState,
        LevelUpState,
        SurpriseBossState,
        ShowState,
        EndState
    }

    /// <summary>
    /// Steps run after the master reaches a non-battle block (mOutSettleType 1): block content,
    /// master level up, then any encounter panel.
    /// </summary>
    enum BLOCK_SETTLE_STATE
    {
        ReadyState,//WARNING:平常状态
        BlockTypeState,
        LevelUpState,
        EncounterState,
        EndState
    }

    /// <summary>
    /// Steps run when the stage is completed; ClearState leads either to the full clear sequence or
    /// straight to EndState when blocks remain.
    /// </summary>
    enum END_SETTLE_STATE
    {
        ReadyState,//WARNING:平常状态
        ClearState,
        StageScoreState,
        ActivityStageRewardState,
        StageRewardState,
        EndState
    }

    /// <summary>
    /// Exploration sub-state; only IdleState accepts a new move order, WaitState waits for the
    /// server's block reply, DuringState is the walk, PrepareState handles arrival.
    /// </summary>
    public enum NORMAL_STATE
    {
        IdleState,//平常状态
        WaitState,
        DuringState,//移动或返程
        PrepareState//到达目标,开始让主角走退出胜负结算
    }

    /// <summary>
    /// Which part of the stage is active; ChangeStageState sets it after running the init for the
    /// new part.
    /// </summary>
    public enum STAGE_STATE
    {
        NormalState,
        FightState
    }

    /// <summary>
    /// Where the loading screen is heading; read once loading has opened to decide what to prepare.
    /// </summary>
    public enum TARGET_BEHAVIOUR
    {
        ToScene,
        ToFight
    }

    //---------------------------------------------------------------单例
    private static StageManager sInstance = null;


    /// <summary>
    /// Set in Awake, so it is null before this component wakes and points at whichever StageManager
    /// woke last.
    /// </summary>
    public static StageManager instance
    {
        get { return sInstance; }
    }

    //---------------------------------------------------------------变量

    //-----------外部引用
    private GameObject Self_Go;
    /// <summary>
    /// Cached own transform and player data; mPlayerInfo is taken from GameData in Awake and read
    /// by every team building method below.
    /// </summary>
    private Transform Self_Tf;
    private C_PlayerInfo mPlayerInfo;
    //-----------内部逻辑
    private StageManager.STAGE_STATE mStageState;
    /// <summary>
    /// One current state per state machine; each Change method writes its field before acting, so
    /// callbacks can test which step is showing.
    /// </summary>
    private StageManager.NORMAL_STATE mNormalState;
    private StageManager.TARGET_BEHAVIOUR mTargetBehivour;
    private StageManager.PVE_SETTLE_STATE mPveSettleState;
    private StageManager.PVP_SETTLE_STATE mPvpSettleState;
    private StageManager.BOSS_SETTLE_STATE mBossSettleState;
    private StageManager.SOLOPVP_SETTLE_STATE mSoloPvpSettleState;
    private StageManager.SOLOPVE_SETTLE_STATE mSoloPveSettleState;
    private StageManager.BLOCK_SETTLE_STATE mBlockSettleState;
    private StageManager.SCENE_SETTLE_STATE mSceneSettleState;
    private StageManager.END_SETTLE_STATE mEndSettleState;

    /// <summary>
    /// Per-stage data: mSceneInfo holds step positions and battle spots, mBattleInfo is the battle
    /// spot used for camera and fight placement, and mBattleType selects the branch in every settle
    /// and send switch.
    /// </summary>
    private int mFightSpeedIndex;//没存本地
    private int mTargetBlockIndex;
    //--------------通用
    //场景信息
    private SceneConfig.SCENE_INFO mSceneInfo;

    //战斗信息
    private SceneConfig.BATTLE_INFO mBattleInfo;
    /// <summary>
    /// Set by each battle start method (PVE, BOSS, PVP) or by StageBehivourInit2 for the solo
    /// types, and read by all settle switches afterwards.
    /// </summary>
    private BATTLE_TYPE mBattleType;

    //小关卡信息
    private StageConfig.SMALLSTAGE_INFO mSmallStage;

    //数据
    private C_StageStateBrief mStageData;
    private C_PvPAttackResult mHegemonyResult;

    //--------------场景
    //关卡物件
    private Transform mStageObjParent;//关卡上放置的可交互物体的载体
    /// <summary>
    /// Chest objects keyed by block index; a block's chest is looked up here when the master opens
    /// it.
    /// </summary>
    private Dictionary<int, GameObject> mStageObjDict;
    /// <summary>
    /// Enemy and boss models keyed by block index, one per block because Dictionary.Add throws on a
    /// repeated key; entries are removed when the battle on that block is settled as passed.
    /// </summary>
    private Dictionary<int, Actor> mStageModelDict;

    //多余走路格子
    private int mWalkBlockNum;

    //挑战数据
    private C_StageBlock mBlockData;


    //------------战斗
    //从服务器获取的数据
    private C_PveBattleResult mPveBattleResult;
    /// <summary>
    /// Latest server replies for each battle kind; mBossAttackResult is also read later to fill
    /// local results and to show boss rewards.
    /// </summary>
    private C_BossAttackResult mBossAttackResult;
    private C_PvPAttackResult mPvpAttackResult;
    private C_DailyStageAttackResult mDailyStageAttackResult;
    //天天活动战斗
    private StageConfig.DAILY_DIFFICULTY_INFO mDailyDifficulty;
    //战斗全局变量
    private long mSeed;
    /// <summary>
    /// Team data built by the N_Start battle methods and consumed by F_PrepareFight when the fight
    /// part is prepared; the Pct values are percentages where 100 is the plain value.
    /// </summary>
    private List<F_HERO_DATA> mCampAHeroList;
    private List<F_HERO_DATA> mCampBHeroList;
    private F_MASTER_DATA mCampAMasterData;
    private F_MASTER_DATA mCampBMasterData;
    private int mCampABasePct;
    private int mCampBBasePct;
    private int mCampAForcePct;
    private int mCampBForcePct;
    //战斗容器,负责管理战斗
    private GameObject mBattleParent;
    //主角new
    private MasterActor mMaster;

    //结算画面使用
    private int mOutSettleType;//1 block  2 scene

    //---情景数据
    private BATTLE_RESULT mBR_Winner = BATTLE_RESULT.Default;

    /// <summary>
    /// Card to recruit after a battle; -1 or any value not above 0 skips the catch step.
    /// </summary>
    private int mBR_DropHeroID = -1;
    private int mBR_CatchRate;

    /// <summary>
    /// Surprise boss enemy ID from the last PVE result; a value above 0 makes the scene settle show
    /// the boss, and it is reset to -1 once the boss model exists.
    /// </summary>
    private int mBR_SurpriseBoss = -1;

    /// <summary>
    /// Experience gains and hero level ups from the last battle result, cleared and refilled by
    /// each result handler before the settle chain reads them; the level up queue is handed whole
    /// to the UI.
    /// </summary>
    private List<int> mBR_ExpGain;//new
    private Queue<C_CardLevelUp> mBR_HeroLevelUpQueue;//new

    /// <summary>
    /// Master level up info shared by block settle and scene settle; it is set from block data on
    /// arrival or from a battle result.
    /// </summary>
    private C_MasterLevelUp mSS_MasterLevelUp;//new
    private C_StageComplete mSS_StageReward;//new
    private C_EndlessCompleteStageReward mEndlessCompleteReward;//new
    private C_Reward mSoloReward;//new

    /// <summary>
    /// Two-sided gate for stage clear: the client flag is set when the clear animation ends and the
    /// server flag when the completion reply arrives, and only the second of the two to arrive
    /// moves on to the score step.
    /// </summary>
    private bool mIsClearClientOver = false;
    private bool mIsClearServerOver = false;

    /// <summary>
    /// Ranking data pushed by the server before or during a settle; each is shown at most once
    /// because the matching Show..Over callback sets it back to null.
    /// </summary>
    private C_PvPAttackCompleteResult mPvpAttackCompleteResult;//new
    private C_RaidbossScoreStatistic mRaidbossScoreStatistic;
    private C_RaidpvpScoreStatistic mRaidpvpScoreStatistic;
    private C_EndlessScoreStatistic mEndlessScoreStatistic;
    private C_TreasureScoreStatistic mTreasureScoreStatistic;
    private C_HegemonyScoreStatistic mHegemonyScoreStatistic;

    /// <summary>
    /// Boss reward kept between the reward reply and the end of the boss ranking panel, so the
    /// reward can be shown after the ranking.
    /// </summary>
    private C_BossReward mBossReward;

    //--------------------------------------------------------------property
    public StageManager.STAGE_STATE StageState
    {
        // Read-only views of the stage, exploration and loading target states for other
        // components.
        get { return mStageState; }
    }

    public StageManager.NORMAL_STATE NormalState
    {
        get { return mNormalState; }
    }

    public StageManager.TARGET_BEHAVIOUR TargetBehaviour
    {
        get { return mTargetBehivour; }
    }

    //--------------------------------------------------------------delegate
    public void Delegate_SendBattleClientOver()
    {
        // Called by BattleManager once the client side of the battle ends; it only closes game
        // input.
        F_DisposeBattleClientOver();
    }

    public void Delegate_SendBattleAllOver()
    {
        // Called by BattleManager when both client and server have finished the battle; it starts
        // the settle chain for the current battle type.
        F_DisposeBattleAllOver();
    }

    //客户端战斗结果发送
    public void Delegate_SendBattleResult(F_BATTLE_DATA battleData)
    {
        // Called by BattleManager with the finished battle data; the request sent depends on
        // mBattleType.
        F_DisposeSendBattleResult(battleData);
    }

    //客户端请求自动战斗
    public void Delegate_SendBattleAuto()
    {
        // Only wired in the exploration path, where it asks the server for an auto battle on the
        // current block.
        F_DisposeSendBattleAuto();
    }

    //---------------------------------------------------------------推动
    void Awake()
    {
        // The singleton is set first so code run by the added components can already find this
        // manager.
        sInstance = this;
        Self_Go = gameObject;
        Self_Tf = transform;
        // BattleManager is added here in Awake, before Start reads BattleManager.instance to wire
        // the battle callbacks.
        Self_Go.AddComponent<BattleManager>();
        Camera.main.gameObject.AddComponent<StageCameraManager>();

        // Player data is cached once; later changes made through GameData to the same object are
        // seen here.
        mPlayerInfo = GameData.instance.PlayerInfo;
    }

    // Use this for initialization
    void Start()
    {
        // Exploration needs the full setup in this order: data before objects and actors because
        // they read mStageData and mSceneInfo, actor before camera because the camera follows
        // mMaster. A battle stage only loads data and goes straight into the fight.
        switch (GameData.instance.EnterStageType)
        {
            case STAGE_TYPE.ExploreStage:
                StageDataInit();
                StageObjInit();
                StageActorInit();
                StageCameraInit();
                StageUIInit();
                StageBehivourInit();
                break;
            case STAGE_TYPE.BattleStage:
                StageDataInit2();
                StageBehivourInit2();
                break;
        }
    }

    //初始化数据
    void StageDataInit()
    {
        //初始化数据
        mStageData = mPlayerInfo.StageState;
        //目前没有用处
        GameData.instance.LastEnterStageID = mStageData.StageID;
        // The stage ID comes from the saved stage state, and the first battle spot of the scene is
        // the default until F_PrepareFight picks one by battle type.
        mSmallStage = StageConfig.SmallStageDict[mStageData.StageID];
        mSceneInfo = SceneConfig.GetSceneInfo(mStageData.StageID);
        mBattleInfo = mSceneInfo.BattleList[0];
        mStageState = STAGE_STATE.NormalState;

        //---战斗回调
        BattleManager.instance.Delegate_SendBattleResult = Delegate_SendBattleResult;
        BattleManager.instance.Delegate_SendBattleClientOver = Delegate_SendBattleClientOver;
        BattleManager.instance.Delegate_SendBattleAllOver = Delegate_SendBattleAllOver;
        BattleManager.instance.Delegate_SendBattleAuto = Delegate_SendBattleAuto;

        mBR_HeroLevelUpQueue = new Queue<C_CardLevelUp>();
        mBR_ExpGain = new List<int>();
    }

    //关卡物件初始化
    void StageObjInit()
    {
        // Every object created below is parented here so hiding this one object hides the whole
        // exploration layer.
        mStageObjParent = new GameObject("mStageObjParent").transform;
        mStageObjDict = new Dictionary<int, GameObject>();
        mStageModelDict = new Dictionary<int, Actor>();

        //初始化关卡物件
        for (int i = 0; i < mSceneInfo.StepList.Count; i++)
        {
            //得到废除局部向上朝向的mark点
            Vector3 up = Vector3.up;
            // GetGroundPoint projects the configured step position onto the ground and writes the
            // ground's up direction into up, which tilts the landmark below to match the slope.
            Vector3 pointOnground = HelperTools.GetGroundPoint(mSceneInfo.StepList[i].posi, ref up);
            GameObject preBase = HelperTools.NewSceneObj("landmark");
            preBase.transform.parent = mStageObjParent;
            preBase.transform.position = pointOnground;
            //让物件矫正以适应下方坡面
            preBase.transform.rotation = Quaternion.FromToRotation(Vector3.up, up);

            // Every step gets a landmark, but blocks up to CurrentBlockIndex are already passed,
            // so their chests and enemies are not created. For example with CurrentBlockIndex 4,
            // content is built only from block 5 on.
            if (i <= mStageData.CurrentBlockIndex)
                continue;

            // Block contents come from the server's brief list, indexed the same way as the scene
            // steps; chests are placed at the ground point without the slope tilt.
            C_StageBlockBrief block = mStageData.Blocks[i];
            switch (block.Type)
            {
                case EVENT_TYPE.NULL:
                case EVENT_TYPE.GROUND:
                    break;
                case EVENT_TYPE.WOOD_BOX:
                    GameObject ironChest = HelperTools.NewSceneObj("iron_chest");
                    ironChest.transform.parent = mStageObjParent;
                    ironChest.transform.position = pointOnground;
                    mStageObjDict.Add(i, ironChest);
                    break;
                case EVENT_TYPE.GOLD_BOX:
                    GameObject goldenChest = HelperTools.NewSceneObj("golden_chest");
                    goldenChest.transform.parent = mStageObjParent;
                    goldenChest.transform.position = pointOnground;
                    mStageObjDict.Add(i, goldenChest);
                    break;
                case EVENT_TYPE.ENEMY:
                case EVENT_TYPE.BOSS_IN_STAGE:
                case EVENT_TYPE.SURPRISE_BOSS:
                    // Enemy, stage boss and surprise boss blocks all get a model that faces back
                    // along the path; ground, empty and end blocks add nothing.
                    CreateBlockActor(block.EnemyID, i);
                    break;
                case EVENT_TYPE.END:

                    break;
            }

        }
    }

    //角色初始化
    void StageActorInit()
    {
        //创建一个主角
        mMaster = GameMain.instance.NewMaster(mPlayerInfo, ACTOR_STATUS.Normal);
        // The master starts on the ground point of the current block, turned to -90 degrees around
        // Y, and reports walk end and each landed step back to this manager.
        mMaster.Self_Tf.position = HelperTools.GetGroundPoint(mSceneInfo.StepList[mStageData.CurrentBlockIndex].posi);
        mMaster.Self_Tf.localEulerAngles = new Vector3(0, -90, 0);
        mMaster.InstructCallBackFunc = N_MasterStateCallBack;
        mMaster.WalkPosCallBackFunc = N_MasterWalkPosCallBack;
    }

    //镜头相关
    void StageCameraInit()
    {
        // The camera is attached to the master's object so it follows the exploration walk.
        StageCameraManager.instance.Init(mMaster.Self_Go);

    }

    //UI初始化
    void StageUIInit()
    {
        // The stage UI gets the same stage state object this manager changes while moving.
        UIStage.instance.StageDataInit(mStageData);
    }

    //启动关卡 刚进入关卡时  使用普通状态启动
    void StageBehivourInit()
    {
        // Entering the stage only checks, after a short delay, whether the stage is already at its
        // last block; no move is started here.
        StartCoroutine(N_WaitCheckSceneEnd());
    }

    /// <summary>
    /// Battle-only entry: the stage ID comes from the opponent data for type 1 or the daily
    /// difficulty for type 2, and stays 0 for any other type.
    /// </summary>
    void StageDataInit2()
    {
        //网络数据是战斗数据  从服务器取得  战斗前必须查看缓存
        int stageID = 0;
        switch (GameData.instance.StageBattleType)
        {
            case 1: //霸主战
                mPvpAttackResult = GameData.instance.HegemonyResult;
                stageID = GameData.instance.HegemonyOpponent.StageID;
                break;
            case 2: //日常活动
                mDailyStageAttackResult = GameData.instance.DailyAttackResult;
                // Difficulty is 1-based, so a Difficulty of 1 reads the first entry of
                // DifficlutyList.
                mDailyDifficulty = StageConfig.DailyDict[mDailyStageAttackResult.AcitivityID].DifficlutyList[mDailyStageAttackResult.Difficulty - 1];
                stageID = mDailyDifficulty.StageID;
                break;
        }
        //初始化场景信息
        mSceneInfo = SceneConfig.GetSceneInfo(stageID);
        // As in StageDataInit the first battle spot is taken; F_PrepareFight replaces it by battle
        // type before the fight is built.
        mBattleInfo = mSceneInfo.BattleList[0];
        mStageState = STAGE_STATE.NormalState;

        //---战斗回调
        BattleManager.instance.Delegate_SendBattleResult = Delegate_SendBattleResult;
        BattleManager.instance.Delegate_SendBattleClientOver = Delegate_SendBattleClientOver;
        BattleManager.instance.Delegate_SendBattleAllOver = Delegate_SendBattleAllOver;

        mBR_HeroLevelUpQueue = new Queue<C_CardLevelUp>();
        mBR_ExpGain = new List<int>();
    }

    /// <summary>
    /// Builds the team data for the chosen battle and prepares the fight directly, without
    /// StartOpenLoading, since no exploration part exists to clear.
    /// </summary>
    void StageBehivourInit2()
    {
        mTargetBehivour = TARGET_BEHAVIOUR.ToFight;
        switch (GameData.instance.StageBattleType)
        {
            case 1: //霸主战
                mBattleType = BATTLE_TYPE.SOLOPVP_Type;
                N_StartNormalPvpBattle(mPvpAttackResult);
                break;
            case 2: //日常活动
                mBattleType = BATTLE_TYPE.SOLOPVE_Type;
                N_StartDailyStageBattle(mDailyStageAttackResult);
                break;
        }
        PrepareStageStateObj();
    }

    // Update is called once per frame
    void Update()
    {

    }

    //---------------------------------------------------------------本类逻辑
    void ChangeStageState(STAGE_STATE targetState)
    {
        // The init for the new part runs before mStageState changes, so the init still sees the
        // previous state.
        switch (targetState)
        {
            case STAGE_STATE.NormalState:
                F_NormalPartInit();
                break;
            case STAGE_STATE.FightState:
                F_FightPartInit();
                break;
        }
        mStageState = targetState;
    }

    /// <summary>
    /// Only records where to go and opens the loading screen; the actual switch waits for the UI to
    /// call UIIS_EndOpenLoading.
    /// </summary>
    void StartOpenLoading(TARGET_BEHAVIOUR targetBehaviour)
    {
        mTargetBehivour = targetBehaviour;
        UIStage.instance.LP_StartOpenLoading();
    }

    /// <summary>
    /// Clearing must come before preparing: ClearStageStateObj reads mStageState, which still names
    /// the old part until PrepareStageStateObj changes it.
    /// </summary>
    void EndOpenLoading()
    {
        ClearStageStateObj();
        PrepareStageStateObj();
    }

    //加载界面专用  用于清除阶段物件
    void ClearStageStateObj()
    {
        // Hides the exploration layer or tears down the fight, depending on which part is being
        // left.
        switch (mStageState)
        {
            case STAGE_STATE.NormalState:
                N_ClearNormalPart();
                break;
            case STAGE_STATE.FightState:
                F_ClearFightPart();
                break;
        }
    }

    //加载界面专用  用于启用阶段物件
    void PrepareStageStateObj()
    {
        // Prepares UI and scene for the target, switches the stage state and the music, then
        // closes the loading screen on a later frame.
        switch (mTargetBehivour)
        {
            case TARGET_BEHAVIOUR.ToScene:
                N_ParepareNormal();
                ChangeStageState(STAGE_STATE.NormalState);
                //切换音效
                MusicManager.instance.GoToStageMusic();
                break;
            case TARGET_BEHAVIOUR.ToFight:
                F_PrepareFight();
                ChangeStageState(STAGE_STATE.FightState);
                //切换音效
                MusicManager.instance.GoToBattleMusic();
                break;
        }
        // The close is deferred to a coroutine so the camera switch and the loading close happen
        // after the newly built objects exist.
        StartCoroutine(WaitStartCloseLoading());
    }

    /// <summary>
    /// After a frame, points the camera at the master for exploration or at the battle spot for a
    /// fight, then asks the UI to close loading; the UI then calls UIIS_EndCloseLoading.
    /// </summary>
    IEnumerator WaitStartCloseLoading()
    {
        // Unity treats a plain number yielded from a coroutine as a wait of one frame, not two
        // seconds.
        yield return 2;
        switch (mTargetBehivour)
        {
            case TARGET_BEHAVIOUR.ToScene:
                StageCameraManager.instance.ChangeToNormalState(mMaster.Self_Go);
                break;
            case TARGET_BEHAVIOUR.ToFight:
                StageCameraManager.instance.ChangeToFightState(mBattleInfo, mBattleType);
                break;
        }
        UIStage.instance.LP_StartCloseLoading();
    }

    //--------------------本类方法
    private void F_NormalPartInit()
    {
        // Returning to exploration: the master is made idle, shown, reset and moved back to the
        // current block, since a lost battle or a revive may have changed CurrentBlockIndex.
        N_ChangeNormalState(NORMAL_STATE.IdleState);

        mStageObjParent.gameObject.SetActive(true);
        mMaster.Self_Go.SetActive(true);
        mMaster.ActorReset();
        mMaster.Self_Tf.position = HelperTools.GetGroundPoint(mSceneInfo.StepList[mStageData.CurrentBlockIndex].posi);

        //重置关卡上的模型
        foreach (var item in mStageModelDict)
        {
            item.Value.ActorReset();
        }

    }

    //目前只有player
    private void N_ClearNormalPart()
    {
        // Hides the exploration layer and master while a fight is shown; nothing is destroyed, so
        // F_NormalPartInit can show them again.
        mStageObjParent.gameObject.SetActive(false);
        mMaster.gameObject.SetActive(false);
    }

    private void N_ParepareNormal()
    {
        // Puts the stage UI back into its exploration layout before the stage state changes.
        UIStage.instance.ChangeUIToNormalState();
    }

    //---------------------------------------------------------关卡状态
    void N_ChangeNormalState(NORMAL_STATE targetState)
    {
        // The state is stored first, so the PrepareState branch and any callback fired during it
        // see the new value.
        mNormalState = targetState;
        switch (targetState)
        {
            case NORMAL_STATE.IdleState:

                break;
            case NORMAL_STATE.WaitState:
                // WaitState asks the server for the next block and blocks the UI until
                // Server_Stage_Block replies.
                NetSender.instance.SEND_STAGE_CONTINUE();
                UIStage.instance.EnterWaitServerPanel();
                break;
            case NORMAL_STATE.DuringState:
                UIStage.instance.ExitWaitServerPanel();
                // 主角向目标进发  移动
                UIStage.instance.EnterOperateForbidPanel();
                // The walk covers every step after the current block up to the target. For example
                // CurrentBlockIndex 3 and target Index 6 give mWalkBlockNum 3 and the points of
                // steps 4, 5 and 6.
                mWalkBlockNum = mBlockData.Index - mStageData.CurrentBlockIndex;
                List<Vector3> points = new List<Vector3>();
                for (int i = mStageData.CurrentBlockIndex + 1; i <= mBlockData.Index; i++)
                {
                    points.Add(mSceneInfo.StepList[i].posi);
                }
                mMaster.Machine.InstructMove(points);
                break;
            case NORMAL_STATE.PrepareState:
                N_FinishCheckBlock();
                break;
        }

    }

    //执行前进指令
    void N_InstructMasterGo()
    {
        // Moves are refused unless idle, so repeated taps while waiting or walking do nothing; at
        // least 1 stamina is needed, else the UI offers to use grass.
        if (mNormalState == NORMAL_STATE.IdleState)
        {
            if (mPlayerInfo.Stamina >= 1)
                N_ChangeNormalState(NORMAL_STATE.WaitState);
            else
                UIStage.instance.UG_OpenUseGrassResponse();
        }
    }

    //主角状态变更回调
    public void N_MasterStateCallBack(SM_TYPE type)
    {
        // Only the end of a walk matters here; it starts arrival handling in PrepareState.
        if (type == SM_TYPE.SM_Walk)
        {
            N_ChangeNormalState(NORMAL_STATE.PrepareState);
        }
    }
    //主角走路格子落地回调
    public void N_MasterWalkPosCallBack(int step)
    {
        //当step为1时  为消耗行动力
        int addXp = 0;
        // Each landed step changes stamina or experience. Tracing the walk from 3 to 6
        // (mWalkBlockNum 3): step 1 costs stamina only, steps 2 and 3 cost stamina and give
        // EmptyBlockExp each, and any step above 3 gives EmptyBlockExp only unless the block holds
        // a battle.
        int addSp = 0;
        if (step == 1)
        {
            GameData.instance.ConsumeStamina();
            addSp = -1;
        }
        else if (step <= mWalkBlockNum)
        {
            GameData.instance.ConsumeStamina();
            GameData.instance.GainMasterExp(mBlockData.EmptyBlockExp);
            addSp = -1;
            addXp = mBlockData.EmptyBlockExp;
        }
        else
        {
            switch (mBlockData.Type)
            {
                case EVENT_TYPE.ENEMY:
                case EVENT_TYPE.BOSS_IN_STAGE:
                case EVENT_TYPE.SURPRISE_BOSS:
                    break;
                default:
                    addXp = mBlockData.EmptyBlockExp;
                    GameData.instance.GainMasterExp(mBlockData.EmptyBlockExp);
                    break;
            }
        }

        // The floating text runs only when something changed, so a battle block's last step shows
        // nothing.
        if (addSp != 0 || addXp != 0)
        {
            StartCoroutine(N_MasterShowSpXp(addSp, addXp));
        }

    }

    /// <summary>
    /// Shows the change above the master after 0.1 s: experience (kind 2) first, else stamina (kind
    /// 1). With sp -1 and xp 5, the 5 shows at 0.1 s and the -1 at 0.35 s.
    /// </summary>
    IEnumerator N_MasterShowSpXp(int sp, int xp)
    {
        yield return new WaitForSeconds(0.1f);
        if (xp != 0)
            UIStage.instance.NM_ShowSpXp(mMaster.mFxTop, 2, xp);
        else if (sp != 0)
            UIStage.instance.NM_ShowSpXp(mMaster.mFxTop, 1, sp);
        if (xp != 0 && sp != 0)
        {
            yield return new WaitForSeconds(0.25f);
            UIStage.instance.NM_ShowSpXp(mMaster.mFxTop, 1, sp);
        }
    }

    //完成关卡检查后逻辑处理
    void N_FinishCheckBlock()
    {
        // Battle blocks start a fight and leave CurrentBlockIndex for the battle result to set;
        // every other block type counts as passed at once and goes to block settle.
        switch (mBlockData.Type)
        {
            case EVENT_TYPE.ENEMY:
            case EVENT_TYPE.BOSS_IN_STAGE:
            case EVENT_TYPE.SURPRISE_BOSS:
                // When the guide takes over it is given N_DelegateStartStageBattle to call later,
                // so the battle is not started twice here.
                if (GuideManager.instance.CheckGuide(3, true, N_DelegateStartStageBattle))
                {
                    return;
                }
                N_DelegateStartStageBattle();
                break;

            case EVENT_TYPE.NULL:
            case EVENT_TYPE.GROUND:
            case EVENT_TYPE.WOOD_BOX:
            case EVENT_TYPE.GOLD_BOX:
            case EVENT_TYPE.END:
            case EVENT_TYPE.STORY:
            case EVENT_TYPE.ENCOUNTER_PVP:
            case EVENT_TYPE.ENCOUNTER_BOSS:
            case EVENT_TYPE.ENCOUNTER_PLAYER:
                //其中 END在Prepare之前都判断过了  为了解决不运动时可以进入END  会重复结算问题
                mStageData.CurrentBlockIndex = mBlockData.Index;
                // Going idle before the block settle lets the settle UI run while the master can
                // already accept the next move once settles finish.
                N_ChangeNormalState(NORMAL_STATE.IdleState);
                mSS_MasterLevelUp = mBlockData.LevelUpMaster;
                N_DisposeSceneBlockOver(1);
                break;

        }
    }
    //--------------------------------------------事件处理
    private void N_DelegateStartStageBattle()
    {
        // Parameterless wrapper so the guide callback can start the battle on the block reached
        // last.
        N_StartStageBattle(mBlockData);
    }

    //开始显示出现boss序列
    void N_StartShowSurpriseBoss()
    {
        // The surprise boss always appears on the block right after the current one; the appear
        // effect lasts 2 s and the model is created 1.2 s in, while the effect still plays.
        int blockIndex = mStageData.CurrentBlockIndex + 1;
        Vector3 pos = HelperTools.GetGroundPoint(mSceneInfo.StepList[blockIndex].posi);
        GameObject effectGo = HelperTools.NewSceneObj("Boss_appear");
        effectGo.transform.position = pos;
        Destroy(effectGo, 2.0f);
        StartCoroutine(N_StartCreateSurpriseBoss(blockIndex, pos));
    }

    /// <summary>
    /// Creates the boss model after the delay and then resumes the scene settle at ShowState.
    /// </summary>
    IEnumerator N_StartCreateSurpriseBoss(int blockIndex, Vector3 pos)
    {
        yield return new WaitForSeconds(1.2f);
        CreateBlockActor(mBR_SurpriseBoss, blockIndex, pos);
        N_ShowSurpriseBossCreateOver();
    }

    void N_StartTakeGoldBox()
    {
        // Gold box sequence; the timed coroutine below, not a UI callback, moves the block settle
        // on to LevelUpState after about 2 s in total.
        GameObject model = mStageObjDict[mBlockData.Index];
        GameObject takeEffectGo = HelperTools.NewSceneObj("Orange_light_golden_chest");
        //开宝箱的声音
        NGUITools.PlaySound(UIStage.instance.openChestAudioClip);
        takeEffectGo.transform.position = model.transform.position;
        // The chest light effect is removed after 1.5 s, matching the UI particle lifetime below.
        Destroy(takeEffectGo, 1.5f);
        //宝箱走向ui场景
        UIStage.instance.theGoldBoxRoot.GetNewGoldBox();
        // Runs the box removal and UI follow-up in parallel with the particle set up below.
        StartCoroutine(N_StartTakeGoldBoxOver(model));

        //UI粒子特效
        GameObject effectGo = HelperTools.NewUIParticle("GlodenBox");
        effectGo.transform.parent = UIStage.instance.transform;
        effectGo.transform.localScale = new Vector3(1, 1, 1);
        effectGo.transform.localPosition = new Vector3(0, 0, 0);
        Destroy(effectGo, 1.5f);
        UIStageGoldBoxEffectScript gbesscript = effectGo.AddComponent<UIStageGoldBoxEffectScript>();
        // The UI particle flies from (0, -230, 0) in UI space to where the gold box counter sits.
        gbesscript.Init(new Vector3(0, -230, 0), UIStage.instance.theGoldBoxRoot.GetFinalGoldBoxPosition());
    }

    /// <summary>
    /// Timeline from the chest being taken: model destroyed at 0.4 s, UI box effect at 1.5 s, its
    /// finish at 1.6 s, and the level up step at 2.0 s.
    /// </summary>
    IEnumerator N_StartTakeGoldBoxOver(GameObject model)
    {
        yield return new WaitForSeconds(0.4f);
        Destroy(model);
        yield return new WaitForSeconds(1.1f);
        UIStage.instance.theGoldBoxRoot.ShowGoldenBoxUIEffect();
        yield return new WaitForSeconds(0.1f);
        UIStage.instance.theGoldBoxRoot.OnGoldenBoxUIEffectFinished();
        yield return new WaitForSeconds(0.4f);
        N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.LevelUpState);
    }
    //-------------------------------------结算页面 本地
    //情景使用  outtype 1:block 2:scene
    void N_DisposeSceneBlockOver(int type)
    {
        // Stores which settle is running so shared callbacks such as N_ShowLevelUpStateOver and
        // the end settle know where to return.
        mOutSettleType = type;
        switch (type)
        {
            case 1:
                N_DisposeBlockSettle();
                break;
            case 2:
                N_DisposeSceneSettle();
                break;
        }
        //进入结算状态  继续让消息向下执行 结算状态结束后 再执行 相应结算过程结束方法
    }

    void N_DisposeBlockSettle()
    {
        // Block settle always starts at the block-content step.
        N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.BlockTypeState);
    }

    void N_ChangeBlockSettleState(BLOCK_SETTLE_STATE targetState)
    {
        // Each step either shows a panel and waits for a UI callback, or skips by calling this
        // method again for the next step, so a run of skipped steps happens in one call chain.
        mBlockSettleState = targetState;
        switch (targetState)
        {
            case BLOCK_SETTLE_STATE.ReadyState:

                break;
            case BLOCK_SETTLE_STATE.BlockTypeState:
                // Wood boxes are removed at once and their reward panel shown; the panel's
                // callback N_ShowBoxRewardStateOver moves on to LevelUpState.
                switch (mBlockData.Type)
                {
                    case EVENT_TYPE.WOOD_BOX:
                        GuideManager.instance.CheckGuide(8, true);
                        GameObject model = mStageObjDict[mBlockData.Index];
                        Destroy(model);
                        mStageObjDict.Remove(mBlockData.Index);
                        UIStage.instance.DisposeSceneWoodReward(mBlockData.Reward);
                        break;
                    case EVENT_TYPE.GOLD_BOX:
                        GuideManager.instance.CheckGuide(9, true);
                        // The gold box path moves on by itself after its animation, so no UI
                        // callback is involved.
                        N_StartTakeGoldBox();
                        break;
                    case EVENT_TYPE.STORY:
                        // A story with items waits for N_ShowStoryStateOver; an empty story list
                        // skips straight to level up.
                        if (mBlockData.StoryItemList.Count > 0)
                        {
                            GuideManager.instance.StartStory(mBlockData.StoryItemList);
                        }
                        else
                        {
                            //跳过剧情状态
                            N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.LevelUpState);
                        }
                        break;
                    default:
                        N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.LevelUpState);
                        break;
                }
                break;
            case BLOCK_SETTLE_STATE.LevelUpState:
                // On level up the panel is shown and stamina and energy are refilled; otherwise
                // the encounter step runs first. In both cases the level and experience refresh
                // below runs after that, because the skip path recurses before reaching it.
                if (mSS_MasterLevelUp.IsLevelUp)
                {
                    UIStage.instance.DisposeSceneMasterLevelUp(mSS_MasterLevelUp);
                    GameData.instance.RecoverFullStamina();
                    GameData.instance.RecoverFullEnergy();
                }
                else
                {
                    //跳过升级状态
                    N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.EncounterState);
                }
                GameData.instance.ReflashMasterLevelExpChange(mSS_MasterLevelUp);
                break;
            case BLOCK_SETTLE_STATE.EncounterState:
                // Encounter panels wait for their N_ShowEncounter..Over callbacks; help type 1
                // restores stamina and type 2 restores energy by HelpValue before the player panel
                // opens.
                switch (mBlockData.Type)
                {
                    case EVENT_TYPE.ENCOUNTER_PVP:
                        GuideManager.instance.CheckGuide(6, true);
                        GameData.instance.Handle_Stage_Block_Pvp(mBlockData.PvpBrief);
                        UIStage.instance.DisposeScenePvpInfo();
                        break;
                    case EVENT_TYPE.ENCOUNTER_BOSS:
                        GuideManager.instance.CheckGuide(7, true);
                        GameData.instance.Handle_Stage_Block_Boss(mBlockData.Boss);
                        UIStage.instance.DiposeSceneBossInfo(mBlockData.Boss);
                        break;
                    case EVENT_TYPE.ENCOUNTER_PLAYER:
                        if (mBlockData.PlayerInfo.HelpType == 1)
                        {
                            GameData.instance.RecoverStamina(mBlockData.PlayerInfo.HelpValue);
                        }
                        else if (mBlockData.PlayerInfo.HelpType == 2)
                        {
                            GameData.instance.RecoverEnergy(mBlockData.PlayerInfo.HelpValue);
                        }
                        UIStage.instance.DisposeScenePlayerInfo(mBlockData.PlayerInfo);
                        break;
                    default:
                        //跳过遭遇状态
                        N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.ReadyState);
                        // Blocks with no encounter end the block settle here and start the end
                        // settle, which finishes the stage when this was the last block.
                        N_ChangeSceneEndSettleState(END_SETTLE_STATE.ClearState);
                        break;
                }
                break;
            case BLOCK_SETTLE_STATE.EndState:
                // The UI lock taken when the walk began is released only at the end of the block
                // settle.
                UIStage.instance.ExitOperateForbidPanel();
                N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.ReadyState);
                break;
        }
    }

    void N_DisposeSceneSettle()
    {
        // Scene settle runs after returning from a battle and always starts at the ranking step.
        N_ChangeSceneSettleState(SCENE_SETTLE_STATE.ScoreState);
    }

    void N_ChangeSceneSettleState(SCENE_SETTLE_STATE targetState)
    {
        // Like the block settle, each step either waits on a UI callback or recurses into the next
        // step.
        mSceneSettleState = targetState;
        switch (targetState)
        {
            case SCENE_SETTLE_STATE.ReadyState:

                break;
            case SCENE_SETTLE_STATE.ScoreState:
                // Each ranking panel is shown only if the server sent one; the ranking callbacks
                // clear the data and move on to RewardState.
                switch (mBattleType)
                {
                    case BATTLE_TYPE.PVP_Type:
                        if (mRaidpvpScoreStatistic != null)
                        {
                            UIStage.instance.DisposeRaidPvpStatistic(mRaidpvpScoreStatistic);
                        }
                        else
                        {
                            N_ChangeSceneSettleState(SCENE_SETTLE_STATE.RewardState);
                        }
                        break;
                    case BATTLE_TYPE.BOSS_Type:
                        if (mRaidbossScoreStatistic != null)
                        {
                            UIStage.instance.DisposeRaidBossStatistic(mRaidbossScoreStatistic);
                        }
                        else
                        {
                            N_ChangeSceneSettleState(SCENE_SETTLE_STATE.RewardState);
                        }
                        break;
                    default:
                        if (mEndlessScoreStatistic != null)
                        {
                            UIStage.instance.DisposeEndlessStatistic(1,mEndlessScoreStatistic);
                        }
                        else if (mTreasureScoreStatistic != null)
                        {
                            UIStage.instance.DisposeTreasureStatistic(mTreasureScoreStatistic);
                        }
                        else
                        {
                            N_ChangeSceneSettleState(SCENE_SETTLE_STATE.RewardState);
                        }
                        break;
                }
                break;
            case SCENE_SETTLE_STATE.RewardState:
                switch (mBattleType)
                {
                    case BATTLE_TYPE.PVE_Type:
                        N_ChangeSceneSettleState(SCENE_SETTLE_STATE.LevelUpState);
                        break;
                    case BATTLE_TYPE.PVP_Type:
                        // PVP rewards show only when the continuous or daily reward has items; PVE
                        // has no reward step here and goes straight to level up.
                        C_PvPReward pvpReward = mPvpAttackCompleteResult.reward;
                        if (pvpReward.ContReward.Items.Count != 0 || pvpReward.DailyReward.Items.Count != 0)
                        {
                            UIStage.instance.DisposeScenePvpReward(pvpReward);
                        }
                        else
                        {
                            //跳过pvp奖励获得
                            N_ChangeSceneSettleState(SCENE_SETTLE_STATE.LevelUpState);
                        }
                        break;
                    case BATTLE_TYPE.BOSS_Type:
                        // The boss reward is shown from the attack reply kept in
                        // mBossAttackResult.
                        if (mBossAttackResult.Reward.HasReward)
                        {
                            UIStage.instance.DisposeSceneBossReward(mBossAttackResult.Reward);
                        }
                        else
                        {
                            //跳过boss奖励获得
                            N_ChangeSceneSettleState(SCENE_SETTLE_STATE.LevelUpState);
                        }
                        break;

                }
                break;
            case SCENE_SETTLE_STATE.LevelUpState:
                // Same rule as the block settle: on level up the panel waits for
                // N_ShowLevelUpStateOver, which returns here through mOutSettleType 2.
                if (mSS_MasterLevelUp.IsLevelUp)
                {
                    UIStage.instance.DisposeSceneMasterLevelUp(mSS_MasterLevelUp);
                    GameData.instance.RecoverFullStamina();
                    GameData.instance.RecoverFullEnergy();
                }
                else
                {
                    //跳过升级状态
                    N_ChangeSceneSettleState(SCENE_SETTLE_STATE.SurpriseBossState);
                }
                // The refresh runs after the synchronous skip chain when there is no level up.
                GameData.instance.ReflashMasterLevelExpChange(mSS_MasterLevelUp);
                break;
            case SCENE_SETTLE_STATE.SurpriseBossState:
                // A surprise boss ID above 0 shows its announcement panel; its callback creates
                // the boss model and comes back at ShowState.
                if (mBR_SurpriseBoss > 0)
                {
                    UIStage.instance.DisposeSceneSurpriseBoss();
                }
                else
                {
                    //跳过惊吓boss
                    N_ChangeSceneSettleState(SCENE_SETTLE_STATE.ShowState);
                }
                break;
            case SCENE_SETTLE_STATE.ShowState:
                // PVE either ends the stage check at once or shows the failure detail panel, whose
                // callback N_ShowPveShowStateOver does the same end check later; PVP and boss show
                // their panels and end at once.
                switch (mBattleType)
                {
                    case BATTLE_TYPE.PVE_Type:
                        //玩家胜利或遇到突袭boss时直接进入关卡结束流程，否则显示失败详情
                        if (mBR_Winner == BATTLE_RESULT.Victory || mBlockData.Type == EVENT_TYPE.SURPRISE_BOSS)
                        {
                            // Finishing the scene settle before starting the end settle keeps
                            // mSceneSettleState at ReadyState while the end settle runs.
                            N_ChangeSceneSettleState(SCENE_SETTLE_STATE.ReadyState);
                            N_ChangeSceneEndSettleState(END_SETTLE_STATE.ClearState);
                        }
                        else
                        {
                            UIStage.instance.DisposePveFialDetailShow();
                        }
                        break;
                    case BATTLE_TYPE.PVP_Type:
                        UIStage.instance.DisposeScenePvpShow(mPvpAttackCompleteResult);
                        N_ChangeSceneSettleState(SCENE_SETTLE_STATE.EndState);
                        break;
                    case BATTLE_TYPE.BOSS_Type:
                        // Boss results are handed to GameData before the boss panel shows them.
                        GameData.instance.DisposeBossAttackFinish(mBossAttackResult);
                        UIStage.instance.DisposeSceneBossShow(mBossAttackResult);
                        N_ChangeSceneSettleState(SCENE_SETTLE_STATE.EndState);
                        break;
                }
                break;
            case SCENE_SETTLE_STATE.EndState:
                // Releases the UI lock, then may trigger the low health guide, then resets to
                // ReadyState.
                UIStage.instance.ExitOperateForbidPanel();

                // Checks the selected team's health after each scene settle.
                SceneEndStateCheckGuide();

                N_ChangeSceneSettleState(SCENE_SETTLE_STATE.ReadyState);
                break;
        }
    }

    /// <summary>
    /// Triggers guide 14 once, when any hero in the stage formation has current health below 60% of
    /// its full health. Example: full health 1000 gives a limit of 600, so 599 triggers and 600
    /// does not.
    /// </summary>
    void SceneEndStateCheckGuide()
    {
        //未触发过低血量指引时，队伍中有英雄血量低于上限的60%则触发
        if (!GameData.instance.PlayerInfo.GuideList.Contains(14))
        {
            List<C_Card> cardList = mPlayerInfo.Cards.Cards;
            List<C_KeyPair> cardHpList = mPlayerInfo.StageState.CurHps;
            C_Formation formation = null;
            bool isLowHp = false;
            // The formation is looked up by the stage's FormationID among the player's formations;
            // the first match wins.
            int formationID = mStageData.FormationID;
            C_Formation[] formationArray = mPlayerInfo.Formations.Formations.ToArray();
            for (int i = 0; i < formationArray.Length; i++)
            {
                C_Formation temp = formationArray[i];
                if (temp.FormationID == formationID)
                {
                    formation = temp;
                    break;
                }
            }
            // Each slot's Value is the card instance ID, used to find both the card and its saved
            // current health.
            C_KeyPair[] slotCardArray = formation.SlotCards.ToArray();
            for (int j = 0; j < slotCardArray.Length; j++)
            {
                C_KeyPair pair = slotCardArray[j];
                int cardId = (int)pair.Value;
                long fullHp = 0;
                long curHp = 0;
                C_Card[] cardArray = cardList.ToArray();
                for (int k = 0; k < cardArray.Length; k++)
                {
                    C_Card card = cardArray[k];
                    if (card.InstanceID == cardId)
                    {
                        // Full health is computed from the card and the master's properties, not
                        // read from saved data.
                        fullHp = DataProcessing.GetFinalHeroHP(
                            card, GameData.instance.MasterProperty);
                        break;
                    }
                }

                // A hero with no entry in CurHps keeps curHp 0, so it counts as low whenever its
                // limit is above 0.
                C_KeyPair[] keyPairArray = cardHpList.ToArray();
                for (int i = 0; i < keyPairArray.Length; i++)
                {
                    C_KeyPair keyPair = keyPairArray[i];
                    if (keyPair.ID == cardId)
                    {
                        curHp = keyPair.Value;
                        break;
                    }
                }
                // The limit is rounded down through int. For example full health 1234 gives 740.4,
                // stored as 740.
                fullHp = (int)(fullHp * 0.6f);

                // One low hero is enough; the loop stops at the first.
                if (curHp < fullHp)
                {
                    isLowHp = true;
                    break;
                }
            }
            if (isLowHp)
            {
                GuideManager.instance.CheckGuide(14, true);
            }
        }
    }

    /// <summary>
    /// Waits 0.9 s after entering the stage before checking whether it is already complete.
    /// </summary>
    IEnumerator N_WaitCheckSceneEnd()
    {
        yield return new WaitForSeconds(0.9f);
        N_DisposeSceneEndSettle();
    }

    void N_DisposeSceneEndSettle()
    {
        // The stage is complete when no block follows the current one. With 10 blocks and
        // CurrentBlockIndex 9, the target 10 is not below 10, so the clear runs.
        int targetBlockID = mStageData.CurrentBlockIndex + 1;
        if (targetBlockID >= mStageData.Blocks.Count)
        {
            //UI关闭操作
            UIStage.instance.EnterOperateForbidPanel();
            // The UI is locked before the clear so no move can start during it.
            N_ChangeSceneEndSettleState(END_SETTLE_STATE.ClearState);

        }
    }

    void N_ChangeSceneEndSettleState(END_SETTLE_STATE targetState)
    {
        // The state is stored before the switch, so callbacks made while a panel opens can match
        // it.
        mEndSettleState = targetState;
        switch (mEndSettleState)
        {
            case END_SETTLE_STATE.ReadyState:

                break;
            case END_SETTLE_STATE.ClearState:
                //疏漏 每进入一次关卡只会执行一次
                int targetBlockID = mStageData.CurrentBlockIndex + 1;
                // Same completeness test as on entry; when blocks remain the end settle just
                // closes with EndState.
                if (targetBlockID >= mStageData.Blocks.Count)
                {
                    //通关
                    mIsClearClientOver = false;
                    // Both clear flags are reset before the completion request is sent, so only
                    // replies to this request can open the gate.
                    mIsClearServerOver = false;
                    UIStage.instance.DiposeSceneClear();
                    // The server's reply arrives through Server_Stage_Complete, which sets the
                    // server half of the gate.
                    NetSender.instance.SEND_STAGE_COMPLETE();
                    GuideManager.instance.SendServerGuideFinish(4);
                }
                else
                {
                    //回家
                    N_ChangeSceneEndSettleState(END_SETTLE_STATE.EndState);
                }
                break;
            case END_SETTLE_STATE.StageScoreState:
                // Endless stages may show an endless or a treasure ranking and treasure stages
                // only a treasure ranking; their callbacks move on to ActivityStageRewardState.
                switch (mStageData.StageType)
                {
                    case ACTIVITY_TYPE.Endless:
                        if (mEndlessScoreStatistic != null)
                        {
                            UIStage.instance.DisposeEndlessStatistic(2, mEndlessScoreStatistic);
                        }
                        else if (mTreasureScoreStatistic != null)
                        {
                            UIStage.instance.DisposeTreasureStatistic(mTreasureScoreStatistic);
                        }
                        else
                        {
                            N_ChangeSceneEndSettleState(END_SETTLE_STATE.ActivityStageRewardState);
                        }
                        break;
                    case ACTIVITY_TYPE.Treasure:
                        if (mTreasureScoreStatistic != null)
                        {
                            UIStage.instance.DisposeTreasureStatistic(mTreasureScoreStatistic);
                        }
                        else
                        {
                            N_ChangeSceneEndSettleState(END_SETTLE_STATE.ActivityStageRewardState);
                        }
                        break;
                    default:
                        N_ChangeSceneEndSettleState(END_SETTLE_STATE.ActivityStageRewardState);
                        break;
                }
                break;
            case END_SETTLE_STATE.ActivityStageRewardState:
                // Only endless stages have an activity reward step, shown when the server sent
                // one; its callback moves on to StageRewardState.
                switch (mStageData.StageType)
                {
                    case ACTIVITY_TYPE.Endless:
                        if (mEndlessCompleteReward != null)
                        {
                            UIStage.instance.DisposeEndlessStageReward(mEndlessCompleteReward);
                        }
                        else
                        {
                            N_ChangeSceneEndSettleState(END_SETTLE_STATE.StageRewardState);
                        }
                        break;
                    default:
                        N_ChangeSceneEndSettleState(END_SETTLE_STATE.StageRewardState);
                        break;
                }
                break;
            case END_SETTLE_STATE.StageRewardState:
                // The stage reward panel opens only when the completion reply exists and has
                // IsExitReward; its callback loads the main scene.
                if (mSS_StageReward != null)
                {
                    if (mSS_StageReward.IsExitReward)
                    {
                        UIStage.instance.DisposeSceneStageReward(mSS_StageReward);
                    }
                    else
                    {
                        N_ChangeSceneEndSettleState(END_SETTLE_STATE.EndState);
                    }
                }
                else
                {
                    N_ChangeSceneEndSettleState(END_SETTLE_STATE.EndState);
                }
                break;
            case END_SETTLE_STATE.EndState:
                // After a scene settle (type 2) the low health guide is checked here too; the UI
                // lock is then released and the end settle is reset.
                if (mOutSettleType == 2)
                {
                    SceneEndStateCheckGuide();
                }
                UIStage.instance.ExitOperateForbidPanel();
                N_ChangeSceneEndSettleState(END_SETTLE_STATE.ReadyState);
                break;
        }
    }

    //--------------------------------------------------结算状态方法 UI回调
    public void N_ShowBoxRewardStateOver()
    {
        // Both the box reward and story callbacks resume the block settle at the level up step.
        N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.LevelUpState);
    }
    public void N_ShowStoryStateOver()
    {
        N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.LevelUpState);
    }
    //升级
    public void N_ShowLevelUpStateOver()
    {
        // The level up panel is shared, so the return point comes from the settle type stored in
        // N_DisposeSceneBlockOver.
        switch (mOutSettleType)
        {
            case 1:
                N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.EncounterState);
                break;
            case 2:
                N_ChangeSceneSettleState(SCENE_SETTLE_STATE.SurpriseBossState);
                break;
        }
    }

    //遭遇
    public void N_ShowEncounterPvpStateOver()
    {
        // Encounter callbacks only act while the block settle is still at EncounterState, since
        // starting a battle from the panel may have reset it already.
        if (mBlockSettleState == BLOCK_SETTLE_STATE.EncounterState)
        {
            N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.EndState);
        }
    }

    public void N_ShowEncounterBossStateOver()
    {
        if (mBlockSettleState == BLOCK_SETTLE_STATE.EncounterState)
        {
            N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.EndState);
        }
    }

    public void N_ShowEncounterPlayerStateOver()
    {
        if (mBlockSettleState == BLOCK_SETTLE_STATE.EncounterState)
        {
            N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.EndState);
        }
    }

    //pvpboss按钮点击离开
    void N_EndPvpBossStateByBattle()
    {
        // Called after a pvp or boss attack reply starts a battle from an encounter panel; the
        // block settle is reset without running its EndState.
        if (mBlockSettleState == BLOCK_SETTLE_STATE.EncounterState)
        {
            N_ChangeBlockSettleState(BLOCK_SETTLE_STATE.ReadyState);
        }
    }
    //2014.10.09 由于增加了活动积分榜，页面切换逻辑变动，为兼容做以下修改
    public void N_ShowBossScoreStateOver()
    {
        // The boss ranking can close inside the scene settle or after a boss reward reply; outside
        // ScoreState it continues with the stored boss reward.
        mRaidbossScoreStatistic = null;
        if (mSceneSettleState == SCENE_SETTLE_STATE.ScoreState)
        {
            N_ChangeSceneSettleState(SCENE_SETTLE_STATE.RewardState);
        }
        else
        {
            N_FinishBossScore();
        }
    }

    //2014.10.14 radipvp接入活动排名
    public void N_ShowPvpScoreStateOver()
    {
        // The data is cleared first, so the ranking panel is not shown again if the score step
        // runs later.
        mRaidpvpScoreStatistic = null;
        if (mSceneSettleState == SCENE_SETTLE_STATE.ScoreState)
        {
            N_ChangeSceneSettleState(SCENE_SETTLE_STATE.RewardState);
        }
    }

    //2014.10.08 endless积分榜
    public void N_ShowEndlessScoreStateOver()
    {
        // The endless ranking can be shown by the scene settle or the end settle; the current
        // state of each decides which one resumes.
        mEndlessScoreStatistic = null;
        if (mSceneSettleState == SCENE_SETTLE_STATE.ScoreState)
        {
            N_ChangeSceneSettleState(SCENE_SETTLE_STATE.RewardState);
        }
        else if (mEndSettleState == END_SETTLE_STATE.StageScoreState)
        {
            N_ChangeSceneEndSettleState(END_SETTLE_STATE.ActivityStageRewardState);
        }
    }

    public void N_ShowTreasureScoreStateOver()
    {
        // The treasure ranking only resumes the end settle; in the scene settle nothing resumes it
        // from here.
        mTreasureScoreStatistic = null;
        if (mEndSettleState == END_SETTLE_STATE.StageScoreState)
        {
            N_ChangeSceneEndSettleState(END_SETTLE_STATE.ActivityStageRewardState);
        }
    }

    //霸主排名
    public void N_ShowHegemonyScoreStateOver()
    {
        // The ranking callback for the StageBattleType 1 battle always moves its settle on to the
        // reward step.
        mHegemonyScoreStatistic = null;
        F_ChangeSoloPvpSettleState(SOLOPVP_SETTLE_STATE.RewardState);
    }

    //通关奖励--战斗奖励
    public void N_ShowBattleRewardStateOver()
    {
        // Inside the scene settle the reward panel leads to level up; otherwise it was opened by a
        // boss reward reply and ends that flow.
        if (mSceneSettleState == SCENE_SETTLE_STATE.RewardState)
        {
            N_ChangeSceneSettleState(SCENE_SETTLE_STATE.LevelUpState);
        }
        else
        {
            N_FinishBossReward();
        }
    }

    public void N_ShowPveShowStateOver()
    {
        // The failure detail panel is done; the scene settle ends and the end settle checks for
        // stage completion.
        N_ChangeSceneSettleState(SCENE_SETTLE_STATE.ReadyState);
        //进入关卡结束指引状态
        N_ChangeSceneEndSettleState(END_SETTLE_STATE.ClearState);

    }

    public void N_ShowSurpriseBossStateOver()
    {
        // Plays the boss appearance; N_ShowSurpriseBossCreateOver continues the scene settle once
        // the model exists.
        GuideManager.instance.CheckGuide(16, true);
        N_StartShowSurpriseBoss();
    }

    void N_ShowSurpriseBossCreateOver()
    {
        //2014.7.26 突袭boss状态回到BlockSettle初试直接修改数据状态
        mBR_SurpriseBoss = -1;
        // The ID is cleared first so the surprise boss step is not entered again on this result.
        N_ChangeSceneSettleState(SCENE_SETTLE_STATE.ShowState);
    }
    /// <summary>
    /// Client half of the clear gate; the score step runs when the server half has already arrived.
    /// </summary>
    public void N_ShowClearStateClientOver()
    {
        // With the server reply already in, this call moves on at once; otherwise
        // Server_Stage_Complete moves on later.
        mIsClearClientOver = true;
        if (mIsClearClientOver && mIsClearServerOver)
        {
            N_ChangeSceneEndSettleState(END_SETTLE_STATE.StageScoreState);
        }
    }

    /// <summary>
    /// Server half of the clear gate, called from Server_Stage_Complete.
    /// </summary>
    void N_ShowClearStateServerOver()
    {
        mIsClearServerOver = true;
        if (mIsClearClientOver && mIsClearServerOver)
        {
            N_ChangeSceneEndSettleState(END_SETTLE_STATE.StageScoreState);
        }
    }
    /// <summary>
    /// Continues only while the end settle waits on the activity reward step.
    /// </summary>
    public void N_ShowEndlessCompleteRewardStateOver()
    {
        if (mEndSettleState == END_SETTLE_STATE.ActivityStageRewardState)
        {
            N_ChangeSceneEndSettleState(END_SETTLE_STATE.StageRewardState);
        }
    }

    public void N_ShowStageRewardStateOver()
    {
        // Closing the stage reward leaves the stage by loading the main scene.
        LoadingManager.instance.StartLoadScene(SCENE_TYPE.MainScene, false);
    }
    //------------------------------结算方法
    private void N_DisposeBossReward(C_BossReward bossReward)
    {
        // A boss reward reply shows the boss ranking first when one arrived, then the reward, else
        // ends the flow; the reward is kept for N_FinishBossScore.
        mBossReward = bossReward;
        UIStage.instance.Handle_Boss_Reward(bossReward);
        if (mRaidbossScoreStatistic != null)
        {
            UIStage.instance.DisposeRaidBossStatistic(mRaidbossScoreStatistic);
        }
        else if (mBossReward.HasReward)
        {
            UIStage.instance.DisposeSceneBossReward(mBossReward);
        }
        else
        {
            N_FinishBossReward();
        }
    }

    /// <summary>
    /// After the boss ranking, shows the kept reward or ends the flow, and clears the kept reward
    /// in both cases.
    /// </summary>
    private void N_FinishBossScore()
    {
        if (mBossReward != null)
        {
            UIStage.instance.DisposeSceneBossReward(mBossReward);
        }
        else
        {
            N_FinishBossReward();
        }
        mBossReward = null;
    }

    /// <summary>
    /// Tells the UI the boss reward flow is over.
    /// </summary>
    private void N_FinishBossReward()
    {
        UIStage.instance.DisposeBossRewardFinish();
    }

    //---------------------------------------------------------老方法
    private void F_FightPartInit()
    {
      
    }

    /// <summary>
    /// The UI is told first, then the battle engine is torn down and the battle root with all fight
    /// actors and dividers is destroyed.
    /// </summary>
    private void F_ClearFightPart()
    {
        //发个没用的包  防止消息城后  继续发送
        UIStage.instance.ReceiveClearBattle();
        BattleManager.instance.Destroy();
        Destroy(mBattleParent);
    }

    /// <summary>
    /// Builds the fight from the team fields filled by an N_Start battle method, which must run
    /// first; the UI needs the battle type and both hero lists.
    /// </summary>
    private void F_PrepareFight()
    {
        //切换UI 需要 burstype
        UIStage.instance.ChangeUIToFightState(mBattleType, mCampAHeroList, mCampBHeroList);
        //创建模型
        switch (mBattleType)
        {
            // The battle spot depends on the type; daily battles use the PVE spot when the
            // difficulty's ViewType is 1 and the boss spot otherwise.
            case BATTLE_TYPE.PVE_Type:
            case BATTLE_TYPE.PVP_Type:
            case BATTLE_TYPE.SOLOPVP_Type:
                mBattleInfo = mSceneInfo.GetPVEBattleInfo();
                break;
            case BATTLE_TYPE.BOSS_Type:
                mBattleInfo = mSceneInfo.GetBossBattleInfo();
                break;
            case BATTLE_TYPE.SOLOPVE_Type:
                if (mDailyDifficulty.ViewType == 1)
                {
                    mBattleInfo = mSceneInfo.GetPVEBattleInfo();
                }
                else
                {
                    mBattleInfo = mSceneInfo.GetBossBattleInfo();
                }
                break;
        }

        // All fight objects are parented here so F_ClearFightPart can remove them with one
        // Destroy.
        mBattleParent = new GameObject("mBattleParent");
        mBattleParent.transform.position = mBattleInfo.battlePosi;

        // Models and health bars are keyed by formation slot, which BattleManager uses to match
        // models to hero data.
        Dictionary<int, Actor> campAModelDict = new Dictionary<int, Actor>();
        Dictionary<int, Actor> campBModelDict = new Dictionary<int, Actor>();

        Dictionary<int, S_FM_HeroBloodScript> campABloodDict = new Dictionary<int, S_FM_HeroBloodScript>();
        Dictionary<int, S_FM_HeroBloodScript> campBBloodDict = new Dictionary<int, S_FM_HeroBloodScript>();

        Camera NGUICamera = UIStage.instance.NGUICamera;
        Camera mainCamera = StageCameraManager.instance.MainCamera;

        //创建场地分割器
        GameObject divis = null;
        Vector3 pos;

        // Dividers sit 5.8 units either side of the battle spot along X, each dropped onto the
        // ground.
        divis = HelperTools.NewSceneObj("Division_Left");
        divis.transform.parent = mBattleParent.transform;
        pos = mBattleInfo.battlePosi + new Vector3(5.8f, 0, 0);
        divis.transform.position = HelperTools.GetGroundPoint(pos);

        divis = HelperTools.NewSceneObj("Division_Right");
        divis.transform.parent = mBattleParent.transform;
        pos = mBattleInfo.battlePosi + new Vector3(-5.8f, 0, 0);
        divis.transform.position = HelperTools.GetGroundPoint(pos);

        //A队
        for (int i = 0; i < mCampAHeroList.Count; i++)
        {
            // Team A heroes face -90 degrees around Y and stand at the CampAList offset for their
            // slot. For example Set 0 is named A_1.
            F_HERO_DATA heroData = mCampAHeroList[i];
            //创建模型
            Actor a = GameMain.instance.NewHero(heroData.Card.ItemID, heroData.Card.InstanceID, ACTOR_STATUS.Fight);
            a.Self_Tf.name = "A_" + (heroData.Set + 1);
            a.Self_Tf.parent = mBattleParent.transform;
            a.Self_Tf.eulerAngles = new Vector3(0f, -90f, 0f);
            // Positions are slot offsets added to the battle spot, then projected onto the ground.
            pos = FormationConfig.CampAList[heroData.Set] + mBattleInfo.battlePosi;
            a.Self_Tf.position = HelperTools.GetGroundPoint(pos);

            campAModelDict.Add(heroData.Set, a);

            // Every team A hero gets a normal health bar tied to its top effect point.
            S_FM_HeroBloodScript bloodScript = UIStage.instance.FM_GetHeroBlood(heroData.Set, BATTLE_CAMP.Camp_A);
            bloodScript.Init(a.mFxTop, NGUICamera, mainCamera, heroData.Card);

        }

        //B队
        for (int i = 0; i < mCampBHeroList.Count; i++)
        {
            // Team B heroes face the other way (90 degrees) and use CampBList offsets; a repeated
            // slot would make Dictionary.Add throw.
            F_HERO_DATA heroData = mCampBHeroList[i];

            Actor a = GameMain.instance.NewHero(heroData.Card.ItemID, heroData.Card.InstanceID, ACTOR_STATUS.Fight);

            a.Self_Tf.name = "B_" + (heroData.Set + 1);
            a.Self_Tf.parent = mBattleParent.transform;
            a.Self_Tf.eulerAngles = new Vector3(0f, 90f, 0f);
            pos = FormationConfig.CampBList[heroData.Set] + mBattleInfo.battlePosi;
            a.Self_Tf.position = HelperTools.GetGroundPoint(pos);

            campBModelDict.Add(heroData.Set, a);
            // Hero types below 3, which this file gives to player cards (1) and stage enemies (2),
            // get a bar over the model; other types get the boss bar filled from the card.
            if (heroData.HeroType < 3)
            {
                S_FM_HeroBloodScript bloodScript = UIStage.instance.FM_GetHeroBlood(heroData.Set, BATTLE_CAMP.Camp_B);
                bloodScript.Init(a.mFxTop, NGUICamera, mainCamera, heroData.Card);
            }
            else
            {
                S_FM_HeroBloodScript bloodScript = UIStage.instance.FM_GetBossBlood(heroData.Set, BATTLE_CAMP.Camp_B);
                bloodScript.InitBossInfo(heroData.Card);
            }

        }

        // Leaders are optional and stand at slot offset 6 of their side, turned 45 degrees inward;
        // a null master data means no leader model.
        MasterActor campAMasterActor = null;
        MasterActor campBMasterActor = null;
        //Camp_A Leader
        if (mCampAMasterData != null)
        {
            campAMasterActor = GameMain.instance.NewMaster(mCampAMasterData, ACTOR_STATUS.Fight);
            campAMasterActor.Self_Tf.name = "Leader_A";
            campAMasterActor.Self_Tf.parent = mBattleParent.transform;
            campAMasterActor.Self_Tf.eulerAngles = new Vector3(0f, -45f, 0f);
            pos = FormationConfig.CampAList[6] + mBattleInfo.battlePosi;
            campAMasterActor.Self_Tf.position = HelperTools.GetGroundPoint(pos);
        }

        //Camp_B Leader
        if (mCampBMasterData != null)
        {
            campBMasterActor = GameMain.instance.NewMaster(mCampBMasterData, ACTOR_STATUS.Fight);
            campBMasterActor.Self_Tf.name = "Leader_B";
            campBMasterActor.Self_Tf.parent = mBattleParent.transform;
            campBMasterActor.Self_Tf.eulerAngles = new Vector3(0f, 45f, 0f);
            pos = FormationConfig.CampBList[6] + mBattleInfo.battlePosi;
            campBMasterActor.Self_Tf.position = HelperTools.GetGroundPoint(pos);
        }

        //初始化战斗器
        F_CAMP_DATA campA_Data = new F_CAMP_DATA();
        // The seed and percentages are passed unchanged, so the fight is driven by the values the
        // server supplied for this battle.
        campA_Data.BattleType = mBattleType;
        campA_Data.Seed = mSeed;
        campA_Data.CampAHeroList = mCampAHeroList;
        campA_Data.CampBHeroList = mCampBHeroList;
        campA_Data.CampAMaster = mCampAMasterData;
        campA_Data.CampBMaster = mCampBMasterData;
        campA_Data.CampABasePct = mCampABasePct;
        campA_Data.CampBBasePct = mCampBBasePct;
        campA_Data.CampAForcePct = mCampAForcePct;
        campA_Data.CampBForcePct = mCampBForcePct;

        // Hands models, leaders, the root and the team data to BattleManager, which runs the
        // battle from here.
        BattleManager.instance.Init(campAModelDict, campBModelDict, campAMasterActor, campBMasterActor, mBattleParent, campA_Data);
    }

    /// <summary>
    /// Input is closed as soon as the client side of the battle finishes, while the server result
    /// may still be pending.
    /// </summary>
    private void F_DisposeBattleClientOver()
    {
        StageInputManager.instance.CloseGameInput();
    }


    /// <summary>
    /// Each battle type reports to its own server message; the replies come back through the
    /// matching Server_ handler, which then calls RECEIVE_BATTLE_SERVER_OVER.
    /// </summary>
    private void F_DisposeSendBattleResult(F_BATTLE_DATA battleData)
    {
        //发送战斗结果
        switch (mBattleType)
        {
            // Stage battles report the winner, actions, block, energy and both sides' health so
            // the server can store the stage state.
            case BATTLE_TYPE.PVE_Type:
                C_PveBattleRequest request1 = new C_PveBattleRequest();
                request1.Winner = battleData.BattleResult;
                request1.ActionList = battleData.BattleActionList;
                request1.StageID = mStageData.StageID;
                request1.BlockIndex = mBlockData.Index;
                request1.Energy = battleData.CampAEnergy;
                request1.MyCurHps.AddRange(battleData.CampAHpList);
                request1.EnemyCurHps.AddRange(battleData.CampBHpList);
                // The check info is built from the formation used in the battle.
                request1.CheckInfo = F_DisposeBattleCheck(mStageData.FormationID);
                NetSender.instance.SEND_PVE_BATTLE_REQUEST(request1);
                break;
            case BATTLE_TYPE.PVP_Type:
                // Raid pvp and the type 1 battle send the same request fields to different
                // messages, taken from the attack reply.
                C_PvPAttackCompleteRequest request2 = new C_PvPAttackCompleteRequest();
                request2.BattleType = 1;
                request2.Winner = battleData.BattleResult;
                request2.AttackType = mPvpAttackResult.AttackType;
                request2.OpponentIndex = mPvpAttackResult.OpponentIndex;
                request2.FormationID = mPvpAttackResult.FormationID;
                request2.ActionList = battleData.BattleActionList;
                request2.CheckInfo = F_DisposeBattleCheck(mPvpAttackResult.FormationID);
                NetSender.instance.SEND_PVP_COMPLETE(request2);
                break;
            //---霸主战
            case BATTLE_TYPE.SOLOPVP_Type:
                C_PvPAttackCompleteRequest request4 = new C_PvPAttackCompleteRequest();
                request4.BattleType = 1;
                request4.Winner = battleData.BattleResult;
                request4.AttackType = mPvpAttackResult.AttackType;
                request4.OpponentIndex = mPvpAttackResult.OpponentIndex;
                request4.FormationID = mPvpAttackResult.FormationID;
                request4.ActionList = battleData.BattleActionList;
                request4.CheckInfo = F_DisposeBattleCheck(mPvpAttackResult.FormationID);
                NetSender.instance.SEND_EVENT_HEGEMONY_ATTACK_COMPLETE(request4);
                break;
            //---日常活动
            case BATTLE_TYPE.SOLOPVE_Type:
                // Daily battles report health lists like stage battles but carry no check info.
                C_DailyStageAttackCompleteRequest request3 = new C_DailyStageAttackCompleteRequest();
                request3.Winner = battleData.BattleResult;
                request3.ActivityID = mDailyStageAttackResult.AcitivityID;
                request3.Difficulty = mDailyStageAttackResult.Difficulty;
                request3.MyCurHps.AddRange(battleData.CampAHpList);
                request3.EnemyCurHps.AddRange(battleData.CampBHpList);
                request3.ActionList = battleData.BattleActionList;
                request3.FormationID = mDailyStageAttackResult.FormationID;
                NetSender.instance.SEND_STAGE_DAILY_ATTACK_COMPLETE(request3);
                break;
            //---boss战赢得一瞬间服务器直接返回结果  其他的没有作用
            case BATTLE_TYPE.BOSS_Type:
                // Boss battles need no completion request: the results already in the attack reply
                // are copied into the shared result fields and the server side is marked over at
                // once.
                mBR_Winner = (BATTLE_RESULT)mBossAttackResult.BattleResult;
                mBR_DropHeroID = -1;
                mBR_ExpGain.Clear();
                mBR_ExpGain.AddRange(mBossAttackResult.ExpGain);
                mBR_HeroLevelUpQueue.Clear();
                for (int i = 0; i < mBossAttackResult.LevelUpCards.Cards.Count; i++)
                {
                    mBR_HeroLevelUpQueue.Enqueue(mBossAttackResult.LevelUpCards.Cards[i]);
                }
                mSS_MasterLevelUp = mBossAttackResult.LevelUpMaster;
                // Without this call BattleManager would keep waiting for a server result that no
                // message delivers.
                BattleManager.instance.RECEIVE_BATTLE_SERVER_OVER();
                break;
        }

    }

    /// <summary>
    /// Requests auto battle for the current stage and the block being fought.
    /// </summary>
    private void F_DisposeSendBattleAuto()
    {
        NetSender.instance.SEND_STAGE_BATTLE_AUTO(mStageData.StageID, mBlockData.Index);
    }

    /// <summary>
    /// Dispatches to the settle chain of the current battle type; each chain starts at its result
    /// step.
    /// </summary>
    private void F_DisposeBattleAllOver()
    {
        switch (mBattleType)
        {
            case BATTLE_TYPE.PVE_Type:
                F_DisposePveSettle();
                break;
            case BATTLE_TYPE.PVP_Type:
                F_DisposePvpSettle();
                break;
            case BATTLE_TYPE.BOSS_Type:
                F_DisposeBossSettle();
                break;
            case BATTLE_TYPE.SOLOPVP_Type:
                F_DisposeSoloPvpSettle();
                break;
            case BATTLE_TYPE.SOLOPVE_Type:
                F_DisposeSoloPveSettle();
                break;
        }
    }

    /// <summary>
    /// Collects the player's level, equipped weapons, weapon abilities and the cards of one
    /// formation into a check message for the server.
    /// </summary>
    BattleCheckProto F_DisposeBattleCheck(int formationID)
    {
        // Only weapons marked Equipped are listed, each by item ID and level.
        BattleCheckProto proto = new BattleCheckProto();
        proto.level = mPlayerInfo.Lv;

        //weapon info
        C_Weapons myWeapons = mPlayerInfo.Weapons;
        for (int i = 0; i < myWeapons.Weapons.Count; i++)
        {
            C_Weapon tempWeapon = myWeapons.Weapons[i];
            if (tempWeapon.Equipped)
            {
                BattleCheckWeaponInfoProto wProto = new BattleCheckWeaponInfoProto();
                wProto.id = tempWeapon.ItemID;
                wProto.level = tempWeapon.LV;
                proto.myWeapons.Add(wProto);
            }
        }

        //weapon propertyValues
        proto.propertyValues.Add(myWeapons.WeaponAbility.Atk);
        // The six weapon ability values are added by position in the order Atk, Mig, Agi, Def,
        // Com, Luk, so the receiver must read them in that order.
        proto.propertyValues.Add(myWeapons.WeaponAbility.Mig);
        proto.propertyValues.Add(myWeapons.WeaponAbility.Agi);
        proto.propertyValues.Add(myWeapons.WeaponAbility.Def);
        proto.propertyValues.Add(myWeapons.WeaponAbility.Com);
        proto.propertyValues.Add(myWeapons.WeaponAbility.Luk);

        //card info
        C_Formations formations = mPlayerInfo.Formations;
        // Formations are copied into a local list before the search; only the first formation with
        // the given ID is used, since the loop breaks after it.
        List<C_Card> allICards = mPlayerInfo.Cards.Cards;
        List<C_Formation> formationsList = new List<C_Formation>();
        for (int i = 0; i < formations.Formations.Count; i++)
        {
            var va = formations.Formations[i];
            formationsList.Add(va);
        }

        // A slot whose card is not found in the player's cards adds nothing to the message.
        for (int i = 0; i < formationsList.Count; i++)
        {
            C_Formation tempFormation = formationsList[i];
            if (tempFormation.FormationID != formationID)
                continue;
            //battle desc
            for (int j = 0; j < tempFormation.SlotCards.Count; j++)
            {
                C_KeyPair kp = tempFormation.SlotCards[j];
                for (int k = 0; k < allICards.Count; k++)
                {
                    C_Card tCard = allICards[k];
                    if (tCard.InstanceID != (int)kp.Value)
                        continue;
                    BattleCheckCardInfoProto cardProto = new BattleCheckCardInfoProto();
                    cardProto.instId = tCard.InstanceID;
                    cardProto.level = tCard.Level;
                    cardProto.awakeTime = tCard.AwakeTime;
                    cardProto.HPTrain = tCard.HPTrain;
                    cardProto.ATKTrain = tCard.ATKTrain;
                    cardProto.DEFTrain = tCard.DEFTrain;
                    cardProto.MIGTrain = tCard.MIGTrain;
                    cardProto.AGITrain = tCard.AGITrain;
                    proto.myCards.Add(cardProto);
                    break;
                }
            }
            break;
        }
        return proto;
    }

    /// <summary>
    /// Stage battle settle starts at the result panel, whose callback F_ShowBattleResultOver moves
    /// to the revive step.
    /// </summary>
    private void F_DisposePveSettle()
    {
        F_ChangePveSettleState(PVE_SETTLE_STATE.ResultState);
    }

    /// <summary>
    /// Waiting steps show a panel and resume through an F_Show callback; skipped steps recurse into
    /// the next state.
    /// </summary>
    private void F_ChangePveSettleState(PVE_SETTLE_STATE targetState)
    {
        mPveSettleState = targetState;
        switch (targetState)
        {
            case PVE_SETTLE_STATE.ReadyState:

                break;
            case PVE_SETTLE_STATE.ResultState:
                UIStage.instance.DisposeBattleResult(mBR_Winner);
                break;
            // Victory skips the revive offer; otherwise the revive panel decides through
            // F_ShowBattleReviveOver.
            case PVE_SETTLE_STATE.ReveiveState:
                if (mBR_Winner == BATTLE_RESULT.Victory)
                {
                    F_ChangePveSettleState(PVE_SETTLE_STATE.ExpGainState);
                }
                else
                {
                    UIStage.instance.DisposeBattleRevive();
                }
                break;
            // Experience is shown only on victory, and DisposeHeroExpGain moves on to level up
            // after 1 s.
            case PVE_SETTLE_STATE.ExpGainState:
                if (mBR_Winner == BATTLE_RESULT.Victory)
                {
                    DisposeHeroExpGain();
                }
                else
                {
                    F_ChangePveSettleState(PVE_SETTLE_STATE.LevelUpState);
                }
                break;
            // The whole queue goes to the UI, which reports back through F_ShowBattleLevelUpOver.
            case PVE_SETTLE_STATE.LevelUpState:
                if (mBR_HeroLevelUpQueue.Count > 0)
                {
                    UIStage.instance.DisposeBattleHeroLevelUp(mBR_HeroLevelUpQueue);
                }
                else
                {
                    F_ChangePveSettleState(PVE_SETTLE_STATE.CatchState);
                }
                break;
            // A drop above 0 opens the recruit panel with its catch rate, and guide 5 is checked
            // first.
            case PVE_SETTLE_STATE.CatchState:
                if (mBR_DropHeroID > 0)
                {
                    //如果指引会开启， 则按若用帕戎指引就插帕戎招募指引
                    if (!GuideManager.instance.CheckGuide(5, true))
                    {
                        // When guide 5 does not start, the drop IDs 81 and 71 each check their own
                        // guide.
                        if (mBR_DropHeroID == 81)
                        {
                            GuideManager.instance.CheckGuide(20, true);
                        }
                        else if (mBR_DropHeroID == 71)
                        {
                            GuideManager.instance.CheckGuide(21, true);
                        }
                    }
                    UIStage.instance.DisposeBattleHeroRecruit(mBR_DropHeroID, mBR_CatchRate);
                }
                else
                {
                    F_ChangePveSettleState(PVE_SETTLE_STATE.EndState);
                }
                break;
            case PVE_SETTLE_STATE.EndState:
                // Ends by loading back into exploration; the settle resets to ReadyState right
                // away, while loading runs on its own.
                StartOpenLoading(TARGET_BEHAVIOUR.ToScene);
                F_ChangePveSettleState(PVE_SETTLE_STATE.ReadyState);
                break;
        }
    }

    /// <summary>
    /// Raid pvp settle: result, experience, level up, then back to exploration.
    /// </summary>
    private void F_DisposePvpSettle()
    {
        F_ChangePvpSettleState(PVP_SETTLE_STATE.ResultState);
    }

    private void F_ChangePvpSettleState(PVP_SETTLE_STATE targetState)
    {
        mPvpSettleState = targetState;
        switch (targetState)
        {
            case PVP_SETTLE_STATE.ReadyState:

                break;
            case PVP_SETTLE_STATE.ResultState:
                UIStage.instance.DisposeBattleResult(mBR_Winner);//new
                break;
            // Experience is shown whatever the result, unlike the boss and stage settles.
            case PVP_SETTLE_STATE.ExpGainState:
                DisposeHeroExpGain();
                break;
            case PVP_SETTLE_STATE.LevelUpState:
                if (mBR_HeroLevelUpQueue.Count > 0)
                {
                    UIStage.instance.DisposeBattleHeroLevelUp(mBR_HeroLevelUpQueue);
                }
                else
                {
                    F_ChangePvpSettleState(PVP_SETTLE_STATE.EndState);
                }
                break;
            case PVP_SETTLE_STATE.EndState:
                StartOpenLoading(TARGET_BEHAVIOUR.ToScene);
                F_ChangePvpSettleState(PVP_SETTLE_STATE.ReadyState);
                break;
        }
    }
    //-----------------------------boss 战斗结算
    private void F_DisposeBossSettle()
    {
        F_ChangeBossSettleState(BOSS_SETTLE_STATE.ResultState);
    }

    /// <summary>
    /// Boss settle follows the stage settle but without the revive and recruit steps.
    /// </summary>
    private void F_ChangeBossSettleState(BOSS_SETTLE_STATE targetState)
    {
        mBossSettleState = targetState;
        switch (targetState)
        {
            case BOSS_SETTLE_STATE.ReadyState:

                break;
            case BOSS_SETTLE_STATE.ResultState:
                UIStage.instance.DisposeBattleResult(mBR_Winner);//new
                break;
            // Experience is shown only on victory; any other result goes to level up.
            case BOSS_SETTLE_STATE.ExpGainState:
                if (mBR_Winner == BATTLE_RESULT.Victory)
                {
                    DisposeHeroExpGain();
                }
                else
                {
                    F_ChangeBossSettleState(BOSS_SETTLE_STATE.LevelUpState);
                }
                break;
            case BOSS_SETTLE_STATE.LevelUpState:
                if (mBR_HeroLevelUpQueue.Count > 0)
                {
                    UIStage.instance.DisposeBattleHeroLevelUp(mBR_HeroLevelUpQueue);
                }
                else
                {
                    F_ChangeBossSettleState(BOSS_SETTLE_STATE.EndState);
                }
                break;
            case BOSS_SETTLE_STATE.EndState:
                StartOpenLoading(TARGET_BEHAVIOUR.ToScene);
                F_ChangeBossSettleState(BOSS_SETTLE_STATE.ReadyState);
                break;
        }
    }

    //------------------------------solopvp战斗结算
    private void F_DisposeSoloPvpSettle()
    {
        F_ChangeSoloPvpSettleState(SOLOPVP_SETTLE_STATE.ResultState);
    }

    /// <summary>
    /// Settle for the type 1 battle: after level up come its ranking and reward, then the main
    /// scene is loaded instead of returning to exploration.
    /// </summary>
    private void F_ChangeSoloPvpSettleState(SOLOPVP_SETTLE_STATE targetState)
    {
        mSoloPvpSettleState = targetState;
        switch (targetState)
        {
            case SOLOPVP_SETTLE_STATE.ReadyState:

                break;
            case SOLOPVP_SETTLE_STATE.ResultState:
                UIStage.instance.DisposeBattleResult(mBR_Winner);
                break;
            case SOLOPVP_SETTLE_STATE.ExpGainState:
                DisposeHeroExpGain();
                break;
            case SOLOPVP_SETTLE_STATE.LevelUpState:
                if (mBR_HeroLevelUpQueue.Count > 0)
                {
                    UIStage.instance.DisposeBattleHeroLevelUp(mBR_HeroLevelUpQueue);
                }
                else
                {
                    F_ChangeSoloPvpSettleState(SOLOPVP_SETTLE_STATE.ScoreState);
                }
                break;
            // The ranking panel's callback N_ShowHegemonyScoreStateOver moves on to the reward
            // step.
            case SOLOPVP_SETTLE_STATE.ScoreState:
                if (mHegemonyScoreStatistic != null)
                {
                    UIStage.instance.DisposeHegemonyStatistic(mHegemonyScoreStatistic);
                }
                else
                {
                    F_ChangeSoloPvpSettleState(SOLOPVP_SETTLE_STATE.RewardState);
                }
                break;
            // mSoloReward is set from the continuous reward in Server_Hegemony_Attack_Complete
            // before this step runs.
            case SOLOPVP_SETTLE_STATE.RewardState:
                if (mSoloReward.Items.Count > 0)
                {
                    UIStage.instance.DisposeHegemonyReward(mSoloReward);
                }
                else
                {
                    F_ChangeSoloPvpSettleState(SOLOPVP_SETTLE_STATE.EndState);
                }
                break;
            case SOLOPVP_SETTLE_STATE.EndState:
                // ContinueOptionType is set before loading so the main scene can read it.
                GameData.instance.ContinueOptionType = 2;
                LoadingManager.instance.StartLoadScene(SCENE_TYPE.MainScene, false);
                break;
        }
    }
    //-------------------------solopve战斗结算
    private void F_DisposeSoloPveSettle()
    {
        F_ChangeSoloPveSettleState(SOLOPVE_SETTLE_STATE.ResultState);
    }

    /// <summary>
    /// Daily battle settle: after level up come the daily reward and the recruit step, then the
    /// main scene is loaded.
    /// </summary>
    private void F_ChangeSoloPveSettleState(SOLOPVE_SETTLE_STATE targetState)
    {
        mSoloPveSettleState = targetState;
        switch (targetState)
        {
            case SOLOPVE_SETTLE_STATE.ReadyState:

                break;
            case SOLOPVE_SETTLE_STATE.ResultState:
                UIStage.instance.DisposeBattleResult(mBR_Winner);//new
                break;
            case SOLOPVE_SETTLE_STATE.ExpGainState:
                DisposeHeroExpGain();
                break;
            case SOLOPVE_SETTLE_STATE.LevelUpState:
                if (mBR_HeroLevelUpQueue.Count > 0)
                {
                    UIStage.instance.DisposeBattleHeroLevelUp(mBR_HeroLevelUpQueue);
                }
                else
                {
                    F_ChangeSoloPveSettleState(SOLOPVE_SETTLE_STATE.RewardState);
                }
                break;
            case SOLOPVE_SETTLE_STATE.RewardState:
                if (mSoloReward.Items.Count > 0)
                {
                    UIStage.instance.DisposeDailyReward(mSoloReward);
                }
                else
                {
                    F_ChangeSoloPveSettleState(SOLOPVE_SETTLE_STATE.CatchState);
                }
                break;
            // Same drop rule as the stage settle, without the guide checks.
            case SOLOPVE_SETTLE_STATE.CatchState:
                if (mBR_DropHeroID > 0)
                {
                    UIStage.instance.DisposeBattleHeroRecruit(mBR_DropHeroID, mBR_CatchRate);
                }
                else
                {
                    F_ChangeSoloPveSettleState(SOLOPVE_SETTLE_STATE.EndState);
                }
                break;
            case SOLOPVE_SETTLE_STATE.EndState:
                // The daily settle leaves with ContinueOptionType 4, read after the main scene
                // loads.
                GameData.instance.ContinueOptionType = 4;
                LoadingManager.instance.StartLoadScene(SCENE_TYPE.MainScene, false);
                break;
        }
    }
    //---------------------

    private void DisposeHeroExpGain()
    {
        // Experience gain panels have no callback; the coroutine moves every battle type's settle
        // to its level up step after 1 s.
        UIStage.instance.DisposeHeroExpGain(mBR_ExpGain);
        StartCoroutine(WaitHeroExpGain());
    }

    /// <summary>
    /// The battle type chooses which state machine is resumed, so mBattleType must not change while
    /// a settle runs.
    /// </summary>
    IEnumerator WaitHeroExpGain()
    {
        yield return new WaitForSeconds(1.0f);

        switch (mBattleType)
        {
            case BATTLE_TYPE.PVE_Type:
                F_ChangePveSettleState(PVE_SETTLE_STATE.LevelUpState);
                break;
            case BATTLE_TYPE.BOSS_Type:
                F_ChangeBossSettleState(BOSS_SETTLE_STATE.LevelUpState);
                break;
            case BATTLE_TYPE.PVP_Type:
                F_ChangePvpSettleState(PVP_SETTLE_STATE.LevelUpState);
                break;
            case BATTLE_TYPE.SOLOPVP_Type:
                F_ChangeSoloPvpSettleState(SOLOPVP_SETTLE_STATE.LevelUpState);
                break;
            case BATTLE_TYPE.SOLOPVE_Type:
                F_ChangeSoloPveSettleState(SOLOPVE_SETTLE_STATE.LevelUpState);
                break;
        }
    }
    //----

    public void F_ShowBattleResultOver()
    {
        // Result panel callback; the stage battle goes to the revive step and every other type to
        // experience.
        switch (mBattleType)
        {
            case BATTLE_TYPE.PVE_Type:
                F_ChangePveSettleState(PVE_SETTLE_STATE.ReveiveState);
                break;
            case BATTLE_TYPE.PVP_Type:
                F_ChangePvpSettleState(PVP_SETTLE_STATE.ExpGainState);
                break;
            case BATTLE_TYPE.BOSS_Type:
                F_ChangeBossSettleState(BOSS_SETTLE_STATE.ExpGainState);
                break;
            case BATTLE_TYPE.SOLOPVP_Type:
                F_ChangeSoloPvpSettleState(SOLOPVP_SETTLE_STATE.ExpGainState);
                break;
            case BATTLE_TYPE.SOLOPVE_Type:
                F_ChangeSoloPveSettleState(SOLOPVE_SETTLE_STATE.ExpGainState);
                break;
        }
    }
    /// <summary>
    /// Revive leaves the settle at ReadyState; the new fight comes from
    /// Server_Battle_Revive_Result. Declining continues with experience, which a loss skips.
    /// </summary>
    public void F_ShowBattleReviveOver(bool isRevive)
    {
        // A revive ends this settle without returning to exploration.
        if (isRevive)
        {
            F_ChangePveSettleState(PVE_SETTLE_STATE.ReadyState);
        }
        else
        {
            F_ChangePveSettleState(PVE_SETTLE_STATE.ExpGainState);
        }
    }

    /// <summary>
    /// Level up panel callback; each type continues with the step that follows level up in its own
    /// chain.
    /// </summary>
    public void F_ShowBattleLevelUpOver()
    {
        switch (mBattleType)
        {
            case BATTLE_TYPE.PVE_Type:
                F_ChangePveSettleState(PVE_SETTLE_STATE.CatchState);
                break;
            case BATTLE_TYPE.PVP_Type:
                F_ChangePvpSettleState(PVP_SETTLE_STATE.EndState);
                break;
            case BATTLE_TYPE.BOSS_Type:
                F_ChangeBossSettleState(BOSS_SETTLE_STATE.EndState);
                break;
            case BATTLE_TYPE.SOLOPVP_Type:
                F_ChangeSoloPvpSettleState(SOLOPVP_SETTLE_STATE.ScoreState);
                break;
            case BATTLE_TYPE.SOLOPVE_Type:
                F_ChangeSoloPveSettleState(SOLOPVE_SETTLE_STATE.RewardState);
                break;
        }
    }

    /// <summary>
    /// Only the stage and daily settles have a recruit step.
    /// </summary>
    public void F_ShowBattleHeroRecruitOver()
    {
        switch (mBattleType)
        {
            case BATTLE_TYPE.PVE_Type:
                F_ChangePveSettleState(PVE_SETTLE_STATE.EndState);
                break;
            case BATTLE_TYPE.SOLOPVE_Type:
                F_ChangeSoloPveSettleState(SOLOPVE_SETTLE_STATE.EndState);
                break;
        }
    }

    /// <summary>
    /// The reward panel of the type 1 battle ends its settle and loads the main scene.
    /// </summary>
    public void F_ShowHegemonyRewardOver()
    {
        F_ChangeSoloPvpSettleState(SOLOPVP_SETTLE_STATE.EndState);
    }

    /// <summary>
    /// The daily reward panel leads to the recruit step.
    /// </summary>
    public void F_ShowDailyRewardOver()
    {
        F_ChangeSoloPveSettleState(SOLOPVE_SETTLE_STATE.CatchState);
    }

    //------------------------方法逻辑
    //----服务器
    void N_StartStageBattle(C_StageBlock stageData)
    {
        // Builds a stage battle from the block reply: team A from the stage formation with saved
        // health, team B from the block's enemies, then opens loading toward the fight.
        mSeed = stageData.Seed;
        mBattleType = BATTLE_TYPE.PVE_Type;
        //解析并填充A方数据
        mCampAHeroList = new List<F_HERO_DATA>();
        // Only formations with the stage's FormationID add heroes, one per slot.
        for (int i = 0; i < mPlayerInfo.Formations.Formations.Count; i++)
        {
            C_Formation tFormation = mPlayerInfo.Formations.Formations[i];
            if (tFormation.FormationID != mStageData.FormationID)
                continue;
            for (int j = 0; j < tFormation.SlotCards.Count; j++)
            {
                C_KeyPair kp = tFormation.SlotCards[j];
                C_Card tCard = null;
                // Current health starts at 0 and is replaced by the saved CurHps entry for the
                // card when one exists.
                long curHp = 0;
                for (int k = 0; k < mPlayerInfo.Cards.Cards.Count; k++)
                {
                    C_Card t = mPlayerInfo.Cards.Cards[k];
                    if (t.InstanceID == (int)kp.Value)
                    {
                        tCard = t;
                        break;
                    }
                }
                for (int k = 0; k < mStageData.CurHps.Count; k++)
                {
                    C_KeyPair t = mStageData.CurHps[k];
                    if (t.ID == tCard.InstanceID)
                    {
                        curHp = t.Value;
                        break;
                    }
                }
                // Slot ID kp.ID indexes EliteAPct, so the server's list must cover every slot ID
                // used; the hero type 1 marks a player card.
                F_HERO_DATA heroData = new F_HERO_DATA((int)kp.ID, curHp, stageData.EliteAPct[(int)kp.ID],
                    tCard, 1);
                mCampAHeroList.Add(heroData);
            }
        }
        // The master brings weapon bonuses and the stage's saved energy into the fight.
        PROPERTY_VALUE equipAdditionProperty = DataProcessing.GetEquipAdditionProperty(mPlayerInfo.Weapons.WeaponAbility);
        mCampAMasterData = new F_MASTER_DATA(mPlayerInfo.ID, mPlayerInfo.Lv, mPlayerInfo.IsMale, mPlayerInfo.Weapons,
            equipAdditionProperty, mStageData.Energy, false);

        //解析填充B方数据
        mCampBHeroList = new List<F_HERO_DATA>();
        for (int i = 0; i < stageData.Enemy.Enemies.Count; i++)
        {
            C_StageBattleEnemy tEnemy = stageData.Enemy.Enemies[i];
            C_Card card = new C_Card();
            card.InstanceID = tEnemy.SlotID;
            card.ItemID = tEnemy.CardID;
            card.Level = tEnemy.Level;
            F_HERO_DATA hero = new F_HERO_DATA(tEnemy.SlotID, -1, card, 2);
            mCampBHeroList.Add(hero);
        }
        mCampBMasterData = null;

        // Enemies are scaled by the stage's EnemyAttributeX as a percentage; everything else stays
        // at 100.
        mCampABasePct = 100;
        mCampBBasePct = mStageData.EnemyAttributeX;
        mCampAForcePct = 100;
        mCampBForcePct = 100;

        // Loading toward the fight ends with F_PrepareFight building models from the data set
        // here.
        StartOpenLoading(TARGET_BEHAVIOUR.ToFight);
    }
    //救助战
    void N_StartReviveStageBattle(C_StageReviveResult result)
    {
        // Builds the fight after a revive: team A uses health -1 and the elite values from the
        // revive reply, and team B keeps only enemies that still have health.
        mSeed = result.Seed;
        mBattleType = BATTLE_TYPE.PVE_Type;
        //解析并填充A方数据
        mCampAHeroList = new List<F_HERO_DATA>();
        for (int i = 0; i < mPlayerInfo.Formations.Formations.Count; i++)
        {
            C_Formation tFormation = mPlayerInfo.Formations.Formations[i];
            if (tFormation.FormationID != mStageData.FormationID)
                continue;
            for (int j = 0; j < tFormation.SlotCards.Count; j++)
            {
                C_KeyPair kp = tFormation.SlotCards[j];
                C_Card tCard = null;
                for (int k = 0; k < mPlayerInfo.Cards.Cards.Count; k++)
                {
                    C_Card t = mPlayerInfo.Cards.Cards[k];
                    if (t.InstanceID == (int)kp.Value)
                    {
                        tCard = t;
                        break;
                    }
                }
                // Team A heroes get -1 health here, unlike the saved health used in
                // N_StartStageBattle.
                F_HERO_DATA heroData = new F_HERO_DATA((int)kp.ID, -1, result.EliteAPct[(int)kp.ID],
                    tCard, 1);
                mCampAHeroList.Add(heroData);
            }
        }

        //解析填充B方数据
        mCampBHeroList = new List<F_HERO_DATA>();
        // Each enemy's health is the last EnemyHps entry matching its slot, since the loop does
        // not stop at a match.
        for (int i = 0; i < result.Enemy.Enemies.Count; i++)
        {
            C_StageBattleEnemy tEnemy = result.Enemy.Enemies[i];
            // An enemy with no entry keeps -1, so both missing and non-positive health drop it.
            // For example entries of 0 and 350 keep only the 350 enemy.
            long HPbefore = -1;
            for (int j = 0; j < result.EnemyHps.Count; j++)
            {
                C_KeyPair tEnemyPair = result.EnemyHps[j];
                if (tEnemyPair.ID == tEnemy.SlotID)
                {
                    HPbefore = tEnemyPair.Value;
                }
            }
            if (HPbefore > 0)
            {
                C_Card card = new C_Card();
                card.InstanceID = tEnemy.SlotID;
                card.ItemID = tEnemy.CardID;
                card.Level = tEnemy.Level;
                F_HERO_DATA hero = new F_HERO_DATA(tEnemy.SlotID, HPbefore, card, 2);
                mCampBHeroList.Add(hero);
            }
        }

        //主角设置
        mStageData.Energy = GameDefine.MASTER_SKILL_THRESHOLD;
        // The master starts the revive fight with MASTER_SKILL_THRESHOLD energy, written into the
        // stage state as well.
        PROPERTY_VALUE equipAdditionProperty = DataProcessing.GetEquipAdditionProperty(mPlayerInfo.Weapons.WeaponAbility);
        mCampAMasterData = new F_MASTER_DATA(mPlayerInfo.ID, mPlayerInfo.Lv, mPlayerInfo.IsMale, mPlayerInfo.Weapons,
            equipAdditionProperty, mStageData.Energy, false);
        mCampBMasterData = null;

        mCampABasePct = 100;
        mCampBBasePct = mStageData.EnemyAttributeX;
        mCampAForcePct = 100;
        mCampBForcePct = 100;

        StartOpenLoading(TARGET_BEHAVIOUR.ToFight);
    }
    //天天副本
    private void N_StartDailyStageBattle(C_DailyStageAttackResult result)
    {
        // Builds the daily battle from the attack reply; the master starts with 0 energy, no elite
        // values are given, and all base and force percentages are 100.
        mSeed = result.Seed;
        //解析并填充A方数据
        mCampAHeroList = new List<F_HERO_DATA>();
        // Team A comes from the formation named in the reply, not the stage formation.
        for (int i = 0; i < mPlayerInfo.Formations.Formations.Count; i++)
        {
            C_Formation tFormation = mPlayerInfo.Formations.Formations[i];
            if (tFormation.FormationID != result.FormationID)
                continue;
            for (int j = 0; j < tFormation.SlotCards.Count; j++)
            {
                C_KeyPair kp = tFormation.SlotCards[j];
                for (int k = 0; k < mPlayerInfo.Cards.Cards.Count; k++)
                {
                    C_Card tCard = mPlayerInfo.Cards.Cards[k];
                    if (tCard.InstanceID == (int)kp.Value)
                    {
                        F_HERO_DATA heroData = new F_HERO_DATA((int)kp.ID, -1,
                            tCard, 1);
                        mCampAHeroList.Add(heroData);
                        break;
                    }
                }

            }
        }
        // Weapon bonuses are added to the master the same way as in other battle types.
        PROPERTY_VALUE equipAdditionProperty = DataProcessing.GetEquipAdditionProperty(mPlayerInfo.Weapons.WeaponAbility);
        mCampAMasterData = new F_MASTER_DATA(mPlayerInfo.ID, mPlayerInfo.Lv, mPlayerInfo.IsMale, mPlayerInfo.Weapons,
            equipAdditionProperty, 0, false);

        //解析填充B方数据
        mCampBHeroList = new List<F_HERO_DATA>();
        // Enemy card instance IDs are set to their slot IDs.
        for (int i = 0; i < result.Enemy.Enemies.Count; i++)
        {
            C_StageBattleEnemy tEnemy = result.Enemy.Enemies[i];
            C_Card card = new C_Card();
            card.InstanceID = tEnemy.SlotID;//2014.8.2这个最初的服务器数据是0，会导致和A队发生id冲突，从而引发各种bug
            card.ItemID = tEnemy.CardID;
            card.Level = tEnemy.Level;
            F_HERO_DATA hero = new F_HERO_DATA(tEnemy.SlotID, -1, card, 2);
            mCampBHeroList.Add(hero);
        }
        mCampBMasterData = null;

        // All four percentages stay at 100 for daily battles.
        mCampABasePct = 100;
        mCampBBasePct = 100;
        mCampAForcePct = 100;
        mCampBForcePct = 100;
        StartOpenLoading(TARGET_BEHAVIOUR.ToFight);
    }

    /// <summary>
    /// Builds a boss battle: team A from the reply's formation with levels overridden by the reply,
    /// team B from one boss card in slot 1.
    /// </summary>
    void N_StartBossBattle(C_BossAttackResult result)
    {
        mSeed = result.Seed;
        mBattleType = BATTLE_TYPE.BOSS_Type;
        //解析并填充A方数据
        mCampAHeroList = new List<F_HERO_DATA>();
        for (int i = 0; i < mPlayerInfo.Formations.Formations.Count; i++)
        {
            C_Formation tFormation = mPlayerInfo.Formations.Formations[i];
            if (tFormation.FormationID != result.FormationID)
                continue;
            for (int j = 0; j < tFormation.SlotCards.Count; j++)
            {
                C_KeyPair kp = tFormation.SlotCards[j];
                for (int k = 0; k < mPlayerInfo.Cards.Cards.Count; k++)
                {
                    C_Card tCard = mPlayerInfo.Cards.Cards[k];
                    if (tCard.InstanceID == (int)kp.Value)
                    {
                        // The card is cloned so the level override below does not change the
                        // player's own card.
                        C_Card card = tCard.Clone();
                        // The reply's HeroLvList pairs an instance ID with a level, and the first
                        // match sets the clone's level.
                        for (int m = 0; m < result.levelStatus.HeroLvList.Count; m++)
                        {
                            C_IntPair hero = result.levelStatus.HeroLvList[m];
                            if (hero.Value1 == card.InstanceID)
                            {
                                card.Level = hero.Value2;
                                break;
                            }
                        }
                        // Elite values are read by slot ID, as in the stage battle.
                        int campAElitePct = result.EliteAPct[(int)kp.ID];
                        F_HERO_DATA heroData = new F_HERO_DATA((int)kp.ID, -1, campAElitePct,
                            card, 1);
                        mCampAHeroList.Add(heroData);
                        break;
                    }
                }
            }
            // Only the first formation with the given ID is used.
            break;
        }
        // AttackType 1 starts the master with 0 energy; any other value starts at
        // MASTER_SKILL_THRESHOLD. The master level also comes from the reply.
        int campAMasterSP = result.AttackType == 1 ? 0 : GameDefine.MASTER_SKILL_THRESHOLD;
        PROPERTY_VALUE equipAdditionProperty = DataProcessing.GetEquipAdditionProperty(mPlayerInfo.Weapons.WeaponAbility);
        mCampAMasterData = new F_MASTER_DATA(mPlayerInfo.ID, result.levelStatus.MasterLv, mPlayerInfo.IsMale, mPlayerInfo.Weapons,
            equipAdditionProperty, campAMasterSP, true);

        //解析填充B方数据
        mCampBHeroList = new List<F_HERO_DATA>();
        // The boss uses the reply's instance ID, card ID, level and current health.
        C_Card boss = new C_Card();
        boss.InstanceID = result.BossInstID;
        boss.ItemID = result.BossID;
        boss.Level = result.BossLv;
        // The boss's hero type is BossType plus 2, which F_PrepareFight compares against 3 to
        // choose the bar.
        F_HERO_DATA heroPair = new F_HERO_DATA(1, result.BossCurHp, boss, result.BossType + 2);
        mCampBHeroList.Add(heroPair);
        mCampBMasterData = null;

        mCampABasePct = 100;
        mCampBBasePct = 100;
        // Team A's force percentage comes from the reply; the other three stay at 100.
        mCampAForcePct = result.CampAPct;
        mCampBForcePct = 100;

        StartOpenLoading(TARGET_BEHAVIOUR.ToFight);
    }

    /// <summary>
    /// Raid pvp sets its type, builds the teams and opens loading; the type 1 battle builds the
    /// same teams without this method.
    /// </summary>
    void N_StartPvpBattle(C_PvPAttackResult result)
    {
        mBattleType = BATTLE_TYPE.PVP_Type;
        N_StartNormalPvpBattle(result);
        StartOpenLoading(TARGET_BEHAVIOUR.ToFight);
    }

    /// <summary>
    /// Builds a pvp fight: team A from the reply's formation, team B from the opponent's defence
    /// cards and weapons, with leaders on both sides.
    /// </summary>
    void N_StartNormalPvpBattle(C_PvPAttackResult result)
    {
        // The seed from the reply is passed on to BattleManager through F_PrepareFight.
        mSeed = result.Seed;
        //解析并填充A方数据
        mCampAHeroList = new List<F_HERO_DATA>();
        // Only the first formation with the given ID is used, as the outer loop breaks after it.
        for (int i = 0; i < mPlayerInfo.Formations.Formations.Count; i++)
        {
            C_Formation tFormation = mPlayerInfo.Formations.Formations[i];
            if (tFormation.FormationID != result.FormationID)
                continue;
            for (int j = 0; j < tFormation.SlotCards.Count; j++)
            {
                C_KeyPair kp = tFormation.SlotCards[j];
                for (int k = 0; k < mPlayerInfo.Cards.Cards.Count; k++)
                {
                    C_Card tCard = mPlayerInfo.Cards.Cards[k];
                    if (tCard.InstanceID == (int)kp.Value)
                    {
                        int campAElitePct = result.EliteAPct[(int)kp.ID];
                        F_HERO_DATA heroData = new F_HERO_DATA((int)kp.ID, -1, campAElitePct,
                             tCard, 1);
                        mCampAHeroList.Add(heroData);
                        break;
                    }
                }
            }
            // Elite values for team A are read by slot ID as in the other battle types.
            break;
        }
        PROPERTY_VALUE equipAdditionProperty = DataProcessing.GetEquipAdditionProperty(mPlayerInfo.Weapons.WeaponAbility);
        mCampAMasterData = new F_MASTER_DATA(mPlayerInfo.ID, mPlayerInfo.Lv, mPlayerInfo.IsMale, mPlayerInfo.Weapons,
            equipAdditionProperty, 0, false);

        //解析填充B方数据
        mCampBHeroList = new List<F_HERO_DATA>();
        // Defence cards are indexed by slot, and an ID of -1 marks an empty slot with no hero.
        for (int i = 0; i < result.Opponent.DefenceCards.Count; i++)
        {
            C_PvPCardInfo tCardInfo = result.Opponent.DefenceCards[i];
            // The slot index doubles as instance ID and formation slot, and the opponent's
            // training values are copied so the card matches theirs.
            if (tCardInfo.ID != -1)
            {
                C_Card card = new C_Card();
                card.InstanceID = i;
                card.ItemID = tCardInfo.ID;
                card.Level = tCardInfo.Level;
                card.AwakeTime = tCardInfo.AwakeTime;
                card.HPTrain = tCardInfo.HPTrain;
                card.ATKTrain = tCardInfo.ATKTrain;
                card.DEFTrain = tCardInfo.DEFTrain;
                card.MIGTrain = tCardInfo.MIGTrain;
                card.AGITrain = tCardInfo.AGITrain;
                // The elite value for this slot is read from EliteAPct by the slot index.
                int campBElitePct = result.EliteAPct[i];
                F_HERO_DATA heroData = new F_HERO_DATA(i, -1, campBElitePct, card, 1);
                mCampBHeroList.Add(heroData);
            }
        }
        // Weapons with an ID above 0 are rebuilt as equipped and listed under their equipment type
        // in EquippedIDs.
        C_Weapons campBWeapons = new C_Weapons();
        for (int i = 0; i < result.Opponent.EquippedWeapons.Count; i++)
        {
            C_PvPWeaponInfo weaponInfo = result.Opponent.EquippedWeapons[i];
            // EquipDict must hold every weapon ID the opponent sends, since the lookup throws on a
            // missing key.
            if (weaponInfo.ID > 0)
            {
                EquipConfig.EQUIP equip = EquipConfig.EquipDict[weaponInfo.ID];
                C_Weapon weapon = new C_Weapon();
                weapon.ItemID = weaponInfo.ID;
                weapon.LV = weaponInfo.Level;
                weapon.Equipped = true;
                campBWeapons.EquippedIDs[(int)equip.Type] = weaponInfo.ID;
                campBWeapons.Weapons.Add(weapon);
            }
        }
        // The opponent's property bonus is used as sent instead of being computed from the
        // weapons.
        PROPERTY_VALUE campBProperty = result.Opponent.AdditionProperty;
        mCampBMasterData = new F_MASTER_DATA(result.Opponent.ID, result.Opponent.Level, result.Opponent.IsMale, campBWeapons,
            campBProperty, 0, true);

        mCampABasePct = 100;
        mCampBBasePct = 100;
        mCampAForcePct = result.CampAPct;
        mCampBForcePct = result.CampBPct;
    }

    /// <summary>
    /// Places a block model at the ground point of that block's step.
    /// </summary>
    void CreateBlockActor(int itemID, int blockIndex)
    {
        Vector3 pos = HelperTools.GetGroundPoint(mSceneInfo.StepList[blockIndex].posi);
        CreateBlockActor(itemID, blockIndex, pos);
    }

    /// <summary>
    /// Creates a model with instance ID 0, parents it to the exploration layer and faces it toward
    /// the previous step at its own height, so blockIndex must be at least 1.
    /// </summary>
    void CreateBlockActor(int itemID, int blockIndex, Vector3 pos)
    {
        Actor a = GameMain.instance.NewHero(itemID, 0, ACTOR_STATUS.Normal);
        a.Self_Tf.parent = mStageObjParent;
        a.Self_Tf.position = pos;
        // Keeping the look target at the model's height turns it only around Y.
        Vector3 backDir = mSceneInfo.StepList[blockIndex - 1].posi;
        backDir.y = pos.y;
        a.Self_Tf.LookAt(backDir);
        // Registered by block index so the battle result can remove the model for that block.
        mStageModelDict.Add(blockIndex, a);
    }
    //-------------------------------------战斗提供服务
    public void IS_StartShow()
    {
        // Every battle type except boss switches input to fight controls before the intro show
        // starts.
        switch (mBattleType)
        {
            case BATTLE_TYPE.PVE_Type:
            case BATTLE_TYPE.PVP_Type:
            case BATTLE_TYPE.SOLOPVP_Type:
            case BATTLE_TYPE.SOLOPVE_Type:
                StageInputManager.instance.ChangeToOperateFight();
                break;
        }
        // Starts the intro show of the built fight in BattleManager.
        BattleManager.instance.START_SHOW();
    }

    //-------------------------------------UI提供服务
    //开始运动指令
    public void UIIS_MasterGo()
    {
        // UI move button; the move is ignored unless the master is idle.
        N_InstructMasterGo();
    }
    //结束开始加载
    public void UIIS_EndOpenLoading()
    {
        // Called when the loading screen is fully open, which is when parts are swapped.
        EndOpenLoading();
    }

    //结束关闭加载
    public void UIIS_EndCloseLoading()
    {
        // After loading closes into exploration the scene settle runs for the battle just
        // finished; closing into a fight does nothing here.
        switch (mStageState)
        {
            case STAGE_STATE.NormalState:
                // Type 2 marks a scene settle, so later shared callbacks route back into it.
                N_DisposeSceneBlockOver(2);
                break;
            case STAGE_STATE.FightState:
                //这里不再通知战斗开始
                break;
        }
    }

    //开始战斗
    public void UIIS_StartBattle()
    {
        // Starts the fight once the UI allows it.
        BattleManager.instance.START_BATTLE();
    }

    //输出主角升级特效
    public void UIIS_MasterLevelUp()
    {
        // Level up effect at the master's current position, removed after 1.5 s.
        GameObject particleGo = HelperTools.NewSceneObj("Level_up");
        particleGo.transform.position = mMaster.Self_Tf.position;
        Destroy(particleGo, 1.5f);
    }

    //-----------------------------------从服务器取得数据 new
    //取得stage数据
    public void Server_Stage_Block(C_StageBlock stageBlock)
    {
        // The block must be stored before DuringState, which reads its index to build the walk.
        mBlockData = stageBlock;
        N_ChangeNormalState(NORMAL_STATE.DuringState);
    }
    //战斗结果
    public void Server_Battle_Revive_Result(C_StageReviveResult result)
    {
        // The revive reply starts a new fight from the reply's enemy health.
        N_StartReviveStageBattle(result);
    }

    //接受pvpboss战斗交互结果
    public void Server_Pvp_Attack(C_PvPAttackResult pvpAttackResult)
    {
        // The reply is kept for the completion request and used to build the fight before loading
        // opens.
        mPvpAttackResult = pvpAttackResult;
        N_StartPvpBattle(pvpAttackResult);
        // Ends the encounter block settle after the fight has started loading.
        N_EndPvpBossStateByBattle();
    }

    /// <summary>
    /// Same order as pvp: keep the reply, build the fight, then close the encounter settle.
    /// </summary>
    public void Server_Boss_Attack(C_BossAttackResult bossAttackResult)
    {
        mBossAttackResult = bossAttackResult;
        N_StartBossBattle(bossAttackResult);
        N_EndPvpBossStateByBattle();
    }

    /// <summary>
    /// A boss reward reply runs its own ranking and reward panels outside the settle machines.
    /// </summary>
    public void Server_Boss_Reward(C_BossReward bossReward)
    {
        N_DisposeBossReward(bossReward);
    }

    /// <summary>
    /// Applies a stage battle result: moves the stage position, fills the shared result fields and
    /// marks the server side of the battle over.
    /// </summary>
    public void Server_Battle_PVE_Result(C_PveBattleResult result)
    {
        mPveBattleResult = result;
        // For enemy and stage boss blocks a Winner of 0 moves onto the block and removes its
        // model; any other value puts the master one block before it. For example Index 5 gives
        // CurrentBlockIndex 5 or 4.
        switch (mBlockData.Type)
        {
            case EVENT_TYPE.ENEMY:
            case EVENT_TYPE.BOSS_IN_STAGE:
                if (mPveBattleResult.Winner == 0)
                {
                    mStageData.CurrentBlockIndex = mBlockData.Index;
                    //结束后要先删掉宠物
                    Actor model = mStageModelDict[mStageData.CurrentBlockIndex];
                    Destroy(model.Self_Go);
                    mStageModelDict.Remove(mStageData.CurrentBlockIndex);
                }
                else
                {
                    mStageData.CurrentBlockIndex = mBlockData.Index - 1;
                }
                break;
            // A surprise boss block is always passed after its battle, and its model is removed.
            case EVENT_TYPE.SURPRISE_BOSS:
                //进入下一个格子, 删除宠物Actor
                mStageData.CurrentBlockIndex = mBlockData.Index;
                Actor model2 = mStageModelDict[mStageData.CurrentBlockIndex];
                Destroy(model2.Self_Go);
                mStageModelDict.Remove(mStageData.CurrentBlockIndex);
                break;
        }

        //填充数据
        //通用 主角等级
        mBR_Winner = (BATTLE_RESULT)result.Winner;

        // Drop, catch rate, experience and level ups are replaced with this result's values, so
        // nothing from an earlier battle remains.
        mBR_DropHeroID = result.DropCardId;
        mBR_CatchRate = result.CatchRate;

        mBR_ExpGain.Clear();
        mBR_ExpGain.AddRange(result.ExpGain);

        mBR_HeroLevelUpQueue.Clear();
        for (int i = 0; i < result.LevelUpCards.Cards.Count; i++)
        {
            C_CardLevelUp tLU = result.LevelUpCards.Cards[i];
            mBR_HeroLevelUpQueue.Enqueue(tLU);
        }

        mSS_MasterLevelUp = result.LevelUpMaster;
        mBR_SurpriseBoss = result.SurpriseBossId;
        // A surprise boss rewrites the next block's brief so later walks and model creation treat
        // it as a surprise boss with this enemy ID.
        if (mBR_SurpriseBoss > 0)
        {
            int targetBlockIndex = mStageData.CurrentBlockIndex + 1;
            C_StageBlockBrief stageBlock = mStageData.Blocks[targetBlockIndex];
            stageBlock.Type = EVENT_TYPE.SURPRISE_BOSS;
            stageBlock.EnemyID = mBR_SurpriseBoss;
        }

        // Telling BattleManager last ensures the settle chain it starts reads the fields filled
        // above.
        BattleManager.instance.RECEIVE_BATTLE_SERVER_OVER();
    }

    /// <summary>
    /// Fills the shared results for raid pvp; there is no drop, and the whole reply is kept for the
    /// PVP reward and display steps.
    /// </summary>
    public void Server_Pvp_Attack_Complete(C_PvPAttackCompleteResult result)
    {
        //战斗正常结束
        //填充数据

        mPvpAttackCompleteResult = result;
        //通用 主角等级
        mBR_Winner = (BATTLE_RESULT)result.Winner;

        //pvp，boss没有
        mBR_DropHeroID = -1;

        // Experience and level ups are replaced before the server side is marked over, as in the
        // other handlers.
        mBR_ExpGain.Clear();
        mBR_ExpGain.AddRange(result.ExpGain);

        mBR_HeroLevelUpQueue.Clear();
        for (int i = 0; i < result.LevelUpCards.Cards.Count; i++)
        {
            C_CardLevelUp tLU = result.LevelUpCards.Cards[i];
            mBR_HeroLevelUpQueue.Enqueue(tLU);
        }

        // Master level up from the reply is read later by the scene settle.
        mSS_MasterLevelUp = result.LevelUpMaster;

        BattleManager.instance.RECEIVE_BATTLE_SERVER_OVER();
    }

    /// <summary>
    /// Fills the shared results for the type 1 battle, keeping its continuous reward for the reward
    /// step of its settle.
    /// </summary>
    public void Server_Hegemony_Attack_Complete(C_PvPAttackCompleteResult result)
    {
        //战斗正常结束
        //填充数据

        //通用 主角等级
        mBR_Winner = (BATTLE_RESULT)result.Winner;

        //pvp，boss没有
        mBR_DropHeroID = -1;

        mBR_ExpGain.Clear();
        mBR_ExpGain.AddRange(result.ExpGain);

        mBR_HeroLevelUpQueue.Clear();
        // The continuous reward is the one shown by the reward step of that settle.
        mSoloReward = result.reward.ContReward;
        for (int i = 0; i < result.LevelUpCards.Cards.Count; i++)
        {
            C_CardLevelUp tLU = result.LevelUpCards.Cards[i];
            mBR_HeroLevelUpQueue.Enqueue(tLU);
        }

        mSS_MasterLevelUp = result.LevelUpMaster;

        BattleManager.instance.RECEIVE_BATTLE_SERVER_OVER();
    }

    /// <summary>
    /// Fills the shared results for a daily battle, including drop, catch rate and reward; the
    /// master level up is not changed here.
    /// </summary>
    public void Server_Daily_Attack_Complete(C_DailyStageAttackCompleteResult result)
    {
        //战斗正常结束
        //填充数据

        //通用 主角等级
        mBR_Winner = (BATTLE_RESULT)result.Winner;

        // A drop above 0 opens the recruit step of the daily settle.
        mBR_DropHeroID = result.DropCardID;
        mBR_CatchRate = result.CatchRate;

        mBR_ExpGain.Clear();
        mBR_ExpGain.AddRange(result.ExpGain);

        mBR_HeroLevelUpQueue.Clear();
        // The daily reward decides whether the daily reward step shows a panel.
        mSoloReward = result.Reward;
        for (int i = 0; i < result.LevelUpCards.Cards.Count; i++)
        {
            C_CardLevelUp tLU = result.LevelUpCards.Cards[i];
            mBR_HeroLevelUpQueue.Enqueue(tLU);
        }

        // Marks the server side over so BattleManager can run the settle.
        BattleManager.instance.RECEIVE_BATTLE_SERVER_OVER();
    }

    /// <summary>
    /// Ranking setters only store the data; the settle steps show it later and the Show..Over
    /// callbacks clear it.
    /// </summary>
    public void Server_Event_RaidPvp_Add_Score_Statistic(C_RaidpvpScoreStatistic statistic)
    {
        mRaidpvpScoreStatistic = statistic;
    }

    public void Server_Event_RaidBoss_Add_Score_Statistic(C_RaidbossScoreStatistic statistic)
    {
        mRaidbossScoreStatistic = statistic;
    }
    public void Server_Event_Endless_Add_Score_Statistic(C_EndlessScoreStatistic statistic)
    {
        mEndlessScoreStatistic = statistic;
    }
    public void Server_Event_Treasure_Add_Score_Statistic(C_TreasureScoreStatistic statistic)
    {
        mTreasureScoreStatistic = statistic;
    }
    public void Server_Event_Hegemony_Add_Score_Statistic(C_HegemonyScoreStatistic statistic)
    {
        mHegemonyScoreStatistic = statistic;
    }

    /// <summary>
    /// Leaving the stage clears the stage ID and loads the main scene; an activity stage also sets
    /// ContinueOptionType to 2.
    /// </summary>
    public void Server_Stage_Leave(int stageID, int stageType)
    {
        // StageType is compared against ACTIVITY_TYPE.Null, so any activity type takes this
        // branch.
        if ((ACTIVITY_TYPE)GameData.instance.PlayerInfo.StageState.StageType != ACTIVITY_TYPE.Null)
        {
            GameData.instance.ContinueOptionType = 2;
        }
        // StageID -1 is written into the player's stage state before the main scene loads.
        GameData.instance.PlayerInfo.StageState.StageID = -1;
        LoadingManager.instance.StartLoadScene(SCENE_TYPE.MainScene, false);
    }

    //疏漏，如果通关时候离线?
    public void Server_Stage_Complete(C_StageComplete reward)
    {
        // Stores the completion reward for StageRewardState, then sets the server half of the
        // clear gate.
        mSS_StageReward = reward;
        N_ShowClearStateServerOver();
    }

    /// <summary>
    /// Only grass and huge grass use results reach the stage UI; other items are ignored here.
    /// </summary>
    public void Server_Item_Use(C_ItemUseResult result)
    {
        // The item type is the first value of UseInfo.
        switch ((ITEM_CFG_TYPE)result.UseInfo.Value1)
        {
            case ITEM_CFG_TYPE.ICT_GRASS:
            case ITEM_CFG_TYPE.ICT_HUGE_GRASS:
                UIStage.instance.Handle_UseGrass();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Stored for the activity reward step of the end settle, which checks it for null.
    /// </summary>
    public void Server_Event_Endless_Reward_Complete_Stage(C_EndlessCompleteStageReward endlessCompleteStageReward)
    {
        mEndlessCompleteReward = endlessCompleteStageReward;
    }
}
