/*
 * Plays one of the three skill clips at random as a show animation. When that play-once clip ends,
 * ReceiveAnimEnd reports SM_Display to the state machine.
 */
using System;
using UnityEngine;

public class MasterDisplayBehivour : BehivourInterface
{
    private Transform Self_TF;
    private MasterAnimationSystem mAnimationSystem;
    private MasterStateMachine mStateMachine;

    public MasterDisplayBehivour(MasterStateMachine stateMachine, MasterAnimationSystem anim, Transform tf)
    {
        mStateMachine = stateMachine;
        mAnimationSystem = anim;
        Self_TF = tf;
    }

    public void Init()
    {

    }

    public void Start()
    {
        // The integer Range excludes its upper bound, so the index is 0, 1 or 2 and the default
        // case is never taken.
        int animIndex = UnityEngine.Random.Range(0, 3);
        string animName = string.Empty;
        switch (animIndex)
        {
            case 0:
                animName = "Skill1";
                break;
            case 1:
                animName = "Skill2";
                break;
            case 2:
                animName = "Skill3";
                break;
            default:
                break;
        }
        mAnimationSystem.PlayAnimation_Skill(animName);
    }

    public void Update()
    {

    }

    public void End()
    {
        mStateMachine.StateEndCallBack(SM_TYPE.SM_Display);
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
        End();
    }
}
