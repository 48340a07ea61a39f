/*
 * Runs the presentation side of a battle between two camps, A and B, each made of hero actors
 * keyed by set number plus an optional master actor. Init stores the actors, points their
 * callbacks back at this manager and adds a BattleLogic component that drives the fight.
 * BattleLogic and the actors then call the public Send and Check methods, which route each event
 * to the right actor by camp and set. Anything meant for the UI or for messaging is re-raised
 * through the public Delegate_ fields. A state machine runs Ready, then Show (its own timed
 * sub-phases, advanced from Update), then Fight, each entered only by the START_ calls. The
 * all-over message fires once both the client and the server have reported the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleManager : MonoBehaviour
{
    /// <summary>
    /// Top-level phases; only ShowState has per-frame work, and FightState hands control to
    /// BattleLogic.
    /// </summary>
    private enum BATTLE_STATE
    {
        ReadyState,     // 准备
        ShowState,      // 开场表演
        FightState,     // 战斗
        EndState,       // 结束
    }

    /// <summary>
    /// Sub-phases of the opening show. StartState decides in a single frame whether to visit Force,
    /// Elite, or go straight to Begin, and BeginState is terminal until START_BATTLE is called.
    /// </summary>
    private enum SHOW_STATE
    {
        StartState,     // 初始
        ForceState,     // 战力碾压
        EliteState,     // 精英玩家
        BeginState,     // 战斗开始
    }

    /// <summary>
    /// Assigned in Awake, so the most recently woken BattleManager replaces any earlier one; it
    /// stays null until some Awake has run.
    /// </summary>
    static BattleManager sInstance;
    public static BattleManager instance { get { return sInstance; } }

    /// <summary>
    /// Added to this GameObject in Init and removed in Destroy; every fight-phase entry point calls
    /// through it, so those calls fail before Init.
    /// </summary>
    BattleLogic mBattleLogic;
    GameObject mBattleParent;

    BATTLE_TYPE mBattleType;
    F_CAMP_DATA mCampData;

    /// <summary>
    /// Heroes keyed by set number. Hit receivers, elite pairs, init data and actions all use the
    /// indexer, so a set that is not a key throws KeyNotFoundException.
    /// </summary>
    Dictionary<int, Actor> mCampAActorDcit;
    Dictionary<int, Actor> mCampBActorDcit;

    /// <summary>
    /// Either master may be null; the dispatch methods that select a master by camp need that camp
    /// to have one.
    /// </summary>
    MasterActor mAMasterActor;
    MasterActor mBMasterActor;


    BATTLE_STATE mBattleState;
    SHOW_STATE mShowState;

    /// <summary>
    /// Reset to false in ReadyStateInit; the all-over message needs both to be true, in whichever
    /// order they arrive.
    /// </summary>
    bool mClientOver;
    bool mServerOver;

    // ShowState
    bool mCampAForceFlag;
    /// <summary>
    /// This flag and the camp A flag above hold whether that camp's force percentage is above 100.
    /// They are set in the StartState step and read by ForceStateInit.
    /// </summary>
    bool mCampBForceFlag;
    /// <summary>
    /// Pairs of (set, ElitePct) for heroes whose ElitePct is above 100. Fresh lists are built in
    /// the StartState step and read by EliteStateInit and by the ForceState exit check.
    /// </summary>
    List<C_IntPair> mCampAElite;
    List<C_IntPair> mCampBElite;
    /// <summary>
    /// Seconds spent in the current timed show phase, summed from Time.deltaTime; ForceStateInit
    /// and EliteStateInit reset it to zero.
    /// </summary>
    float mAdditionTime;


    #region Callbacks
    // ToUI
    public System.Action<SHOW_UI_HERO_INIT_DATA> Delegate_SendHeroInitData;
    public System.Action<List<SHOW_UI_ATP_DATA>> Delegate_ShowUIATP;

    // Addition
    public System.Action<int, BATTLE_CAMP, int, int> Delegate_ShowHeroAddition;

    /// <summary>
    /// Raised by BeginStateInit once the opening show has finished.
    /// </summary>
    public System.Action Delegate_ShowBattleStart;

    public System.Action<float> Delegate_SendBattleStartData;
    public System.Action<int, BATTLE_CAMP, long, long> Delegate_SendHeroBloodData;
    public System.Action<SHOW_UI_HURT_INFO, GameObject> Delegate_SendHeroHurtData;
    public System.Action<SHOW_UI_SKILLTIPS_INFO> Delegate_SendSkillTipsData;

    public System.Action<int, BATTLE_CAMP, int> Delegate_SendHeroEnergyData;
    public System.Action<int, BATTLE_CAMP> Delegate_SendHeroDie;
    public System.Action<int, BATTLE_CAMP> Delegate_SendHeroRevive;

    public System.Action<int> Delegate_SendStartMasterEnergy;
    public System.Action<int> Delegate_SendMasterEnergy;
    public System.Action<int> Delegate_SendUseMasterEnergy;

    /// <summary>
    /// DisposeShowSelectSet passes (null, selected) when the pick stands, or (selected, taunting
    /// redirect) when another hero takes the target.
    /// </summary>
    public System.Action<Transform, Transform> Delegate_SendSelectHero; // Last, New

    public System.Action Delegate_SendBattleClientOver;
    /// <summary>
    /// Raised only after both DisposeBattleClientOver and DisposeBattleServerOver have run.
    /// </summary>
    public System.Action Delegate_SendBattleAllOver;
    public System.Action<F_BATTLE_DATA> Delegate_SendBattleResult;

    public System.Action Delegate_SendBattleAuto;
    #endregion

    /// <summary>
    /// Disabling here keeps Update, and so the whole state machine, idle until Init sets enabled
    /// back to true.
    /// </summary>
    void Awake()
    {
        sInstance = this;
        enabled = false;
    }

    void Start()
    {
    }

    /// <summary>
    /// Must run before any other entry point. The dictionaries are kept by reference, not copied.
    /// Callbacks are wired and ReadyState entered, which clears both over flags, before BattleLogic
    /// is added and handed this manager.
    /// </summary>
    public void Init(Dictionary<int, Actor> aActorDict, Dictionary<int, Actor> bActorDict, MasterActor aMasterActor, MasterActor bMasterActor, GameObject battleParent, F_CAMP_DATA campData)
    {
        enabled = true;
        mBattleType = campData.BattleType;
        mCampData = campData;

        mCampAActorDcit = aActorDict;
        mCampBActorDcit = bActorDict;
        mAMasterActor = aMasterActor;
        mBMasterActor = bMasterActor;
        mBattleParent = battleParent;

        Delegate_Init();
        ChangeBattleState(BATTLE_STATE.ReadyState);

        // Each Init adds another BattleLogic component, and mBattleLogic keeps only the newest
        // one.
        mBattleLogic = gameObject.AddComponent<BattleLogic>();
        mBattleLogic.Init(this, campData);
    }

    /// <summary>
    /// Wires every hero of both camps, and each master that is not null. Plain assignment replaces
    /// any handler set before, so each actor reports only to this manager.
    /// </summary>
    void Delegate_Init()
    {
        Dictionary<int, Actor>.Enumerator itor = mCampAActorDcit.GetEnumerator();
        while (itor.MoveNext())
        {
            Actor actor = itor.Current.Value;
            ActorAddDelegate(actor);
        }

        itor = mCampBActorDcit.GetEnumerator();
        while (itor.MoveNext())
        {
            Actor actor = itor.Current.Value;
            ActorAddDelegate(actor);
        }

        if (mAMasterActor != null)
        {
            MasterActorAddDelegate(mAMasterActor);
        }

        if (mBMasterActor != null)
        {
            MasterActorAddDelegate(mBMasterActor);
        }
    }

    /// <summary>
    /// Heroes get the two battle hooks, which lead back to BattleLogic and the hit dispatch, plus
    /// every per-hero UI forward.
    /// </summary>
    void ActorAddDelegate(Actor actor)
    {
        actor.Delegate_SendShowSkillHitReceive = SendShowSkillHitReceive;
        actor.Delegate_SendMasterHeroActionFinish = SendMasterHeroActionFinish;

        actor.Delegate_UISendHeroInitData = UI_SendHeroInitData;
        actor.Delegate_UIShowHeroAddition = UI_SendHeroAddition;
        actor.Delegate_UISendHeroBloodData = UI_SendHeroBloodData;
        actor.Delegate_UISendHeroHurtData = UI_SendHeroHurtData;
        actor.Delegate_UISendHeroSkillTips = UI_SendHeroSkillTips;
        actor.Delegate_UISendHeroEnergyData = UI_SendHeroEnergyData;
        actor.Delegate_UISendHeroDie = UI_SendHeroDie;
        actor.Delegate_UISendHeroRevive = UI_SendHeroRevive;
    }

    /// <summary>
    /// Masters share the two battle hooks with heroes but forward only master-energy events to the
    /// UI.
    /// </summary>
    void MasterActorAddDelegate(MasterActor actor)
    {
        actor.Delegate_SendShowSkillHitReceive = SendShowSkillHitReceive;
        actor.Delegate_SendMasterHeroActionFinish = SendMasterHeroActionFinish;

        actor.Delegate_UISendStartMasterEnergy = UI_SendStartMasterEnergy;
        actor.Delegate_UISendMasterEnergy = UI_SendMasterEnergy;
        actor.Delegate_UISendUseMasterEnergy = UI_SendUseMasterEnergy;
    }

    void Update()
    {
        BattleStateUpdate();
    }


    #region ChangeState

    /// <summary>
    /// The entry method runs before the new state is stored, so during it mBattleState still holds
    /// the old state. Entering the current state again reruns its entry method.
    /// </summary>
    void ChangeBattleState(BATTLE_STATE targetState)
    {
        switch (targetState)
        {
            case BATTLE_STATE.ReadyState: ReadyStateInit(); break;
            case BATTLE_STATE.ShowState: ShowStateInit(); break;
            case BATTLE_STATE.FightState: FightStateInit(); break;
            case BATTLE_STATE.EndState: EndStateInit(); break;
        }
        mBattleState = targetState;
    }

    void ReadyStateInit()
    {
        mClientOver = false;
        mServerOver = false;
    }
    /// <summary>
    /// Only records StartState; the show setup itself runs on the next Update, inside
    /// ShowStateUpdate.
    /// </summary>
    void ShowStateInit()
    {
        ChangeShowState(SHOW_STATE.StartState);
    }

    /// <summary>
    /// From here on this manager does no per-frame work; progress comes from BattleLogic calling
    /// the interface methods.
    /// </summary>
    void FightStateInit()
    {
        mBattleLogic.StartFight();
    }

    void EndStateInit()
    {
    }

    #endregion

    #region BattleState
    /// <summary>
    /// Only ShowState advances per frame; the other states move on only through the START_ calls.
    /// </summary>
    void BattleStateUpdate()
    {
        switch (mBattleState)
        {
            case BATTLE_STATE.ReadyState: break;
            case BATTLE_STATE.ShowState: ShowStateUpdate(); break;
            case BATTLE_STATE.FightState: break;
            case BATTLE_STATE.EndState: break;
        }
    }
    #endregion
    #region ShowState

    /// <summary>
    /// Same order as ChangeBattleState: the entry work runs before mShowState changes, and
    /// StartState has no entry work.
    /// </summary>
    void ChangeShowState(SHOW_STATE targetState)
    {
        switch (targetState)
        {
            case SHOW_STATE.StartState: break;
            case SHOW_STATE.ForceState: ForceStateInit(); break;
            case SHOW_STATE.EliteState: EliteStateInit(); break;
            case SHOW_STATE.BeginState: BeginStateInit(); break;
        }
        mShowState = targetState;
    }

    /// <summary>
    /// StartState chooses a path: Force if either camp's force percentage is above 100, else Elite
    /// if any hero is elite, else Begin. Force lasts until mAdditionTime passes 0.8 s and then
    /// moves to Elite or Begin. Elite lasts past 1 s and then moves to Begin. Example:
    /// CampAForcePct 120 and one camp B hero with ElitePct 130 gives Force, then Elite, then Begin.
    /// </summary>
    void ShowStateUpdate()
    {
        switch (mShowState)
        {
            case SHOW_STATE.StartState:
                {
                    // The comparison is strict, so a percentage of exactly 100 shows nothing.
                    mCampAForceFlag = mCampData.CampAForcePct > 100;
                    mCampBForceFlag = mCampData.CampBForcePct > 100;

                    mCampAElite = new List<C_IntPair>();
                    mCampBElite = new List<C_IntPair>();

                    for (int i = 0; i < mCampData.CampAHeroList.Count; i++)
                    {
                        F_HERO_DATA hd = mCampData.CampAHeroList[i];
                        if (hd.ElitePct > 100)
                        {
                            mCampAElite.Add(new C_IntPair(hd.Set, hd.ElitePct));
                        }
                    }
                    for (int i = 0; i < mCampData.CampBHeroList.Count; i++)
                    {
                        F_HERO_DATA hd = mCampData.CampBHeroList[i];
                        if (hd.ElitePct > 100)
                        {
                            mCampBElite.Add(new C_IntPair(hd.Set, hd.ElitePct));
                        }
                    }

                    // Force takes priority, but elite heroes are still shown afterwards through
                    // the ForceState exit check.
                    if (mCampAForceFlag || mCampBForceFlag)
                    {
                        ChangeShowState(SHOW_STATE.ForceState);
                    }
                    else if (mCampAElite.Count > 0 || mCampBElite.Count > 0)
                    {
                        ChangeShowState(SHOW_STATE.EliteState);
                    }
                    else
                    {
                        ChangeShowState(SHOW_STATE.BeginState);
                    }
                } break;
            case SHOW_STATE.ForceState:
                {
                    // The threshold is checked before deltaTime is added, so the switch happens on
                    // the Update after the total first exceeds 0.8 s.
                    if (mAdditionTime > 0.8f)
                    {
                        if (mCampAElite.Count > 0 || mCampBElite.Count > 0)
                        {
                            ChangeShowState(SHOW_STATE.EliteState);
                        }
                        else
                        {
                            ChangeShowState(SHOW_STATE.BeginState);
                        }
                    }
                    else
                    {
                        mAdditionTime += Time.deltaTime;
                    }
                } break;
            case SHOW_STATE.EliteState:
                {
                    if (mAdditionTime > 1f)
                    {
                        ChangeShowState(SHOW_STATE.BeginState);
                    }
                    else
                    {
                        mAdditionTime += Time.deltaTime;
                    }
                } break;
            // The show stays here until START_BATTLE changes the battle state.
            case SHOW_STATE.BeginState:
                break;
        }
    }

    /// <summary>
    /// Every hero of a flagged camp receives addition type 1 with its camp's force percentage; if
    /// both camps are flagged, both are processed.
    /// </summary>
    void ForceStateInit()
    {
        mAdditionTime = 0f;

        if (mCampAForceFlag)
        {
            Dictionary<int, Actor>.Enumerator itor = mCampAActorDcit.GetEnumerator();
            while (itor.MoveNext())
            {
                Actor actor = itor.Current.Value;
                actor.ReceiveShowAddition(1, mCampData.CampAForcePct);
            }
        }
        if (mCampBForceFlag)
        {
            Dictionary<int, Actor>.Enumerator itor = mCampBActorDcit.GetEnumerator();
            while (itor.MoveNext())
            {
                Actor actor = itor.Current.Value;
                actor.ReceiveShowAddition(1, mCampData.CampBForcePct);
            }
        }
    }

    /// <summary>
    /// Each elite pair's set is looked up in its own camp and given addition type 2 with that
    /// hero's ElitePct; the set must exist in the dictionary.
    /// </summary>
    void EliteStateInit()
    {
        mAdditionTime = 0f;

        for (int i = 0; i < mCampAElite.Count; i++)
        {
            C_IntPair pair = mCampAElite[i];
            mCampAActorDcit[pair.Value1].ReceiveShowAddition(2, pair.Value2);
        }

        for (int i = 0; i < mCampBElite.Count; i++)
        {
            C_IntPair pair = mCampBElite[i];
            mCampBActorDcit[pair.Value1].ReceiveShowAddition(2, pair.Value2);
        }
    }


    /// <summary>
    /// Tells the UI the show is over; the fight itself waits for START_BATTLE.
    /// </summary>
    void BeginStateInit()
    {
        UI_SendBattleStart();        
    }
    #endregion


    /// <summary>
    /// Routes each entry by Camp (anything other than Camp_A goes to camp B) and by Set. Both
    /// camps, both masters and the battle parent are passed so the actor can refer to the others.
    /// </summary>
    void DisposeHeroInitData(List<SHOW_UI_HERO_INIT_DATA> dataList)
    {
        for (int i = 0; i < dataList.Count; i++)
        {
            SHOW_UI_HERO_INIT_DATA ihi = dataList[i];
            Dictionary<int, Actor> dic = ihi.Camp == BATTLE_CAMP.Camp_A ? mCampAActorDcit : mCampBActorDcit;
            dic[ihi.Set].ReceiveHeroInitData(ihi, mCampAActorDcit, mCampBActorDcit, mAMasterActor, mBMasterActor, mBattleParent);
        }
    }

    /// <summary>
    /// Picks the master by camp, so a camp whose master is null cannot receive master init data.
    /// </summary>
    void DisposeMasterInitData(List<SHOW_UI_MASTER_INIT_DATA> dataList)
    {
        for (int i = 0; i < dataList.Count; i++)
        {
            SHOW_UI_MASTER_INIT_DATA mid = dataList[i];
            MasterActor a = mid.Camp == BATTLE_CAMP.Camp_A ? mAMasterActor : mBMasterActor;
            a.ReceiveMasterInitData(mid, mCampAActorDcit, mCampBActorDcit, mBattleParent);
        }
    }
    /// <summary>
    /// Finds the acting hero by camp and set; a missing set throws.
    /// </summary>
    void DisposeShowHeroAction(SHOW_HERO_ACTION action)
    {
        Actor actor = action.Camp == BATTLE_CAMP.Camp_A ? mCampAActorDcit[action.Set] : mCampBActorDcit[action.Set];
        actor.ReceiveShowHeroAction(action);
    }
    void DisposeShowMasterAction(SHOW_MASTER_ACTION action)
    {
        MasterActor actor = action.Camp == BATTLE_CAMP.Camp_A ? mAMasterActor : mBMasterActor;
        actor.ReceiveShowMasterAction(action);
    }
    void DisposeShowUseMasterEnergy(BATTLE_CAMP camp, int energy, int actionID)
    {
        MasterActor actor = camp == BATTLE_CAMP.Camp_A ? mAMasterActor : mBMasterActor;
        actor.ReceiveUseMasterEnergy(energy, actionID);
    }

    /// <summary>
    /// Each passive is wrapped in its own one-element list, so a hero with several passives gets
    /// several separate calls in list order.
    /// </summary>
    void DisposeBeginPassive(List<SHOW_HERO_SKILL> passiveList)
    {
        for (int i = 0; i < passiveList.Count; i++)
        {
            SHOW_HERO_SKILL passive = passiveList[i];
            Actor actor = passive.Camp == BATTLE_CAMP.Camp_A ? mCampAActorDcit[passive.Set] : mCampBActorDcit[passive.Set];
            actor.ReceiveHeroBeginPassive(new List<SHOW_HERO_SKILL> { passive });
        }
    }

    void DisposeUseMasterEnergy()
    {
        mBattleLogic.UseMasterEnergy();
    }
    void DisposeChangeBattleAuto()
    {
        mBattleLogic.ChangeBattleAuto();
    }

    void DisposeBattleResult(F_BATTLE_DATA battleData)
    {
    	MSG_SendBattleResult(battleData);
    }

    /// <summary>
    /// The client-over message goes out before the flag is set. So when the server has already
    /// finished, client-over is raised before all-over.
    /// </summary>
    void DisposeBattleClientOver()
    {
    	MSG_SendBattleClientOver();
        mClientOver = true;
        DisposeCheckBattleStateToEnd();
    }
    void DisposeBattleServerOver()
    {
        mServerOver = true;
        DisposeCheckBattleStateToEnd();
    }
    /// <summary>
    /// All-over is raised on every call made while both flags are true.
    /// </summary>
    void DisposeCheckBattleStateToEnd()
    {
        if (mClientOver && mServerOver)
        {
            MSG_SendBattleAllOver();
        }
    }

    /// <summary>
    /// Starts the opening show; the show itself advances in the following Updates.
    /// </summary>
    public void START_SHOW()
    {
        ChangeBattleState(BATTLE_STATE.ShowState);
    }
    /// <summary>
    /// Enters FightState, which calls BattleLogic.StartFight.
    /// </summary>
    public void START_BATTLE()
    {
        ChangeBattleState(BATTLE_STATE.FightState);
    }
    public void RECEIVE_BATTLE_SERVER_OVER()
    {
        DisposeBattleServerOver();
    }

    public void USE_MASTER_ENERGY()
    {
        DisposeUseMasterEnergy();
    }
    /// <summary>
    /// Player target selection; only camp B sets are accepted, see DisposeShowSelectSet.
    /// </summary>
    public void CHANGE_SELECT_SET(int set)
    {
        DisposeShowSelectSet(set);
    }
    public void CHANGE_BATTLE_AUTO()
    {
        DisposeChangeBattleAuto();
    }

    #region Interface
    public void SendHeroInitData(List<SHOW_UI_HERO_INIT_DATA> dataList)
    {
        DisposeHeroInitData(dataList);
    }

    public void SendMasterInitData(List<SHOW_UI_MASTER_INIT_DATA> dataList)
    {
        DisposeMasterInitData(dataList);
    }

    public void SendShowHeroAction(SHOW_HERO_ACTION action)
    {
        DisposeShowHeroAction(action);
    }

    public void SendShowMasterAction(SHOW_MASTER_ACTION action)
    {
        DisposeShowMasterAction(action);
    }

    public void SendShowUseMasterEnergy(BATTLE_CAMP camp, int energy, int actionID)
    {
        DisposeShowUseMasterEnergy(camp, energy, actionID);
    }

    /// <summary>
    /// Returns false as soon as any hero of the camp fails CheckHeroNormalState. Otherwise the
    /// master decides, or the result is true when there is no master, which includes an empty camp.
    /// </summary>
    public bool CheckCampActionFinish(BATTLE_CAMP camp)
    {
        Dictionary<int, Actor> dict = null;
        MasterActor ma = null;
        if (camp == BATTLE_CAMP.Camp_A)
        {
            dict = mCampAActorDcit;
            ma = mAMasterActor;
        }
        else
        {
            dict = mCampBActorDcit;
            ma = mBMasterActor;
        }
        Dictionary<int, Actor>.Enumerator itor = dict.GetEnumerator();
        while (itor.MoveNext())
        {
            Actor actor = itor.Current.Value;
            if (actor.CheckHeroNormalState() == false)
            {
                return false;
            }
        }
        if (ma != null)
        {
            return ma.CheckMasterNormalState();
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Checks a single hero; a set that is not in the camp's dictionary throws.
    /// </summary>
    public bool CheckHeroActionFinish(int set, BATTLE_CAMP camp)
    {
        Actor actor = camp == BATTLE_CAMP.Camp_A ? mCampAActorDcit[set] : mCampBActorDcit[set];
        return actor.CheckHeroNormalState();
    }

    public void SendShowBeginPassive(List<SHOW_HERO_SKILL> passiveList)
    {
        DisposeBeginPassive(passiveList);
    }

    public void SendBattleClientOver()
    {
    	DisposeBattleClientOver();
    }

    public void SendBattleResult(F_BATTLE_DATA battleData)
    {
    	DisposeBattleResult(battleData);
    }
    /// <summary>
    /// Unlike the other interface methods, this goes straight to the message delegate.
    /// </summary>
    public void SendBattleAuto()
    {
        MSG_SendBattleAuto();
    }
    #endregion

    #region Battle DisposeMsg

    /// <summary>
    /// A ParticleID of 0 leaves particle null, so only hit reactions run and no effects spawn. The
    /// main hit is handled first, then HitList in order.
    /// </summary>
    void DisposeShowSkillHitReceive(int actionID, SHOW_SKILL_HIT showSkillHit)
    {
        SkillConfig.SKILL showSkill = SkillConfig.SkillDict[showSkillHit.SkillID];
        SkillParticleConfig.SKILL_PARTICLE particle = null;
        if (showSkill.ParticleID != 0)
        {
            particle = SkillParticleConfig.SkillParticleDict[showSkill.ParticleID];
        }
        DisposeActionHitPoint(actionID, showSkillHit.MainHit, particle, showSkillHit.SkillID);
        for (int i = 0; i < showSkillHit.HitList.Count; i++)
        {
            DisposeActionHitPoint(actionID, showSkillHit.HitList[i], particle, showSkillHit.SkillID);
        }
    }

    /// <summary>
    /// Single mode plays each particle on every receiver, applies the hit and returns, so the final
    /// loop is skipped and each receiver is hit once. The area modes spawn ground effects at an
    /// offset and then fall through to the final loop. With no particle, or an Index past the
    /// configured list, only the final loop runs.
    /// </summary>
    void DisposeActionHitPoint(int actionID, SHOW_HIT_POINT hitPoint, SkillParticleConfig.SKILL_PARTICLE skillParticle, int skillID)
    {
        Dictionary<int, Actor> hitCampDict = hitPoint.Camp == BATTLE_CAMP.Camp_A ? mCampAActorDcit : mCampBActorDcit;

        if (skillParticle != null)
        {
            Vector3 offset = Vector3.zero;
            FormationConfig.AOE_INFO aoe = null;
            Vector3 effectOffsetAngle = Vector3.zero;
            // The camp being hit picks the AOE offsets and the effect rotation: +90 degrees about
            // Y for camp A, -90 for camp B.
            if (hitPoint.Camp == BATTLE_CAMP.Camp_A)
            {
                aoe = FormationConfig.CampAAOE;
                effectOffsetAngle = new Vector3(0,90,0);
            }
            else
            {
                aoe = FormationConfig.CampBAOE;
                effectOffsetAngle = new Vector3(0,-90,0);
            }
            if (skillParticle.HitPointList.Count > hitPoint.Index)
            {
                List<int> hitParticleIndex = skillParticle.HitPointList[hitPoint.Index];
                switch (hitPoint.AttackMode)
                {
                    case S_ATTACK_MODE.Single:
                        {
                            for (int i = 0; i < hitPoint.HitReceiverList.Count; i++)
                            {
                                SHOW_HIT_RECEIVER hitReceiver = hitPoint.HitReceiverList[i];
                                Actor actor = hitCampDict[hitReceiver.Set];
                                for (int l = 0; l < hitParticleIndex.Count; l++)
                                {
                                    SkillParticleConfig.PARTICLE_DATA stp = skillParticle.HitParticleList[hitParticleIndex[l]];
                                    actor.Machine.PlaySkillParticle(stp);
                                }
                                actor.InstructHitReceive(actionID, hitReceiver, hitPoint.SkillType);
                            }
                        } return;
                    case S_ATTACK_MODE.All:
                        offset = aoe.All;
                        break;
                    // MajorSet 0-2 is used directly and 3-5 has 3 subtracted. For example,
                    // MajorSet 4 becomes 1 and selects Column2. Any other value matches no case
                    // and leaves the offset at zero.
                    case S_ATTACK_MODE.Column:
                        {
                            int set = hitPoint.MajorSet;

                            if (set > 2)
                            {
                                set -= 3;
                            }

                            switch (set)
                            {
                                case 0:
                                    offset = aoe.Column1;
                                    break;
                                case 1:
                                    offset = aoe.Column2;
                                    break;
                                case 2:
                                    offset = aoe.Column3;
                                    break;
                            }
                        } break;
                    // MajorSet below 3 selects Row1 and anything else selects Row2; for example 4
                    // gives Row2.
                    case S_ATTACK_MODE.Row:
                        {
                            int set = hitPoint.MajorSet;

                            if (set < 3)
                            {
                                offset = aoe.Row1;
                            }
                            else
                            {
                                offset = aoe.Row2;
                            }
                        } break;
                }
                // Each listed particle spawns its own object under the battle parent. It is placed
                // at the ground point under the parent position plus the offset, and a coroutine
                // destroys it after its duration.
                for (int l = 0; l < hitParticleIndex.Count; l++)
                {
                    SkillParticleConfig.PARTICLE_DATA stp = skillParticle.HitParticleList[hitParticleIndex[l]];
                    PlayParticleInfo ppi = new PlayParticleInfo(stp.duration);
                    ppi.go = HelperTools.NewSkillParticle(stp.particle);
                    ppi.go.transform.parent = mBattleParent.transform;
                    ppi.go.transform.position = HelperTools.GetGroundPoint(mBattleParent.transform.position + offset);
                    ppi.go.transform.localEulerAngles = effectOffsetAngle;
                    StartCoroutine("WaiteStopPartile", ppi);
                }
            }
        }

        for (int i = 0; i < hitPoint.HitReceiverList.Count; i++)
        {
            SHOW_HIT_RECEIVER hitReceiver = hitPoint.HitReceiverList[i];
            Actor actor = hitCampDict[hitReceiver.Set];
            actor.InstructHitReceive(actionID, hitReceiver, hitPoint.SkillType);
        }
    }



    public void SendShowSkillHitReceive(int actionID, SHOW_SKILL_HIT showSkillHit)
    {
        DisposeShowSkillHitReceive(actionID, showSkillHit);
    }

    /// <summary>
    /// Bundles the two values because the string form of StartCoroutine passes a single argument.
    /// </summary>
    class PlayParticleInfo
    {
        public float duration;
        public GameObject go;

        public PlayParticleInfo(float d)
        {
            duration = d;
        }
    }

    /// <summary>
    /// The wait uses scaled time. Coroutines stop when this GameObject is deactivated or destroyed,
    /// and then the particle is not removed.
    /// </summary>
    IEnumerator WaiteStopPartile(PlayParticleInfo ppi)
    {
        yield return new WaitForSeconds(ppi.duration);
        DestroyImmediate(ppi.go);
    }

    /// <summary>
    /// Ignores sets missing from camp B and dead heroes. A taunting selection stands on its own.
    /// Otherwise the lowest-keyed other living taunting hero in camp B becomes the redirect.
    /// Example: select 4, not taunting, with living taunters at 1 and 3, gives fixSet 1, and the UI
    /// gets (set 4's mFxMid, set 1's mFxMid).
    /// </summary>
    void DisposeShowSelectSet(int selectSet)
    {
        if (mCampBActorDcit.ContainsKey(selectSet) == false)
            return;
        Actor selectActor = mCampBActorDcit[selectSet];
        if (selectActor.CheckHeroIsAlive() == false)
            return;
        int set = selectSet;
        int fixSet = int.MaxValue;
        Transform fixSelectTrans = selectActor.mFxMid;
        Transform fixRealTrans = null;
        if (selectActor.CheckHeroIsTaunt())
        {
            fixSet = selectSet;
        }
        else
        {
            Dictionary<int, Actor>.Enumerator itor = mCampBActorDcit.GetEnumerator();
            while (itor.MoveNext())
            {
                int s = itor.Current.Key;
                if (s == selectSet)
                    continue;
                Actor actor = itor.Current.Value;
                if (actor.CheckHeroIsAlive() == false)
                    continue;
                if (actor.CheckHeroIsTaunt() == false)
                    continue;
                // Keeps only the smallest key, since dictionary enumeration order is not sorted by
                // key.
                if (fixSet <= s)
                    continue;
                fixSet = s;
                fixRealTrans = actor.mFxMid;
            }
            // If no taunter was found, fixSet is still int.MaxValue and falls back to the selected
            // set. A found set above 10 is treated the same way.
            if (fixSet > 10)
            {
                fixSet = selectSet;
            }
        }
        // BattleLogic always receives the set that was clicked; the redirect only changes what is
        // sent to the UI.
        mBattleLogic.ChangeSelectSet(set);
        if (fixSet == set)
        {
            UI_SendSelectHero(null, fixSelectTrans);
        }
        else
        {
            UI_SendSelectHero(fixSelectTrans, fixRealTrans);
        }
    }
    #endregion

    #region MSG

    /// <summary>
    /// Each forwarder checks for null first, so events without a subscriber are dropped silently.
    /// </summary>
    public void UI_SendHeroAtpData(List<SHOW_UI_ATP_DATA> dataList)
    {
        if (Delegate_ShowUIATP != null)
        {
            Delegate_ShowUIATP(dataList);
        }
    }

    public void UI_SendBattleStartData(float maxAtpLenght)
    {
        if (Delegate_SendBattleStartData != null)
        {
            Delegate_SendBattleStartData(maxAtpLenght);
        }
    }


    /// <summary>
    /// The MSG_ forwarders serve the messaging side, not the UI.
    /// </summary>
    public void MSG_SendBattleClientOver()
    {
        if (Delegate_SendBattleClientOver != null)
        {
            Delegate_SendBattleClientOver();
        }
    }
    public void MSG_SendBattleAllOver()
    {
        if (Delegate_SendBattleAllOver != null)
        {
            Delegate_SendBattleAllOver();
        }
    }
    public void MSG_SendBattleResult(F_BATTLE_DATA battleData)
    {
        if (Delegate_SendBattleResult != null)
        {
            Delegate_SendBattleResult(battleData);
        }
    }
    public void MSG_SendBattleAuto()
    {
        if (Delegate_SendBattleAuto != null)
        {
            Delegate_SendBattleAuto();
        }
    }

    #endregion

    #region UI
    public void UI_SendBattleStart()
    {
        if (Delegate_ShowBattleStart != null)
        {
            Delegate_ShowBattleStart();
        }
    }

    public void UI_SendHeroInitData(SHOW_UI_HERO_INIT_DATA data)
    {
        if (Delegate_SendHeroInitData != null)
        {
            Delegate_SendHeroInitData(data);
        }
    }

    public void UI_SendHeroAddition(int set, BATTLE_CAMP camp, int type, int pct)
    {
        if (Delegate_ShowHeroAddition != null)
        {
            Delegate_ShowHeroAddition(set, camp, type, pct);
        }
    }



    public void UI_SendHeroBloodData(int set, BATTLE_CAMP camp, long hp, long fullHp)
    {
        if (Delegate_SendHeroBloodData != null)
        {
            Delegate_SendHeroBloodData(set, camp, hp, fullHp);
        }
    }
    public void UI_SendHeroHurtData(SHOW_UI_HURT_INFO hurtInfo, GameObject fix)
    {
        if (Delegate_SendHeroHurtData != null)
        {
            Delegate_SendHeroHurtData(hurtInfo, fix);
        }
    }
    public void UI_SendHeroSkillTips(SHOW_UI_SKILLTIPS_INFO skillTips)
    {
        if (Delegate_SendSkillTipsData != null)
        {
            Delegate_SendSkillTipsData(skillTips);
        }
    }

    public void UI_SendHeroEnergyData(int set, BATTLE_CAMP camp, int energy)
    {
        if (Delegate_SendHeroEnergyData != null)
        {
            Delegate_SendHeroEnergyData(set, camp, energy);
        }
    }
    public void UI_SendHeroDie(int set, BATTLE_CAMP camp)
    {
        if (Delegate_SendHeroDie != null)
        {
            Delegate_SendHeroDie(set, camp);
        }
    }
    public void UI_SendHeroRevive(int set, BATTLE_CAMP camp)
    {
        if (Delegate_SendHeroRevive != null)
        {
            Delegate_SendHeroRevive(set, camp);
        }
    }

    public void UI_SendStartMasterEnergy(int energy)
    {
        if (Delegate_SendStartMasterEnergy != null)
        {
            Delegate_SendStartMasterEnergy(energy);
        }
    }

    public void UI_SendMasterEnergy(int energy)
    {
        if (Delegate_SendMasterEnergy != null)
        {
            Delegate_SendMasterEnergy(energy);
        }
    }

    public void UI_SendUseMasterEnergy(int energy)
    {
        if (Delegate_SendUseMasterEnergy != null)
        {
            Delegate_SendUseMasterEnergy(energy);
        }
    }

    /// <summary>
    /// When there is no redirect, selectGo is null and realGo is the selected hero.
    /// </summary>
    public void UI_SendSelectHero(Transform selectGo, Transform realGo)
    {
        if (Delegate_SendSelectHero != null)
        {
            Delegate_SendSelectHero(selectGo, realGo);
        }
    }
    #endregion

    /// <summary>
    /// Hook set on every actor in Init; it needs mBattleLogic, so it cannot be used before Init.
    /// </summary>
    public void SendMasterHeroActionFinish()
    {
        mBattleLogic.MasterHeroActionFinish();
    }

    /// <summary>
    /// Object.Destroy removes BattleLogic at the end of the frame. The singleton and the actor
    /// hooks still point at this manager afterwards.
    /// </summary>
    public void Destroy()
    {
        Object.Destroy(mBattleLogic);
        enabled = false;
    }
}
