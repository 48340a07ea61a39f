/*
 * Moves the actor along a list of waypoints at a fixed speed, snapping each step to the ground. It
 * reports each new waypoint index to the state machine and ends the walk once the last point is
 * reached.
 */
using UnityEngine;
using System.Collections.Generic;

public class MasterWalkBehivour : BehivourInterface
{
    private Transform Self_TF;
    private MasterAnimationSystem mAnimationSystem;

    private MasterStateMachine mStateMachine;

    private List<Vector3> mWalkPosList;
    private int mPosIndex;
    private Vector3 mTargetPosi;
    private float mMoveSpeed = 3.5f;

    public MasterWalkBehivour(MasterStateMachine stateMachine, MasterAnimationSystem anim, Transform tf)
    {
        mStateMachine = stateMachine;
        mAnimationSystem = anim;
        Self_TF = tf;
    }

    public void Init(List<Vector3> walkPosList)
    {
        // Targets the first point and reports index 1 at once. With two points, Init reports 1,
        // reaching point 0 reports 2, and reaching point 1 reports 3 and calls End. An empty list
        // throws here.
        mPosIndex = 0;
        mWalkPosList = walkPosList;
        mTargetPosi = HelperTools.GetGroundPoint(walkPosList[mPosIndex++]);
        mStateMachine.WalkPosCallBack(mPosIndex);
    }

    public void Start()
    {
        mAnimationSystem.PlayAnimation_Move();
    }

    public void Update()
    {
        // s is this frame's travel, e.g. 3.5 × 0.02 s = 0.07 units. When the target is no farther
        // than s, the actor lands exactly on it and does not overshoot.
        float s = mMoveSpeed * Time.deltaTime;
        float d;
        Vector3 v;

        d = (mTargetPosi - Self_TF.position).magnitude;
        if (s >= d)
        {
            Self_TF.position = mTargetPosi;
            if (mPosIndex < mWalkPosList.Count)
            {
                mTargetPosi = HelperTools.GetGroundPoint(mWalkPosList[mPosIndex++]);
                mStateMachine.WalkPosCallBack(mPosIndex);
            }
            else
            {
                mStateMachine.WalkPosCallBack(++mPosIndex);
                End();
            }
        }
        else
        {
            v = mTargetPosi;
            v = Self_TF.position + (v - Self_TF.position).normalized * s;
            v = HelperTools.GetGroundPoint(v);
            Self_TF.position = v;
        }
    }

    public void End()
    {
        mStateMachine.StateEndCallBack(SM_TYPE.SM_Walk);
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

    }
}
