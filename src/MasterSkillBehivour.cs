/*
 * Runs a master skill as a sequence of hits, with one attack animation for each entry in the hit
 * list. Start looks up the skill and particle configs and enters the start state, which picks the
 * current hit and its target. The next Update plays a random skill clip and its action particles.
 * The clip's event launches an orb or sends the hit directly, and the clip's end moves to the end
 * state. The following Update then starts the next hit or reports SM_Skill.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MasterSkillBehivour : BehivourInterface
{
    private Transform Self_TF;
    private MasterAnimationSystem mAnimationSystem;
    private MasterStateMachine mStateMachine;
    private Vector3 OriginalPosi;
    private Quaternion OriginalRota;
    private bool mIsLongRange;

    private int mActionID;
    private SHOW_MASTER_SKILL mHeroSkill;
    private SkillConfig.SKILL mSkill;
    private SkillParticleConfig.SKILL_PARTICLE mSkillParticle;
    private Dictionary<int, Actor> mCampAActorDcit;
    private Dictionary<int, Actor> mCampBActorDcit;
    private Action<int, SHOW_SKILL_HIT> SendShowSkillHitReceive;

    public MasterSkillBehivour(MasterStateMachine stateMachine, MasterAnimationSystem anim, Transform tf)
    {
        mStateMachine = stateMachine;
        mAnimationSystem = anim;
        Self_TF = tf;
        OriginalPosi = Self_TF.position;
        OriginalRota = Self_TF.rotation;
    }

    public void Init(int actionID, SHOW_MASTER_SKILL skill, Dictionary<int, Actor> campAActorDict, Dictionary<int, Actor> campBActorDict, Action<int, SHOW_SKILL_HIT> hitBehivour)
    {
        mActionID = actionID;
        mHeroSkill = skill;
        mCampAActorDcit = campAActorDict;
        mCampBActorDcit = campBActorDict;
        SendShowSkillHitReceive = hitBehivour;
    }

    public void Start()
    {
        // Both lookups read the skill stored by Init, so Init has to run before Start.
        mSkill = SkillConfig.SkillDict[mHeroSkill.SkillID];
        mSkillParticle = SkillParticleConfig.SkillParticleDict[mSkill.ParticleID];
        StartLRState();
    }

    public void Update()
    {
        LongRangeUpdate();
    }

    #region LongRange

    private enum LR_STATE
    {
        Start,
        Attack,
        End,
    }
    private LR_STATE lrState = LR_STATE.Start;
    private int lrListIndex = 0;
    private SHOW_SKILL_HIT lrSkillHit;
    private Transform lrTargetTF;

    private void StartLRState()
    {
        lrListIndex = 0;
        ChangeLongRangeState(LR_STATE.Start);
    }

    private void ChangeLongRangeState(LR_STATE targetState)
    {
        switch (targetState)
        {
            case LR_STATE.Start:
                // The hit list needs at least one entry, because index 0 is read on the first
                // pass.
                lrSkillHit = mHeroSkill.SkillHitList[lrListIndex];
                // The main hit's camp chooses which dictionary resolves MajorSet to the target's
                // transform.
                lrTargetTF = lrSkillHit.MainHit.Camp == BATTLE_CAMP.Camp_A ? mCampAActorDcit[lrSkillHit.MainHit.MajorSet].Self_Tf : mCampBActorDcit[lrSkillHit.MainHit.MajorSet].Self_Tf;
                break;
            case LR_STATE.Attack:
                // The integer Range gives an index from 0 to Anim.Length - 1.
                int animIndex = UnityEngine.Random.Range(0, mSkill.Anim.Length);
                mAnimationSystem.PlayAnimation_Skill(mSkill.Anim[animIndex]);
                for (int i = 0; i < mSkillParticle.ActionParticleList.Count; i++)
                {
                    SkillParticleConfig.PARTICLE_DATA particleData = mSkillParticle.ActionParticleList[i];
                    mStateMachine.PlaySkillParticle(particleData);
                }
                break;
            case LR_STATE.End:
                break;
            default:
                break;
        }
        lrState = targetState;
    }

    private void LongRangeUpdate()
    {
        switch (lrState)
        {
            case LR_STATE.Start:
                ChangeLongRangeState(LR_STATE.Attack);
                break;
            case LR_STATE.Attack:
                break;
            case LR_STATE.End:
                // With three hits, the index goes 0, 1, 2. After the third hit it becomes 3, the
                // count check fails and the skill ends.
                lrListIndex++;
                if (mHeroSkill.SkillHitList.Count > lrListIndex)
                {
                    ChangeLongRangeState(LR_STATE.Start);
                }
                else
                {
                    End();
                }
                break;
            default:
                break;
        }
    }

    private void LongRangeAnimEvent()
    {
        // Events are handled only in the attack state, so a callback that arrives in another state
        // does nothing.
        if (lrState == LR_STATE.Attack)
        {
            SkillParticleConfig.PARTICLE_DATA orbData = mSkillParticle.Orbs;
            // A particle name of "null" means there is no projectile, so the hit is sent as soon
            // as the animation event fires.
            if (orbData.particle == "null")
            {
                SendShowSkillHitReceive(mActionID, lrSkillHit);
                return;
            }
            GameObject skill = HelperTools.NewSkillParticle(orbData.particle);
            skill.transform.position = HelperTools.FindChildTransform(Self_TF, orbData.socketName).position;
            SkillOrb orb = skill.AddComponent<SkillOrb>();
            // The orb receives the hit, the target and the send callback, so the orb delivers the
            // hit instead of this method.
            orb.OrbInit(mActionID, mSkillParticle, lrTargetTF, lrSkillHit, SendShowSkillHitReceive);
        }
    }

    private void LongRangeAnimEnd()
    {
        if (lrState == LR_STATE.Attack)
        {
            ChangeLongRangeState(LR_STATE.End);
        }
    }

    #endregion


    public void End()
    {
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
        LongRangeAnimEvent();
    }

    public void ReceiveAnimEnd()
    {
        LongRangeAnimEnd();
    }
}
