/*
 * Plays the actor's idle, stun or die animation when the state behaviour is entered. Only idle
 * reacts to animation ends, cycling idle clips while the status is Hurt.
 */
using UnityEngine;

/// <summary>
/// 状态行为类：手写骨架动物状态机
/// </summary>
public class StateBehivour : BehivourInterface
{
    private Transform Self_TF;
    private AnimationSystem mAnimationSystem;

    private StateMachine mStateMachine;

    private ACTOR_STATUS mStatus;

    private SB_TYPE mStateType;

    /// <summary>播放的idle的动作次数</summary>
    private int Idle_Times;

    /// <summary>idle4循环多少次后随机播放动作</summary>
    private int IDLE_INTERVAL = 2;

    /// <summary>idle4后面是否播放idle1(sowshfight为4)</summary>
    private bool Idle_IsPlayNormal;

    public StateBehivour(StateMachine stateMachine, AnimationSystem anim, Transform tf, ACTOR_STATUS status)
    {
        mStateMachine = stateMachine;
        mAnimationSystem = anim;
        Self_TF = tf;
        mStatus = status;
    }

    public void Init(SB_TYPE stateType)
    {
        mStateType = stateType;
    }

    public void Start()
    {
        // Null_Type is replaced by Idle_Type and kept, so later entries also start in idle.
        if (mStateType == SB_TYPE.Null_Type)
        {
            mStateType = SB_TYPE.Idle_Type;
        }
        
        switch (mStateType)
        {
            case SB_TYPE.Null_Type:
                break;
            case SB_TYPE.Idle_Type:
                IdleTypeStart();
                break;
            case SB_TYPE.Stun_Type:
                mAnimationSystem.PlayAnimation_Stun();
                break;
            case SB_TYPE.Die_Type:
                mAnimationSystem.PlayAnimation_Die();
                break;
        }
    }

    public void Update()
    {
    }
    
    /// <summary>站立状态开始</summary>
    private void IdleTypeStart()
    {
        // Under Hurt, the idle plays as single runs so each end can pick the next clip. Otherwise
        // FightIdle is started here, and animation ends trigger no further calls.
        if (mStatus == ACTOR_STATUS.Hurt)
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

        // A cycle of three ends: end 1 plays fight idle again; end 2 rolls 0–99, and below 35 (35
        // of 100 values) picks the show idle, else fight idle; end 3 resets the counter to 0 and
        // plays fight idle.
        if (mStatus == ACTOR_STATUS.Hurt)
        {
            Idle_Times++;
            if (Idle_Times < IDLE_INTERVAL)
            {
                mAnimationSystem.PlayAnimation_OnceFightIdle();
            }
            else if (Idle_Times == IDLE_INTERVAL)
            {
                Idle_IsPlayNormal = Random.Range(0, 100) < 35;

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
    
    /// <summary>通知状态机该行为正常结束</summary>
    public void End()
    {
        mStateMachine.StateEndCallBack(SM_TYPE.SM_State);
    }

    public void OnExit()
    {
    }

    public void OnDestroy()
    {
    }

    /// <summary>动画触发某动作</summary>
    public void ReceiveAnimEvent()
    {
    }

    /// <summary>动画播放结束</summary>
    public void ReceiveAnimEnd()
    {
        // Only idle reacts to animation ends; stun and die do nothing here.
        switch (mStateType)
        {
            case SB_TYPE.Idle_Type:
                IdleTypeAnimEnd();
                break;
            case SB_TYPE.Stun_Type:
                break;
            case SB_TYPE.Die_Type:
                break;
        }
    }
}
