/*
 * Drives how one battle hero is shown during a single action. An owner passes in a
 * SHOW_HERO_ACTION, and Update then moves through a private ACTION_STATE sequence one stage per
 * frame: passives before, heal or move buffs, the skill, damage or stun buffs, passives after,
 * round over, then end. It pauses in the skill and run-away stages until the StateMachine
 * component reports back through StateEndCallBack. Hit, buff, state and energy data become
 * StateMachine instructions, particle objects held in mBuffDict, and events raised through the
 * public Delegate_ fields. Init must run before Start, and ReceiveHeroInitData after it, because
 * it writes to the Machine that Start creates.
 */
using UnityEngine;
using System.Collections.Generic;

public class Actor : MonoBehaviour {
	public GameObject Self_Go;
	public Transform Self_Tf;

	/// <summary>
	/// The three effect anchors are looked up by child name in Awake. They are used to place
	/// continuous buff effects, and Fx-Top is also the hurt-number anchor for hero types 3 and
	/// above.
	/// </summary>
	[HideInInspector]
	public Transform mFxTop;
	[HideInInspector]
	public Transform mFxMid;
	[HideInInspector]
	public Transform mFxFeet;
	/// <summary>
	/// Created in Start, not assigned in the Inspector. Every animation, particle and skill
	/// instruction goes through it, and it reports finished skills and run-aways back through
	/// StateEndCallBack.
	/// </summary>
	public StateMachine Machine;
	
	/// <summary>
	/// NomalState means idle between actions; ActionState makes Update advance mActionState every
	/// frame.
	/// </summary>
	enum ACTOR_STATE
	{
		NomalState = 0,
		ActionState = 1,
	}
	/// <summary>
	/// Stages are numbered in the order ActionStateUpdate walks them. RunAwayState is a separate
	/// path that is entered directly and left only through DipsoseRunAwayEnd, which goes to
	/// EndState.
	/// </summary>
	enum ACTION_STATE
	{
		BeforePassiveState = 0,	//前置被动
		BuffHotState = 1,		//buff:hot or move
		ActionState = 2,		//技能
		BuffDotState = 3,		//buff:dot or stun
		AfterPassiveState = 4,	//后置被动
		RoundOverState = 5,		//回合结束状态
		RunAwayState = 6,		//逃跑
		EndState = 7,			//状态机一次运作结束
	}
	private int mID;
	private string mModelName;
	private ACTOR_STATUS mStatus;
	
	private ACTOR_STATE mActorState;
	///////////////////////////////////////////////////////
	// init param
	private Dictionary<int, Actor> mCampAActorDcit;
	private Dictionary<int, Actor> mCampBActorDcit;
	private MasterActor mCampAMasterActor;
	private MasterActor mCampBMasterActor;
	/// <summary>
	/// mSet and mCamp identify this hero in every UI event it raises.
	/// </summary>
	private int mSet;
	private BATTLE_CAMP mCamp;
	private int mHeroType;
	private long mFullHp;
	/// <summary>
	/// Energy at or above this shows the ready effect: with a threshold of 100, energy 100 shows it
	/// and 99 hides it.
	/// </summary>
	private int mEnergyThreshold;
	private bool mIsTaunt;
	private bool mIsAlive;
	private int mActionID;
	/// <summary>
	/// A marker created at the hero's original local pose while the hero is taunting. It is
	/// replaced on each SetHeroTalent call and destroyed on death.
	/// </summary>
	private GameObject mPosiSeat;

	
	private GameObject mBattleParent;
	/// <summary>
	/// Captured in DisposeHeroInitData, so it records the pose at init time, not at Awake.
	/// </summary>
	private Vector3 OrginalPosi;
	private Quaternion OrginalQuater;
	///////////////////////////////////////////////////////
	// action param
	private SHOW_HERO_ACTION mHeroAction;
	
	private ACTION_STATE mActionState;
	private HERO_STATE_TYPE mHeroState;

	/// <summary>
	/// Maps a buff number to its continuous particle object, at most one per number, so a buff
	/// received again keeps its existing effect.
	/// </summary>
	private Dictionary<int, GameObject> mBuffDict = new Dictionary<int, GameObject>();
	/// <summary>
	/// These hold the highest action ID applied so far for HP, energy and state. Updates with a
	/// lower ID are dropped and equal IDs are applied. For example, after action 7, an HP value
	/// from action 5 is ignored but another one from action 7 is shown. Init resets all three to 0.
	/// </summary>
	private int mHpActionID;
	private int mEnergyActionID;
	private int mStateActionID;
	//////////////////////////////////////////////////////
	//UI param
	private bool IsEnergyParticleShow;
	private GameObject HeroEnergyParticle;
	/// <summary>
	/// Each outgoing hook is raised only when a subscriber is set; with no subscriber the event is
	/// simply dropped.
	/// </summary>
	public System.Action<int, SHOW_SKILL_HIT> Delegate_SendShowSkillHitReceive;
    public System.Action Delegate_SendMasterHeroActionFinish;
	public System.Action<SHOW_UI_HERO_INIT_DATA> Delegate_UISendHeroInitData;
	public System.Action<int, BATTLE_CAMP, int, int> Delegate_UIShowHeroAddition;
	public System.Action<int, BATTLE_CAMP, long, long> Delegate_UISendHeroBloodData;
	public System.Action<SHOW_UI_HURT_INFO, GameObject> Delegate_UISendHeroHurtData;
	public System.Action<SHOW_UI_SKILLTIPS_INFO> Delegate_UISendHeroSkillTips;
	public System.Action<int, BATTLE_CAMP, int> Delegate_UISendHeroEnergyData;
	public System.Action<int, BATTLE_CAMP> Delegate_UISendHeroDie;
	public System.Action<int, BATTLE_CAMP> Delegate_UISendHeroRevive;

	void Awake()
	{
		// Its own object and transform are cached first because TransformInit looks up the effect
		// anchors under Self_Tf.
		Self_Go = gameObject;
		Self_Tf = transform;
		TransformInit();
	}
	void Start()
	{
		// Machine is added here rather than in Awake, so Init must already have supplied
		// mModelName and mStatus before the first frame starts.
		Machine = Self_Go.AddComponent<StateMachine>();
		Machine.Init(this, mModelName, mStatus);
		mActorState = ACTOR_STATE.NomalState;
	}
	public void Init(int id, string modelName, ACTOR_STATUS status)
	{
		mID = id;
		mModelName = modelName;
		mStatus = status;
	}
	private void TransformInit()
	{
		mFxTop = Self_Tf.Find("Fx-Top");
		mFxMid = Self_Tf.Find("Fx-Mid");
		mFxFeet = Self_Tf.Find("Fx-Feet");
	}
	void Update()
	{
		// Only ActionState does any work. In NomalState the actor waits for the next
		// ReceiveShowHeroAction.
		switch(mActorState)
		{
			case ACTOR_STATE.NomalState:
				break;
			case ACTOR_STATE.ActionState:
				ActionStateUpdate();
				break;
		}
	}

	/// <summary>
	/// Resumes the two stages that wait on the StateMachine: a finished skill moves on to
	/// BuffDotState, and a finished run-away moves to EndState. Other state machine types are
	/// ignored here.
	/// </summary>
	public void StateEndCallBack(SM_TYPE type)
	{
		switch(type)
		{
			case SM_TYPE.SM_Skill:
				DisposeSkillActionEnd();
				break;
			case SM_TYPE.SM_Fantastic:
				DipsoseRunAwayEnd();
				break;
		}
	}
	public void ReceiveHeroInitData(SHOW_UI_HERO_INIT_DATA InitData, Dictionary<int, Actor> campAActorDict, Dictionary<int, Actor> campBActorDict, MasterActor campAMasterActor, MasterActor campBMasterActor, GameObject battleParent)
	{
		DisposeHeroInitData(InitData, campAActorDict, campBActorDict, campAMasterActor, campBMasterActor, battleParent);
	}
	public bool CheckHeroNormalState()
	{
		return mActorState == ACTOR_STATE.NomalState;
	}
	public bool CheckHeroIsTaunt()
	{
		return mIsTaunt;
	}
	public bool CheckHeroIsAlive()
	{
		return mIsAlive;
	}
	public void ReceiveShowHeroAction(SHOW_HERO_ACTION action)
	{
		DisposeShowHeroAction(action);
	}
	/// <summary>
	/// Uses action ID 0. The resulting hits update a receiver's HP or energy only while that
	/// receiver has seen no higher action ID.
	/// </summary>
	public void ReceiveHeroBeginPassive(List<SHOW_HERO_SKILL> passiveList)
	{
		DisposeHeroPassive(0, passiveList);
	}
	public void InstructHitReceive(int actionID, SHOW_HIT_RECEIVER hitReceiver, SKILL_TYPE skillType)
	{
		DisposeHitReceive(actionID, hitReceiver, skillType);
	}
	public void ReceiveShowAddition(int type, int pct)
	{
		DisposeHeroShowAddition(type, pct);
	}
	/// <summary>
	/// Resets only the StateMachine. The actor's own fields keep their values until the next
	/// ReceiveHeroInitData.
	/// </summary>
	public void ActorReset()
	{
		Machine.StateMachineReset();
	}
	private void DisposeHeroInitData(SHOW_UI_HERO_INIT_DATA InitData, Dictionary<int, Actor> campAActorDict, Dictionary<int, Actor> campBActorDict, MasterActor campAMasterActor, MasterActor campBMasterActor, GameObject battleParent)
	{
		// Machine must already exist here, so this works only after Start has added it.
		mBattleParent = battleParent;
		Machine.mBattleParent = battleParent;	//状态机

		mCampAActorDcit = campAActorDict;
		mCampBActorDcit = campBActorDict;
		mCampAMasterActor = campAMasterActor;
		mCampBMasterActor = campBMasterActor;
		mSet = InitData.Set;
		mCamp = InitData.Camp;
		mHeroType = InitData.HeroType;
		mFullHp = InitData.FullHp;
		mEnergyThreshold = InitData.EnergyThreshold;
		mIsTaunt = InitData.IsTaunt;
		// Init marks the hero alive and in the Normal state, and resets the three action-ID guards
		// so that any ID from 0 upward is accepted again.
		mIsAlive = true;
		OrginalPosi = Self_Tf.localPosition;
		OrginalQuater = Self_Tf.localRotation;
		mHeroState = HERO_STATE_TYPE.Normal;
		mHpActionID = 0;
		mEnergyActionID = 0;
		mStateActionID = 0;

		SetHeroTalent(mIsTaunt);
		
		UI_SendHeroInitData(InitData);
	}
	/// <summary>
	/// Destroys any previous seat, then, when taunting, creates a new one under mBattleParent at
	/// the saved pose. mBattleParent and OrginalPosi must be set first, which is why
	/// DisposeHeroInitData calls this only after storing them.
	/// </summary>
	private void SetHeroTalent(bool isTaunt)
	{
		if(mPosiSeat != null)
		{
			Destroy(mPosiSeat);
		}
		if(isTaunt)
		{
			mPosiSeat = HelperTools.NewSceneObj("Sarcasm");
			mPosiSeat.transform.parent = mBattleParent.transform;
			mPosiSeat.transform.localPosition = OrginalPosi;
			mPosiSeat.transform.localRotation = OrginalQuater;
		}
	}
	/// <summary>
	/// A run-away skips every other stage and hands control to the StateMachine. Otherwise the
	/// before-action passives fire immediately in this call, and Update continues from BuffHotState
	/// on the next frame.
	/// </summary>
	private void DisposeShowHeroAction(SHOW_HERO_ACTION heroAction)
	{
		mHeroAction = heroAction;
		mActorState = ACTOR_STATE.ActionState;
		if(heroAction.IsRunAway)
		{
			ChangeActionState(ACTION_STATE.RunAwayState);
		}
		else
		{
			ChangeActionState(ACTION_STATE.BeforePassiveState);
		}
	}
    /// <summary>
    /// Runs the entry work for targetState and then records it. Because mActionState is assigned
    /// last, anything that checks it during the entry work still sees the stage being left.
    /// </summary>
    private void ChangeActionState(ACTION_STATE targetState)
	{
		switch(targetState)
		{
			case ACTION_STATE.BeforePassiveState:
				DisposeHeroPassive(mHeroAction.ActionID, mHeroAction.PassiveBeforeAction);
				break;
			case ACTION_STATE.BuffHotState:
				DisposeHeroBuff(mHeroAction.ActionID, mHeroAction.BuffHot, 1);
				break;
			// Energy is shown before the skill is handed to the StateMachine. The actor then stays
			// in this stage until StateEndCallBack reports SM_Skill.
			case ACTION_STATE.ActionState:
				DisposeHeroEnergy(mHeroAction.Energy, mHeroAction.ActionID);
				DisposeHeroAction(mHeroAction.ActionID, mHeroAction.HeroSkill);
				break;
			case ACTION_STATE.BuffDotState:
				DisposeHeroBuff(mHeroAction.ActionID, mHeroAction.BuffDot, 2);
				break;
			case ACTION_STATE.AfterPassiveState:
				DisposeHeroPassive(mHeroAction.ActionID, mHeroAction.PassiveAfterAction);
				break;
			case ACTION_STATE.RoundOverState:
				DisposeRoundOver(mHeroAction.ActionID, mHeroAction.RoundOver);
				break;
			case ACTION_STATE.RunAwayState:
				DisposeRunAway();
				break;
			case ACTION_STATE.EndState:
				break;
		}
		mActionState = targetState;
	}
    /// <summary>
    /// Advances one stage per frame, so an action takes several frames in addition to the skill
    /// itself. The skill and run-away stages do nothing here and wait for StateEndCallBack instead.
    /// </summary>
    private void ActionStateUpdate()
	{
		switch(mActionState)
		{
			case ACTION_STATE.BeforePassiveState:
				ChangeActionState(ACTION_STATE.BuffHotState);
				break;
			case ACTION_STATE.BuffHotState:
				// A missing skill, or one with no hits, skips the skill stage and goes straight to
				// BuffDotState.
				if(mHeroAction.HeroSkill == null || mHeroAction.HeroSkill.SkillHitList.Count == 0)
				{
					ChangeActionState(ACTION_STATE.BuffDotState);
				}
				else
				{
					ChangeActionState(ACTION_STATE.ActionState);
				}
				break;
			case ACTION_STATE.ActionState:
				break;
			case ACTION_STATE.BuffDotState:
				ChangeActionState(ACTION_STATE.AfterPassiveState);
				break;
			case ACTION_STATE.AfterPassiveState:
				ChangeActionState(ACTION_STATE.RoundOverState);
				break;
			case ACTION_STATE.RoundOverState:
				ChangeActionState(ACTION_STATE.EndState);
				break;
			case ACTION_STATE.RunAwayState:
				break;
			case ACTION_STATE.EndState:
				// EndState lasts one frame after round over, then the actor returns to NomalState
				// and signals that it has finished.
				DisposeStateEnd();
				break;
		}
	}
	/// <summary>
	/// For each passive, plays every action particle of its configured entry on this actor
	/// (ParticleID 0 means none). It then forwards each of the passive's hits through
	/// SendShowSkillHitReceive with the given action ID.
	/// </summary>
	private void DisposeHeroPassive(int actionID, List<SHOW_HERO_SKILL> passiveList)
	{
		for(int i = 0; i < passiveList.Count; i++)
		{
			SHOW_HERO_SKILL passive = passiveList[i];
			SkillConfig.SKILL skillConfig = SkillConfig.SkillDict[passive.SkillID];
			if(skillConfig.ParticleID != 0)
			{
				SkillParticleConfig.SKILL_PARTICLE skillParticle = SkillParticleConfig.SkillParticleDict[skillConfig.ParticleID];
				for(int j = 0; j < skillParticle.ActionParticleList.Count; j++)
				{
					SkillParticleConfig.PARTICLE_DATA particleData = skillParticle.ActionParticleList[j];
					Machine.PlaySkillParticle(particleData);
				}
			}
			for(int j = 0; j < passive.SkillHitList.Count; j++)
			{
				SendShowSkillHitReceive(actionID, passive.SkillHitList[j]);
			}
		}
	}
	/// <summary>
	/// Applies each buff tick's final HP, energy, state and master energy, and shows a hurt number
	/// only when AffactHp is nonzero. The trigger particle plays when TriggerTimes equals times (1
	/// in the BuffHot pass, 2 in the BuffDot pass) or equals 3. So TriggerTimes 3 fires in both
	/// passes, while TriggerTimes 1 fires only in the BuffHot pass.
	/// </summary>
	private void DisposeHeroBuff(int actionID, List<SHOW_BUFF_HDOT> buffList, int times)
	{
		for(int i = 0; i < buffList.Count; i++)
		{
			SHOW_BUFF_HDOT buffData = buffList[i];
			DisposeHeroHp(buffData.FinalHp, actionID);
			DisposeHeroEnergy(buffData.FinalEnergy, actionID);
			if(buffData.AffactHp != 0)
			{
				DisposeHeroBuffAffectHp(buffData.AffactHp);
			}
			DisposeHeroState(buffData.HeroState, actionID);
			DisposeMasterEnergy(buffData.MasterEnergyList, actionID);
			if(buffData.Buff.TriggerTimes == times || buffData.Buff.TriggerTimes == 3)
			{
				Machine.PlayBuffParticle(buffData.Buff.TriggerParticle, buffData.Buff.TriggerFixed);
			}
		}
	}
	/// <summary>
	/// Long-range active skills raise their skill tip at once. Other active skills raise it only
	/// when ReceiveCloseRangeAttackEvent is called. The StateMachine receives
	/// SendShowSkillHitReceive so it can forward each hit.
	/// </summary>
	private void DisposeHeroAction(int actionID, SHOW_HERO_SKILL skill)
	{
		if(skill.IsActiveSkill && skill.IsLongRange)
		{
			UI_SendHeroSkillTips(new SHOW_UI_SKILLTIPS_INFO(mSet, mCamp, skill.SkillID));
		}
		Machine.InstructSkill(actionID, mCamp, skill, mCampAActorDcit, mCampBActorDcit, SendShowSkillHitReceive);
	}
	/// <summary>
	/// hp is the final value after the action, not a change, so the ID check alone decides whether
	/// it is shown.
	/// </summary>
	private void DisposeHeroHp(long hp, int actionID)
	{
		if(actionID >= mHpActionID)
		{
			mHpActionID = actionID;
			UI_SendHeroBloodData(mSet, mCamp, hp, mFullHp);
		}
	}
	/// <summary>
	/// The ready effect is rechecked on every accepted energy update, so energy that falls below
	/// the threshold removes it.
	/// </summary>
	private void DisposeHeroEnergy(int energy, int actionID)
	{
		if(actionID >= mEnergyActionID)
		{
			mEnergyActionID = actionID;
			UI_SendHeroEnergyData(mSet, mCamp, energy);
			ShowHideHeroEnergyParticle(energy >= mEnergyThreshold);
		}
	}
	private void DisposeHeroState(HERO_STATE_TYPE stateType, int actionID)
	{
		// The ID guard advances even when the state change is skipped, either because the state is
		// unchanged or because the actor is in the skill or run-away stage.
		if(actionID >= mStateActionID)
		{
			mStateActionID = actionID;
			if(mHeroState != stateType && mActionState != ACTION_STATE.ActionState && mActionState != ACTION_STATE.RunAwayState)
			{
				mHeroState = stateType;
				switch(mHeroState)
				{
					case HERO_STATE_TYPE.Normal:
						Machine.InstructState(SB_TYPE.Idle_Type);
						break;
					case HERO_STATE_TYPE.Stun:
						Machine.InstructState(SB_TYPE.Stun_Type);
						break;
					// Dying clears every continuous buff effect, the taunt seat and the energy
					// effect, and marks the hero not alive. Revive in DisposeHeroBehivour sets
					// mIsAlive back to true.
					case HERO_STATE_TYPE.Die:
						Machine.InstructState(SB_TYPE.Die_Type);
						UI_SendHeroDie(mSet, mCamp);
						DisposeDieStateEnd();
						break;
				}
			}
		}
	}
	private void DisposeHeroSkillAffectHp(SHOW_HIT_RECEIVER hitReceiver)
	{
        // ShowTips 5, 6 and 7 each play a different block particle at Fx-Mid; other values play
        // none. The hit's values are then sent to the UI as a hurt event.
        switch (hitReceiver.ShowTips)
		{
		case 5:
				Machine.PlayBuffParticle("Passive _ block_high", "Fx-Mid");
				break;
			case 6:
				Machine.PlayBuffParticle("Passive _ block_medium", "Fx-Mid");
				break;
			case 7:
				Machine.PlayBuffParticle("Passive _ block_low", "Fx-Mid");
				break;
		}

		SHOW_UI_HURT_INFO hurtInfo = new SHOW_UI_HURT_INFO(mSet, mCamp, hitReceiver.IsSkill, 
		                                                   hitReceiver.AffectValue,
		                                                   hitReceiver.HitProperty,
		                                                   hitReceiver.PropertyX,
		                                                   hitReceiver.ShowTips,
		                                                   hitReceiver.IsMI,
		                                                   hitReceiver.IsDisperse);
		UI_SendHeroHurtData(hurtInfo);
	}
	/// <summary>
	/// Buff ticks are shown as a plain hurt event: not a skill, with no hit property and no tips.
	/// </summary>
	private void DisposeHeroBuffAffectHp(long affectValue)
	{
		SHOW_UI_HURT_INFO hurtInfo = new SHOW_UI_HURT_INFO(mSet, mCamp, false,
		                                                   affectValue,
		                                                   HURT_PROPERTY.Null,
		                                                   0,
		                                                   0,
		                                                   false,
		                                                   false);
		UI_SendHeroHurtData(hurtInfo);
	}
	/// <summary>
	/// Hurt and revive animations play only outside the skill and run-away stages and depend on the
	/// current hero state: hurt only when Normal, revive only when Die, and nothing while stunned.
	/// The revive bookkeeping below runs in every case.
	/// </summary>
	private void DisposeHeroBehivour(HERO_BEHIVOUR_TYPE behivourType)
	{
		if(mActionState != ACTION_STATE.ActionState && mActionState != ACTION_STATE.RunAwayState)
		{
			switch(mHeroState)
			{
				case HERO_STATE_TYPE.Normal:
					if(behivourType == HERO_BEHIVOUR_TYPE.Hurt)
					{
						Machine.InstructAction(AB_TYPE.Hurt_Type);
					}
					break;
				case HERO_STATE_TYPE.Stun:
					break;
				case HERO_STATE_TYPE.Die:
					if(behivourType == HERO_BEHIVOUR_TYPE.Revive)
					{
						Machine.InstructAction(AB_TYPE.Revive_Type);
					}
					break;
			}
		}
		if(behivourType == HERO_BEHIVOUR_TYPE.Revive)
		{
			mIsAlive = true;
			UI_SendHeroRevive(mSet, mCamp);
		}
	}
	/// <summary>
	/// Routes each entry to its camp's master actor. Any camp other than Camp_A goes to camp B, and
	/// an entry whose master is null is dropped.
	/// </summary>
	private void DisposeMasterEnergy(List<SHOW_MASTER_ENERGY> MasterEnergyList, int actionID)
	{
		for(int i = 0; i < MasterEnergyList.Count; i++)
		{
			SHOW_MASTER_ENERGY masterEnergy = MasterEnergyList[i];
			if(masterEnergy.Camp == BATTLE_CAMP.Camp_A)
			{
				if(mCampAMasterActor != null)
				{
					mCampAMasterActor.ReceiveMasterEnergy(masterEnergy, actionID);
				}
			}
			else
			{
				if(mCampBMasterActor != null)
				{
					mCampBMasterActor.ReceiveMasterEnergy(masterEnergy, actionID);
				}
			}
		}
	}
	/// <summary>
	/// The steps run in this order: HP or energy first, then buff removals before additions, then
	/// state, behaviour and triggered passives. Because removals come first, a buff removed and
	/// re-added in the same hit gets a new continuous effect.
	/// </summary>
	private void DisposeHitReceive(int actionID, SHOW_HIT_RECEIVER hitReceiver, SKILL_TYPE skillType)
	{
		switch(skillType)
		{
			// Damage hits also forward master energy and heals do not. RecoverEnergy takes
			// FinalValue as the new energy, converted to int.
			case SKILL_TYPE.Physics:
			case SKILL_TYPE.Magic:
				DisposeHeroHp(hitReceiver.FinalValue, actionID);
				DisposeHeroSkillAffectHp(hitReceiver);
				DisposeMasterEnergy(hitReceiver.MasterEnergyList, actionID);
				break;
			case SKILL_TYPE.Treat:
				DisposeHeroHp(hitReceiver.FinalValue, actionID);
				DisposeHeroSkillAffectHp(hitReceiver);
				break;
			case SKILL_TYPE.RecoverEnergy:
				DisposeHeroEnergy((int)hitReceiver.FinalValue, actionID);
				break;
		}

		for(int i = 0; i < hitReceiver.RemoveBuffList.Count; i++)
		{
			int buffNo = hitReceiver.RemoveBuffList[i];
			if(mBuffDict.ContainsKey(buffNo))
			{
				GameObject buffParticle = mBuffDict[buffNo];
				DestroyContinueParticle(buffParticle);
				mBuffDict.Remove(buffNo);
			}
		}

		for(int i = 0; i < hitReceiver.ReceiveBuffList.Count; i++)
		{
			int buffNo = hitReceiver.ReceiveBuffList[i];
			BuffConfig.BUFF buffConfig = BuffConfig.BuffDict[buffNo];
			// The start particle plays on every receipt, even when the continuous effect already
			// exists.
			if(buffConfig.StartParticle != string.Empty)
			{
				Machine.PlayBuffParticle(buffConfig.StartParticle, buffConfig.StartFixed);
			}
			if(!mBuffDict.ContainsKey(buffNo))
			{
				if(buffConfig.ContinueParticle != string.Empty)
				{
					GameObject go = HelperTools.NewBuffParticle(buffConfig.ContinueParticle);
					Transform targetFx = null;
					// ContinueFixed picks the anchor. The three named anchors use the cached
					// transforms, an empty name uses the hero root, and any other name is searched
					// for among the children.
					switch(buffConfig.ContinueFixed)
					{
						case "Fx-Top":
							targetFx = mFxTop;
							break;
						case "Fx-Mid":
							targetFx = mFxMid;
							break;
						case "Fx-Feet":
							targetFx = mFxFeet;
							break;
						case "":
							targetFx = Self_Tf;
							break;
						default:
							targetFx = HelperTools.FindChildTransform(Self_Tf, buffConfig.ContinueFixed);
							break;
					}
					go.transform.parent = targetFx;
					go.transform.localPosition = Vector3.zero;
					mBuffDict.Add(buffNo, go);
				}
			}
		}
		DisposeHeroState(hitReceiver.HeroState, actionID);
		DisposeHeroBehivour(hitReceiver.HeroBehivour);
		DisposeHeroPassive(actionID, hitReceiver.HeroPassiveList);
	}
	/// <summary>
	/// Removes expired buff effects, then applies the round-end energy and state under the same
	/// action-ID guards.
	/// </summary>
	private void DisposeRoundOver(int actionID, SHOW_ROUND_OVER roundOver)
	{
		for(int i = 0; i < roundOver.RemoveBuffList.Count; i++)
		{
			int buffNo = roundOver.RemoveBuffList[i];
			if(mBuffDict.ContainsKey(buffNo))
			{
				GameObject buffParticle = mBuffDict[buffNo];
				DestroyContinueParticle(buffParticle);
				mBuffDict.Remove(buffNo);
			}
		}
		DisposeHeroEnergy(roundOver.Energy, actionID);
		DisposeHeroState(roundOver.HeroState, actionID);
	}
	private void DisposeRunAway()
	{
		Machine.InstructFantastic(FB_TYPE.RunAway_Type);
	}
	private void DisposeStateEnd()
	{
		// The actor returns to NomalState before notifying, so a listener can start the next
		// action from inside the callback without it being overwritten.
		mActorState = ACTOR_STATE.NomalState;
		SendMasterHeroActionFinish();
	}
	private void DisposeDieStateEnd()
	{
		mIsAlive = false;
		// Each effect is destroyed with a one-second delay. The dictionary is cleared only after
		// the loop, because it cannot be changed while being enumerated.
		var enumerator = mBuffDict.GetEnumerator();
		while(enumerator.MoveNext())
		{
			GameObject go = enumerator.Current.Value;
			DestroyContinueParticle(go);
		}
		mBuffDict.Clear();
		DestroyContinueParticle(mPosiSeat);
		ShowHideHeroEnergyParticle(false);
	}
	private void DisposeSkillActionEnd()
	{
		ChangeActionState(ACTION_STATE.BuffDotState);
	}
	private void DipsoseRunAwayEnd()
	{
		ChangeActionState(ACTION_STATE.EndState);
	}
	private void DisposeHeroShowAddition(int type, int pct)
	{
		UI_SendHeroAddition(mSet, mCamp, type, pct);
	}
	/// <summary>
	/// Creates the effect under the hero root when the value changes from false to true, and
	/// destroys it when it changes from true to false. Repeating the current value does nothing.
	/// </summary>
	private void ShowHideHeroEnergyParticle(bool isShow)
	{
		if(IsEnergyParticleShow != isShow)
		{
			IsEnergyParticleShow = isShow;
			if(isShow)
			{
				HeroEnergyParticle = HelperTools.NewSceneObj("Hero_Skill_ready");
				HeroEnergyParticle.transform.parent = Self_Tf;
				HeroEnergyParticle.transform.localPosition = Vector3.zero;
			}
			else
			{
				DestroyContinueParticle(HeroEnergyParticle);
			}
		}
	}
	/// <summary>
	/// Stops emission on every particle component under go, then destroys the object after one
	/// second so particles already emitted can finish. A null object is ignored, which covers a
	/// missing seat or energy effect.
	/// </summary>
	private void DestroyContinueParticle(GameObject go)
	{
		if(go == null)
		{
			return;
		}
		ParticleSystem[] particleList = go.GetComponentsInChildren<ParticleSystem>();
		for(int i = 0; i < particleList.Length; i++)
		{
			particleList[i].Stop();
		}
		ParticleEmitter[] emitterList = go.GetComponentsInChildren<ParticleEmitter>();
		for(int i = 0; i < emitterList.Length; i++)
		{
			emitterList[i].emit = false;
		}
		Destroy(go, 1);
	}
	//external function

	public void ReceiveCloseRangeAttackEvent()
	{
		// Raises the skill tip for the current action's skill when that skill is active.
		// DisposeHeroAction raises the tip up front only for long-range skills.
		if(mHeroAction.HeroSkill.IsActiveSkill)
		{
			UI_SendHeroSkillTips(new SHOW_UI_SKILLTIPS_INFO(mSet, mCamp, mHeroAction.HeroSkill.SkillID));
		}
	}
	public void SendShowSkillHitReceive(int actionID, SHOW_SKILL_HIT showSkillHit)
	{
		if (Delegate_SendShowSkillHitReceive != null)
			Delegate_SendShowSkillHitReceive(actionID, showSkillHit);
	}
    private void SendMasterHeroActionFinish()
    {
        if (Delegate_SendMasterHeroActionFinish != null)
        {
            Delegate_SendMasterHeroActionFinish();
        }
    }
    //ui call back
	private void UI_SendHeroInitData(SHOW_UI_HERO_INIT_DATA data)
	{
		if(Delegate_UISendHeroInitData != null)
		{
			Delegate_UISendHeroInitData(data);
		}
	}
	private void UI_SendHeroAddition(int set, BATTLE_CAMP camp, int type, int pct)
	{
		if(Delegate_UIShowHeroAddition != null)
		{
			Delegate_UIShowHeroAddition(set, camp, type, pct);
		}
	}
	private void UI_SendHeroBloodData(int set, BATTLE_CAMP camp, long hp, long fullHp)
	{
		if(Delegate_UISendHeroBloodData != null)
		{
			Delegate_UISendHeroBloodData(set, camp, hp, fullHp);
		}
	}
	private void UI_SendHeroHurtData(SHOW_UI_HURT_INFO hurtInfo)
	{
		GameObject hurtObj = null;
		// Hero types 3 and above pass their Fx-Top anchor as the hurt display object; lower types
		// pass null.
		if(mHeroType >= 3)
		{
			hurtObj = mFxTop.gameObject;
		}
		if(Delegate_UISendHeroHurtData != null)
		{
			Delegate_UISendHeroHurtData(hurtInfo, hurtObj);
		}
	}
	private void UI_SendHeroSkillTips(SHOW_UI_SKILLTIPS_INFO skillTips)
	{
		if(Delegate_UISendHeroSkillTips != null)
		{
			Delegate_UISendHeroSkillTips(skillTips);
		}
	}
	private void UI_SendHeroEnergyData(int set, BATTLE_CAMP camp, int energy)
	{
		if(Delegate_UISendHeroEnergyData != null)
		{
			Delegate_UISendHeroEnergyData(set, camp, energy);
		}
	}
	private void UI_SendHeroDie(int set, BATTLE_CAMP camp)
	{
		if(Delegate_UISendHeroDie != null)
		{
			Delegate_UISendHeroDie(set, camp);
		}
	}
	private void UI_SendHeroRevive(int set, BATTLE_CAMP camp)
	{
		if(Delegate_UISendHeroRevive != null)
		{
			Delegate_UISendHeroRevive(set, camp);
		}
	}
}
