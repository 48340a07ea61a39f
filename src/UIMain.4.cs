/*
 * Runs the main screen's model display and button handling. It keeps 3D hero models on the
 * formation slots in step with the common formation, and draws single hero or master models
 * through two far-off cameras into textures. It also sends menu buttons to function panels or to a
 * pop-up sub-operation bar. Slot models live in the paired lists MD_InstanceIDList and
 * MD_ModelList, which MD_DisplayReflash rebuilds on each call. The camera-1 model is recorded on a
 * stack of ModelCameraInfo entries so PopModelInfo can bring back the previous one. The
 * sub-operation bar relies on SO_OperateType and a scale tween whose Out finish reopens the bar
 * when a different type was picked while it was closing.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主界面UI类
/// </summary>
public partial class UIMain : MonoBehaviour
{
    //-----------------------------------------------

    //-----------------------------------------------
    //-----------------------------------------------
    //英雄模型显示
    void MainDisplayInit()
    {
        // Both lists start empty, so the first refresh finds no existing model and spawns one for
        // every slot; this must run before MD_DisplayReflash, which reads and indexes these lists.
        MD_ModelList = new List<Actor>();
        MD_InstanceIDList = new List<int>();

        MD_DisplayReflash();
    }
    void MD_DisplayReflash()
    {
        C_Formation commonFormation = GetCommonFormation();

        // mainSlotList becomes the new MD_InstanceIDList and reserveList the new MD_ModelList;
        // both are filled in the same loop, so index i in one always matches index i in the other.
        List<int> mainSlotList = new List<int>();
        List<Actor> reserveList = new List<Actor>();

        //主显示区
        for (int i = 0; i < commonFormation.SlotCards.Count; i++)
            mainSlotList.Add((int)commonFormation.SlotCards[i].Value);
        // Sorting by instance ID fixes which position each hero takes, whatever its formation
        // slot. E.g. slot values 42, 7, 15 sort to 7, 15, 42 and go to MainPosiList 0, 1, 2.
        mainSlotList.Sort();
        for (int i = 0; i < mainSlotList.Count; i++)
        {
            // Positions 0 to Count-1 are shown here; the loop further down hides the rest up to
            // index 5.
            MainPosiList[i].SetActive(true);

            int instanceID = mainSlotList[i];
            // A hero already on screen keeps its model; its index in the old list tells whether it
            // has to move.
            int modelIndex = MD_InstanceIDList.IndexOf(instanceID);
            if (modelIndex >= 0)                                //原本就有
            {
                Actor temp = MD_ModelList[modelIndex];
                // A kept model is only reparented when its sorted index changed. E.g. a hero that
                // was at index 2 and is now at index 0 moves under MainPosiList[0], with local
                // position and rotation reset to zero.
                if (modelIndex != i)                            //位置不对，进行修正
                {
                    temp.Self_Tf.parent = MainPosiList[i].transform;
                    temp.Self_Tf.localPosition = Vector3.zero;
                    temp.Self_Tf.localEulerAngles = Vector3.zero;
                }
                reserveList.Add(temp);
            }
            else                                                //原本没有
            {
                // A hero not yet on screen is spawned from its card's ItemID and InstanceID and
                // placed at the origin of its position.
                C_Card card = GetCardByInstanceID(instanceID);

                Actor heroActor = GameMain.instance.NewHero(card.ItemID, card.InstanceID, ACTOR_STATUS.Normal);
                heroActor.Self_Tf.parent = MainPosiList[i].transform;
                heroActor.Self_Tf.localPosition = Vector3.zero;
                heroActor.Self_Tf.localEulerAngles = Vector3.zero;
                reserveList.Add(heroActor);
            }
        }
        // 移除不在新阵容中的武将
        for (int i = 0; i < MD_InstanceIDList.Count; i++)
        {
            // Models of heroes no longer in the formation are destroyed; kept ones survive because
            // they were already added to reserveList.
            int id = MD_InstanceIDList[i];
            if (!mainSlotList.Contains(id))
                Object.Destroy(MD_ModelList[i].Self_Go);
        }
        for (int i = mainSlotList.Count; i < 6; i++)
        {
            MainPosiList[i].SetActive(false);
        }

        // The new lists replace the old ones only at the end, because the lookups and the removal
        // loop above still need the old contents.
        MD_InstanceIDList = mainSlotList;
        MD_ModelList = reserveList;
    }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //英雄模型角色显示
    void HeroModelInit()
    {
        Debug.Log("HeroModelInit");
        // The two camera rigs are placed at x 20000 and x 40000, so they sit apart from each
        // other.
        var go1 = HelperTools.NewUI("ModelCameraPrefab");
        go1.transform.position = new Vector3(20000, 0, 0);
        // Camera 1 and its ModelPos serve the position-1 methods and the model stack; camera 2 and
        // its ModelPos serve only ShowHeroModelAtPos2.
        ModelCamera1 = HelperTools.FindChildTransform(go1.transform, "ModelCamera").camera;
        ModelPosi1 = HelperTools.FindChildTransform(go1.transform, "ModelPos").gameObject;
        var go2 = HelperTools.NewUI("ModelCameraPrefab2");
        go2.transform.position = new Vector3(40000, 0, 0);
        ModelCamera2 = HelperTools.FindChildTransform(go2.transform, "ModelCamera").camera;
        ModelPosi2 = HelperTools.FindChildTransform(go2.transform, "ModelPos").gameObject;
    }
    //显示模型
    public void ShowHeroModel(int itemID, int id)
    {
        Debug.Log("ShowHeroModel itemID = " + itemID + " id = " + id);
        // Shows the hero at position 1 through the stacked path and drops the returned texture.
        ShowHeroModelAtPos1(itemID, id);
    }

    /// <summary>
    /// Pushes the hero onto the position-1 stack before drawing it, so PopModelInfo can later go
    /// back to whatever was shown before. Returns camera 1's target texture.
    /// </summary>
    public Texture ShowHeroModelAtPos1(int itemID, int id)
    {
        ModelCameraInfo cameraInfo = new ModelCameraInfo();
        cameraInfo.SetToHeroInfo(itemID, id);
        modelCameraInfoStackAtPosition1.Push(cameraInfo);
        return ShowHeroModelAtPos1Imple(itemID, id);
    }

    /// <summary>
    /// Shared by ShowHeroModelAtPos1 and PopModelInfo. It never touches the stack, so redrawing an
    /// entry taken from the stack does not push it again.
    /// </summary>
    Texture ShowHeroModelAtPos1Imple(int itemID, int id)
    {
        Debug.Log("ShowHeroModelAtPos1 itemID = " + itemID + " id = " + id);
        // Position 1 holds one model at a time: the previous one in mModelGo, hero or master, is
        // destroyed first.
        if (mModelGo != null)
            GameObject.Destroy(mModelGo);

        HeroConfig.HERO heroInfo = HeroConfig.HeroDict[itemID];
        Actor actor = GameMain.instance.NewHero(itemID, id, ACTOR_STATUS.Normal, 2);
        mModelGo = actor.gameObject;
        actor.transform.parent = ModelPosi1.transform;
        actor.transform.localEulerAngles = Vector3.zero;
        // P_Offset from the hero's config entry sets where the model stands under ModelPosi1, so
        // each hero can be framed on its own.
        actor.transform.localPosition = heroInfo.P_Offset;
        ModelCamera1.gameObject.SetActive(true);
        // Render() draws a frame at once, so the returned targetTexture already holds the new
        // model when the caller uses it.
        ModelCamera1.Render();
        return ModelCamera1.targetTexture;
    }

    /// <summary>
    /// Position 2 keeps no stack and has its own model field, mModelGo2, so PopModelInfo never
    /// redraws it.
    /// </summary>
    public Texture ShowHeroModelAtPos2(int itemID, int id)
    {
        return ShowHeroModelAtPos2Imple(itemID, id);
    }

    Texture ShowHeroModelAtPos2Imple(int itemID, int id)
    {
        Debug.Log("ShowHeroModelAtPos2 itemID = " + itemID + " id = " + id);
        if (mModelGo2 != null)
            GameObject.Destroy(mModelGo2);

        HeroConfig.HERO heroInfo = HeroConfig.HeroDict[itemID];
        Actor actor = GameMain.instance.NewHero(itemID, id, ACTOR_STATUS.Normal, 2);
        mModelGo2 = actor.gameObject;
        actor.transform.parent = ModelPosi2.transform;
        actor.transform.localEulerAngles = Vector3.zero;
        actor.transform.localPosition = heroInfo.P_Offset;
        ModelCamera2.gameObject.SetActive(true);
        ModelCamera2.Render();
        return ModelCamera2.targetTexture;
    }


    //显示模型
    public void ShowMasterModel(int playerID, int armourID, int equipID, bool isMale)
    {
        // Master entries go on the same stack as hero entries, so popping can switch between the
        // two kinds of model.
        ModelCameraInfo cameraInfo = new ModelCameraInfo();
        cameraInfo.SetToMasterInfo(playerID, armourID, equipID, isMale);
        modelCameraInfoStackAtPosition1.Push(cameraInfo);
        ShowMasterModelImple(playerID, armourID, equipID, isMale);
    }

    void ShowMasterModelImple(int playerID, int armourID, int equipID, bool isMale)
    {
        Debug.Log("ShowMasterModel playerID = " + playerID);
        if (mModelGo != null)
            GameObject.Destroy(mModelGo);

        MasterActor master = GameMain.instance.NewMaster(playerID, armourID, equipID, isMale, ACTOR_STATUS.Normal);
        mModelGo = master.gameObject;
        master.transform.parent = ModelPosi1.transform;
        master.transform.localEulerAngles = Vector3.zero;
        // Masters use a fixed local offset of y -0.2 in place of a per-hero config offset.
        master.transform.localPosition = new Vector3(0, -0.2f, 0);
        ModelCamera1.gameObject.SetActive(true);
        ModelCamera1.Render();
    }

    /// <summary>
    /// Pops the current entry and redraws the one below it. E.g. with the stack [heroA, master],
    /// master is popped and heroA is drawn again. With one entry the stack empties and nothing is
    /// redrawn, so the current model stays; with an empty stack nothing happens.
    /// </summary>
    public void PopModelInfo()
    {
        Debug.Log("PopModelInfo");

        if (modelCameraInfoStackAtPosition1.Count > 0)
            modelCameraInfoStackAtPosition1.Pop();
        if (modelCameraInfoStackAtPosition1.Count > 0)
        {
            Debug.Log("modelCameraInfoStackAtPosition1.Count > 0");
            ModelCameraInfo info = modelCameraInfoStackAtPosition1.Peek();
            if (info.theInfoType == ModelCameraInfo.ModelCameraInfoType.Hero)
                ShowHeroModelAtPos1Imple(info.itemID, info.id);
            else if (info.theInfoType == ModelCameraInfo.ModelCameraInfoType.Master)
                ShowMasterModelImple(info.playerID, info.armourID, info.equipID, info.isMale);
        }
    }

    public void HideHeroModel()
    {
        Debug.Log("HideHeroModel");
        // Turns off both cameras and destroys both models, but leaves
        // modelCameraInfoStackAtPosition1 as it is, so earlier entries stay stacked.
        ModelCamera1.gameObject.SetActive(false);
        if (mModelGo != null)
            GameObject.Destroy(mModelGo);
        ModelCamera2.gameObject.SetActive(false);
        if (mModelGo2 != null)
            GameObject.Destroy(mModelGo2);
    }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //整体显示
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    public void OnMainCameraChangeToCardDrawedFinished()
    {
        // Passes the main camera's change-finished event on to theCardDrawedAnimManager.
        theCardDrawedAnimManager.OnMainCameraChangeToCardDrawedFinished();
    }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //功能模块 Function
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    void FO_StoreBtnFunc()
    {
        // The store button first closes any open sub-operation bar and any open function panel,
        // setting UIFuncState back to MainState. It then shows the wait panel and asks the server
        // for the store card list.
        SO_StartCloseSubOperatePanel();
        //如果已经处于子界面，先关闭
        if (UIFuncState != UI_FUNC_STATE.MainState)
        {
            CloseFuncUIPanel(UIFuncState);
            UIFuncState = UI_FUNC_STATE.MainState;
        }

        EnterWaitServerPanel();
        NetSender.instance.SEND_STORE_CARD_LIST();
    }
    void FO_SocialBtnFunc()
    {
        // The Social, Other, Equip, Hero and Daily buttons each toggle the sub-operation bar for
        // their type; pressing the same one twice closes it.
        SO_EnterSubOperatePanel(SO_OPERATE_TYPE.Social_Type);
    }
    void FO_OtherBtnFunc()
    {
        SO_EnterSubOperatePanel(SO_OPERATE_TYPE.Other_Type);
    }
    void FO_SeasonBtnFunc()
    {
        // Season opens its panel without first closing the sub-operation bar, unlike the Master
        // button below.
        EnterFuncUIPanel(UI_FUNC_STATE.OptionSeason);
    }
    void FO_MasterBtnFunc()
    {
        SO_StartCloseSubOperatePanel();
        EnterFuncUIPanel(UI_FUNC_STATE.LeaderDetailState);
    }

    void FO_EquipBtnFunc()
    {
        SO_EnterSubOperatePanel(SO_OPERATE_TYPE.Equip_Type);
    }
    void FO_HeroBtnFunc()
    {
        SO_EnterSubOperatePanel(SO_OPERATE_TYPE.Hero_Type);
    }
    void FO_DailyBtnFunc()
    {
        SO_EnterSubOperatePanel(SO_OPERATE_TYPE.Daily_Type);
    }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //边缘模块 Edge
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    void ES_ExploreBtnFunc(bool skipEventCheck, bool skipUIFuncStateCheck)
    {
        // Unless the check is skipped, exploring is only allowed from the main screen or the hero
        // line-up panel.
        if (!skipUIFuncStateCheck)
        {
            if (UIFuncState != UI_FUNC_STATE.HeroLineUpState && UIFuncState != UI_FUNC_STATE.MainState)
                return;
        }
        SO_StartCloseSubOperatePanel();

        // A player already inside a stage goes straight to loading that stage's scene rather than
        // to the stage panel.
        if (GameData.instance.IsPlayerInStage())
        {
            LoadingManager.instance.StartLoadStageScene(STAGE_TYPE.ExploreStage, mPlayerInfo.StageState.StageID, false);
        }
        else
        {
            // When CheckPlayerHeroLimit returns false, nothing is opened here.
            if (CheckPlayerHeroLimit())
            {
                C_EventBriefInfo eventBriefInfo = GameData.instance.EventBriefInfo;
                if (skipEventCheck)
                    ES_OpenExplore();
                else if (eventBriefInfo.EventStatus == ACTIVITY_STATE.StatusOn)
                {
                    // Only the Endless, Scuffle, Hegemony and Treasure activity types ask for
                    // confirmation; any other running activity opens exploration directly.
                    bool needConfirm = false;
                    if (eventBriefInfo.EventStatus == ACTIVITY_STATE.StatusOn)
                    {
                        switch (eventBriefInfo.EventType)
                        {
                            case ACTIVITY_TYPE.Endless:
                            case ACTIVITY_TYPE.Scuffle:
                            case ACTIVITY_TYPE.Hegemony:
                            case ACTIVITY_TYPE.Treasure:
                                needConfirm = true;
                                break;
                        }
                    }
                    // The confirm dialog appears only for those types and only when the player's
                    // level is at least Max_Comrade_Num. It is given texts 241 and 242 and the
                    // callbacks AW_ActivityBtnFunc and ES_OpenExplore.
                    if (needConfirm && GameData.instance.PlayerInfo.Lv >= Max_Comrade_Num)
                    {
                        //首先确认玩家等级
                        string showText1 = "【" + eventBriefInfo.EventName + "】" + ScriptConfig.GetText(240);
                        EnterGameConfirm(showText1, ScriptConfig.GetText(241), ScriptConfig.GetText(242), AW_ActivityBtnFunc, ES_OpenExplore);
                    }
                    else
                    {
                        ES_OpenExplore();
                    }
                }
                else
                {
                    ES_OpenExplore();
                }
            }
        }
    }

    void ES_OpenExplore()
    {
        // Opening exploration means switching to the stage function panel.
        EnterFuncUIPanel(UI_FUNC_STATE.StageState);
    }

    void AW_ActivityBtnFunc()
    {
        EnterWaitServerPanel();
        // AP_Step is set to ActivityStep before the top rank-list request goes out, with the wait
        // panel shown in the meantime.
        AP_Step = AP_STEP.ActivityStep;
        NetSender.instance.SEND_EVENT_RANK_LIST_TOP();
    }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //信息模块 Message
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    void MP_ContSignBtnFunc()
    {
        // The ContSign, notice and coupon panels open only from MainState; clicks in any other
        // state are ignored.
        if (UIFuncState == UI_FUNC_STATE.MainState)
            EnterFuncUIPanel(UI_FUNC_STATE.TopLeftContSign);
    }

    void MP_NoticeBtnFunc()
    {
        if (UIFuncState == UI_FUNC_STATE.MainState)
            EnterFuncUIPanel(UI_FUNC_STATE.TopLeftNotice);
    }

    void MP_CouponBtnFunc()
    {
        if (UIFuncState == UI_FUNC_STATE.MainState)
            EnterFuncUIPanel(UI_FUNC_STATE.TopLeftCoupon);
    }
    
    void MP_FirstRechargeBtnFunc()
    {
        // First recharge has no state check; it shows the wait panel and asks the server for
        // recharge info.
        EnterWaitServerPanel();
        NetSender.instance.SEND_RECHARGE_GET_INFO();
    }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //扩充模块 Etc
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    void MP_ArrowBtnFunc()
    {
        // Toggles the Etc strip between local x 40 and x 750 over 0.3 s. The tween is first
        // snapped to its start, so a click during a running tween jumps the strip to that start
        // before moving.
        if (!MP_EtcOpened)
        {
            MP_EtcInOutType = UI_INOUT_TYPE.In;
            Vector3 beginPos = new Vector3(40, -110, 0);
            Vector3 endPos = new Vector3(750, -110, 0);
            MP_EtcTweenPos.transform.localPosition = beginPos;
            MP_EtcTweenPos.Begin(beginPos, endPos, 0.3f);
            MP_EtcOpened = true;
        }
        else
        {
            MP_EtcInOutType = UI_INOUT_TYPE.In;
            Vector3 beginPos = new Vector3(750, -110, 0);
            Vector3 endPos = new Vector3(40, -110, 0);
            MP_EtcTweenPos.transform.localPosition = beginPos;
            MP_EtcTweenPos.Begin(beginPos, endPos, 0.3f);
            MP_EtcOpened = false;
        }
    }
    void MP_EtcTweenPosFunc()
    {
        switch (MP_EtcInOutType)
        {
            case UI_INOUT_TYPE.In:
                {

                }
                break;
            case UI_INOUT_TYPE.Out:
                {

                }
                break;
        }
    }

    public void StartPlayBroadcast()
    {
        // Starts the ticker only while MP_Broadcast_Playing is false, so repeated calls don't
        // restart a scroll that is running.
        if (!MP_Broadcast_Playing)
            MP_BroadcastTweenPosFunc();
    }
    void MP_BroadcastTweenPosFunc()
    {
        // Picks the next broadcast and starts one scroll of it. Expired entries are removed first;
        // then MP_Broadcast_Index walks past entries that have not started yet. If none has
        // started, the ticker stops and its border hides.
        if (GameData.instance.WorldBroadcast != null)
        {
            //移除失效公告
            for (int i = GameData.instance.WorldBroadcast.Broadcasts.Count - 1; i >= 0; i--)
            {
                C_Broadcast broadcast = GameData.instance.WorldBroadcast.Broadcasts[i];
                // An entry is dropped once it is past EndTime, or once it has a positive PlayNum
                // and has been shown that many times; a PlayNum of 0 or less sets no play limit.
                if (broadcast.EndTime < GameTimeManager.instance.Local_MS || (broadcast.PlayNum > 0 && broadcast.CurrentPlayNum >= broadcast.PlayNum))
                {
                    GameData.instance.WorldBroadcast.Broadcasts.RemoveAt(i);
                    if (i < MP_Broadcast_Index)
                        --MP_Broadcast_Index;
                }
            }
            if (GameData.instance.WorldBroadcast.Broadcasts.Count > 0)
            {
                // An index that ran past the end, e.g. after the last entry played and the index
                // was advanced, starts again at 0.
                if (MP_Broadcast_Index < 0 || MP_Broadcast_Index >= GameData.instance.WorldBroadcast.Broadcasts.Count)
                    MP_Broadcast_Index = 0;
                C_Broadcast nextBroadcast = GameData.instance.WorldBroadcast.Broadcasts[MP_Broadcast_Index];

                bool resetOnce = false;
                bool flag = true;
                // Skips entries whose StartTime is still ahead. resetOnce lets the search wrap to
                // 0 once; a second wrap means a whole pass found nothing started, so flag is
                // cleared. E.g. three future entries from index 1: 2, wrap to 0, 1, 2, wrap again,
                // stop.
                while (nextBroadcast.StartTime > GameTimeManager.instance.Local_MS)
                {
                    MP_Broadcast_Index++;
                    if (MP_Broadcast_Index >= GameData.instance.WorldBroadcast.Broadcasts.Count)
                    {
                        MP_Broadcast_Index = 0;
                        if (!resetOnce)
                        {
                            resetOnce = true;
                        }
                        else if (resetOnce)
                        {
                            flag = false;
                            break;
                        }
                    }
                    nextBroadcast = GameData.instance.WorldBroadcast.Broadcasts[MP_Broadcast_Index];
                }
                if (flag)
                {
                    MP_BroadcastLabel.text = nextBroadcast.Content;
                    // The label starts at x 240 (half of 480) and moves to -240 minus 25 per
                    // character, so longer text travels further. E.g. a 20-character message ends
                    // at x -740.
                    Vector3 beginPos = new Vector3(480 / 2, -3, 0);
                    Vector3 endPos = new Vector3(-480 / 2 - 25 * nextBroadcast.Content.Length, -3, 0);
                    MP_BroadcastTweenPos.transform.localPosition = beginPos;
                    Vector3 relativeSize = MP_BroadcastLabel.relativeSize;
                    Vector4 relativePadding = MP_BroadcastLabel.relativePadding;
                    // Duration is the label's width in units (relativeSize x plus left and right
                    // padding, times 25) plus 480, divided by a speed of 100 per second. E.g. a
                    // completeWidth of 500 gives (500 + 480) / 100 = 9.8 s.
                    float completeWidth = (relativeSize.x + relativePadding.x + relativePadding.z) * 25;
                    float speed = 100f;
                    MP_BroadcastTweenPos.Begin(beginPos, endPos, (completeWidth + 480) / speed, UIBaseTween.Method.Linear);
                    // Only entries with a play limit count their plays; the pruning above compares
                    // CurrentPlayNum with PlayNum on a later call.
                    if (nextBroadcast.PlayNum > 0)
                        nextBroadcast.CurrentPlayNum++;
                    // Moves past the entry just shown, so the next call starts from the one after
                    // it.
                    ++MP_Broadcast_Index;
                    MP_Broadcast_Playing = true;
                    MP_BroadcastBorder.gameObject.SetActive(true);
                }
                else
                {
                    MP_Broadcast_Playing = false;
                    MP_BroadcastBorder.gameObject.SetActive(false);
                }
            }
            else
            {
                MP_Broadcast_Playing = false;
                MP_BroadcastBorder.gameObject.SetActive(false);
            }
        }
    }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //主界面面板
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    void EnterMainPanel()
    {
        MD_DisplayReflash();
        // The result of ChangeToMain decides what follows: battle power and achievements are
        // refreshed here only when it returns false.
        if (!MainCameraManager.instance.ChangeToMain())
        {
            UpdateMainSceneBattlePower();
            CheckAchievement();
        }
    }
    void ShowHideMainPanel(bool isShow)
    {
        MainPanel.SetActive(isShow);
    }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //活动功能面板 ActivityWar
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    void AcitivtyWarInit()
    {
        C_EventBriefInfo eventBriefInfo = GameData.instance.EventBriefInfo;
        // The activity panel shows for any state other than Empty.
        if (eventBriefInfo.EventStatus == ACTIVITY_STATE.Empty)
        {
            AW_ActivityWar.gameObject.SetActive(false);
        }
        else
        {
            AW_ActivityWar.gameObject.SetActive(true);
            // SetInit runs only when the panel is shown, i.e. for any status other than Empty.
            AW_ActivityWar.SetInit();
        }
    }

    void AW_EventRankChange(int rank)
    {
        // These three handlers pass activity rank, score and left-score updates straight on to
        // AW_ActivityWar.
        AW_ActivityWar.Reflash_EventRank(rank);
    }
    void AW_EventScoreRankChange(int rank, long score, int leftScore)
    {
        AW_ActivityWar.Reflash_EventScoreRank(rank, score, leftScore);
    }
    void AW_EventLeftScoreChange(int leftScore)
    {
        AW_ActivityWar.Reflash_EventLeftScore(leftScore);
    }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //服务器子界面父类
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    void SubFuncPanel_ComponentInit()
    {
        // Moves the left part to the screen's left-top x, so it lines up with the left edge at any
        // screen width.
        SFP_LeftPart.transform.localPosition = new Vector3(GameSysInfo.ScreenLTPos.x, 0);
    }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //快捷操作模块 SubOperate
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    void SO_EnterSubOperatePanel(SO_OPERATE_TYPE type)
    {
        // There are three cases. The same non-empty type closes the bar and clears the type. A
        // different type while a bar is open starts the close and records the new type, and
        // SO_TweenPosOver reopens with it when the close ends. With no bar open, it opens at once;
        // Empty_Type while open just closes.
        if (SO_OperateType == type) //如果和之前的类型一样
        {
            if (type != SO_OPERATE_TYPE.Empty_Type)  //类型不是空白类型
            {
                SO_CloseSubOperatePanel();
                SO_OperateType = SO_OPERATE_TYPE.Empty_Type;
            }
        }
        else if (SO_OperateType != SO_OPERATE_TYPE.Empty_Type)
        {
            SO_CloseSubOperatePanel();
            SO_OperateType = type;
        }
        else
        {
            SO_OperateType = type;
            SO_OpenSubOperatePanel();
        }
    }

    void SO_CloseSubOperatePanel()
    {
        // Out marks this tween as a close for SO_TweenPosOver. SFP_Collider, whose button closes
        // the bar through SO_ColliderBtnFunc, is turned off.
        SO_OperateInOutType = UI_INOUT_TYPE.Out;
        SO_TweenScale.Begin(new Vector3(1, 1, 1), Vector3.zero, 0.2f, UIBaseTween.Method.EaseOut);
        SFP_Collider.SetActive(false);
    }

    void SO_StartCloseSubOperatePanel()
    {
        // Closes without a later reopen, because the type is cleared before the Out tween
        // finishes.
        if (SO_OperateType != SO_OPERATE_TYPE.Empty_Type)
        {
            SO_CloseSubOperatePanel();
            SO_OperateType = SO_OPERATE_TYPE.Empty_Type;
        }
    }

    void SO_OpenSubOperatePanel()
    {
        // SO_OperateType must be one of the five types below, because spriteList.Count is read
        // after the switch; callers here only open with a non-empty type.
        List<string> spriteList = null;
        switch (SO_OperateType)
        {
            case SO_OPERATE_TYPE.Hero_Type:
                spriteList = SO_Operate_Hero;
                break;
            case SO_OPERATE_TYPE.Equip_Type:
                spriteList = SO_Operate_Equip;
                break;
            case SO_OPERATE_TYPE.Daily_Type:
                spriteList = SO_Operate_Daily;
                break;
            case SO_OPERATE_TYPE.Social_Type:
                spriteList = SO_Operate_Social;
                break;
            case SO_OPERATE_TYPE.Other_Type:
                spriteList = SO_Operate_Other;
                break;
        }
        // moveX is where the bar appears: 106 units per type value, plus 2. bgWidth gives 105
        // units per button plus 25. The row shifts left by half the background, or by moveX if
        // that is smaller. E.g. type value 3 with 4 buttons: moveX 320, bgWidth 445, so posX =
        // -222.
        int moveX = 106 * (int)SO_OperateType + 2;
        int bgWidth = 105 * spriteList.Count + 25;
        int posX = 0;
        if (moveX >= bgWidth / 2)
            posX = -bgWidth / 2;
        else
            posX = -moveX;

        // The background's x scale takes bgWidth and its y scale a fixed 108.
        SO_OperateBG.transform.localScale = new Vector3(bgWidth, 108, 1);
        SO_OperateParent.transform.localPosition = new Vector3(posX, 68, 0);
        // tempInt carries over into the second loop, so button slots after the last sprite, up to
        // index 5, are hidden.
        int tempInt = 0;
        for (; tempInt < spriteList.Count; tempInt++)
        {
            GameObject temp1 = SO_OperateBtnList[tempInt];
            UISprite temp2 = SO_OperateSpriteList[tempInt];

            temp1.SetActive(true);
            temp2.spriteName = spriteList[tempInt];
            temp2.MakePixelPerfect();
        }
        for (; tempInt < 6; tempInt++)
            SO_OperateBtnList[tempInt].SetActive(false);

        SO_OperateInOutType = UI_INOUT_TYPE.In;
        SO_TweenScale.transform.localPosition = new Vector3(moveX, -275, 0);
        // The scale tween grows the bar from zero to full size in 0.2 s; In tells SO_TweenPosOver
        // that this finish needs no action.
        SO_TweenScale.Begin(Vector3.zero, new Vector3(1, 1, 1), 0.2f, UIBaseTween.Method.EaseOut);
        SFP_Collider.SetActive(true);

        // Badges are reset every time the bar opens, after the buttons for the new type are set
        // up.
        AlertSubBtnInit();
    }
    void SO_OpenTargetPanel(int operateID)
    {
        // operateID goes to the panel opener for the current type; then passing Empty_Type closes
        // the bar.
        switch (SO_OperateType)
        {
            case SO_OPERATE_TYPE.Equip_Type:
                {
                    OpenEquipPanel(operateID);
                }
                break;
            case SO_OPERATE_TYPE.Hero_Type:
                {
                    OpenHeroPanel(operateID);
                }
                break;
            case SO_OPERATE_TYPE.Daily_Type:
                {
                    OpenDailyPanel(operateID);
                }
                break;
            case SO_OPERATE_TYPE.Other_Type:
                {
                    OpenOtherPanel(operateID);
                }
                break;
            case SO_OPERATE_TYPE.Social_Type:
                {
                    OpenSocialPanel(operateID);
                }
                break;
        }
        SO_EnterSubOperatePanel(SO_OPERATE_TYPE.Empty_Type);
    }

    void SO_TweenPosOver()
    {
        // Only the end of a close (Out) tween does anything: if a new type was recorded while
        // closing, the bar reopens with it.
        switch (SO_OperateInOutType)
        {
            case UI_INOUT_TYPE.In:
                {

                }
                break;
            case UI_INOUT_TYPE.Out:
                {
                    //如果不处于空白状态则继续打开
                    if (SO_OperateType != SO_OPERATE_TYPE.Empty_Type)
                        SO_OpenSubOperatePanel();
                }
                break;
        }
    }

    void AlertSubBtnInit()
    {
        // All badges are hidden first; then only the current type's badges with a positive count
        // are shown.
        for (int i = 0; i < MP_SubAlert.Length; i++)
        {
            MP_SubAlert[i].gameObject.SetActive(false);
        }
        switch (SO_OperateType)
        {
            case SO_OPERATE_TYPE.Daily_Type:
                {
                    // A daily badge shows the remaining count only when its stage is open. Entries
                    // 0 to 3 check stage IDs 6, 7, 9 and 14; any later entry stays hidden because
                    // isOpen stays false.
                    for (int i = 0; i < mPlayerInfo.Stages.DailyStageInfo.DailyStageList.Count; i++)
                    {
                        int leftNum = mPlayerInfo.Stages.DailyStageInfo.DailyStageList[i].LeftNum;
                        bool isOpen = false;
                        if (i == 0)
                            isOpen = GameData.instance.PlayerInfo.Stages.OpenedStageList.Contains(6);
                        else if (i == 1)
                            isOpen = GameData.instance.PlayerInfo.Stages.OpenedStageList.Contains(7);
                        else if (i == 2)
                            isOpen = GameData.instance.PlayerInfo.Stages.OpenedStageList.Contains(9);
                        else if (i == 3)
                            isOpen = GameData.instance.PlayerInfo.Stages.OpenedStageList.Contains(14);
                        if (leftNum > 0 && isOpen)
                        {
                            MP_SubAlert[i].gameObject.SetActive(true);
                            MP_SubIcon[i].gameObject.SetActive(false);
                            MP_SubLabel[i].text = leftNum.ToString();
                        }
                    }
                }
                break;
            case SO_OPERATE_TYPE.Social_Type:
                {
                    // Social badges use slots 0, 1, 3 and 4 for friend requests, comrade requests,
                    // unread mail and invitations; slot 2 gets no badge for this type.
                    if (mRelationInfo.beFriendRequests.players.Count > 0)
                    {
                        MP_SubAlert[0].gameObject.SetActive(true);
                        MP_SubIcon[0].gameObject.SetActive(false);
                        MP_SubLabel[0].text = mRelationInfo.beFriendRequests.players.Count.ToString();
                    }
                    if (mRelationInfo.beComradeRequests.players.Count > 0)
                    {
                        MP_SubAlert[1].gameObject.SetActive(true);
                        MP_SubIcon[1].gameObject.SetActive(false);
                        MP_SubLabel[1].text = mRelationInfo.beComradeRequests.players.Count.ToString();
                    }
					if(mMailNumInfo.UnreadNum >0)
					{
						MP_SubAlert[3].gameObject.SetActive(true);
						MP_SubIcon[3].gameObject.SetActive(false);
						MP_SubLabel[3].text = mMailNumInfo.UnreadNum.ToString();
					}
					if(mInvitationNumInfo >0)
					{
						MP_SubAlert[4].gameObject.SetActive(true);
						MP_SubIcon[4].gameObject.SetActive(false);
						MP_SubLabel[4].text = mInvitationNumInfo.ToString();
					}
                    break;
                }
            case SO_OPERATE_TYPE.Other_Type:
                {
                    // For the Other type, badge slot 2 shows the achievement alert count.
                    if (GameData.instance.AchievementAlertNum > 0)
                    {
                        MP_SubAlert[2].gameObject.SetActive(true);
                        MP_SubIcon[2].gameObject.SetActive(false);
                        MP_SubLabel[2].text = GameData.instance.AchievementAlertNum.ToString();
                    }
                }
                break;
        }
    }
    void SO_OperateBtnFunc(int operateID)
    { SO_OpenTargetPanel(operateID); }
    void SO_ColliderBtnFunc()
    { SO_EnterSubOperatePanel(SO_OPERATE_TYPE.Empty_Type); }
    void SO_TweenPosFunc()
    { SO_TweenPosOver(); }
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    //英雄功能面板 HeroPanel
    //-----------------------------------------------
    //-----------------------------------------------
    //-----------------------------------------------
    void HeroPanel_ComponentInit()
    {
        HP_LeftPart.transform.localPosition = GameSysInfo.ScreenLeftPos;
        HP_RightPart.transform.localPosition = GameSysInfo.ScreenRightPos;

        // Columns are 141 units wide, fitted into the screen width after 178 units are taken off,
        // plus one; HERO_StartX centres them. E.g. width 1024: (1024 - 178) / 141 + 1 = 7 columns,
        // start x = (1 - 7) * 141 / 2 = -423.
        HERO_ColumnNum = (GameSysInfo.ScreenWorldWidth - 178) / 141 + 1;
        HERO_StartX = ((1 - HERO_ColumnNum) * 141) / 2;

        // The HS, HF, HI and HO list panels get the same layout from HeroPanel_SetInit.
        HeroPanel_SetInit(HS_RightPart.gameObject, HS_FuncBg, HS_HeroListPanel);

        HeroPanel_SetInit(HF_RightPart.gameObject, HF_FuncBg, HF_HeroListPanel);

        HeroPanel_SetInit(HI_RightPart.gameObject, HI_FuncBg, HI_HeroListPanel);

        HeroPanel_SetInit(HO_RightPart.gameObject, HO_FuncBg, HO_HeroListPanel);


        // The three right-part offsets all take the gap between x 512 and the screen's right-top
        // x.
        HD_RightPartOffset = HA_RightPartOffset = HT_RightPartOffset = 512 - (int)GameSysInfo.ScreenRTPos.x;
    }

    void HeroPanel_SetInit(GameObject PanelPart, GameObject FuncBg, UIPanel panel)
    {
        // Puts the right part off to the right at x 1100 plus ScreenOffset, then stretches the
        // background and the list's clip width to the screen width, keeping the clip height.
        PanelPart.transform.localPosition = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);

        Vector3 scale = FuncBg.transform.localScale;
        scale.x = GameSysInfo.ScreenWorldWidth;
        FuncBg.transform.localScale = scale;

        panel.transform.localPosition = new Vector3(-512 - GameSysInfo.ScreenOffset / 2, -65, -5);
        Vector4 clipRange = panel.clipRange;
        clipRange = new Vector4(0, 0, GameSysInfo.ScreenWorldWidth, clipRange.w);
        panel.clipRange = clipRange;

        return;
    }
    void HeroPanelInit()
    {
        //-----------------------------------
        HS_FightItemList = new List<HS_SORTITEM>();
        // Each hero sub-panel gets empty item lists here and has its selection-change callback set
        // to its own response method.
        HS_LineUpItemList = new List<HS_SORTITEM>();
        HS_BagItemList = new List<HS_SORTITEM>();
        HS_SetSortBtn.newSelectionChange = HS_SetSortBtnResponse;
        //-----------------------------------
        HI_AllHeroList = new List<HI_SORTITEM>();
        HI_MyHeroList = new List<HI_SORTITEM>();
        HI_NotHaveList = new List<HI_SORTITEM>();
        HI_5StarList = new List<HI_SORTITEM>();
        HI_SetFilterBtn.newSelectionChange = HI_SetFilterBtnReponse;
        //-----------------------------------
        HF_FightItemList = new List<HF_SORTITEM>();
        HF_LineUpItemList = new List<HF_SORTITEM>();
        HF_BagItemList = new List<HF_SORTITEM>();
        HF_FreedomList = new List<HF_SORTITEM>();
        HF_SetSortBtn.newSelectionChange = HF_SetSortBtnResponse;
        //-----------------------------------
        HO_FightItemList = new List<HO_SORTITEM>();
        HO_LineUpItemList = new List<HO_SORTITEM>();
        HO_BagItemList = new List<HO_SORTITEM>();
        HO_OblationItemList = new List<HO_SORTITEM>();
        HO_OblationHeroList = new List<C_Card>();
        HO_SetSortBtn.newSelectionChange = HO_SetSortBtnResponse;

        // HL_HeroModelDict starts empty and is keyed by int with a tween per entry.
        HL_HeroModelDict = new Dictionary<int, UIBaseTweenPos>();
        HL_SetLineUpBtn.newSelectionChange = HL_SetLineUpBtnResponse;
    }
    /// <summary>
    /// 打开具体功能界面
    /// </summary>
    public void OpenHeroPanel(int operateID)
    {
        // operateID 1 to 6 map to the view, awake, train, line-up, freedom and illustrated states;
        // any other value does nothing.
        switch (operateID)
        {
            case 1:
                EnterFuncUIPanel(UI_FUNC_STATE.HeroViewState);
                break;
            case 2:
                EnterFuncUIPanel(UI_FUNC_STATE.HeroAwakeState);
                break;
            case 3:
                EnterFuncUIPanel(UI_FUNC_STATE.HeroTrainState);
                break;
            case 4:
                EnterFuncUIPanel(UI_FUNC_STATE.HeroLineUpState);
                break;
            case 5:
                EnterFuncUIPanel(UI_FUNC_STATE.HeroFreedomState);
                break;
            case 6:
                EnterFuncUIPanel(UI_FUNC_STATE.HeroIllustratedState);
                break;
        }
    }
    void EnterHeroViewPanel()
    {
        // HV_Step is set to ViewAll before the shared select panel opens with the HeroView reason.
        HV_Step = HV_STEP.ViewAll_Step;
        EnterHeroSelectPanel(HS_OPEN_RESASON.HeroView);
    }
}
