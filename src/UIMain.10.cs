/*
 * Drives the leader (LD) equipment screen and the shared equipment-selection (ES) screen. Both
 * screens slide in and out with position tweens, and the tween-finished callbacks read state
 * stored before the tween starts (LD_Step, ES_OpenReason, ES_InOutType) to choose the next action,
 * so that state must be set before LD_PanelInOut or ES_PanelInOut is called. Tapping a slot on the
 * leader screen hides it and opens the select screen filtered to that slot's type. Picking an item
 * stores ES_SelectedID; once the select screen has slid out, the leader screen returns and applies
 * the change locally and to the server. The select screen fills per-type lists of owned weapons,
 * spawns one icon per listed item, sorts them by level or a stat, and lays them out in a grid that
 * fits the screen width.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public partial class UIMain : MonoBehaviour {

    #region UI 玩家领导界面

    /// <summary>
    /// 更改领导Icon
    /// </summary>
    private void LD_SetEquipIcon(EquipConfig.EQUIP equip, C_Weapon weapon)
    {
        // The icon sprite depends on the player's gender. The level shown is the level of the
        // owned weapon instance, not of the config entry.
        string iconName = DataProcessing.GetEquipIcon(equip, mPlayerInfo.IsMale);
        int lv = weapon.LV;
        // Each of the six slot types has its own icon sprite and level label, named LD_0 and LD_2
        // to LD_6. Any other equip type matches no case, so nothing changes. The level badge is
        // shown by activating the label's parent object.
        switch (equip.Type)
        {
            case EQUIP_TYPE.Artifact:
                LD_0Equip.spriteName = iconName;
                LD_0EquipLvLabel.transform.parent.gameObject.SetActive(true);
                LD_0EquipLvLabel.text = lv.ToString();
                break;
            case EQUIP_TYPE.Necklace:
                LD_2Equip.spriteName = iconName;
                LD_2EquipLvLabel.transform.parent.gameObject.SetActive(true);
                LD_2EquipLvLabel.text = lv.ToString();
                break;
            case EQUIP_TYPE.Shoe:
                LD_3Equip.spriteName = iconName;
                LD_3EquipLvLabel.transform.parent.gameObject.SetActive(true);
                LD_3EquipLvLabel.text = lv.ToString();
                break;
            case EQUIP_TYPE.Armour:
                LD_4Equip.spriteName = iconName;
                LD_4EquipLvLabel.transform.parent.gameObject.SetActive(true);
                LD_4EquipLvLabel.text = lv.ToString();
                break;
            case EQUIP_TYPE.SecondWeapon:
                LD_5Equip.spriteName = iconName;
                LD_5EquipLvLabel.transform.parent.gameObject.SetActive(true);
                LD_5EquipLvLabel.text = lv.ToString();
                break;
            case EQUIP_TYPE.Ring:
                LD_6Equip.spriteName = iconName;
                LD_6EquipLvLabel.transform.parent.gameObject.SetActive(true);
                LD_6EquipLvLabel.text = lv.ToString();
                break;
        }
    }

    /// <summary>
    /// 领导界面返回键事件响应
    /// </summary>
    private void LD_BackResponse()
    {
        // Runs the state change first, then marks the step as Close_Step before the slide-out, so
        // that LD_TweenPosInOutOver closes the panel and reports it when the tween finishes.
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
        LD_Step = LD_STEP.Close_Step;
        LD_PanelInOut(false);
    }

    /// <summary>
    /// 领导界面装备按钮事件响应
    /// </summary>
    private void LD_EquipItemClickResponse(EQUIP_TYPE equipType)
    {
        // While the player is in a stage, equipment cannot be changed: the player sees script text
        // 46 as an alert and the panel stays where it is.
        if (GameData.instance.IsPlayerInStage())
        {
            EnterGameAlert(ScriptConfig.GetText(46));
        }
        else
        {
            // The slot type is stored so EnterLDSelectPanel can choose the matching filter after
            // the slide-out tween. Select_Step makes the tween-finished handler open the select
            // screen.
            LD_SelectEquipType = equipType;
            LD_Step = LD_STEP.Select_Step;
            LD_PanelInOut(false);
        }
    }

    /// <summary>
    /// 领导界面位置缓动动画结束事件响应
    /// </summary>
    private void LD_TweenPosInOutOver()
    {
        // Only the slide-out completion does anything. Detail_Step does nothing here, because that
        // step is finished by the select screen's own tween handler.
        switch (LD_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                switch (LD_Step)
                {
                    case LD_STEP.Close_Step:
                        LD_ClosePanel();
                        ReceivePanelOutEvent();
                        break;
                    case LD_STEP.Detail_Step:
                        break;
                    case LD_STEP.Select_Step:
                        // Hides the leader parts and turns off game input before the select screen
                        // slides in over the same area.
                        LD_TemporaryLeave();
                        EnterLDSelectPanel();
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// 改变领导装备
    /// </summary>
    private void LD_ChangeLeaderEquip(int equipID)
    {
        // -1 means nothing to change. An ID that is already in any equipped slot is also ignored,
        // so picking the current item is a no-op with no server message.
        if (equipID == -1)
            return;
        if (mPlayerInfo.Weapons.EquippedIDs.Contains(equipID))
            return;
        // The data is updated first because LD_EquipedDict[newEquip.Type] must already hold the
        // new weapon when the icon and level are set on the next line.
        LD_ChangeEquipData(equipID);
        EquipConfig.EQUIP newEquip = EquipConfig.EquipDict[equipID];
        LD_SetEquipIcon(EquipConfig.EquipDict[equipID], LD_EquipedDict[newEquip.Type]);
        LD_ReflashLeaderData();
        // Recomputes leader data and battle power after GameData has refreshed the equip
        // properties in LD_ChangeEquipData. The model is checked last.
        UpdateTopRightBattlePower(true);
        LD_CheckChangeModel(equipID);
    }

    /// <summary>
    /// 改变装备数据
    /// </summary>
    private void LD_ChangeEquipData(int equipID)
    {
        // Uses the first owned weapon whose ItemID equals equipID. EquippedIDs is indexed by
        // (int)EQUIP_TYPE, and 0 in a slot means that slot is empty.
        var weapons = mPlayerInfo.Weapons.Weapons;
        EquipConfig.EQUIP newEquip = EquipConfig.EquipDict[equipID];
        C_Weapon newWeapon = null;
        for (int i = 0; i < weapons.Count; i++)
        {
            var w = weapons[i];
            if (w.ItemID == equipID)
            {
                newWeapon = w;
                break;
            }
        }
        // For an occupied slot, the previously equipped weapon is unflagged and its dictionary
        // entry is replaced. For an empty slot a new entry is added. This keeps LD_EquipedDict
        // holding exactly one weapon per filled slot.
        if (mPlayerInfo.Weapons.EquippedIDs[(int)newEquip.Type] != 0)
        {
            C_Weapon oldWeapon = LD_EquipedDict[newEquip.Type];
            oldWeapon.Equipped = false;
            mPlayerInfo.Weapons.EquippedIDs[(int)newEquip.Type] = 0;
            LD_EquipedDict[newEquip.Type] = newWeapon;
        }
        else
        {
            LD_EquipedDict.Add(newEquip.Type, newWeapon);
        }
        // The flag and the slot ID are set only after the old weapon has been cleared, so exactly
        // one weapon per slot ends up flagged as equipped.
        newWeapon.Equipped = true;
        mPlayerInfo.Weapons.EquippedIDs[(int)newEquip.Type] = equipID;
        GameData.instance.ReflashEquipProperty();
        
        // Local state is updated before the request is sent. Nothing here waits for or handles a
        // reply.
        NetSender.instance.SEND_WEAPON_EQUIP(equipID);
    }

    /// <summary>
    /// 判断是否/更改模型
    /// </summary>
    private void LD_CheckChangeModel(int equipID)
    {
        EquipConfig.EQUIP newEquip = EquipConfig.EquipDict[equipID];
        // Armour changes the body model, so the actor is destroyed and rebuilt with the new
        // armour's model and whatever second weapon is currently equipped. A second weapon is
        // swapped on the existing actor. Other slot types leave the model unchanged.
        if (newEquip.Type == EQUIP_TYPE.Armour)
        {
            Destroy(LD_MasterActor.Self_Go);
            int wpID = mPlayerInfo.Weapons.EquippedIDs[(int)EQUIP_TYPE.SecondWeapon];
            LD_ShowLeaderModel(mPlayerInfo.ID, wpID, mPlayerInfo.IsMale, newEquip.Model);
        }
        else if (newEquip.Type == EQUIP_TYPE.SecondWeapon)
        {
            LD_MasterActor.ChangeEquip(equipID);
        }
    }

    /// <summary>
    /// 领导界面临时离开
    /// </summary>
    private void LD_TemporaryLeave()
    {
        // Turns off game input so that drag input meant for the select screen does not rotate the
        // leader model behind it.
        LD_LeftPart.gameObject.SetActive(false);
        LD_RightPart.gameObject.SetActive(false);
        MainInputManager.instance.CloseGameInput();
    }

    /// <summary>
    /// 领导界面临时返回
    /// </summary>
    private void LD_TemporaryReturn()
    {
        LD_LeftPart.gameObject.SetActive(true);
        LD_RightPart.gameObject.SetActive(true);
        // -2 is the value ES_BackResponse stores when the select screen is left without a choice.
        // Any other value is passed on, and LD_ChangeLeaderEquip then ignores -1 and IDs that are
        // already equipped.
        if (ES_SelectedID != -2)
        {
            LD_ChangeLeaderEquip(ES_SelectedID);
            LD_ReflashLeaderData();
            UpdateTopRightBattlePower(true);
        }
        // Slides the leader screen back in and restores view input, so dragging again rotates the
        // model through LD_InputViewStateResponse.
        LD_PanelInOut(true);
        MainInputManager.instance.ChangeToView();
    }

    /// <summary>
    /// 领导界面实例化Master
    /// </summary>
    private void LD_ShowLeaderModel(int playerID, int equipID, bool isMale, string Model)
    {
        // The new master actor is parented to SinglePosi with zero local position and rotation, so
        // it always stands at that anchor facing its default direction. The reference is kept for
        // later equipment swaps, rotation and destruction.
        LD_MasterActor = GameMain.instance.NewMaster(playerID, equipID, isMale, Model, ACTOR_STATUS.Normal);
        LD_MasterActor.transform.parent = SinglePosi.transform;
        LD_MasterActor.transform.localPosition = Vector3.zero;
        LD_MasterActor.transform.localEulerAngles = Vector3.zero;
    }

    /// <summary>
    /// 领导界面属性显示响应
    /// </summary>
    /// <param name="attribute">Attribute.</param>
    private void LD_AttributeResponse(int attribute)
    {
        EnterAttributeTipLeader(attribute);
    }

    /// <summary>
    /// 领导界面返回按钮方法
    /// </summary>
    private void LD_BackBtnFunc()
    {
        LD_BackResponse();
    }

    /// <summary>
    /// 领导界面装备方法
    /// </summary>
    private void LD_EqiupItemFunc(EQUIP_TYPE equipType)
    {
        LD_EquipItemClickResponse(equipType);
    }

    /// <summary>
    /// 领导界面位置缓动回调
    /// </summary>
    private void LD_TweenPosFunc()
    {
        LD_TweenPosInOutOver();
    }

    /// <summary>
    /// 输入视图移动响应
    /// </summary>
    /// <param name="axis">Axis.</param>
    private void LD_InputViewStateResponse(float axis)
    {
        // Axis input turns the model around its Y axis; the sign is flipped so the model turns
        // opposite to the axis value. Input that arrives while no model exists is ignored.
        if (LD_MasterActor != null)
        {
            LD_MasterActor.Self_Tf.Rotate(0, -axis, 0);
        }

    }

    /// <summary>
    /// 属性按钮方法
    /// </summary>
    public void LD_AttributeBtnFunc(int attribute)
    {
        LD_AttributeResponse(attribute);
    }

    #endregion

    #region UI 领导装备选择界面

    /// <summary>
    /// 进入领导装备选择界面
    /// </summary>
    private void EnterLDSelectPanel()
    {
        // Maps the stored slot type to the matching select filter. Artifact is the fallback when
        // the type matches no case. The screen is opened as LeaderDetail, which allows only that
        // one type to be chosen.
        ES_FILTER_TYPE type = ES_FILTER_TYPE.Artifact_Type;
        switch (LD_SelectEquipType)
        {
            case EQUIP_TYPE.Artifact:
                type = ES_FILTER_TYPE.Artifact_Type;
                break;
            case EQUIP_TYPE.Necklace:
                type = ES_FILTER_TYPE.Necklace_Type;
                break;
            case EQUIP_TYPE.Shoe:
                type = ES_FILTER_TYPE.Shoe_Type;
                break;
            case EQUIP_TYPE.Armour:
                type = ES_FILTER_TYPE.Armour_Type;
                break;
            case EQUIP_TYPE.SecondWeapon:
                type = ES_FILTER_TYPE.SecondWeapon_Type;
                break;
            case EQUIP_TYPE.Ring:
                type = ES_FILTER_TYPE.Ring_Type;
                break;
        }
        EnterEquipSelectPanel(ES_OPEN_REASON.LeaderDetail, type);
    }

    /// <summary>
    /// 退出领导选择界面
    /// </summary>
    private void ExitLDSelectPanel()
    {

    }


    /// <summary>
    /// 装备选择界面位置缓动动画结束事件响应
    /// </summary>
    private void LD_ES_TweenPosInOutOver(UI_INOUT_TYPE type)
    {
        // Handles the select screen's tween completion when it was opened from the leader screen.
        // Only slide-outs act, and LD_Step decides the action.
        switch (type)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                switch (LD_Step)
                {
                    case LD_STEP.Close_Step:
                        // In Close_Step both screens go away, so the leader model is destroyed
                        // here before the select panel is closed and the panel-out event is
                        // reported.
                        if (LD_MasterActor != null)
                        {
                            Destroy(LD_MasterActor.Self_Go);
                        }
                        ES_ClosePanel();
                        ReceivePanelOutEvent();
                        break;
                    case LD_STEP.Detail_Step:
                        // Detail_Step is set both by choosing an item and by pressing back. The
                        // select panel is torn down first, then the leader screen returns and
                        // applies ES_SelectedID.
                        ES_ClosePanel();
                        LD_TemporaryReturn();
                        break;
                    case LD_STEP.Select_Step:
                        break;
                }
                break;
        }
    }

    #endregion

    #region UI 装备界面面板初始化
    /// <summary>
    /// 装备界面组件初始化
    /// </summary>
    private void EquipPanel_ComponentInit()
    {
        // Pins the top corners to the screen edges. The right-part offset is the gap between x 512
        // and the screen's right edge.
        EP_LeftTop.transform.localPosition = GameSysInfo.ScreenLeftPos;
        EP_RightTop.transform.localPosition = GameSysInfo.ScreenRightPos;
        EI_RightPartOffset = ES_RightPartOffset = 512 - (int)GameSysInfo.ScreenRTPos.x;

        // Integer division gives the icon column count, and the start X centres the row. For
        // example, a width of 1024 gives (1024-178)/141+1 = 7 columns and a start X of (1-7)*141/2
        // = -423, so the columns sit at -423, -282 … 423, 141 apart.
        EQUIP_ColumnNum = (GameSysInfo.ScreenWorldWidth - 178) / 141 + 1;
        EQUIP_StartX = (1 - EQUIP_ColumnNum) * 141 / 2;
        EquipPanel_SetInit(ES_RightPart.gameObject, ES_FuncBg, ES_EquipListPanel);
        EquipPanel_SetInit(EI_RightPart.gameObject, EI_FuncBg, EI_EquipListPanel);
    }

    /// <summary>
    /// 装备面板的物体设置
    /// </summary>
    private void EquipPanel_SetInit(GameObject PanelPart, GameObject FuncBg, UIPanel panel)
    {
        // Parks the right part off screen at the same X that ES_PanelInOut uses as its hidden
        // position. The background is stretched to the screen width. The clip range keeps its
        // height (w) but gets the screen width, so the icon list clips at the screen edges.
        PanelPart.transform.localPosition = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        Vector3 scale = FuncBg.transform.localScale;
        scale.x = GameSysInfo.ScreenWorldWidth;
        FuncBg.transform.localScale = scale;
        panel.transform.localPosition = new Vector3(-512 - GameSysInfo.ScreenOffset / 2, -65, -5);
        Vector4 vector = panel.clipRange;
        vector = new Vector4(0, 0, GameSysInfo.ScreenWorldWidth, vector.w);
        panel.clipRange = vector;
    }
    #endregion

    #region EquipSelect 装备选择界面

    /// <summary>
    /// 装备选择界面数据初始化
    /// </summary>
    private void EquipPanelInit()
    {
        // The lists are created here, once. ES_ClosePanel only clears them, so this must run
        // before the select or EI screens are first opened.
        ES_AllList = new List<ES_SORTITME>();
        ES_ArtifactList = new List<ES_SORTITME>();
        ES_NecklaceList = new List<ES_SORTITME>();
        ES_ShoeList = new List<ES_SORTITME>();
        ES_ArmourList = new List<ES_SORTITME>();
        ES_SecondWeaponList = new List<ES_SORTITME>();
        ES_RingList = new List<ES_SORTITME>();

        // The sort and filter popups report changes through these handlers.
        ES_SetSortBtn.newSelectionChange = ES_SetSortBtnResponse;
        ES_SetFilterBtn.newSelectionChange = ES_SetFilterBtnResponse;

        EI_AllList = new List<EI_SORTITME>();
        EI_ArtifactList = new List<EI_SORTITME>();
        EI_NecklaceList = new List<EI_SORTITME>();
        EI_ShoeList = new List<EI_SORTITME>();
        EI_ArmourList = new List<EI_SORTITME>();
        EI_SecondWeaponList = new List<EI_SORTITME>();
        EI_RingList = new List<EI_SORTITME>();
        EI_SetFilterBtn.newSelectionChange = EI_SetFilterBtnResponse;
    }

    /// <summary>
    /// 打开装备界面，操作ID
    /// ID = 1 装备查看，ID = 2 装备培养，ID = 3 领导详情，ID = 4 装备图鉴
    /// </summary>
    /// <param name="operateID">Operate I.</param>
    public void OpenEquipPanel(int operateID)
    {
        // Values outside 1 to 4 match no case and do nothing.
        switch (operateID)
        {
            case 1:
                EnterFuncUIPanel(UI_FUNC_STATE.EquipViewState);
                break;
            case 2:
                EnterFuncUIPanel(UI_FUNC_STATE.EquipTrainState);
                break;
            case 3:
                EnterFuncUIPanel(UI_FUNC_STATE.LeaderDetailState);
                break;
            case 4:
                EnterFuncUIPanel(UI_FUNC_STATE.EquipIllustratedState);
                break;
        }
    }

    /// <summary>
    /// 进入装备选择界面
    /// </summary>
    private void EnterEquipSelectPanel(ES_OPEN_REASON reason)
    {
        // An unfiltered opening starts with every weapon type shown.
        EnterEquipSelectPanel(reason, ES_FILTER_TYPE.All_Type);
    }

    /// <summary>
    /// 进入装备选择界面 带装备类型Filter
    /// 执行装备选择界面打开方法和开门方法
    /// </summary>
    private void EnterEquipSelectPanel(ES_OPEN_REASON reason, ES_FILTER_TYPE type)
    {
        // Filter and reason are stored before ES_OpenPanel because data loading, icon creation and
        // the tween callbacks all read them.
        ES_FilterType = type;
        ES_OpenReason = reason;
        ES_OpenPanel();
        ES_PanelInOut(true);
    }

    /// <summary>
    /// 退出装备选择界面
    /// 执行装备选择界面关门方法
    /// </summary>
    private void ExitEquipSelectPanel()
    {
        ES_PanelInOut(false);
    }

    /// <summary>
    /// 打开装备选择界面
    /// </summary>
    private void ES_OpenPanel()
    {
        // The order matters. Lists are filled first, then icons are built for the current filter
        // list along with the parent collider. Next the filter shows the matching icons, the sort
        // needs those icons and the collider to write labels and size, and finally positions are
        // snapped in place (isInit true) rather than tweened.
        ES_LeftPart.gameObject.SetActive(true);
        ES_RightPart.gameObject.SetActive(true);
        ES_PanelDataInit();
        ES_PanelInit();
        ES_SetEquipListNewFilter(ES_FilterType);
        ES_SetEquipListNewSort(0);
        ES_ReflashEquipSort(true);
    }

    /// <summary>
    /// 关闭装备选择界面
    /// </summary>
    private void ES_ClosePanel()
    {
        ES_LeftPart.gameObject.SetActive(false);
        ES_RightPart.gameObject.SetActive(false);
        // Destroying the parent object also destroys every icon under it. The lists are then
        // cleared so their stale icon references are dropped.
        Destroy(ES_EquipItemParent);
        ES_AllList.Clear();
        ES_ArtifactList.Clear();
        ES_NecklaceList.Clear();
        ES_ShoeList.Clear();
        ES_ArmourList.Clear();
        ES_SecondWeaponList.Clear();
        ES_RingList.Clear();
    }

    /// <summary>
    /// 装备选择界面开关动画，默认变量ES_InOutType与控制
    /// </summary>
    /// <param name="isIn">If set to <c>true</c> is in.</param>
    private void ES_PanelInOut(bool isIn)
    {
        // Both halves tween over 0.35 s: the left part between x -450 and 0, the right part
        // between 1100+ScreenOffset and 0. ES_InOutType records the direction so that
        // ES_TweenPosInOutOver knows whether the finished tween was a slide-in or a slide-out.
        Vector3 leftFromPos, rightFromPos;
        Vector3 leftToPos, rightToPos;
        if (isIn)
        {
            ES_InOutType = UI_INOUT_TYPE.In;
            leftFromPos = new Vector3(-450, 0, 0);
            leftToPos = Vector3.zero;
            rightFromPos = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            rightToPos = Vector3.zero;
        }
        else
        {
            ES_InOutType = UI_INOUT_TYPE.Out;
            leftFromPos = Vector3.zero;
            leftToPos = new Vector3(-450, 0, 0);
            rightFromPos = Vector3.zero;
            rightToPos = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }

        ES_LeftPart.Begin(leftFromPos, leftToPos, 0.35f);
        ES_RightPart.Begin(rightFromPos, rightToPos, 0.35f);
    }

    /// <summary>
    /// 装备选择界面数据初始化
    /// </summary>
    private void ES_PanelDataInit()
    {
        // The lists are emptied first so that reopening does not duplicate items.
        ES_AllList.Clear();
        ES_ArtifactList.Clear();
        ES_NecklaceList.Clear();
        ES_ShoeList.Clear();
        ES_ArmourList.Clear();
        ES_SecondWeaponList.Clear();
        ES_RingList.Clear();
        switch (ES_OpenReason)
        {
            case ES_OPEN_REASON.EquipView:
            case ES_OPEN_REASON.EquipTrain:
                // In view and train modes every owned weapon goes into its type list and into
                // ES_AllList, so any filter can be applied later. The filter button stays usable.
                var weapons = mPlayerInfo.Weapons.Weapons;
                for (int i = 0; i < weapons.Count; i++)
                {
                    ES_SORTITME item = new ES_SORTITME();
                    item.EquipInfo = weapons[i];
                    item.Equip = EquipConfig.EquipDict[item.EquipInfo.ItemID];
                    switch (item.Equip.Type)
                    {
                        case EQUIP_TYPE.Artifact:
                            ES_ArtifactList.Add(item);
                            break;
                        case EQUIP_TYPE.Necklace:
                            ES_NecklaceList.Add(item);
                            break;
                        case EQUIP_TYPE.Shoe:
                            ES_ShoeList.Add(item);
                            break;
                        case EQUIP_TYPE.Armour:
                            ES_ArmourList.Add(item);
                            break;
                        case EQUIP_TYPE.SecondWeapon:
                            ES_SecondWeaponList.Add(item);
                            break;
                        case EQUIP_TYPE.Ring:
                            ES_RingList.Add(item);
                            break;
                    }
                    ES_AllList.Add(item);
                }
                ES_SetFilterBtn.collider.enabled = true;
                break;
            // In leader mode only weapons of the filtered slot type are collected, into that one
            // list. ES_AllList stays empty, and the filter button's collider is disabled so the
            // filter cannot be changed.
            case ES_OPEN_REASON.LeaderDetail:
                EQUIP_TYPE type = EQUIP_TYPE.Artifact;
                List<ES_SORTITME> equipList = null;
                switch (ES_FilterType)
                {
                    case ES_FILTER_TYPE.Artifact_Type:
                        type = EQUIP_TYPE.Artifact;
                        equipList = ES_ArtifactList;
                        break;
                    case ES_FILTER_TYPE.Necklace_Type:
                        type = EQUIP_TYPE.Necklace;
                        equipList = ES_NecklaceList;
                        break;
                    case ES_FILTER_TYPE.Shoe_Type:
                        type = EQUIP_TYPE.Shoe;
                        equipList = ES_ShoeList;
                        break;
                    case ES_FILTER_TYPE.Armour_Type:
                        type = EQUIP_TYPE.Armour;
                        equipList = ES_ArmourList;
                        break;
                    case ES_FILTER_TYPE.SecondWeapon_Type:
                        type = EQUIP_TYPE.SecondWeapon;
                        equipList = ES_SecondWeaponList;
                        break;
                    case ES_FILTER_TYPE.Ring_Type:
                        type = EQUIP_TYPE.Ring;
                        equipList = ES_RingList;
                        break;
                }
                var weaponList = mPlayerInfo.Weapons.Weapons;
                for (int i = 0; i < weaponList.Count; i++)
                {
                    C_Weapon loopWeapon = weaponList[i];
                    EquipConfig.EQUIP loopEquip = EquipConfig.EquipDict[loopWeapon.ItemID];
                    if (loopEquip.Type == type)
                    {
                        ES_SORTITME item = new ES_SORTITME();
                        item.EquipInfo = loopWeapon;
                        item.Equip = loopEquip;
                        equipList.Add(item);
                    }
                }
                ES_SetFilterBtn.collider.enabled = false;
                break;
        }

        // UI排序制造初始化数据
        ES_SetSortBtn.SetItemWithOutEvent(0);
        // UI分类制造初始化数据
        ES_SetFilterBtn.SetItemWithOutEvent((int)ES_FilterType);
    }

    /// <summary>
    /// 装备选择界面面板初始化
    /// </summary>
    private void ES_PanelInit()
    {
        // A fresh parent object holds every icon, so closing the panel can destroy them all at
        // once. It takes the list's layer, and gets a BoxCollider plus UIDragPanelContents so the
        // whole area can be dragged.
        ES_EquipItemParent = new GameObject("parent");
        ES_EquipItemParent.layer = ES_EquipParent.layer;
        ES_EquipItemParent.transform.parent = ES_EquipParent.transform;
        ES_EquipItemParent.transform.localPosition = Vector3.zero;
        ES_ParentCollider = ES_EquipItemParent.AddComponent<BoxCollider>();
        ES_EquipItemParent.AddComponent<UIDragPanelContents>();
        List<ES_SORTITME> itemArray = null;
        
        switch (ES_FilterType)
        {
            case ES_FILTER_TYPE.All_Type:
                itemArray = ES_AllList;
                break;
            case ES_FILTER_TYPE.Artifact_Type:
                itemArray = ES_ArtifactList;
                break;
            case ES_FILTER_TYPE.Necklace_Type:
                itemArray = ES_NecklaceList;
                break;
            case ES_FILTER_TYPE.Shoe_Type:
                itemArray = ES_ShoeList;
                break;
            case ES_FILTER_TYPE.Armour_Type:
                itemArray = ES_ArmourList;
                break;
            case ES_FILTER_TYPE.SecondWeapon_Type:
                itemArray = ES_SecondWeaponList;
                break;
            case ES_FILTER_TYPE.Ring_Type:
                itemArray = ES_RingList;
                break;
        }
        // Icons are created only for the list of the current filter. Each icon records its item ID
        // for click callbacks, shows the gender-specific sprite, and shows a mark when the weapon
        // is equipped.
        for (int i = 0; i < itemArray.Count; i++)
        {
            ES_SORTITME item = itemArray[i];
            item.go = HelperTools.NewUI("ES_EquipIcon");
            item.go.transform.parent = ES_EquipItemParent.transform;
            item.EquipIcon = item.go.GetComponent<M_ES_EquipIconScript>();
            item.EquipIcon.itemID = item.EquipInfo.ItemID;
            item.EquipIcon.EquipIcon.spriteName = DataProcessing.GetEquipIcon(item.Equip, mPlayerInfo.IsMale);
            item.EquipIcon.equippedMark.SetActive(item.EquipInfo.Equipped);
        }
    }

    /// <summary>
    /// 刷新装备界面顺序排列
    /// </summary>
    private void ES_ReflashEquipSort(bool isInit)
    {
        List<ES_SORTITME> itemArray = null;
        switch (ES_FilterType)
        {
            case ES_FILTER_TYPE.All_Type:
                itemArray = ES_AllList;
                break;
            case ES_FILTER_TYPE.Artifact_Type:
                itemArray = ES_ArtifactList;
                break;
            case ES_FILTER_TYPE.Necklace_Type:
                itemArray = ES_NecklaceList;
                break;
            case ES_FILTER_TYPE.Shoe_Type:
                itemArray = ES_ShoeList;
                break;
            case ES_FILTER_TYPE.Armour_Type:
                itemArray = ES_ArmourList;
                break;
            case ES_FILTER_TYPE.SecondWeapon_Type:
                itemArray = ES_SecondWeaponList;
                break;
            case ES_FILTER_TYPE.Ring_Type:
                itemArray = ES_RingList;
                break;
        }
        // With fewer items than one row holds, the icons are snapped into place instead of
        // tweened.
        if (itemArray.Count < EQUIP_ColumnNum)
        {
            isInit = true;
        }
        // The grid starts at y -105 and x EQUIP_StartX. Each step moves 141 right, and after
        // EQUIP_ColumnNum items the next row starts 135 lower at the start X. For example, with 7
        // columns, item 7 lands at (-423, -240).
        int posY = -105;
        int posX = EQUIP_StartX;
        int index = 0;
        int row = 0;
        while (index < itemArray.Count)
        {
            ES_SORTITME item = itemArray[index];
            Vector3 toPos = new Vector3(posX, posY, 0);
            if (isInit)
            {
                // On init the icon is moved directly. Otherwise it tweens from where it is now
                // over 0.2 s. Only the filtered list is placed, and hidden icons keep their old
                // positions.
                item.go.transform.localPosition = toPos;
            }
            else
            {
                item.EquipIcon.EquipItemTween.Begin(item.EquipIcon.transform.localPosition, toPos, 0.2f);
            }
            index++;
            row++;
            if (row >= EQUIP_ColumnNum)
            {
                posX = EQUIP_StartX;
                posY -= 135;
                row = 0;
            }
            else
            {
                posX += 141;
            }
        }
        // Resets the drag panel once the layout has changed.
        ES_EquipListDragPanel.DragPanelReset();
    }

    /// <summary>
    /// 装备选择界面位置缓动动画结束事件响应
    /// </summary>
    private void ES_TweenPosInOutOver()
    {
        // Passes the tween direction to the handler of whichever screen opened the select screen.
        switch (ES_OpenReason)
        {
            case ES_OPEN_REASON.EquipView:
                EV_ES_TweenPosInOutOver(ES_InOutType);
                break;
            case ES_OPEN_REASON.LeaderDetail:
                LD_ES_TweenPosInOutOver(ES_InOutType);
                break;
            case ES_OPEN_REASON.EquipTrain:
                ET_ES_SETweenPosInOutOver(ES_InOutType);
                break;
        }
    }

    /// <summary>
    /// 装备选择界面返回键事件响应
    /// </summary>
    private void ES_BackResponse()
    {
        switch (ES_OpenReason)
        {
            case ES_OPEN_REASON.EquipView:
                EnterFuncUIPanel(UI_FUNC_STATE.MainState);
                break;
            case ES_OPEN_REASON.LeaderDetail:
                // -2 marks a return without a choice. Detail_Step makes the slide-out finish in
                // LD_ES_TweenPosInOutOver, which brings the leader screen back unchanged.
                ES_SelectedID = -2;
                LD_Step = LD_STEP.Detail_Step;
                ES_PanelInOut(false);
                break;
            case ES_OPEN_REASON.EquipTrain:
                EnterFuncUIPanel(UI_FUNC_STATE.MainState);
                break;
        }
    }

    /// <summary>
    /// 装备选择界面装备按钮事件响应
    /// </summary>
    private void ES_EquipItemClickResponse(int itemID)
    {
        // The ID is stored before branching because the leader and train paths read it only after
        // the slide-out tween has finished.
        ES_SelectedID = itemID;
        switch (ES_OpenReason)
        {
            case ES_OPEN_REASON.EquipView:
                // In view mode the detail panel opens directly, without sliding the select screen
                // out.
                EnterEquipDetailPanel(ED_OPEN_REASON.EquipView, ES_SelectedID);
                break;
            case ES_OPEN_REASON.LeaderDetail:
                LD_Step = LD_STEP.Detail_Step;
                ES_PanelInOut(false);
                break;
            case ES_OPEN_REASON.EquipTrain:
                ET_Step = ET_STEP.Train_Step;
                ES_PanelInOut(false);
                break;
        }
    }

    /// <summary>
    /// 设置装备类型过滤
    /// </summary>
    /// <param name="type">Type.</param>
    private void ES_SetEquipListNewFilter(ES_FILTER_TYPE type)
    {
        List<ES_SORTITME> itemList = null;
        switch (type)
        {
            case ES_FILTER_TYPE.All_Type:
                itemList = ES_AllList;
                break;
            case ES_FILTER_TYPE.Artifact_Type:
                itemList = ES_ArtifactList;
                break;
            case ES_FILTER_TYPE.Necklace_Type:
                itemList = ES_NecklaceList;
                break;
            case ES_FILTER_TYPE.Shoe_Type:
                itemList = ES_ShoeList;
                break;
            case ES_FILTER_TYPE.Armour_Type:
                itemList = ES_ArmourList;
                break;
            case ES_FILTER_TYPE.SecondWeapon_Type:
                itemList = ES_SecondWeaponList;
                break;
            case ES_FILTER_TYPE.Ring_Type:
                itemList = ES_RingList;
                break;
        }
        // Each icon in ES_AllList is shown only if it is in the chosen list. In leader mode
        // ES_AllList is empty, so this loop changes nothing.
        for (int i = 0; i < ES_AllList.Count; i++)
        {
            ES_SORTITME item = ES_AllList[i];
            item.go.SetActive(itemList.Contains(item));
        }
        ES_FilterType = type;
    }

    /// <summary>
    /// 设置装备根据Sort排序，并装载数据
    /// SortType
    /// level，atk，def，agi，mig，com
    /// 0     1   2   3   4   5
    /// </summary>
    private void ES_SetEquipListNewSort(int sortType)
    {
        ES_SortType = sortType;
        List<ES_SORTITME> itemList = null;
        switch (ES_FilterType)
        {
            case ES_FILTER_TYPE.All_Type:
                itemList = ES_AllList;
                break;
            case ES_FILTER_TYPE.Artifact_Type:
                itemList = ES_ArtifactList;
                break;
            case ES_FILTER_TYPE.Necklace_Type:
                itemList = ES_NecklaceList;
                break;
            case ES_FILTER_TYPE.Shoe_Type:
                itemList = ES_ShoeList;
                break;
            case ES_FILTER_TYPE.Armour_Type:
                itemList = ES_ArmourList;
                break;
            case ES_FILTER_TYPE.SecondWeapon_Type:
                itemList = ES_SecondWeaponList;
                break;
            case ES_FILTER_TYPE.Ring_Type:
                itemList = ES_RingList;
                break;
        }
        // Each sort type sets EquipValue: 0 is level, 1 to 5 are the Naked stat calculations.
        // Every one of these cases sorts descending. An unknown sortType leaves the values as they
        // were and up true, so ES_SortUp is used with an empty property sprite.
        bool up = true;
        string spriteName = string.Empty;
        switch (sortType)
        {
            case 0:
                for (int i = 0; i < itemList.Count; i++)
                {
                    ES_SORTITME item = itemList[i];
                    item.EquipValue = item.EquipInfo.LV;
                }
                up = false;
                spriteName = "property_lv";
                break;
            case 1:
                for (int i = 0; i < itemList.Count; i++)
                {
                    ES_SORTITME item = itemList[i];
                    item.EquipValue = DataProcessing.CalculateEquipATKNaked(item.Equip, item.EquipInfo);
                }
                up = false;
                spriteName = "property_atk";
                break;
            case 2:
                for (int i = 0; i < itemList.Count; i++)
                {
                    ES_SORTITME item = itemList[i];
                    item.EquipValue = DataProcessing.CalculateEquipDEFNaked(item.Equip, item.EquipInfo);
                }
                up = false;
                spriteName = "property_def";
                break;
            case 3:
                for (int i = 0; i < itemList.Count; i++)
                {
                    ES_SORTITME item = itemList[i];
                    item.EquipValue = DataProcessing.CalculateEquipAGINaked(item.Equip, item.EquipInfo);
                }
                up = false;
                spriteName = "property_agi";
                break;
            case 4:
                for (int i = 0; i < itemList.Count; i++)
                {
                    ES_SORTITME item = itemList[i];
                    item.EquipValue = DataProcessing.CalculateEquipMIGNaked(item.Equip, item.EquipInfo);
                }
                up = false;
                spriteName = "property_mig";
                break;
            case 5:
                for (int i = 0; i < itemList.Count; i++)
                {
                    ES_SORTITME item = itemList[i];
                    item.EquipValue = DataProcessing.CalculateEquipCOMNaked(item.Equip, item.EquipInfo);
                }
                up = false;
                spriteName = "property_com";
                break;
        }
        if (up)
        {
            itemList.Sort(ES_SortUp);
        }
        else
        {
            itemList.Sort(ES_SortDown);
        }
        //刷新界面数据
        for (int i = 0; i < itemList.Count; i++)
        {
            ES_SORTITME item = itemList[i];
            item.EquipIcon.EquipProperty.spriteName = spriteName;
            item.EquipIcon.EquipValue.text = item.EquipValue.ToString();
        }
        int count = itemList.Count;
        // The collider covers the rows of the filtered list. For example, 9 items in 7 columns
        // gives 2 rows, a centre at y -210 and a height of 280, 950 wide.
        int row = Mathf.CeilToInt((float)count / EQUIP_ColumnNum);

        ES_ParentCollider.center = new Vector3(0, -row * 70 - 70, 0);
        ES_ParentCollider.size = new Vector3(950, row * 140, 0);
    }

    /// <summary>
    /// Equipped items always come first: true compares above false, and the order is reversed.
    /// After that, higher EquipValue comes first, and equal values fall back to higher ItemID
    /// first.
    /// </summary>
    private static int ES_SortDown(ES_SORTITME a, ES_SORTITME b)
    {
        if (a.EquipInfo.Equipped ^ b.EquipInfo.Equipped)
        {
            return b.EquipInfo.Equipped.CompareTo(a.EquipInfo.Equipped);
        }
        if (b.EquipValue != a.EquipValue)
        {
            return b.EquipValue.CompareTo(a.EquipValue);
        }
        else
        {
            return b.EquipInfo.ItemID - a.EquipInfo.ItemID;
        }

    }

    /// <summary>
    /// Equipped items still come first. After that the order is ascending by EquipValue, then
    /// ascending by ItemID.
    /// </summary>
    private static int ES_SortUp(ES_SORTITME a, ES_SORTITME b)
    {
        if (a.EquipInfo.Equipped ^ b.EquipInfo.Equipped)
        {
            return b.EquipInfo.Equipped.CompareTo(a.EquipInfo.Equipped);
        }
        if (a.EquipValue != b.EquipValue)
        {
            return a.EquipValue.CompareTo(b.EquipValue);
        }
        else
        {
            return a.EquipInfo.ItemID - b.EquipInfo.ItemID;
        }
    }

    #endregion

    #region ES 装备界面方法

    /// <summary>
    /// 装备选择界面排序方式改变方法回调
    /// </summary>
    /// <param name="index">Index.</param>
    private void ES_SetSortBtnFunc(int index)
    {
        // The values are re-sorted, then the icons tween to their new slots instead of jumping.
        ES_SetEquipListNewSort(index);
        ES_ReflashEquipSort(false);
    }

    /// <summary>
    /// 装备选择界面过滤方式改变方法回调
    /// </summary>
    /// <param name="index">Index.</param>
    private void ES_SetFilterBtnFunc(int index)
    {
        // After a filter change the current sort type is applied again, because EquipValue and the
        // labels are set only for the list that was active when the sort ran.
        ES_SetEquipListNewFilter((ES_FILTER_TYPE)index);
        ES_SetEquipListNewSort(ES_SortType);
        ES_ReflashEquipSort(false);
    }

    /// <summary>
    /// 装备选择界面位置缓动回调
    /// </summary>
    private void ES_TweenPosFunc()
    {
        ES_TweenPosInOutOver();
    }

    /// <summary>
    /// 装备选择界面返回键方法响应
    /// </summary>
    private void ES_BackBtnFunc()
    {
        ES_BackResponse();
    }

    /// <summary>
    /// 装备选择界面方法
    /// </summary>
    private void ES_EquipItemFunc(int itemID)
    {
        ES_EquipItemClickResponse(itemID);
    }

    #endregion

    #region UI 装备查看界面

    /// <summary>
    /// 进入装备查看界面
    /// </summary>
    private void EnterEquipViewPanel()
    {
        // View mode opens the select screen with all types and the filter enabled.
        EnterEquipSelectPanel(ES_OPEN_REASON.EquipView);
    }

    /// <summary>
    /// 退出装备查看界面
    /// </summary>
    private void ExitEquipViewPanel()
    {
        ExitEquipSelectPanel();
    }

    /// <summary>
    /// 装备选择界面位置缓动动画结束事件响应
    /// </summary>
    private void EV_ES_TweenPosInOutOver(UI_INOUT_TYPE type)
    {
        switch (type)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                // When the slide-out of the view-mode select screen finishes, its icons and lists
                // are torn down and the panel-out event is reported. A slide-in needs no action.
                ES_ClosePanel();
                ReceivePanelOutEvent();
                break;
        }
    }

    #endregion
}
