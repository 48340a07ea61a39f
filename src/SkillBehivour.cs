/*
 * Plays one hero skill as either a close-range or a long-range sequence, chosen in Start from the
 * skill config's range. Close range runs Start, Go, Attack, Back and End: it dashes to a stop
 * point near the target, attacks, runs back to the position and rotation captured at construction,
 * then reports. Long range stays in place, turns toward the target and fires a direct hit or a
 * SkillOrb per hit, optionally repeating hits on a timer. Update advances the chosen sequence,
 * while ReceiveAnimEvent and ReceiveAnimEnd trigger hits and leave the attack stage. Init must
 * come before Start, which reads the skill data it stores.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 技能行为类：手写骨架动物技能状态机
/// </summary>
public class SkillBehivour : BehivourInterface
{
    private Transform Self_TF;
    private AnimationSystem mAnimationSystem;

    private StateMachine mStateMachine;

    private BATTLE_CAMP mCamp;
    /// <summary>
    /// Captured once in the constructor. Every close-range return and long-range turn-back goes to
    /// these values, so the actor must be at its home spot when this behaviour is built.
    /// </summary>
    private Vector3 OriginalPos;
    private Quaternion OriginalRota;
    private Quaternion AttackRota;

    private bool mIsLongRange;
    private int mActionID;

    private SHOW_HERO_SKILL mHeroSkill;
    private SkillConfig.SKILL mSkill;
    private SkillParticleConfig.SKILL_PARTICLE mSkillParticle;

    private Dictionary<int, Actor> mCampAActorDcit;
    private Dictionary<int, Actor> mCampBActorDcit;
    private System.Action<int, SHOW_SKILL_HIT> SendShowSkillHitReceive;
    

    #region 近程参数

    private enum CR_STATE
    {
        Start,
        Go,
        Attack,
        Back,
        End,
    }

    /// <summary>
    /// Run speeds in units per second; the return run is twice as fast as the approach.
    /// </summary>
    private float crGoSpeed = 18f;
    private float crBackSpeed = 36f;

    private CR_STATE crState;
    private int crListIndex;
    private SHOW_SKILL_HIT crSkillHit;
    private Vector3 crAttackPos;
    private Quaternion crGoQuater;
    private Quaternion crBackQuater;

    /// <summary>
    /// The rotation the Back stage settles on once the run home is done; it is set to OriginalRota
    /// on arrival.
    /// </summary>
    private Quaternion crQuater;
    private float crLeastDis;
    /// <summary>
    /// Back runs in two phases: crBackPosFlag marks arrival at OriginalPos, and crBackRotaFlag
    /// marks that the turn back is finished.
    /// </summary>
    private bool crBackPosFlag;
    private bool crBackRotaFlag;
    #endregion

    #region 远程参数

    private enum LR_STATE
    {
        ReadyState,
        StartState,
        AttackState,
        ContinueState,
        OverState,
        EndState,
    }

    private LR_STATE lrState;
    private int lrListIndex;
    private SHOW_SKILL_HIT lrSkillHit;
    private Transform lrTargetTF;

    /// <summary>
    /// Seconds between repeated hits of a continuous skill.
    /// </summary>
    private float lrContinueTime = 0.3f;
    private float lrTime;
    #endregion

    public SkillBehivour(StateMachine stateMachine, AnimationSystem anim, Transform tf)
    {
        mStateMachine = stateMachine;
        mAnimationSystem = anim;
        Self_TF = tf;
        OriginalPos = Self_TF.position;
        OriginalRota = Self_TF.rotation;
    }
    
    public void Init(int actionID, BATTLE_CAMP camp, SHOW_HERO_SKILL skill, Dictionary<int, Actor> campAActorDict, Dictionary<int, Actor> campBActorDict, System.Action<int, SHOW_SKILL_HIT> hitBehivour)
    {
        mActionID = actionID;
        mCamp = camp;
        mHeroSkill = skill;
        mCampAActorDcit = campAActorDict;
        mCampBActorDcit = campBActorDict;
        SendShowSkillHitReceive = hitBehivour;
    }
    
    public void Start()
    {
        // Config is looked up on every entry, so a missing skill or particle ID throws here.
        // mIsLongRange then fixes which sequence Update, ReceiveAnimEvent and ReceiveAnimEnd use
        // until the next Start.
        mSkill = SkillConfig.SkillDict[mHeroSkill.SkillID];
        mSkillParticle = SkillParticleConfig.SkillParticleDict[mSkill.ParticleID];
        mIsLongRange = mSkill.Range == S_RANGE_TYPE.Remote;

        if (mIsLongRange)
        {
            StartLRState();
        }
        else
        {
            StartCRState();
        }

    }

    public void Update()
    {
        if (mIsLongRange)
        {
            LongRangeUpdate();
        }
        else
        {
            CloseRangeUpdate();
        }
    }

    private void StartCRState()
    {
        // crListIndex is reset to 0 and is not advanced afterwards, so the close-range path plays
        // the hit at index 0.
        crListIndex = 0;
        ChangeCloseRangeState(CR_STATE.Start);
    }

    /// <summary>
    /// Sets up the target stage, then records it in crState; that stage's Update logic runs from
    /// the next frame.
    /// </summary>
    private void ChangeCloseRangeState(CR_STATE targetState)
    {
        switch (targetState)
        {
            case CR_STATE.Start:

                Vector3 attackOffset = Vector3.zero;
                crSkillHit = mHeroSkill.SkillHitList[crListIndex];
                // For a single-target skill, the stop point comes from the hit's main target
                // actor, with the go and back facings along the line between the two actors.
                if (mSkill.MainHitPoint.AttackMode == S_ATTACK_MODE.Single)
                {
                    Transform tf = null;
                    if (crSkillHit.MainHit.Camp == BATTLE_CAMP.Camp_A)
                    {
                        tf = (mCampAActorDcit[crSkillHit.MainHit.MajorSet]).Self_Tf;
                    }
                    else
                    {
                        tf = (mCampBActorDcit[crSkillHit.MainHit.MajorSet]).Self_Tf;
                    }
                    crAttackPos = tf.position;
                    crGoQuater = Quaternion.FromToRotation(Vector3.forward, tf.position - Self_TF.position);
                    crBackQuater = Quaternion.FromToRotation(Vector3.forward, Self_TF.position - tf.position);
                }
                else
                {
                    // Area skills aim at a formation slot instead. The back facing is fixed per
                    // camp (left for A, right for B), and the go facing is the current facing.
                    List<Vector3> targetList = null;
                    if (crSkillHit.MainHit.Camp == BATTLE_CAMP.Camp_A)
                    {
                        crBackQuater = Quaternion.FromToRotation(Vector3.forward, Vector3.left);
                        targetList = FormationConfig.CampAList;
                    }
                    else
                    {
                        crBackQuater = Quaternion.FromToRotation(Vector3.forward, Vector3.right);
                        targetList = FormationConfig.CampBList;
                    }
                    crGoQuater = Self_TF.rotation;
                    switch (mSkill.MainHitPoint.AttackMode)
                    {
                        case S_ATTACK_MODE.All:
                            // All aims at slot 1 of the camp's formation list.
                            crAttackPos = targetList[1];
                            break;
                        case S_ATTACK_MODE.Column:
                            // Column folds indices 3–5 onto 0–2, e.g. MajorSet 4 becomes slot 1.
                            int cIndex = crSkillHit.MainHit.MajorSet;
                            if (cIndex > 2)
                            {
                                cIndex -= 3;
                            }
                            crAttackPos = targetList[cIndex]; break;
                        case S_ATTACK_MODE.Row:
                            // Row picks slot 1 for MajorSet 0–2 and slot 4 otherwise.
                            int rIndex = crSkillHit.MainHit.MajorSet;
                            crAttackPos = (rIndex < 3) ? targetList[1] : targetList[4]; break;
                    }

                    // Formation slots are offsets from the battle node, so its position is added
                    // to get a world point.
                    crAttackPos += mStateMachine.mBattleParent.transform.position;
                }
                // Moves the stop point 2 units along the back facing so the actor halts short of
                // the target. For example, a target at (10,0,0) approached from the origin gives a
                // back facing of -X and a stop at (8,0,0) before ground snapping.
                crAttackPos = HelperTools.GetGroundPoint(crAttackPos + crBackQuater * new Vector3(0, 0, 2));
                crLeastDis = Vector3.Distance(crAttackPos, Self_TF.position);
                break;
            case CR_STATE.Go:
                mAnimationSystem.PlayAnimation_Move();
                break;
            case CR_STATE.Attack:
                // The state machine is notified first. Then a random entry of the skill's Anim
                // array plays (any index 0 to Length-1), and every action particle is queued.
                mStateMachine.ReceiveCloseRangeAttackEvent();
                int animIndex = UnityEngine.Random.Range(0, mSkill.Anim.Length);
                mAnimationSystem.PlayAnimation_Attack(mSkill.Anim[animIndex]);
                if (mSkillParticle != null)
                {
                    for (int i = 0; i < mSkillParticle.ActionParticleList.Count; i++)
                    {
                        SkillParticleConfig.PARTICLE_DATA pd = mSkillParticle.ActionParticleList[i];
                        mStateMachine.PlaySkillParticle(pd);
                    }
                }
                break;
            case CR_STATE.Back:
                // crAttackPos is reused as the home point, and both flags are cleared so the
                // two-phase return starts over.
                crAttackPos = OriginalPos;
                crBackPosFlag = false;
                crBackRotaFlag = false;
                mAnimationSystem.PlayAnimation_Move();
                break;
            case CR_STATE.End:
                break;
        }
        crState = targetState;
    }

    private void CloseRangeUpdate()
    {
        switch (crState)
        {
            case CR_STATE.Start:
                // The Start stage only prepared the target; movement begins in the Go stage on the
                // following Update.
                ChangeCloseRangeState(CR_STATE.Go);
                break;
            case CR_STATE.Go:
                // At 18 units/s and 0.02 s per frame, the actor covers 0.36 units. Within that
                // distance of the stop point it snaps there and attacks. The facing is eased
                // toward crGoQuater every frame, including the arriving one.
                float goS = crGoSpeed * Time.deltaTime;
                float goD = (crAttackPos - Self_TF.position).magnitude;

                if (goS >= goD)
                {
                    Self_TF.position = crAttackPos;
                    ChangeCloseRangeState(CR_STATE.Attack);
                }
                else
                {
                    Vector3 dv = (crAttackPos - Self_TF.position).normalized * goS;
                    Self_TF.position = HelperTools.GetGroundPoint(Self_TF.position + dv);
                }
                Self_TF.rotation = Quaternion.Lerp(Self_TF.rotation, crGoQuater, Time.deltaTime * 8);
                break;
            case CR_STATE.Attack:
                // Attack waits for the animation callbacks: an anim event sends the hit, and the
                // anim end starts Back.
                break;
            case CR_STATE.Back:

                // Once home, the turn toward OriginalRota is eased until it is within 5 degrees,
                // then snapped. On the next frame the End stage calls End.
                if (crBackPosFlag)
                {
                    if (Quaternion.Angle(crQuater, Self_TF.rotation) < 5)
                    {
                        Self_TF.rotation = crQuater;
                        crBackRotaFlag = true;
                    }
                    else
                    {
                        Self_TF.rotation = Quaternion.Slerp(Self_TF.rotation, OriginalRota, Time.deltaTime * 13);
                    }
                }
                else
                {
                    // While still running home, the actor turns toward crBackQuater and moves at
                    // crBackSpeed, snapping onto OriginalPos when within one frame's travel.
                    float backS = crBackSpeed * Time.deltaTime;
                    float backD = (OriginalPos - Self_TF.position).magnitude;
                    if (backS >= backD)
                    {
                        Self_TF.position = (OriginalPos);
                        crBackPosFlag = true;
                        crQuater = OriginalRota;
                    }
                    else
                    {
                        Self_TF.rotation = Quaternion.Lerp(Self_TF.rotation, crBackQuater, Time.deltaTime * 10);
                        Self_TF.position = HelperTools.GetGroundPoint(Self_TF.position + (OriginalPos - Self_TF.position).normalized * backS);
                    }
                }
                if (crBackRotaFlag)
                {
                    ChangeCloseRangeState(CR_STATE.End);
                }
                break;
            case CR_STATE.End:
                End();
                break;
        }
    }

    private void CloseRangeAnimEvent()
    {
        // The hit is sent only during Attack, so events from other animations are ignored.
        if (crState == CR_STATE.Attack)
        {
            SendShowSkillHitReceive.Invoke(mActionID, crSkillHit);
        }
    }

    /// <summary>动画正常结束，进入返回状态</summary>
    private void CloseRangeAnimEnd()
    {
        if (crState == CR_STATE.Attack)
        {
            ChangeCloseRangeState(CR_STATE.Back);
        }
    }

    private void StartLRState()
    {
        lrListIndex = 0;
        ChangeLongRangeState(LR_STATE.StartState);
    }

    /// <summary>更改远程状态</summary>
    private void ChangeLongRangeState(LR_STATE targetState)
    {
        // lrState is assigned before the switch, so a nested call from OverState or EndState
        // leaves the nested target as the final state.
        lrState = targetState;
        switch (lrState)
        {
            case LR_STATE.ReadyState:
                break;
            case LR_STATE.StartState:
                lrSkillHit = mHeroSkill.SkillHitList[lrListIndex];
                // The target actor is looked up by MajorSet in the dictionary for the hit's camp.
                // A target in the actor's own camp keeps the home facing; any other target is
                // faced from OriginalPos.
                lrTargetTF = lrSkillHit.MainHit.Camp == BATTLE_CAMP.Camp_A ? (mCampAActorDcit[lrSkillHit.MainHit.MajorSet]).Self_Tf : (mCampBActorDcit[lrSkillHit.MainHit.MajorSet]).Self_Tf;
                if (mCamp == lrSkillHit.MainHit.Camp)
                {
                    AttackRota = OriginalRota;
                }
                else
                {
                    AttackRota = Quaternion.FromToRotation(Vector3.forward, lrTargetTF.transform.position - OriginalPos);
                }
                break;
            case LR_STATE.AttackState:
                int animIndex = UnityEngine.Random.Range(0, mSkill.Anim.Length);
                mAnimationSystem.PlayAnimation_Attack(mSkill.Anim[animIndex]);
                for (int i = 0; i < mSkillParticle.ActionParticleList.Count; i++)
                {
                    SkillParticleConfig.PARTICLE_DATA pd = mSkillParticle.ActionParticleList[i];
                    mStateMachine.PlaySkillParticle(pd);
                }
                break;
            case LR_STATE.ContinueState:
                // Hits after the first are fired from LongRangeUpdate every lrContinueTime.
                lrTime = 0;
                break;
            case LR_STATE.OverState:
                // Advances to the next hit and restarts at StartState if one remains. Otherwise
                // Update turns the actor home from this state.
                lrListIndex++;
                if (mHeroSkill.SkillHitList.Count > lrListIndex)
                {
                    ChangeLongRangeState(LR_STATE.StartState);
                }
                break;
            case LR_STATE.EndState:
                // Dropping to ReadyState before End stops any further Update work on this
                // sequence.
                ChangeLongRangeState(LR_STATE.ReadyState);
                End();
                break;
        }
    }

    private void LongRangeUpdate()
    {
        switch (lrState)
        {
            case LR_STATE.ReadyState:
                break;
            case LR_STATE.StartState:
                // StartState lasts one frame before the attack animation begins.
                ChangeLongRangeState(LR_STATE.AttackState);
                break;
            case LR_STATE.AttackState:
                Self_TF.rotation = Quaternion.Lerp(Self_TF.rotation, AttackRota, Time.deltaTime * 5);
                break;
            case LR_STATE.ContinueState:
                // For example, with three hits and IsContinueHit set, the anim event fires hit 0,
                // then hits 1 and 2 each follow after more than 0.3 s. The next tick finds no hit
                // left and goes to OverState. LongRangeAnimEvent re-enters ContinueState, which
                // resets lrTime.
                lrTime += Time.deltaTime;
                if (lrTime > lrContinueTime)
                {
                    lrTime = 0;
                    lrListIndex++;
                    if (mHeroSkill.SkillHitList.Count > lrListIndex)
                    {
                        lrSkillHit = mHeroSkill.SkillHitList[lrListIndex];
                        lrTargetTF = lrSkillHit.MainHit.Camp == BATTLE_CAMP.Camp_A ? (mCampAActorDcit[lrSkillHit.MainHit.MajorSet]).Self_Tf : (mCampBActorDcit[lrSkillHit.MainHit.MajorSet]).Self_Tf;

                        LongRangeAnimEvent();
                    }
                    else
                    {
                        ChangeLongRangeState(LR_STATE.OverState);
                    }
                }
                break;
            case LR_STATE.OverState:
                // Turns back to the home rotation and snaps once within 5 degrees, then ends the
                // skill.
                Self_TF.rotation = Quaternion.Lerp(Self_TF.rotation, OriginalRota, Time.deltaTime * 8);
                if (Quaternion.Angle(Self_TF.rotation, OriginalRota) < 5f)
                {
                    Self_TF.rotation = OriginalRota;
                    ChangeLongRangeState(LR_STATE.EndState);
                }
                break;
            case LR_STATE.EndState:
                break;
        }
    }

    private void LongRangeAnimEvent()
    {
        // Fires the current hit; for continuous skills it also restarts the repeat timer.
        LongRangeAttack();
        //攻击目标
        if (mSkill.IsContinueHit)
        {
            ChangeLongRangeState(LR_STATE.ContinueState);
        }
    }

    private void LongRangeAttack()
    {
        // Fires only during AttackState or ContinueState. An orb particle named "null" means an
        // instant hit through the callback; otherwise an orb is spawned at the socket and reports
        // the hit itself when it arrives.
        if (lrState == LR_STATE.AttackState || lrState == LR_STATE.ContinueState)
        {
            SkillParticleConfig.PARTICLE_DATA pd = mSkillParticle.Orbs;
            if (pd.particle == "null")
            {
                SendShowSkillHitReceive.Invoke(mActionID, lrSkillHit);
            }
            else
            {
                GameObject go = HelperTools.NewSkillParticle(pd.particle);
                go.transform.position = HelperTools.FindChildTransform(Self_TF, pd.socketName).position;
                SkillOrb orb = go.AddComponent<SkillOrb>();
                // OrbInit is called right after AddComponent, so the orb's data is set before its
                // Start runs.
                orb.OrbInit(mActionID, mSkillParticle, lrTargetTF, lrSkillHit, SendShowSkillHitReceive);
            }
        }
    }

    private void LongRangeAnimEnd()
    {
        // Continuous skills ignore the animation end, since ContinueState times their hits.
        if (!mSkill.IsContinueHit && lrState == LR_STATE.AttackState)
        {
            ChangeLongRangeState(LR_STATE.OverState);
        }
    }

    /// <summary>通知状态机该行为正常结束</summary>
    public void End()
    {
        // Reports the end of the skill to the state machine.
        mStateMachine.StateEndCallBack(SM_TYPE.SM_Skill);
    }

    public void OnExit()
    {
    }

    public void OnDestroy()
    {
    }

    public void ReceiveAnimEvent()
    {
        // Routes to the sequence chosen in Start.
        if (mIsLongRange)
        {
            LongRangeAnimEvent();
        }
        else
        {
            CloseRangeAnimEvent();
        }
    }

    public void ReceiveAnimEnd()
    {
        if (mIsLongRange)
        {
            LongRangeAnimEnd();
        }
        else
        {
            CloseRangeAnimEnd();
        }
    }
}
