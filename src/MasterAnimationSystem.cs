/*
 * Plays a master's animation clips and turns their playback time into callbacks on the state
 * machine. ReflashAnimation binds nine fixed clip names to clips from the male or female list,
 * chosen by the equip's config, and loads that equip's timed events. PlayAnimation crossfades to a
 * clip and resets a timer. Update, called every frame, fires each event as the timer passes its
 * time, and for play-once clips it reports the end when the timer reaches the clip length.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MasterAnimationSystem
{
    public Animation Anim;
    private Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT> mAnimEventDict;
    private MasterStateMachine mStateMachine;
    private bool mIsMale;
    /// <summary>
    /// Events of the clip now playing. mDoEventIndex points at the next event not yet fired.
    /// </summary>
    private List<ANIM_EVENT> mCurAnimEventList;

    private bool mHasAnimEvent;
    private float mAnimRunTime;
    private bool mIsAnimOnce;
    private float mAnimLength;
    private int mDoEventIndex;

    public MasterAnimationSystem(MasterStateMachine stateMachine, Animation anim, int equipID, bool isMale)
    {
        mStateMachine = stateMachine;
        Anim = anim;
        mIsMale = isMale;
        mCurAnimEventList = new List<ANIM_EVENT>();
        ReflashAnimation(equipID);
    }

    #region AnimationRelact

    private string MOVE_ANIM = "Move";
    private string JUMP_ANIM = "Jump";
    private string STUN_ANIM = "Stun";
    private string DIE_ANIM = "Die";
    private string FIGHT_IDLE_ANIM = "FightIdle";
    private string SHOW_IDLE_ANIM = "ShowIdle";
    private string SKILL1_ANIM = "Skill1";
    private string SKILL2_ANIM = "Skill2";
    private string SKILL3_ANIM = "Skill3";

    public void ReflashAnimation(int EquipID)
    {
        // The named clips are removed before the new set is added, so running this again for
        // another equip replaces them instead of adding a second set.
        if (Anim.GetClipCount() > 0)
        {
            Anim.RemoveClip(MOVE_ANIM);
            Anim.RemoveClip(JUMP_ANIM);
            Anim.RemoveClip(STUN_ANIM);
            Anim.RemoveClip(DIE_ANIM);
            Anim.RemoveClip(FIGHT_IDLE_ANIM);
            Anim.RemoveClip(SHOW_IDLE_ANIM);
            Anim.RemoveClip(SKILL1_ANIM);
            Anim.RemoveClip(SKILL2_ANIM);
            Anim.RemoveClip(SKILL3_ANIM);
        }

        List<AnimationClip> animList;
        if (mIsMale)
        {
            animList = GameMain.instance.MasterAnimList_Male;
        }
        else
        {
            animList = GameMain.instance.MasterAnimList_Female;
        }

        mAnimEventDict = AnimEventConfig.GetMasterAnimEvent(EquipID, mIsMale);
        // Each config field is an index into the chosen gender's clip list.
        MasterAnimConfig.MASTER_ANIM animConfig = MasterAnimConfig.MasterAnimDict[EquipID];
        AnimationClip animClip = animList[animConfig.Jump];
        Anim.AddClip(animClip, JUMP_ANIM);
        animClip = animList[animConfig.Move];
        Anim.AddClip(animClip, MOVE_ANIM);
        animClip = animList[animConfig.Stun];
        Anim.AddClip(animClip, STUN_ANIM);
        animClip = animList[animConfig.Die];
        Anim.AddClip(animClip, DIE_ANIM);
        animClip = animList[animConfig.FightIdle];
        Anim.AddClip(animClip, FIGHT_IDLE_ANIM);
        animClip = animList[animConfig.ShowIdle];
        Anim.AddClip(animClip, SHOW_IDLE_ANIM);
        animClip = animList[animConfig.Skill1];
        Anim.AddClip(animClip, SKILL1_ANIM);
        animClip = animList[animConfig.Skill2];
        Anim.AddClip(animClip, SKILL2_ANIM);
        animClip = animList[animConfig.Skill3];
        Anim.AddClip(animClip, SKILL3_ANIM);
    }

    public void Update()
    {
        mAnimRunTime += Time.deltaTime;

        if (mHasAnimEvent)
        {
            // Events fire in list order, and several can fire in one frame. The loop stops at the
            // first event whose time is still ahead, so the list has to be sorted by Time.
            while (mDoEventIndex < mCurAnimEventList.Count)
            {
                ANIM_EVENT curEvent = mCurAnimEventList[mDoEventIndex];
                if (mAnimRunTime < curEvent.Time)
                {
                    break;
                }
                DoAnimEvent();
                mDoEventIndex++;
            }

            // While events remain, the end check is skipped, so a play-once clip reports its end
            // only after all its events have fired.
            if (mDoEventIndex < mCurAnimEventList.Count)
            {
                return;
            }
        }

        // Only play-once clips report an end. Looping clips run until another clip is played.
        if (mIsAnimOnce)
        {
            if (mAnimRunTime >= mAnimLength)
            {
                DoAnimEnd();
            }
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

    public void PlayAnimation(string name)
    {
        PlayAnimation(name, 0);
    }

    public void PlayAnimation(string name, float time)
    {
        // mIsAnimOnce is left untouched here. Each wrapper below sets it right after this call.
        mHasAnimEvent = mAnimEventDict.ContainsKey(name);
        mCurAnimEventList.Clear();
        if (mHasAnimEvent)
        {
            mCurAnimEventList.AddRange(mAnimEventDict[name].EventList);
        }
        // The start offset shortens the time until the end callback. For example, a 1.5 second
        // clip played with 0.2 reports its end after 1.3 seconds.
        mAnimLength = Anim[name].length - time;
        mAnimRunTime = 0;
        mDoEventIndex = 0;
        // The previous clip blends into this one over 0.2 seconds.
        Anim.CrossFade(name, 0.2f);
    }

    public void PlayAnimation_Skill(string name)
    {
        PlayAnimation(name);
        mIsAnimOnce = true;
    }

    public void PlayAnimation_Move()
    {
        PlayAnimation(MOVE_ANIM);
        mIsAnimOnce = false;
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

    /// <summary>
    /// Replace Idle Anim Before Play
    /// </summary>
    public void PlayAnimation_OnceShowIdle()
    {
        // The 0.2 offset makes the end callback arrive 0.2 seconds before the clip's full length,
        // the same span as the crossfade.
        PlayAnimation(SHOW_IDLE_ANIM, 0.2f);
        mIsAnimOnce = true;
    }

    /// <summary>
    /// Replace Idle Anim Before Play
    /// </summary>
    public void PlayAnimation_OnceFightIdle()
    {
        PlayAnimation(FIGHT_IDLE_ANIM, 0.2f);
        mIsAnimOnce = true;
    }

    public void PlayAnimation_Jump()
    {
        PlayAnimation(JUMP_ANIM);
        mIsAnimOnce = true;
    }

    public void PlayAnimation_Stun()
    {
        PlayAnimation(STUN_ANIM);
        mIsAnimOnce = false;
    }

    public void PlayAnimation_Die()
    {
        PlayAnimation(DIE_ANIM);
        mIsAnimOnce = true;
    }

    #endregion

    public void ChangeEquip(int equipID)
    {
        ReflashAnimation(equipID);
    }
}
