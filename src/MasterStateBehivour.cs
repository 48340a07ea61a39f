/*
 * Keeps a master in an idle pose, treating an unset type as idle. For VICTORY status, fight idle
 * is played once and each clip's end picks the next clip. Otherwise a looping fight idle plays,
 * which raises no end callbacks.
 */
using System;
using UnityEngine;

public class MasterStateBehivour : BehivourInterface
{
    private Transform Self_TF;
    private MasterAnimationSystem mAnimationSystem;
    private MasterStateMachine mStateMachine;
    private ACTOR_STATUS mStatus;

    /// <summary>
    /// The clip-end count at which the random show idle is tried.
    /// </summary>
    private int IDLE_INTERVAL = 2;
    private int Idle_Times;
    private bool Idle_IsPlayNormal;
    private STATE_TYPE mStateType;

    public MasterStateBehivour(MasterStateMachine stateMachine, MasterAnimationSystem anim, Transform tf, ACTOR_STATUS status)
    {
        mStateMachine = stateMachine;
        mAnimationSystem = anim;
        Self_TF = tf;
        mStatus = status;
    }

    public void Init(STATE_TYPE stateType)
    {
        mStateType = stateType;
    }

    public void Start()
    {
        if (mStateType == STATE_TYPE.Null_Type)
        {
            mStateType = STATE_TYPE.Idle_Type;
        }

        switch (mStateType)
        {
            case STATE_TYPE.Null_Type:
                break;
            case STATE_TYPE.Idle_Type:
                IdleTypeStart();
                break;
            default:
                break;
        }
    }

    public void Update()
    {

    }

    public enum STATE_TYPE
    {
        Null_Type,
        Idle_Type,
    }

    private void IdleTypeStart()
    {
        if (mStatus == ACTOR_STATUS.VICTORY)
        {
            Idle_Times = 0;
            mAnimationSystem.PlayAnimation_OnceFightIdle();
        }
        else
        {
            mAnimationSystem.PlayAnimation_FightIdle();
        }
    }

    private void IdleTypeAnimEnd()
    {
        // For any status other than VICTORY, a clip end does nothing.
        if (mStatus == ACTOR_STATUS.VICTORY)
        {
            Idle_Times++;
            // Starting from 0, successive ends take the count to 1 (fight idle), then 2 (random
            // pick), then 3 (reset to 0, fight idle). The random chance therefore comes on every
            // third clip.
            if (Idle_Times < IDLE_INTERVAL)
            {
                mAnimationSystem.PlayAnimation_OnceFightIdle();
            }
            else if (Idle_Times == IDLE_INTERVAL)
            {
                // Range(0, 100) yields 0 to 99, and 35 of those values are below 35, giving a 35%
                // chance.
                Idle_IsPlayNormal = UnityEngine.Random.Range(0, 100) < 35;
                if (Idle_IsPlayNormal)
                {
                    mAnimationSystem.PlayAnimation_OnceShowIdle();
                }
                else
                {
                    mAnimationSystem.PlayAnimation_OnceFightIdle();
                }
            }
            else if (Idle_Times > IDLE_INTERVAL)
            {
                Idle_Times = 0;
                mAnimationSystem.PlayAnimation_OnceFightIdle();
            }
        }
    }

    public void End()
    {

    }

    public void OnExit()
    {

    }

    public void OnDestroy()
    {

    }

    public void ReceiveAnimEvent()
    {

    }

    public void ReceiveAnimEnd()
    {
        switch (mStateType)
        {
            case STATE_TYPE.Null_Type:
                break;
            case STATE_TYPE.Idle_Type:
                IdleTypeAnimEnd();
                break;
            default:
                break;
        }
    }
}
