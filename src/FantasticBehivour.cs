/*
 * Moves an actor away from where it stands. Start sets a goal 15 units behind the actor's current
 * facing and a mirrored goal rotation, spawns a door object, and enters the start state. Update
 * runs the start, run-away and end states only when Init chose the run-away type. The run state
 * steps the transform toward the goal each frame, and the end state reports completion to the
 * state machine.
 */
using UnityEngine;

public class FantasticBehivour : BehivourInterface
{
    private Transform Self_TF;
    private AnimationSystem mAnimationSystem;
    private StateMachine mStateMachine;
    private FB_TYPE mFBState;

    public FantasticBehivour(StateMachine stateMachine, AnimationSystem anim, Transform tf)
    {
        mStateMachine = stateMachine;
        mAnimationSystem = anim;
        Self_TF = tf;
    }

    public void Init(FB_TYPE fbType)
    {
        mFBState = fbType;
    }

    public void Start()
    {
        // Negating the yaw mirrors the facing about the world Z axis. For example, a yaw of 30
        // becomes -30, which Euler treats as 330.
        Vector3 Self_TF_EulerAngles = Self_TF.eulerAngles;
        Self_TF_EulerAngles.y = -Self_TF_EulerAngles.y;
        RA_EndQuater = Quaternion.Euler(Self_TF_EulerAngles);
        // The current rotation turns Vector3.back to point behind the actor, so the goal uses the
        // present facing, not the mirrored one.
        RA_EndPos = Self_TF.transform.position + (Self_TF.transform.rotation * (Vector3.back * 15));

        GameObject Door = HelperTools.NewSceneObj("portol_door");
        Door.transform.parent = mStateMachine.mBattleParent.transform;
        Door.transform.localEulerAngles = new Vector3(0, 90, 0);
        Door.transform.position = Self_TF.transform.position + (RA_EndQuater * new Vector3(0f, 5f, 10f));

        ChangeRAState(RA_STATE.StartState);
    }

    public void Update()
    {
        switch (mFBState)
        {
            case FB_TYPE.RunAway_Type:
                RAStateUpdate();
                break;
            default:
                break;
        }
    }

    #region RunAway

    private enum RA_STATE
    {
        StartState,
        RunAwayState,
        EndState,
    }
    private RA_STATE RA_State;

    private Vector3 RA_EndPos;
    private Quaternion RA_EndQuater;

    private void ChangeRAState(RA_STATE targetState)
    {
        RA_State = targetState;
        switch (targetState)
        {
            case RA_STATE.StartState:
                break;
            case RA_STATE.RunAwayState:
                mAnimationSystem.PlayAnimation_Move();
                break;
            case RA_STATE.EndState:
                break;
            default:
                break;
        }
    }

    private void RAStateUpdate()
    {
        switch (RA_State)
        {
            case RA_STATE.StartState:
                ChangeRAState(RA_STATE.RunAwayState);
                break;
            case RA_STATE.RunAwayState:
                // Speed is 13 units per second, so the 15 units to the goal take about 1.15
                // seconds.
                float dis = 13 * Time.deltaTime;
                float dis_end = (RA_EndPos - Self_TF.position).magnitude;
                // When this frame's step would reach or pass the goal, the actor snaps onto it
                // instead of overshooting.
                if (dis >= dis_end)
                {
                    Self_TF.position = RA_EndPos;
                    ChangeRAState(RA_STATE.EndState);
                    break;
                }

                // Using deltaTime*5 as t eases the rotation. At 60 fps t is about 0.083, so each
                // frame closes roughly 8% of the remaining angle.
                Self_TF.rotation = Quaternion.Lerp(Self_TF.rotation, RA_EndQuater, Time.deltaTime * 5f);
                Self_TF.position = Self_TF.position + (RA_EndPos - Self_TF.position).normalized * dis;
                break;
            case RA_STATE.EndState:
                End();
                break;
            default:
                break;
        }
    }

    #endregion

    public void End()
    {
        mStateMachine.StateEndCallBack(SM_TYPE.SM_Fantastic);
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
