/*
 * Drives the create-character screen through a state machine that Update advances. After a short
 * delay it slides the side, centre and top panels in, and it slides them out again once
 * CC_CreateCharFinish is called. While the panels are in, the button handlers change the preview
 * model's sex, weapon, armour and name. Init must be called first: it re-enables the component and
 * enters StartState, which sets defaults and chains straight into the timed wait. The preview
 * model lives in mMaster under CreateCharPos and is rebuilt whenever sex or armour changes, while
 * a weapon change is applied to the existing model.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class M_CC_CreateCharScript : MonoBehaviour
{
    #region [enum Define]
    /// <summary>
    /// StartState and InState chain onward at once, WaiteState and OutState advance after 0.8 s in
    /// Update, and SelectState waits for CC_CreateCharFinish.
    /// </summary>
    private enum SHOW_STATE
    {
        ReadyState = 0,
            StartState = 1,
            WaiteState = 2,
            InState = 3,
            SelectState = 4,
            OutState = 5,
            OverState = 6,
    }

    private enum UI_INOUT_TYPE
    {
        Null = 0,
            In = 1, 
            Out = 2,
    }
    #endregion

    #region [UI Define]
    /// <summary>
    /// Parent of the preview model, which sits at its local origin, so rotating this object turns
    /// the model.
    /// </summary>
    public GameObject CreateCharPos;
    
    public UIBaseTweenPos CC_Left;
    public UIBaseTweenPos CC_Right;
    public UIBaseTweenPos CC_Center;
    public UIBaseTweenPos CC_TopCenter;

    /// <summary>
    /// Icon slots, indexed like mWeaponList and mArmourList; StartStateInit fills the first four of
    /// each.
    /// </summary>
    public List<UISprite> CC_WeaponList;
    public List<UISprite> CC_ArmourList;

    public UISprite CC_Male;
    public UISprite CC_Female;

    /// <summary>
    /// Markers moved onto the parent of the chosen icon slot.
    /// </summary>
    public GameObject CC_WeaponSelected;
    public GameObject CC_ArmourSelected;

    public UILabel CC_Name;
    #endregion

    #region [Parameters]
    private SHOW_STATE mShowState;
    private bool mIsMale = false;

    /// <summary>
    /// Indexes into mWeaponList and mArmourList, not equipment IDs; for example mWeaponIndex 2
    /// means weapon ID 8.
    /// </summary>
    private int mWeaponIndex;
    private int mArmourIndex;

    /// <summary>
    /// Last name produced by ChangeMasterName, compared with the label to tell whether the user has
    /// typed over it.
    /// </summary>
    private string mName;

    private UI_INOUT_TYPE CC_InOutType = UI_INOUT_TYPE.Null;

    private MasterActor mMaster;

    /// <summary>
    /// Both ID lists need at least four entries for the loop in StartStateInit.
    /// </summary>
    private List<int> mWeaponList = new List<int>()
    {
        4,7,8,11
    };

    private List<int> mArmourList = new List<int>()
    {
        1002, 1003, 1004, 1005
    };

    private float mShowTime = 0f;
    #endregion

    #region FunctionResponse

    public void CC_StartBtnResponse()
    {
        // An empty name is ignored; only the name and the current sex are passed on, not the
        // equipment indexes.
        string name = CC_Name.text;
        if (name != string.Empty)
        {
            UIMain.instance.CC_CreateCharResponse(name, mIsMale);
        }
    }

    public void CC_SelectEquipBtnResponse(int equipType, int index)
    {
        if (equipType == 0)
        {
            // equipType 0 selects a weapon; any other value is treated as armour.
            ChangeMasterWeapon(index);
        }
        else
        {
            ChangeMasterArmour(index);
        }
    }

    public void CC_SexBtnResponse(bool isMale)
    {
        ChangeMasterSex(isMale);
    }

    public void CC_RandomBtnResponse()
    {
        ChangeMasterName();
    }

    public void CC_RotaMasterModel(float axis)
    {
        // Rotates about the Y axis by the negated amount in degrees, so the input's sign is
        // reversed.
        CreateCharPos.transform.Rotate(0, -axis, 0);
    }

    public void CC_CreateCharFinish()
    {
        ChangeShowState(SHOW_STATE.OutState);
    }
    #endregion

    #region Response to Main Program call

    #endregion

    void Start()
    {
    }

    public void Init()
    {
        // Re-enables the component so Update runs the state machine again.
        this.enabled = true;
        mWeaponIndex = 0;
        mArmourIndex = 0;
        ChangeShowState(SHOW_STATE.StartState);
    }

    void Update()
    {
        ShowStateUpdate();
    }

    private void ShowStateUpdate()
    {
        switch (mShowState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.StartState:
                break;
            case SHOW_STATE.WaiteState:
                // At 60 fps roughly 49 frames pass before the total exceeds 0.8 and the panels
                // slide in.
                mShowTime += Time.deltaTime;
                if (mShowTime > 0.8f)
                {
                    ChangeShowState(SHOW_STATE.InState);
                }
                break;
            case SHOW_STATE.InState:
                break;
            case SHOW_STATE.SelectState:
                break;
            case SHOW_STATE.OutState:
                mShowTime += Time.deltaTime;
                if (mShowTime > 0.8f)
                {
                    ChangeShowState(SHOW_STATE.OverState);
                }
                break;
            case SHOW_STATE.OverState:
                break;
        }
    }

    private void ChangeShowState(SHOW_STATE targetState)
    {
        // The state is stored before the entry code runs, so an entry method that chains onward
        // (StartState to WaiteState, InState to SelectState) is not overwritten afterwards.
        mShowState = targetState;
        switch (targetState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.StartState:
                StartStateInit();
                break;
            case SHOW_STATE.WaiteState:
                WaiteStateInit();
                break;
            case SHOW_STATE.InState:
                InStateInit();
                break;
            case SHOW_STATE.SelectState:
                break;
            case SHOW_STATE.OutState:
                OutStateInit();
                break;
            case SHOW_STATE.OverState:
                OverStateInit();
                break;
        }
    }

    private void StartStateInit()
    {
        CC_Left.gameObject.SetActive(true);
        CC_Right.gameObject.SetActive(true);
        CC_Center.gameObject.SetActive(true);
        CC_TopCenter.gameObject.SetActive(true);

        mWeaponIndex = 0;
        mArmourIndex = 0;

        // Setting false first makes ChangeMasterSex(true) see a change, so it replaces any
        // previous model and sets the sex sprites.
        mIsMale = false;
        ChangeMasterSex(true);
        // Called explicitly because ChangeMasterSex only renames when the label still matches
        // mName.
        ChangeMasterName();

        // Icons are resolved with mIsMale, which is true at this point.
        for (int i = 0; i < 4; i++)
        {
            int WeaponID = mWeaponList[i];
            int ArmourID = mArmourList[i];

            CC_WeaponList[i].spriteName = DataProcessing.GetEquipIcon(EquipConfig.EquipDict[WeaponID], mIsMale);
            CC_ArmourList[i].spriteName = DataProcessing.GetEquipIcon(EquipConfig.EquipDict[ArmourID], mIsMale);
        }        
        ChangeShowState(SHOW_STATE.WaiteState);
    }

    private void WaiteStateInit()
    {
        mShowTime = 0;
    }

    private void InStateInit()
    {
        
        // Panels tween in before input switches to create-character mode and the state moves to
        // SelectState.
        CC_PanelInOut(true);
        MainInputManager.instance.ChangeToCreateChar();
        ChangeShowState(SHOW_STATE.SelectState);
    }

    private void OutStateInit()
    {
        CC_PanelInOut(false);
        // The timer is reset here so the 0.8 s OutState wait covers the 0.45 s slide-out.
        mShowTime = 0;
    }

    private void OverStateInit()
    {
        
    }

    /// <summary>
    /// Moves the four panels between on-screen and off-screen positions over 0.45 s with ease-in;
    /// isIn picks the direction.
    /// </summary>
    private void CC_PanelInOut(bool isIn)
    {
        Vector3 originPosLeft = Vector3.zero;
        Vector3 targetPosLeft = Vector3.zero;
        Vector3 originPosRight = Vector3.zero;
        Vector3 targetPosRight = Vector3.zero;
        Vector3 originPosCenter = Vector3.zero;
        Vector3 targetPosCenter = Vector3.zero;
        Vector3 originPosTop = Vector3.zero;
        Vector3 targetPosTop = Vector3.zero;
 
        // In: left and right drop from y 800 to 0, the centre rises from -650 to -384 and the top
        // falls from 600 to 345; Out uses the same pairs reversed.
        if (isIn)
        {
            CC_InOutType = UI_INOUT_TYPE.In;
            originPosLeft = new Vector3(100, 800, 0);
            targetPosLeft = new Vector3(100, 0, 0);
            originPosRight = new Vector3(-100, 800, 0);
            targetPosRight = new Vector3(-100, 0, 0);
            originPosCenter = new Vector3(0, -650, 0);
            targetPosCenter = new Vector3(0, -384, 0);
            originPosTop = new Vector3(0, 600, 0);
            targetPosTop = new Vector3(0, 345, 0);
        }
        else 
        {
            CC_InOutType = UI_INOUT_TYPE.Out;
            originPosLeft = new Vector3(100, 0, 0);
            targetPosLeft = new Vector3(100, 800, 0);
            originPosRight = new Vector3(-100, 0, 0);
            targetPosRight = new Vector3(-100, 800, 0);
            originPosCenter = new Vector3(0, -384, 0);
            targetPosCenter = new Vector3(0, -650, 0);
            originPosTop = new Vector3(0, 345, 0);
            targetPosTop = new Vector3(0, 600, 0);
        }

        CC_Left.Begin(originPosLeft, targetPosLeft, 0.45f, UIBaseTween.Method.EaseIn);
        CC_Right.Begin(originPosRight, targetPosRight, 0.45f, UIBaseTween.Method.EaseIn);
        CC_Center.Begin(originPosCenter, targetPosCenter, 0.45f, UIBaseTween.Method.EaseIn);
        // The top panel tweens only when CheckShowBind returns true; otherwise it keeps its
        // current position.
        if (GameMain.instance.CheckShowBind() == true)
        {
            CC_TopCenter.Begin(originPosTop, targetPosTop, 0.45f, UIBaseTween.Method.EaseIn);
        }
    }

    #region SetMaster
    private void ChangeMasterSex(bool isMale)
    {
        // An unchanged sex does nothing, so repeated presses neither rebuild the model nor rename.
        if (mIsMale != isMale)
        {
            mIsMale = isMale;
            if (mMaster != null)
            {
                UnityEngine.Object.Destroy(mMaster.Self_Go);
                mMaster = null;
            }
            if (mIsMale)
            {
                CC_Male.spriteName = "sex_selected";
                CC_Female.spriteName = "sex_select_Female";
            }
            else
            {
                CC_Male.spriteName = "sex_select";
                CC_Female.spriteName = "sex_selected_Female";
            }
            mMaster = CreateMasterModel(mWeaponIndex, mArmourIndex, mIsMale);
            // The name is replaced only if the label still shows the last generated one; a name
            // the user typed is kept.
            if (mName == CC_Name.text)
            {
                ChangeMasterName();
            }
        }
    }

    private void ChangeMasterName()
    {
        mName = NameConfig.GetMasterName(mIsMale);
        CC_Name.text = mName;
    }

    private void ChangeMasterArmour(int armourIndex)
    {
        if (armourIndex != mArmourIndex)
        {
            mArmourIndex = armourIndex;
            // Armour is applied by destroying the model and building a new one with the new armour
            // ID.
            if (mMaster != null)
            {
                UnityEngine.Object.Destroy(mMaster.Self_Go);
                mMaster = null;
            }
            mMaster = CreateMasterModel(mWeaponIndex, mArmourIndex, mIsMale);
        }
        // The marker is moved even when the index is unchanged.
        CC_ArmourSelected.transform.localPosition = CC_ArmourList[armourIndex].transform.parent.localPosition;
    }
    private void ChangeMasterWeapon(int weaponIndex)
    {
        if (weaponIndex != mWeaponIndex)
        {
            mWeaponIndex = weaponIndex;
            int WeaponID = mWeaponList[mWeaponIndex];
            // The weapon is swapped on the existing model instead of rebuilding it.
            mMaster.ChangeEquip(WeaponID);
        }
        CC_WeaponSelected.transform.localPosition = CC_WeaponList[weaponIndex].transform.parent.localPosition;
    }

    /// <summary>
    /// Looks up the IDs by index, gets a new actor from GameMain, stores it in mMaster and also
    /// returns it.
    /// </summary>
    private MasterActor CreateMasterModel(int weaponIndex, int armourIndex, bool isMale)
    {
        int WeaponID = mWeaponList[weaponIndex];
        int ArmourID = mArmourList[armourIndex];

        mMaster = GameMain.instance.NewMaster(0, ArmourID, WeaponID, isMale, ACTOR_STATUS.Normal);

        // Zero local position and rotation put the model exactly at CreateCharPos.
        mMaster.transform.parent = CreateCharPos.transform;
        mMaster.transform.localPosition = Vector3.zero;
        mMaster.transform.localEulerAngles = Vector3.zero;

        return mMaster;
    }
    #endregion
}
