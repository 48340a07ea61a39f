/*
 * Opens the stage screens. It finds the highest big stage that has an opened small stage of type
 * 0, then opens chapter selection at either that latest chapter or the one last entered.
 * EnterStagePanelDirect goes further: it opens the stage list of the last entered stage with its
 * explore count and newly opened stages, and records in SP_NewBigStageID whether a new big stage
 * was opened. StartNewBigStage later reads SP_ReflashStageID and SP_NewBigStageID to move to that
 * chapter.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class UIMain : MonoBehaviour
{
    private void StagePanel_ComponentInit()
    {
        StagePanel_LeftPart.transform.localPosition = GameSysInfo.ScreenLeftPos;
        StagePanel_RightPart.transform.localPosition = GameSysInfo.ScreenRightPos;
    }

    private void StagePanelInit()
    {
        SA_CanReceive = new List<bool>();
    }

    private void EnterStagePanel()
    {
        EnterStagePanel(STAGE_OPEN_REASON.Normal);
    }

    private void EnterStagePanel(STAGE_OPEN_REASON openReason)
    {
        Stage_OpenReason = openReason;

        int reflashBigStageID = -1;
        int lastBigStageMaxID = -1;

        SP_ReflashStageID = -1;
        C_Stages stageController = GameData.instance.PlayerInfo.Stages;
        // Only opened small stages with SmallStageType 0 count, and the loop keeps the largest
        // BigStage among them; if no such stage is open, -1 is used as a key below.
        for (int i = 0; i < stageController.OpenedStageList.Count; i++)
        {
            int id = stageController.OpenedStageList[i];
            StageConfig.SMALLSTAGE_INFO smallStageInfo = StageConfig.SmallStageDict[id];
            if (smallStageInfo.SmallStageType != 0) continue;

            if (lastBigStageMaxID < smallStageInfo.BigStage)
            {
                lastBigStageMaxID = smallStageInfo.BigStage;
            }
        }

        // A LastEnterStageID below zero means no stage has been entered yet, so the latest chapter
        // is shown; otherwise the chapter of the last entered stage is shown.
        if (GameData.instance.LastEnterStageID < 0)
        {
            //第一次打开,永远显示最后一章的
            reflashBigStageID = lastBigStageMaxID;
        }
        else
        {
            //每次进入显示上次的章节
            reflashBigStageID = StageConfig.SmallStageDict[GameData.instance.LastEnterStageID].BigStage;
        }

        StageConfig.BIGSTAGE_INFO reflashBigStageInfo = StageConfig.BigStageDict[reflashBigStageID];
        //获取最后一章的信息
        StageConfig.BIGSTAGE_INFO lastBigStageInfo = StageConfig.BigStageDict[lastBigStageMaxID];

        ShowHideMainPanel(false);

        #region 章节详情
        EnterChapterSelectPanel(reflashBigStageInfo.Chapter, lastBigStageInfo.Chapter);
        #endregion
    }

    private void EnterStagePanelDirect()
    {
        Stage_OpenReason = STAGE_OPEN_REASON.Normal;

        int reflashBigStageID = -1;
        int lastBigStageMaxID = -1;
        int lastStageReflashBigStage = -1;
        //上次打开的小关卡需要显示的大关卡
        int lastSmallStageID = GameData.instance.LastEnterStageID;
        // Unlike EnterStagePanel, this path needs LastEnterStageID to be a valid small stage ID,
        // since it is looked up directly.
        SP_ReflashStageID = GameData.instance.LastEnterStageID;

        C_Stages stageController = GameData.instance.PlayerInfo.Stages;
        for (int i = 0; i < stageController.OpenedStageList.Count; i++)
        {
            int id = stageController.OpenedStageList[i];
            StageConfig.SMALLSTAGE_INFO smallStageInfo = StageConfig.SmallStageDict[id];
            if (smallStageInfo.SmallStageType != 0) continue;

            if (lastBigStageMaxID < smallStageInfo.BigStage)
            {
                lastBigStageMaxID = smallStageInfo.BigStage;
            }
        }

        reflashBigStageID = StageConfig.SmallStageDict[lastSmallStageID].BigStage;
        lastStageReflashBigStage = reflashBigStageID;

        StageConfig.BIGSTAGE_INFO lastBigStageInfo = StageConfig.BigStageDict[reflashBigStageID];
        //获取最后一章的信息
        StageConfig.BIGSTAGE_INFO maxBigInfo = StageConfig.BigStageDict[lastBigStageMaxID];

        int reflashExploretime = 0;
        List<int> newOpenSmallStageIDList = new List<int>();
        //是否有开启过下一个新的大关卡
        SP_NewBigStageID = -1;

        // The explore count defaults to 0 for a stage with no entry and is then raised by one, so
        // a first run passes 1.
        if (stageController.SmallStageExploreNum.ContainsKey(lastSmallStageID))
        {
            reflashExploretime = stageController.SmallStageExploreNum[lastSmallStageID];
        }
        //刷新次数+1
        reflashExploretime++;

        // Newly opened stages inside the current big stage go to the stage list; any other one
        // switches the chapter to its big stage and sets SP_NewBigStageID, and the last such stage
        // wins.
        for (int i = 0; i < GameData.instance.NewOpenStageID.Count; i++)
        {
            int smallStageID = GameData.instance.NewOpenStageID[i];
            if (lastBigStageInfo.SmallStageList.Contains(smallStageID))
            {
                newOpenSmallStageIDList.Add(smallStageID);
            }
            else
            {
                //下一个大关卡新开的小关卡
                StageConfig.SMALLSTAGE_INFO newSmallInfo = StageConfig.SmallStageDict[smallStageID];
                reflashBigStageID = SP_NewBigStageID = newSmallInfo.BigStage;
            }
        }
        StageConfig.BIGSTAGE_INFO reflashBigStageInfo = StageConfig.BigStageDict[reflashBigStageID];

        ShowHideMainPanel(false);

        #region 章节详情
        EnterChapterSelectPanelDirect(reflashBigStageInfo.Chapter, maxBigInfo.Chapter);
        CS_TemporaryLeave();
        EnterStageSelectPanelDirect(lastStageReflashBigStage, lastSmallStageID);
        // SP_NewBigStageID > 0 tells the stage list whether a new big stage opened; both 0 and -1
        // count as none.
        SS_Stage.ShowInit(reflashExploretime, newOpenSmallStageIDList, SP_NewBigStageID > 0);
        #endregion

        // Runs only after NewOpenStageID and SmallStageExploreNum have been read above.
        GameData.instance.ReflashStageInfoByComplete();
    }

    private void ExitStagePanel()
    {
        switch (Stage_Step)
        {
            case STAGE_STEP.ChapterSelect_Step:
                ExitChapterSelectPanel();
                break;
            case STAGE_STEP.StageSelect_Step:
                // Stage_Step becomes Close_Step before the stage list slides out, marking that the
                // whole stage screen is leaving.
                Stage_Step = STAGE_STEP.Close_Step;
                SS_PanelInOut(false);
                break;
        }
    }

    private void OpenStageCollider()
    {
        StagePanelCollider.SetActive(true);
    }

    private void CloseStageCollider()
    {
        StagePanelCollider.SetActive(false);
    }

    private void StartNewBigStage()
    {
        // Relies on SP_ReflashStageID and SP_NewBigStageID as set by EnterStagePanelDirect;
        // EnterStagePanel resets SP_ReflashStageID to -1 but leaves SP_NewBigStageID as it was.
        Stage_Step = STAGE_STEP.ChapterSelect_Step;
        SS_PanelInOut(false);

        CS_Chapter.BigStageReflash(SP_ReflashStageID);
        CS_Chapter.ShowInit(SP_NewBigStageID);
    }
}
