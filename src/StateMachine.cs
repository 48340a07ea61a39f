/*
 * Drives one actor's behaviour through six behaviour objects, with only one of them active in
 * mBehivour at a time. Init must run before Unity calls Start, because Start builds the
 * AnimationSystem from the model name and the StateBehivour from the status. Each Update ticks the
 * animation system and then the active behaviour. The Instruct methods configure a behaviour first
 * and then switch to it; a finishing behaviour reports through StateEndCallBack, which may fall
 * back to SM_State before telling the actor. Skill and buff particle effects are spawned and
 * destroyed on timers by coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StateMachine : MonoBehaviour
{
	/// <summary>
	/// Keeps the config together with the spawned object, so the stop coroutine destroys the exact
	/// instance the start coroutine created.
	/// </summary>
	private class PlayParticleInfo
	{
		public SkillParticleConfig.PARTICLE_DATA pd;
		public GameObject go;

		public PlayParticleInfo (SkillParticleConfig.PARTICLE_DATA p)
		{
			pd = p;
		}
	}

	private class PlayBuffParticleInfo
	{
		public GameObject BuffParticle;
		/// <summary>
		/// Set only by the constructor, so every buff effect lives 1.5 s.
		/// </summary>
		public float Duration;

		//初始默认持续1.5秒
		public PlayBuffParticleInfo (GameObject go)
		{
			BuffParticle = go;
			Duration = 1.50f;
		}
	}

	public GameObject Self_GO;
	public Transform Self_TF;

	private Actor mActor;

	private BehivourInterface mBehivour;
	private AnimationSystem mAnimationSystem;
	private string mModleName;
	private ACTOR_STATUS mStatus;

	private StateBehivour mStateBehivour;
	private SkillBehivour mSkillBehivour;
	private ActionBehivour mActionBehivour;
	private DisplayBehivour mDisplayBehivour;
	private WalkBehivour mWalkBehivour;
	private FantasticBehivour mFantasticBehivour;

	public SM_TYPE mSMType;
	/// <summary>
	/// Left at SM_Null by the three-argument Init, which Start turns into SM_State.
	/// </summary>
	private SM_TYPE mStartSMType;

	/// <summary>
	/// Parent for skill particles that are not attached to a socket; it must be assigned before any
	/// such particle spawns.
	/// </summary>
	public GameObject mBattleParent;

	void Awake ()
	{
		Self_GO = gameObject;
		Self_TF = transform;
	}

	void Start ()
	{
		mAnimationSystem = new AnimationSystem (this, animation, mModleName);
		mStateBehivour = new StateBehivour (this, mAnimationSystem, Self_TF, mStatus);
		mSkillBehivour = new SkillBehivour (this, mAnimationSystem, Self_TF);
		mActionBehivour = new ActionBehivour (this, mAnimationSystem, Self_TF);
		mDisplayBehivour = new DisplayBehivour (this, mAnimationSystem, Self_TF);
		mWalkBehivour = new WalkBehivour (this, mAnimationSystem, Self_TF);
		mFantasticBehivour = new FantasticBehivour (this, mAnimationSystem, Self_TF);
		if (mStartSMType == SM_TYPE.SM_Null) {
			mStartSMType = SM_TYPE.SM_State;
		}
		// ChangeState is used instead of GoToState because no behaviour exists yet, and calling
		// OnExit on a null mBehivour would throw.
		ChangeState (mStartSMType);
	}

	public void Init (Actor actor, string modelName, ACTOR_STATUS status)
	{
		mActor = actor;
		mModleName = modelName;
		mStatus = status;
	}

	public void Init (Actor actor, string modelName, ACTOR_STATUS status, SM_TYPE startSMType)
	{
		Init (actor, modelName, status);
		mStartSMType = startSMType;
	}

	/// <summary>
	/// Depends on Start having created both objects, so Update must not run before Start.
	/// </summary>
	void Update ()
	{
		mAnimationSystem.Update ();

		mBehivour.Update ();
	}

	private void GoToState (SM_TYPE targetType)
	{
		mBehivour.OnExit ();
		ChangeState (targetType);
	}

	private void ChangeState (SM_TYPE targetType)
	{
		// A type with no case here, such as SM_Null, leaves the old behaviour in place while
		// mSMType still changes and Start runs again on that behaviour.
		switch (targetType) {
		case SM_TYPE.SM_State:
			mBehivour = mStateBehivour;
			break;
		case SM_TYPE.SM_Skill:
			mBehivour = mSkillBehivour;
			break;
		case SM_TYPE.SM_Walk:
			mBehivour = mWalkBehivour;
			break;
		case SM_TYPE.SM_Action:
			mBehivour = mActionBehivour;
			break;
		case SM_TYPE.SM_Display:
			mBehivour = mDisplayBehivour;
			break;
		case SM_TYPE.SM_Fantastic:
			mBehivour = mFantasticBehivour;
			break;
		}
		mSMType = targetType;
		mBehivour.Start ();
	}

	public void StateEndCallBack (SM_TYPE type)
	{
		// Action, Skill, Display and Fantastic return to SM_State; State and Walk remain the
		// active behaviour.
		switch (type) {
		case SM_TYPE.SM_State:
			break;
		case SM_TYPE.SM_Walk:
			break;
		case SM_TYPE.SM_Action:
			GoToState (SM_TYPE.SM_State);
			break;
		case SM_TYPE.SM_Skill:
			GoToState (SM_TYPE.SM_State);
			break;
		case SM_TYPE.SM_Display:
			GoToState (SM_TYPE.SM_State);
			break;
		case SM_TYPE.SM_Fantastic:
			GoToState (SM_TYPE.SM_State);
			break;
		}
		// The actor is told only after the transition, so for those four types CheckHeroState
		// already reports SM_State.
		mActor.StateEndCallBack (type);
	}

	public void AnimEventCallBack ()
	{
		mBehivour.ReceiveAnimEvent ();
	}

	public void AnimEndCallBack ()
	{
		mBehivour.ReceiveAnimEnd ();
	}

	public void PlaySkillParticle (SkillParticleConfig.PARTICLE_DATA pd)
	{
		PlayParticleInfo ppi = new PlayParticleInfo (pd);
		// The string form of StartCoroutine passes ppi as its single argument.
		StartCoroutine ("WaiteStartPartile", ppi);
	}

	private IEnumerator WaiteStartPartile (PlayParticleInfo ppi)
	{
		// The spawn waits pd.time; the lifetime pd.duration is counted from the spawn. With time
		// 0.5 and duration 2, the effect is gone 2.5 s after the call.
		yield return new WaitForSeconds (ppi.pd.time);
		Transform tf = Self_TF.FindChildTransform (ppi.pd.socketName);
		ppi.go = HelperTools.NewSkillParticle (ppi.pd.particle);
		if (ppi.pd.attach) {
			ppi.go.transform.parent = tf;
			ppi.go.transform.localPosition = ppi.pd.offset;
			ppi.go.transform.localEulerAngles = Vector3.zero;
		} else {
			// The offset is rotated by the actor's facing. With an offset of (0,0,1) and the actor
			// yawed 90°, the effect appears 1 unit along +X from the socket.
			ppi.go.transform.position = tf.position + Self_TF.rotation * ppi.pd.offset;
			ppi.go.transform.parent = mBattleParent.transform;
		}
		StartCoroutine ("WaiteStopPartile", ppi);
	}

	private IEnumerator WaiteStopPartile (PlayParticleInfo ppi)
	{
		yield return new WaitForSeconds (ppi.pd.duration);
		Destroy (ppi.go);
	}

	public void PlayBuffParticle (string buffname, string fixedname)
	{
        GameObject go = HelperTools.NewBuffParticle(buffname);
        PlayBuffParticleInfo bp = new PlayBuffParticleInfo(go);

        Transform tempTF=null;
		// Three anchor names map to the actor's fixed effect points and an empty name maps to the
		// actor's root; any other name is looked up as a child transform.
		switch (fixedname) {
			case "Fx-Top" :
				tempTF=mActor.mFxTop;
				break;
			case "Fx-Mid" :
				tempTF=mActor.mFxMid ;
				break;
			case "Fx-Feet" :
				tempTF=mActor.mFxFeet;
				break;										
			case "" :
				tempTF=mActor.Self_Tf;
				break;
			default:			
				tempTF = Self_TF.FindChildTransform (fixedname);
				break;
		}
        // Zeroing the local pose after parenting puts the effect exactly on the anchor.
        go.transform.parent = tempTF;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localPosition = Vector3.zero;

        StartCoroutine("WaiteStopBuffPartile", bp);
	}

    private IEnumerator WaiteStopBuffPartile(PlayBuffParticleInfo bp)
    {
        yield return new WaitForSeconds(bp.Duration);
        Destroy(bp.BuffParticle);
    }

	/// <summary>
	/// Init runs before GoToState, so the behaviour's Start already sees the new target.
	/// </summary>
	public void InstructMove (Vector3 targetPosi)
	{
		mWalkBehivour.Init (targetPosi);
		GoToState (SM_TYPE.SM_Walk);
	}

	public void InstructSkill (int actionID, BATTLE_CAMP camp, SHOW_HERO_SKILL skill, Dictionary<int, Actor> campAActorDict, Dictionary<int, Actor> campBActorDict, System.Action<int, SHOW_SKILL_HIT> hitBehivour)
	{
		mSkillBehivour.Init (actionID, camp, skill, campAActorDict, campBActorDict, hitBehivour);
		GoToState (SM_TYPE.SM_Skill);
	}

	public void InstructAction (AB_TYPE abType)
	{
		mActionBehivour.Init (abType);
		GoToState (SM_TYPE.SM_Action);
	}

	public void InstructState (SB_TYPE sbType)
	{
		mStateBehivour.Init (sbType);
		GoToState (SM_TYPE.SM_State);
	}

	public void InstructDisplay ()
	{
		mDisplayBehivour.Init ();
		GoToState (SM_TYPE.SM_Display);
	}

	public void InstructFantastic (FB_TYPE fbType)
	{
		mFantasticBehivour.Init (fbType);
		GoToState (SM_TYPE.SM_Fantastic);
	}

	public bool CheckHeroState (SM_TYPE state)
	{
		return mSMType == state;
	}

	/// <summary>
	/// Passes through OnExit and Start even when already in SM_State, which restarts the state
	/// behaviour.
	/// </summary>
	public void StateMachineReset ()
	{
		GoToState (SM_TYPE.SM_State);
	}

	public void ReceiveCloseRangeAttackEvent ()
	{
		mActor.ReceiveCloseRangeAttackEvent ();
	}

}
