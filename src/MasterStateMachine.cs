/*
 * Drives one actor through four behaviours (state, walk, skill, display), holding one instance of
 * each and routing Unity's Update and animation callbacks to whichever one is current. Init stores
 * actor data that Start later uses to build the shared animation system and the behaviours, so
 * Init must run before Unity calls Start. The Instruct methods load a behaviour with its data and
 * then switch to it. When a behaviour finishes, it calls StateEndCallBack, which returns the
 * machine to the state behaviour and reports to the actor. The machine also spawns timed skill and
 * buff particles through coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 主骨架动物的状态机
/// </summary>
public class MasterStateMachine : MonoBehaviour
{
    /// <summary>
    /// Filled in Awake, which runs before any Start, so the behaviours built in Start receive a set
    /// transform.
    /// </summary>
    public GameObject Self_GO;
    public Transform Self_TF;

    private MasterActor mActor;

    /// <summary>行为接口:在该状态机中切换参与运算的操作接口类</summary>
    private BehivourInterface mBehivour;
    /// <summary>动画系统</summary>
    private MasterAnimationSystem mAnimationSystem;
    /// <summary>装备ID</summary>
    private int mEquipID;
    /// <summary>是否是男性</summary>
    private bool mIsMale;
    /// <summary>状态类型</summary>
    private ACTOR_STATUS mStatus;

    //各行为类列表在该状态机中只会有一个副本
    private MasterStateBehivour mStateBehivour;
    private MasterWalkBehivour mWalkBehivour;
    private MasterSkillBehivour mSkillBehivour;
    private MasterDisplayBehivour mDisplayBehivour;

    private SM_TYPE mSMType;
    private SM_TYPE mStartSMType;

    /// <summary>战场的节点</summary>
    public GameObject mBattleParent;

    void Awake()
    {
        Self_GO = gameObject;
        Self_TF = transform;
    }

    // Use this for initialization
    void Start () 
    {
        // Built in Start so the equip ID and gender stored by Init are already in place; every
        // behaviour shares this one animation system.
        mAnimationSystem = new MasterAnimationSystem(this, animation, mEquipID, mIsMale);
        mStateBehivour = new MasterStateBehivour(this, mAnimationSystem, Self_TF, mStatus);
        mWalkBehivour = new MasterWalkBehivour(this, mAnimationSystem, Self_TF);
        mSkillBehivour = new MasterSkillBehivour(this, mAnimationSystem, Self_TF);
        mDisplayBehivour = new MasterDisplayBehivour(this, mAnimationSystem, Self_TF);

        // A start type of SM_Null falls back to the state behaviour. ChangeState is used instead
        // of GoToState because there is no current behaviour yet to receive OnExit.
        if (mStartSMType == SM_TYPE.SM_Null)
        {
            mStartSMType = SM_TYPE.SM_State;
        }
        ChangeState(mStartSMType);
    }
    
    /// <summary>初始化主角动物的状态机</summary>
    public void Init(MasterActor actor, int equipID, bool isMale, ACTOR_STATUS status)
    {
        mActor = actor;
        mEquipID = equipID;
        mIsMale = isMale;
        mStatus = status;
    }

    /// <summary>
    /// Same as the Init above, and also picks the behaviour that Start enters first.
    /// </summary>
    public void Init(MasterActor actor, int equipID, bool isMale, ACTOR_STATUS status, SM_TYPE startSMType)
    {
        Init(actor, equipID, isMale, status);
        mStartSMType = startSMType;
    }

    /// <summary>负责函数运算操作</summary>
    void Update()
    {
        // Runs every frame once Start has built both objects; the animation system is advanced
        // before the current behaviour.
        mAnimationSystem.Update();
        mBehivour.Update();
    }

    /// <summary>正常执行完毕</summary>
    private void GoToState(SM_TYPE targetType)
    {
        // Every switch after the first leaves the current behaviour through OnExit before the
        // target is entered.
        mBehivour.OnExit();
        ChangeState(targetType);
    }
    
    /// <summary>
    /// Selects the shared instance for the type and calls its Start. A type not listed in the
    /// switch, such as SM_Null, leaves the previous behaviour selected, but the type is still
    /// recorded and that behaviour is restarted.
    /// </summary>
    private void ChangeState(SM_TYPE targetType)
    {
        switch (targetType)
        {
            case SM_TYPE.SM_State: mBehivour = mStateBehivour; break;
            case SM_TYPE.SM_Skill: mBehivour = mSkillBehivour; break;
            case SM_TYPE.SM_Walk: mBehivour = mWalkBehivour; break;
            case SM_TYPE.SM_Display: mBehivour = mDisplayBehivour; break;
        }

        mSMType = targetType;
        mBehivour.Start();
    }

    /// <summary>
    /// Called from a behaviour's End. Skill, walk and display return to the state behaviour, while
    /// a state behaviour ending causes no switch. The switch happens before the actor is told, so
    /// the actor is notified with the machine already back in the state behaviour.
    /// </summary>
    public void StateEndCallBack(SM_TYPE type)
    {
        switch (type)
        {
            case SM_TYPE.SM_State:
                break;
            case SM_TYPE.SM_Skill:
                GoToState(SM_TYPE.SM_State);
                break;
            case SM_TYPE.SM_Walk:
                GoToState(SM_TYPE.SM_State);
                break;
            case SM_TYPE.SM_Display:
                GoToState(SM_TYPE.SM_State);
                break;
        }
        mActor.StateEndCallBack(type);
    }

    public void WalkPosCallBack(int step)
    {
        // Forwards the walk behaviour's waypoint counter to the actor unchanged.
        mActor.WalkPosCallBack(step);
    }
    public void AnimEventCallBack()
    {
        // Animation events go to whichever behaviour is current at the moment they arrive.
        mBehivour.ReceiveAnimEvent();
    }

    public void AnimEndCallBack()
    {
        mBehivour.ReceiveAnimEnd();
    }

    public void PlaySkillParticle(SkillParticleConfig.PARTICLE_DATA pd)
    {
        PlayParticleInfo ppi = new PlayParticleInfo(pd);
        // The coroutine is started by name, so the method name must match this string exactly.
        StartCoroutine("WaiteStartPartile", ppi);
    }

    /// <summary>
    /// Waits pd.time, spawns the effect at the named socket, then hands the object to
    /// WaiteStopPartile for its lifetime.
    /// </summary>
    private IEnumerator WaiteStartPartile(PlayParticleInfo ppi)
    {
        yield return new WaitForSeconds(ppi.pd.time);
        Transform tf = HelperTools.FindChildTransform(Self_TF, ppi.pd.socketName);
        ppi.go = HelperTools.NewSkillParticle(ppi.pd.particle);
        // An attached effect follows the socket with the local offset and no extra rotation. A
        // detached effect is placed once at the socket plus the offset turned by the actor's
        // facing, e.g. offset (0,0,1) with the actor facing +X lands one unit along +X. It is then
        // parented to the battle node so it stays where it spawned.
        if (ppi.pd.attach)
        {
            ppi.go.transform.parent = tf;
            ppi.go.transform.localPosition = ppi.pd.offset;
            ppi.go.transform.localEulerAngles = Vector3.zero;
        }
        else
        {
            ppi.go.transform.position = tf.position + Self_TF.rotation * ppi.pd.offset;
            ppi.go.transform.parent = mBattleParent.transform;
        }
        StartCoroutine("WaiteStopPartile", ppi);
    }

    private IEnumerator WaiteStopPartile(PlayParticleInfo ppi)
    {
        yield return new WaitForSeconds(ppi.pd.duration);
        Destroy(ppi.go);
    }

    /// <summary>
    /// Carries the config and the spawned object between the two coroutines, since the object only
    /// exists after the start delay.
    /// </summary>
    private class PlayParticleInfo
    {
        public SkillParticleConfig.PARTICLE_DATA pd;
        public GameObject go;
        public PlayParticleInfo(SkillParticleConfig.PARTICLE_DATA p)
        {
            pd = p;
        }
    }

    public void PlayBuffParticle(string buffname, string fixedname)
    {
        GameObject go = HelperTools.NewBuffParticle(buffname);
        PlayBuffParticleInfo bpi = new PlayBuffParticleInfo(go);
        Transform parent = null;
        
        // The three Fx names map to the actor's preset anchors, an empty name maps to the actor's
        // own transform, and any other name maps to a child found by name under this object.
        switch (fixedname)
        {
            case "Fx-Top": parent = mActor.mFxTop; break;
            case "Fx-Mid": parent = mActor.mFxMid; break;
            case "Fx-Feet": parent = mActor.mFxFeet; break;
            case "": parent = mActor.Self_Tf; break;
            default: parent = HelperTools.FindChildTransform(Self_TF, fixedname); break;
        }
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        StartCoroutine("WaiteStopBuffPartile", bpi);
    }

    private IEnumerator WaiteStopBuffPartile(PlayBuffParticleInfo bp)
    {
        yield return new WaitForSeconds(bp.Duration);
        Destroy(bp.BuffParticle);
    }

    private class PlayBuffParticleInfo
    {
        public GameObject BuffParticle;
        public float Duration;

        public PlayBuffParticleInfo(GameObject go)
        {
            BuffParticle = go;
            // Set only here, so every buff effect is destroyed 1.5 seconds after it spawns.
            Duration = 1.5f;
        }
    }
    
    public void InstructMove(Vector3 targetPosi)
    {
        // Wraps a single target in a one-element path.
        List<Vector3> targetList = new List<Vector3>();
        targetList.Add(targetPosi);
        InstructMove(targetList);
    }

    public void InstructMove(List<Vector3> walkPosList)
    {
        // The path is loaded before the switch so the walk behaviour's Start and first Update use
        // it. Init also reports waypoint 1 to the actor before the previous behaviour's OnExit
        // runs.
        mWalkBehivour.Init(walkPosList);
        GoToState(SM_TYPE.SM_Walk);
    }

    public void InstructSkill(int actionID, SHOW_MASTER_SKILL skill, Dictionary<int, Actor> campAActorDict, Dictionary<int, Actor> campBActorDict, System.Action<int, SHOW_SKILL_HIT> hitBehivour)
    {
        mSkillBehivour.Init(actionID, skill, campAActorDict, campBActorDict, hitBehivour);
        GoToState(SM_TYPE.SM_Skill);
    }

    public void InstructDisplay()
    {
        mDisplayBehivour.Init();
        GoToState(SM_TYPE.SM_Display);
    }
    
    /// <summary>切换装备,并回归当前状态</summary>
    public void ChangeEquip(int equipID)
    {
        // Re-entering the current type calls its OnExit and Start again, so the behaviour restarts
        // its animation on the new equipment.
        mAnimationSystem.ChangeEquip(equipID);
        GoToState(mSMType);
    }
    
    public void StateMachineReset()
    {
        // Forces a return to the state behaviour from whatever behaviour is current.
        GoToState(SM_TYPE.SM_State);
    }
}
