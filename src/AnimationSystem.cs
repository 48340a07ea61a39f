/*
 * Plays a hero's legacy Animation clips and times the events configured for each clip.
 * PlayAnimation resets a run timer and loads that clip's event list. Update, which its owner must
 * call every frame, fires AnimEventCallBack as each event time passes. Clips flagged as once-only
 * report AnimEndCallBack when the timer reaches their length, but only after all their events have
 * fired; looping clips never report an end.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationSystem {
	private string SHOW_IDLE_ANIM = "Idle2";
	private string FIGHT_IDLE_ANIM = "Idle1";
	private string HURT_ANIM = "Hurt";
	private string DIE_ANIM = "Die";
	private string MOVE_ANIM = "Move";
	private string STUN_ANIM = "Stun";
	public Animation Anim;
	private Dictionary<string, AnimEventConfig.HERO_ANIM_EVENT> mAnimEventDict;
	private StateMachine mStateMachine;
	/// <summary>
	/// A copy of the current clip's events. Update fires them in list order and stops at the first
	/// one not yet due, so the list must be sorted by Time.
	/// </summary>
	private List<ANIM_EVENT> mCurAnimEventList;
	private bool mHasAnimEvent = false;
	private float mAnimRunTime;
	private bool mIsAnimOnce = false;
	private float mAnimLength;
	private int mDoEventIndex = 0;
	
	public AnimationSystem(StateMachine stateMachine, Animation anim, string modelName)
	{
		mStateMachine = stateMachine;
		Anim = anim;
		mAnimEventDict = AnimEventConfig.GetHeroAnimEvent(modelName);
		AnimInit();
	}
	
	private void AnimInit()
	{
		mCurAnimEventList = new List<ANIM_EVENT>();
		mHasAnimEvent = false;
		mIsAnimOnce = false;
	}
	
	public void Update()
	{
		mAnimRunTime += Time.deltaTime;
		if(mHasAnimEvent)
		{
			while(mDoEventIndex < mCurAnimEventList.Count)
			{
				ANIM_EVENT animEvent = mCurAnimEventList[mDoEventIndex];
				if(mAnimRunTime < animEvent.Time)
				{
					break;
				}
				DoAnimEvent();
				mDoEventIndex++;
			}
			if(mDoEventIndex < mCurAnimEventList.Count)
			{
				return;
			}
		}
		if(mIsAnimOnce && mAnimRunTime >= mAnimLength)
		{
			DoAnimEnd();
		}
	}
	private void DoAnimEvent()
	{
		mStateMachine.AnimEventCallBack();
	}	
	private void DoAnimEnd()
	{
		mHasAnimEvent = false;
		mIsAnimOnce = false;
		mDoEventIndex = 0;
		mStateMachine.AnimEndCallBack();
	}
	//////////////////////////////////////////////////////////////////
	// animation function
	public void PlayAnimation(string name)
	{
		PlayAnimation(name, 0);
	}
	public void PlayAnimation(string name, float time)
	{
		mHasAnimEvent = mAnimEventDict.ContainsKey(name);
		mCurAnimEventList.Clear();
		if(mHasAnimEvent)
		{
			mCurAnimEventList.AddRange(mAnimEventDict[name].EventList);
		}
		// time shortens the reported length: a 1.5 s clip played with time 0.2 reports its end
		// after 1.3 s. mIsAnimOnce is not changed here; each public wrapper sets it after this
		// call.
		mAnimLength = Anim[name].length - time;
		mAnimRunTime = 0;
		mDoEventIndex = 0;
		Anim.CrossFade(name, 0.2f);
	}
	public void PlayAnimation_Attack(string name)
	{
		PlayAnimation(name);
		mIsAnimOnce = true;
	}
	public void PlayAnimation_OnceShowIdle()
	{
		PlayAnimation(SHOW_IDLE_ANIM, 0.2f);
		mIsAnimOnce = true;
	}
	public void PlayAnimation_OnceFightIdle()
	{
		PlayAnimation(FIGHT_IDLE_ANIM, 0.2f);
		mIsAnimOnce = true;
	}
	public void PlayAnimation_ShowIdle()
	{
		PlayAnimation(SHOW_IDLE_ANIM);
		
		mIsAnimOnce = false;
	}
	public void PlayAnimation_FightIdle()
	{
		PlayAnimation(FIGHT_IDLE_ANIM);
		mIsAnimOnce = false;
	}
	public void PlayAnimation_Move()
	{
		PlayAnimation(MOVE_ANIM);
		mIsAnimOnce = false;
	}
	public void PlayAnimation_Hurt()
	{
		PlayAnimation(HURT_ANIM);
		mIsAnimOnce = true;
	}
	public void PlayAnimation_Die()
	{
		AnimationState anim = Anim[DIE_ANIM];
		
		PlayAnimation(DIE_ANIM);
		mIsAnimOnce = true;
	}
	public void PlayAnimation_Stun()
	{
		PlayAnimation(STUN_ANIM);
		mIsAnimOnce = false;
	}
	public void PlayAnimation_Revive()
	{
		// Revive plays the looping fight idle clip, so it never reports an end.
		PlayAnimation(FIGHT_IDLE_ANIM);
		mIsAnimOnce = false;
	}
}
