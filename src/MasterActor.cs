/*
 * Drives a master character in battle: it attaches equipment to bones, owns a MasterStateMachine
 * created in Start, and passes battle messages to it and to listeners. The Receive methods store
 * the camp dictionaries and energy, start skills on the state machine, and send energy to the UI
 * only for Camp_A. Completions come back through StateEndCallBack. It either hands them to
 * InstructCallBackFunc or, for a finished skill, removes the ready effect, returns to the normal
 * state and raises the finish delegate. An unassigned outbound delegate is skipped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MasterActor : MonoBehaviour
{
    public GameObject Self_Go;
    public Transform Self_Tf;
    [HideInInspector]
    public Transform mFxTop;
    [HideInInspector]
    public Transform mFxMid;
    [HideInInspector]
    public Transform mFxFeet;
    public MasterStateMachine Machine;
    private int mPlayerID;
    private int mEquipID;
    private bool mIsMale;
    private ACTOR_STATUS mStatus;
    private List<GameObject> mEquipObjList;

    public Action<SM_TYPE> InstructCallBackFunc;
    public Action<int> WalkPosCallBackFunc;

    #region MasterActionInit

    private enum ACTOR_STATE
    {
        NomalState,
        ActionState,
    }
    /// <summary>
    /// ActionState is set when a master action starts and is cleared only by DisposeSkillActionEnd.
    /// CheckMasterNormalState reads it.
    /// </summary>
    private ACTOR_STATE mActorState;

    private GameObject mBattleParent;
    private Dictionary<int, Actor> mCampAActorDcit;
    private Dictionary<int, Actor> mCampBActorDcit;
    private BATTLE_CAMP mCamp;

    /// <summary>
    /// Highest action ID accepted for energy updates, so that out-of-order updates can be dropped.
    /// </summary>
    private int mEnergyActionID;
    private int mEnergy;
    private SHOW_MASTER_ACTION mMasterAction;
    public GameObject UseEnergyParticle;

    public Action<int, SHOW_SKILL_HIT> Delegate_SendShowSkillHitReceive;
    public Action Delegate_SendMasterHeroActionFinish;
    public Action<int> Delegate_UISendStartMasterEnergy;
    public Action<int> Delegate_UISendMasterEnergy;
    public Action<int> Delegate_UISendUseMasterEnergy;

    #endregion

    private void Awake()
    {
        Self_Go = gameObject;
        Self_Tf = transform;
        TransformInit();
    }

    private void Start()
    {
        // The state machine is built from the values Init stored, so Init has to be called before
        // Start runs.
        Machine = Self_Go.AddComponent<MasterStateMachine>();
        Machine.Init(this, mEquipID, mIsMale, mStatus);
        // The list exists only from this point on, so ChangeEquip and PutOffEquip need Start to
        // have run.
        mEquipObjList = new List<GameObject>();
        PutOnEquip(mEquipID);
    }

    public void Init(int playerID, int equipID, bool isMale, ACTOR_STATUS status)
    {
        mPlayerID = playerID;
        mEquipID = equipID;
        mIsMale = isMale;
        mStatus = status;
    }

    private void TransformInit()
    {
        mFxTop = Self_Tf.Find("Fx-Top");
        mFxMid = Self_Tf.Find("Fx-Mid");
        mFxFeet = Self_Tf.Find("Fx-Feet");
    }

    private void Update()
    {

    }

    private void PutOnEquip(int equipID)
    {
        // Each part is instantiated, parented to the bone named in the config and placed by its
        // local offset and rotation. Each object is recorded so that PutOffEquip can destroy it.
        EquipConfig.EQUIP_SET equipSet = EquipConfig.EquipSetDict[equipID];
        for (int i = 0; i < equipSet.EquipPartList.Count; i++)
        {
            EquipConfig.EQUIP_PART equipPart = equipSet.EquipPartList[i];
            GameObject go = HelperTools.NewEquipObj(equipPart.Model);
            Transform parentTF = HelperTools.FindChildTransform(Self_Tf, equipPart.Bone);
            go.transform.parent = parentTF;
            go.transform.localPosition = equipPart.Offset;
            go.transform.localEulerAngles = equipPart.Rotation;
            mEquipObjList.Add(go);
        }
    }

    private void PutOffEquip()
    {
        for (int i = 0; i < mEquipObjList.Count; i++)
        {
            Destroy(mEquipObjList[i]);
        }
        mEquipObjList.Clear();
    }

    public void StateEndCallBack(SM_TYPE type)
    {
        // An assigned instruct callback takes over every state end, and the default skill handling
        // below is skipped.
        if (InstructCallBackFunc != null)
        {
            InstructCallBackFunc.Invoke(type);
            return;
        }

        switch (type)
        {
            case SM_TYPE.SM_Skill:
                DisposeSkillActionEnd();
                break;
            default:
                break;
        }
    }

    public void WalkPosCallBack(int step)
    {
        if (WalkPosCallBackFunc != null)
        {
            WalkPosCallBackFunc.Invoke(step);
        }
    }

    public void ChangeEquip(int equipID)
    {
        // The state machine is told first. Then the old equipment objects are destroyed and the
        // new set is attached.
        Machine.ChangeEquip(equipID);
        mEquipID = equipID;
        PutOffEquip();
        PutOnEquip(equipID);
    }

    /// <summary>
    /// For TargetFind Use, Not Master
    /// </summary>
    public bool CheckMasterNormalState()
    {
        return mActorState == ACTOR_STATE.NomalState;
    }

    /* ------------------------------ MasterInfo -------------------------------- */

    public void ReceiveMasterInitData(SHOW_UI_MASTER_INIT_DATA InitData, Dictionary<int, Actor> campAActorDict, Dictionary<int, Actor> campBActorDict, GameObject battleParent)
    {
        DisposeMasterInitData(InitData, campAActorDict, campBActorDict, battleParent);
    }

    public void ReceiveShowMasterAction(SHOW_MASTER_ACTION action)
    {
        DisposeShowMasterAction(action);
    }

    public void ReceiveMasterEnergy(SHOW_MASTER_ENERGY energy, int actionID)
    {
        DisposeMasterEnergy(energy, actionID);
    }

    public void ReceiveUseMasterEnergy(int energy, int actionID)
    {
        DisposeUseMasterEnergy(energy, actionID);
    }

    public void ActorReset()
    {
        Machine.StateMachineReset();
    }

    private void DisposeMasterInitData(SHOW_UI_MASTER_INIT_DATA InitData, Dictionary<int, Actor> campAActorDict, Dictionary<int, Actor> campBActorDict, GameObject battleParent)
    {
        mBattleParent = battleParent;
        Machine.mBattleParent = battleParent;
        mCampAActorDcit = campAActorDict;
        mCampBActorDcit = campBActorDict;
        mCamp = InitData.Camp;
        mEnergy = InitData.Energy;

        // Only Camp_A's starting energy is sent to the UI.
        if (mCamp == BATTLE_CAMP.Camp_A)
        {
            UI_SendStartMasterEnergy(mEnergy);
        }
    }

    private void DisposeShowMasterAction(SHOW_MASTER_ACTION masterAction)
    {
        mMasterAction = masterAction;
        mActorState = ACTOR_STATE.ActionState;
        DisposeMasterAction();
    }

    private void DisposeMasterAction()
    {
        Machine.InstructSkill(mMasterAction.ActionID, mMasterAction.MasterSkill, mCampAActorDcit, mCampBActorDcit, SendShowSkillHitReceive);
    }

    private void DisposeSkillActionEnd()
    {
        ShowHideUseMasterEnergy(false);
        mActorState = ACTOR_STATE.NomalState;
        SendMasterHeroActionFinish();
    }

    private void DisposeMasterEnergy(SHOW_MASTER_ENERGY energy, int actionID)
    {
        // An update whose ID is lower than the last accepted one is ignored, while an equal ID
        // passes. For example, once ID 7 is stored, an update for ID 5 is dropped and one for ID 7
        // replaces the energy.
        if (mCamp == BATTLE_CAMP.Camp_A && actionID >= mEnergyActionID)
        {
            mEnergyActionID = actionID;
            mEnergy = energy.Energy;
            UI_SendMasterEnergy(mEnergy);
        }
    }

    private void DisposeUseMasterEnergy(int energy, int actionID)
    {
        if (mCamp == BATTLE_CAMP.Camp_A)
        {
            // This sets the ID without comparing it, so any later energy update with a smaller ID
            // is rejected.
            mEnergyActionID = actionID;
            mEnergy = energy;
            UI_SendUseMasterEnergy(mEnergy);
        }
        // The ready effect is shown for either camp. DisposeSkillActionEnd removes it.
        ShowHideUseMasterEnergy(true);
    }

    private void ShowHideUseMasterEnergy(bool isShow)
    {
        if (isShow)
        {
            // Each show spawns a new effect and overwrites the reference, so the hide branch can
            // remove only the latest one.
            UseEnergyParticle = HelperTools.NewSceneObj("Master_Skill_ready");
            UseEnergyParticle.transform.parent = Self_Tf;
            UseEnergyParticle.transform.localPosition = Vector3.zero;
        }
        else
        {
            DestroyContinueParticle(UseEnergyParticle);
        }
    }

    private void DestroyContinueParticle(GameObject go)
    {
        // A null reference, such as hiding before any show, returns without doing anything.
        if (go == null)
        {
            return;
        }
        // Emission is stopped on both the current and the legacy particle components before the
        // delayed destroy. Particles already emitted can then play out during the second before
        // the object is removed.
        ParticleSystem[] psArray = go.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < psArray.Length; i++)
        {
            psArray[i].Stop();
        }
        ParticleEmitter[] peArray = go.GetComponentsInChildren<ParticleEmitter>();
        for (int i = 0; i < peArray.Length; i++)
        {
            peArray[i].emit = false;
        }
        Destroy(go, 1f);
    }

    #region About Hero Action

    public void SendShowSkillHitReceive(int actionID, SHOW_SKILL_HIT showSkillHit)
    {
        if (Delegate_SendShowSkillHitReceive != null)
        {
            Delegate_SendShowSkillHitReceive.Invoke(actionID, showSkillHit);
        }
    }

    private void SendMasterHeroActionFinish()
    {
        if (Delegate_SendMasterHeroActionFinish != null)
        {
            Delegate_SendMasterHeroActionFinish.Invoke();
        }
    }


    public void UI_SendStartMasterEnergy(int energy)
    {
        if (Delegate_UISendStartMasterEnergy != null)
        {
            Delegate_UISendStartMasterEnergy.Invoke(energy);
        }
    }

    public void UI_SendMasterEnergy(int energy)
    {
        if (Delegate_UISendMasterEnergy != null)
        {
            Delegate_UISendMasterEnergy(energy);
        }
    }

    public void UI_SendUseMasterEnergy(int energy)
    {
        if (Delegate_UISendUseMasterEnergy != null)
        {
            Delegate_UISendUseMasterEnergy(energy);
        }
    }
    #endregion
}
