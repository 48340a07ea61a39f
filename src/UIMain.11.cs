/*
 * Drives the stage-related screens of the main UI: the daily-activity entry, chapter select (CS_),
 * stage select (SS_), the stage exploration award popup (SA_), the daily stage panel (DS_) and the
 * activity panel entry. Each panel opens by activating its parts and starting slide and scale
 * tweens. When a tween finishes, the matching *TweenPosFunc or TweenScaleFunc handler reads the
 * panel's InOutType together with the shared Stage_Step and Stage_OpenReason fields to decide what
 * to show next. Because of this, callers must set Stage_Step before starting an out tween. Server
 * replies come back through the Server and Receive methods near the end.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

public partial class UIMain : MonoBehaviour
{
	#region -------------------------------------------- CS - Function - OpenDailyPanel ------------------------------------------
	/// <summary>
	/// Routes a daily-activity button by operateID, using the codes listed below. Codes up to 4
	/// open the daily stage panel only once a required big stage is open. Code 5 opens the mystery
	/// store, and code 6 requests stamina info with no stage gate. IDs above 6 match no branch and
	/// do nothing.
	/// </summary>
	public void OpenDailyPanel(int operateID)
	{
		//0彩蛋
		//1金币
		//2经验
		//3觉醒
		//4群攻
		//5神秘仓库
		//6体力
		if (operateID < 5) //普通活动
		{
			// bigStageID is the big stage that must be opened, and smallStageID is the small stage
			// named in the alert when it is not.
			int bigStageID = 0;
			int smallStageID = 0;
			switch (operateID)
			{
			case 1://金币
			{
				bigStageID = 6;
				smallStageID = 5;
			}
				break;
			case 2://经验
			{
				bigStageID = 7;
				smallStageID = 6;
			}
				break;
			case 3://觉醒
			{
				bigStageID = 9;
				smallStageID = 1008;
			}
				break;
			case 4://群攻
			{
				bigStageID = 14;
				smallStageID = 1013;
			}
				break;
			}

			// The gate is passed, so the activity ID is stored for DS_PanelInit, which reads it
			// once the daily state opens.
			if (GameData.instance.PlayerInfo.Stages.OpenedStageList.Contains(bigStageID)) //打过所需关卡
			{
				DS_ActivityID = operateID;
				EnterFuncUIPanel(UI_FUNC_STATE.DailyState);
			}
			else //没有打过所需关卡
			{
				// Builds text 311 with two parameters, the chapter number of the owning big stage
				// and the small stage name, so the player is told which stage to clear first.
				StageConfig.SMALLSTAGE_INFO smallStageInfo = StageConfig.SmallStageDict[smallStageID];
				StageConfig.BIGSTAGE_INFO bigStageInfo = StageConfig.BigStageDict[smallStageInfo.BigStage];
				int textID = 311;
				List<string> paramList = new List<string>();
				paramList.Add(bigStageInfo.Chapter.ToString());
				paramList.Add(smallStageInfo.Name);
				string s = ScriptConfig.GetText(textID, paramList);
				EnterGameAlert(s);
			}
		}
		else if (operateID == 5) //神秘商人
		{
			// The mystery store has its own gate: big stage 8 must be open, and otherwise the
			// alert names small stage 1007.
			if (GameData.instance.PlayerInfo.Stages.OpenedStageList.Contains(8))
			{
				// The wait panel is shown before the request goes out, so the player cannot act
				// while the store info is pending.
				EnterWaitServerPanel();
				NetSender.instance.SEND_STORE_MYSTERY_INFO();
			}
			else
			{
				StageConfig.SMALLSTAGE_INFO smallStageInfo = StageConfig.SmallStageDict[1007];
				StageConfig.BIGSTAGE_INFO bigStageInfo = StageConfig.BigStageDict[smallStageInfo.BigStage];
				int textID = 311;
				List<string> paramList = new List<string>();
				paramList.Add(bigStageInfo.Chapter.ToString());
				paramList.Add(smallStageInfo.Name);
				string s = ScriptConfig.GetText(textID, paramList);
				EnterGameAlert(s);
			}
		}
		else if(operateID == 6) //体力
		{
			// Stamina has no stage requirement, so it always goes straight to the server request.
			EnterWaitServerPanel();
			NetSender.instance.SEND_VITALITY_GET_INFO();
		}
	}
	#endregion

	#region -------------------------------------------- CS - Function - EnterChapterSelectPanel ------------------------------------------

	/// <summary>
	/// Raises maxChapterID to at least chapterID, so the current chapter never lies past the
	/// next-button bound. For example, chapter 5 with max 3 becomes max 5, and the next button
	/// shows its disabled sprite.
	/// </summary>
	private void EnterChapterSelectPanel(int chapterID, int maxChapterID)
	{
		maxChapterID = Mathf.Max(chapterID, maxChapterID);
		Stage_Step = STAGE_STEP.ChapterSelect_Step;
		CS_ChapterID = chapterID;
		CS_MaxChapterID = maxChapterID;
		CS_OpenPanel();
		CS_PanelInOut(true);
	}
	
	/// <summary>
	/// Same setup as EnterChapterSelectPanel, but the side parts are snapped into place instead of
	/// tweened. CS_InOutType is not changed here.
	/// </summary>
	private void EnterChapterSelectPanelDirect(int chapterID, int maxChapterID)
	{
		maxChapterID = Mathf.Max(chapterID, maxChapterID);
		Stage_Step = STAGE_STEP.ChapterSelect_Step;
		CS_ChapterID = chapterID;
		CS_MaxChapterID = maxChapterID; 
		CS_OpenPanel();
		CS_PanelInDirect();
	}

	/// <summary>
	/// Close_Step must be set before the out tween, because CS_TweenPosInOutOver reads it to close
	/// the panel rather than move on to stage select.
	/// </summary>
	private void ExitChapterSelectPanel()
	{
		Stage_Step = STAGE_STEP.Close_Step;
		CS_PanelInOut(false);
	}
	#endregion
	
	#region -------------------------------------------- CS - Sub Function  ------------------------------------------
	private void CS_OpenPanel()
	{
		CS_LeftPart.gameObject.SetActive(true);
		CS_RightPart.gameObject.SetActive(true);
		CS_Center.gameObject.SetActive(true);
		CS_PanelInit();
	}
	
	/// <summary>
	/// Resets CS_Center's scale and tween flag, so the next open starts from full size. It also
	/// destroys the chapter UI built by CS_SetChapter.
	/// </summary>
	private void CS_ClosePanel()
	{
		CS_LeftPart.gameObject.SetActive(false);
		CS_RightPart.gameObject.SetActive(false);
		CS_Center.gameObject.SetActive(false);
		CS_Center.transform.localScale = new Vector3(1, 1, 1);
		CS_Center.InTween = false;

		if (CS_ChapterGo != null)
		{
			Destroy(CS_ChapterGo);
		}
	}

	/// <summary>
	/// On enter, the left and right parts slide in from ±450 while the center scales from 0.9 to 1
	/// with a bounce over 0.25 s. On exit they slide back out and the center shrinks to 0.95 over
	/// 0.2 s. The right part reuses scaleTime as its duration, which equals findingTime in both
	/// branches.
	/// </summary>
	private void CS_PanelInOut(bool isIn)
	{
		Vector3 leftSP, leftEP, rightSP, rightEP, scaleSP, scaleEP;
		float findingTime, scaleTime;
		UIBaseTween.Method method;
		if (isIn)
		{
			CS_InOutType = UI_INOUT_TYPE.In;
			leftSP = new Vector3(-450, 0, 0);
			leftEP = Vector3.zero;
			findingTime = 0.25f;
			rightSP = new Vector3(450, 0, 0);
			rightEP = Vector3.zero;
			scaleTime = 0.25f;
			scaleSP = new Vector3(0.9f, 0.9f, 1f);
			scaleEP = new Vector3(1.0f, 1.0f, 1f);
			method = UIBaseTween.Method.BounceIn;
			scaleTime = 0.25f;
		}
		else
		{
			CS_InOutType = UI_INOUT_TYPE.Out;
			leftSP = Vector3.zero;
			findingTime = 0.2f;
			leftEP = new Vector3(-450, 0, 0);
			rightSP = Vector3.zero;
			scaleTime = 0.2f;
			rightEP = new Vector3(450, 0, 0);
			scaleSP = new Vector3(1, 1, 1);
			scaleEP = new Vector3(0.95f, 0.95f, 1f);
			method = UIBaseTween.Method.EaseOut;
			scaleTime = 0.2f;
		}
		CS_LeftPart.Begin(leftSP, leftEP, findingTime);
		CS_RightPart.Begin(rightSP, rightEP, scaleTime);
		CS_Center.Begin(scaleSP, scaleEP, scaleTime, method);
	}
	
	/// <summary>
	/// Only the side positions are reset. CS_Center keeps whatever scale it already had.
	/// </summary>
	private void CS_PanelInDirect()
	{
		CS_LeftPart.transform.localPosition = Vector3.zero;
		CS_RightPart.transform.localPosition = Vector3.zero;
	}
	
	private void CS_PanelInit()
	{
		CS_SetChapter(CS_ChapterID);
	}
	
	/// <summary>
	/// Destroys any previous chapter object first, so only one chapter UI sits under CS_Center at a
	/// time. Parenting it to CS_Center makes it scale along with the center tween. Prev and Next
	/// switch to their "_2" sprites at the min and max chapter bounds.
	/// </summary>
	private void CS_SetChapter(int chapterID)
	{
		if (CS_ChapterGo != null)
		{
			Destroy(CS_ChapterGo);
		}
		CS_ChapterID = chapterID;
		CS_ChapterInfo = StageConfig.ChapterDict[chapterID];
		CS_ChapterGo = HelperTools.NewChapterUI(CS_ChapterInfo.Alats);
		CS_ChapterGo.transform.parent = CS_Center.transform;
		CS_ChapterGo.transform.localPosition = Vector3.zero;
		CS_Chapter = CS_ChapterGo.GetComponent<M_CS_ChapterScript>();
		CS_Chapter.Init(chapterID);
		CS_ChapterName.text = CS_ChapterInfo.Name;
		CS_PrevBtn.spriteName = chapterID == CS_MinChapterID ? "prevbtn_2" : "prevbtn_1";
		CS_NextBtn.spriteName = chapterID == CS_MaxChapterID ? "nextbtn_2" : "nextbtn_1";
	}
	
	/// <summary>
	/// With Normal, going back hands control to the main function state. With Activity, the panel
	/// tweens out and CS_TweenPosInOutOver returns to the activity screens.
	/// </summary>
	private void CS_BackResponse()
	{
		switch(Stage_OpenReason)
		{
		case STAGE_OPEN_REASON.Normal:
			EnterFuncUIPanel(UI_FUNC_STATE.MainState);
			break;
		case STAGE_OPEN_REASON.Activity:
			ExitChapterSelectPanel();
			break;
		}
	}
	
	/// <summary>
	/// Steps back one chapter only while above CS_MinChapterID, so presses at the first chapter do
	/// nothing.
	/// </summary>
	private void CS_PrevResponse()
	{
		
		if (CS_ChapterID > CS_MinChapterID)
		{
			CS_ChapterID--;
			CS_SetChapter(CS_ChapterID);
		}
	}
	
	/// <summary>
	/// Steps forward only while below CS_MaxChapterID, which EnterChapterSelectPanel clamped to at
	/// least the starting chapter.
	/// </summary>
	private void CS_NextResponse()
	{
		if (CS_ChapterID < CS_MaxChapterID)
		{
			CS_ChapterID++;
			CS_SetChapter(CS_ChapterID);
		}
	}
	
	/// <summary>
	/// Runs when a CS tween ends, and only out tweens do anything. Close_Step shuts the panel and
	/// returns to the main or activity screens depending on Stage_OpenReason. StageSelect_Step only
	/// hides the parts, keeping CS_ChapterGo alive so CS_TemporaryReturn can refresh it later, and
	/// then opens stage select for CS_BigStageID.
	/// </summary>
	private void CS_TweenPosInOutOver()
	{
		switch (CS_InOutType)
		{
		case UI_INOUT_TYPE.In:
			
			break;
		case UI_INOUT_TYPE.Out:
			switch (Stage_Step)
			{
			case STAGE_STEP.Close_Step:
				CS_ClosePanel();
				switch(Stage_OpenReason)
				{
				case STAGE_OPEN_REASON.Normal:
					ShowHideMainPanel(true);
					ReceivePanelOutEvent();
					break;
				case STAGE_OPEN_REASON.Activity:
					// AP_DirectEnter picks between opening the activity rank panel and restoring
					// the already-built activity panel.
					if (AP_DirectEnter)
						EnterActivityRankPanel();
					else
					{
						AR_TemporaryReturn();
						Debug.Log("UIFuncState = UI_FUNC_STATE.ActivityState");
						UIFuncState = UI_FUNC_STATE.ActivityState;
					}
					break;
				}
				break;
			case STAGE_STEP.StageSelect_Step:
				CS_TemporaryLeave();
				EnterStageSelectPanel(CS_BigStageID);
				break;
			}
			break;
		}
	}

	/// <summary>
	/// Hands the index to the chapter script instead of opening the stage here.
	/// </summary>
	private void CS_BigStageResponse(int index)
	{
		CS_Chapter.OpenBigStage(index);
	}

	/// <summary>
	/// Looks up the big stage ID at this index of the current chapter. StageSelect_Step is set
	/// before the out tween so that the tween end opens stage select.
	/// </summary>
	private void CS_OpenBigStage(int index)
	{
		CS_BigStageID = CS_ChapterInfo.BigStages[index];
		Stage_Step = STAGE_STEP.StageSelect_Step;
		CS_PanelInOut(false);
	}

	private void CS_TemporaryLeave()
	{
		CS_LeftPart.gameObject.SetActive(false);
		CS_RightPart.gameObject.SetActive(false);
		CS_Center.gameObject.SetActive(false);
	}

	/// <summary>
	/// Reactivates the chapter parts hidden by CS_TemporaryLeave and refreshes the big stage in
	/// SP_ReflashStageID on the kept chapter UI. The in tween then starts again from the ±450
	/// offsets.
	/// </summary>
	private void CS_TemporaryReturn()
	{
		CS_LeftPart.gameObject.SetActive(true);
		CS_RightPart.gameObject.SetActive(true);
		CS_Center.gameObject.SetActive(true);
		CS_Chapter.BigStageReflash(SP_ReflashStageID);
		CS_PanelInOut(true);
	}
	#endregion
	
	#region -------------------------------------------- CS-Event ------------------------------------------
	private void CS_TweenPosFunc()
	{
		CS_TweenPosInOutOver();
	}
	
	private void CS_BackBtnFunc()
	{
		CS_BackResponse();
	}
	
	/// <summary>
	/// Forces the Normal reason and Close_Step, starts the out tween and switches to the main state
	/// immediately, without waiting for the tween to end.
	/// </summary>
	private void CS_BackBtnForGuide()
	{
		Stage_OpenReason = STAGE_OPEN_REASON.Normal;
		Stage_Step = STAGE_STEP.Close_Step;
		CS_PanelInOut(false);
		EnterFuncUIPanel(UI_FUNC_STATE.MainState);
	}
	
	private void CS_PrevBtnFunc()
	{
		CS_PrevResponse();
	}
	
	private void CS_NextBtnFunc()
	{
		CS_NextResponse();
	}
	
	private void CS_BigStageBtnFunc(int index)
	{
		CS_BigStageResponse(index);
	}

	private void CS_OpenBigStageFunc(int index)
	{
		CS_OpenBigStage(index);
	}
	#endregion

	#region -------------------------------------------- SS - Function  ------------------------------------------
	/// <summary>
	/// Opens stage select without a preselected small stage, passing -1 and false to SS_Stage.Init.
	/// </summary>
	private void EnterStageSelectPanel(int bigStageID)
	{
		Stage_Step = STAGE_STEP.StageSelect_Step;
		SS_BigStageID = bigStageID;
		SS_DefaultSmallStageID = -1;
		SS_DefaultDirect = false;
		SS_OpenPanel();
		SS_PanelInOut(true);
	}
	
	/// <summary>
	/// Opens stage select on a given small stage and snaps the left part into place instead of
	/// tweening it.
	/// </summary>
	private void EnterStageSelectPanelDirect(int bigStageID, int defaultSmallStageID)
	{
		Stage_Step = STAGE_STEP.StageSelect_Step;
		SS_BigStageID = bigStageID;
		SS_DefaultSmallStageID = defaultSmallStageID;
		SS_DefaultDirect = true;
		SS_OpenPanel();
		SS_PanelInDirect();
	}

	/// <summary>
	/// Does not change Stage_Step, so SS_TweenPosInOutOver acts on whatever step the caller set
	/// before this call.
	/// </summary>
	private void ExitStageSelectPanel()
	{
		SS_PanelInOut(false);
	}
	#endregion
	
	#region -------------------------------------------- SS - Sub Function ------------------------------------------
	private void SS_OpenPanel()
	{
		SS_LeftPart.gameObject.SetActive(true);
		SS_Center.gameObject.SetActive(true);
		SS_PanelInit();
	}
	
	private void SS_ClosePanel()
	{
		SS_LeftPart.gameObject.SetActive(false);
		SS_Center.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Same tween pattern as CS_PanelInOut, with only a left part. The scale tween runs on
	/// CS_Center.
	/// </summary>
	private void SS_PanelInOut(bool isIn)
	{
		Vector3 leftSP, leftEP, scaleSP, scaleEP;
		float findingTime, scaleTime;
		UIBaseTween.Method method;
		if (isIn)
		{
			SS_InOutType = UI_INOUT_TYPE.In;
			leftSP = new Vector3(-450, 0, 0);
			leftEP = Vector3.zero;
			findingTime = 0.25f;
			scaleSP = new Vector3(0.9f, 0.9f, 1f);
			scaleEP = new Vector3(1.0f, 1.0f, 1f);
			method = UIBaseTween.Method.BounceIn;
			scaleTime = 0.25f;
		}
		else
		{
			SS_InOutType = UI_INOUT_TYPE.Out;
			leftSP = Vector3.zero;
			findingTime = 0.2f;
			leftEP = new Vector3(-450, 0, 0);
			scaleSP = new Vector3(1, 1, 1f);
			scaleEP = new Vector3(0.95f, 0.95f, 1f);
			method = UIBaseTween.Method.EaseOut;
			scaleTime = 0.25f;
		}
		SS_LeftPart.Begin(leftSP, leftEP, findingTime);
		CS_Center.Begin(scaleSP, scaleEP, scaleTime, method);
	}
	
	private void SS_PanelInDirect()
	{
		SS_LeftPart.transform.localPosition = Vector3.zero;
	}
	
	private void SS_PanelInit()
	{
		SS_Stage.Init(SS_BigStageID, SS_DefaultSmallStageID, SS_DefaultDirect);
	}
	
	/// <summary>
	/// Runs when an SS tween ends, and only out tweens act. ChapterSelect_Step goes back to the
	/// chapter panel through CS_TemporaryReturn. Close_Step leaves exactly as CS_TweenPosInOutOver
	/// does.
	/// </summary>
	private void SS_TweenPosInOutOver()
	{
		switch (SS_InOutType)
		{
		case UI_INOUT_TYPE.In:
			
			break;
		case UI_INOUT_TYPE.Out:
			switch (Stage_Step)
			{
			case STAGE_STEP.ChapterSelect_Step:
				SS_ClosePanel();
				CS_TemporaryReturn();
				break;
			case STAGE_STEP.Close_Step:
				SS_ClosePanel();
				switch(Stage_OpenReason)
				{
				case STAGE_OPEN_REASON.Normal:
					ShowHideMainPanel(true);
					ReceivePanelOutEvent();
					break;
				case STAGE_OPEN_REASON.Activity:
					if (AP_DirectEnter)
						EnterActivityRankPanel();
					else
					{
						AR_TemporaryReturn();
						Debug.Log("UIFuncState = UI_FUNC_STATE.ActivityState");
						UIFuncState = UI_FUNC_STATE.ActivityState;
					}
					break;
				}
				break;
			}
			break;
		}
	}
	
	/// <summary>
	/// Sets ChapterSelect_Step before the out tween so the tween end restores the chapter panel. It
	/// also refreshes the chapter UI.
	/// </summary>
	private void SS_BackResponse()
	{
		Stage_Step = STAGE_STEP.ChapterSelect_Step;
		SS_PanelInOut(false);
		CS_Chapter.Refresh();
	}
	
	private void SS_SelectLineUpResponse(int index)
	{
		SS_Stage.SelectLineUp(index);
	}
	
	private void SS_SelectLevelResponse(int index)
	{
		SS_Stage.SelectLevel(index);
	}
	
	private void SS_StartResponse()
	{
		SS_Stage.StartStage();
	}
	
	private void SS_RewardResponse()
	{
		EnterStageAwardPanel(SS_BigStageID);
	}
	#endregion
	
	#region -------------------------------------------- SS - Event  ------------------------------------------
	private void SS_TweenPosFunc()
	{
		SS_TweenPosInOutOver();
	}
	
	private void SS_BackBtnFunc()
	{
		SS_BackResponse();
	}
	
	private void SS_SelectLineUpBtnFunc(int index)
	{
		SS_SelectLineUpResponse(index);
	}
	
	private void SS_SelectLevelBtnFunc(int index)
	{
		SS_SelectLevelResponse(index);
	}
	
	private void SS_StartBtnFunc()
	{
		SS_StartResponse();
	}
	
	private void SS_RewardBtnFunc()
	{
		SS_RewardResponse();
	}

	/// <summary>
	/// An empty lineup shows alert text 59. Otherwise the stage is entered only when
	/// CheckPlayerHeroLimit returns true. When it returns false, nothing else happens here.
	/// </summary>
	private void SS_StartStageFunc(int stageID, int formationID)
	{
		if (GameData.instance.IsLineupEmpty(formationID))
		{
			EnterGameAlert(ScriptConfig.GetText(59));
		}
		else if (CheckPlayerHeroLimit())
		{
			NetSender.instance.SEND_STAGE_ENTER(stageID, formationID);
			EnterWaitServerPanel();
		}
	}
	#endregion

	#region -------------------------------------------- SA - Function  ------------------------------------------
	/// <summary>
	/// Pushes SA_ClosePanel onto the return-button stack while the popup is open. SA_ClosePanel
	/// pops that entry without running it.
	/// </summary>
	private void EnterStageAwardPanel(int bigStageID)
	{
		SA_BigStageID = bigStageID;
		SA_OpenPanel();
		SA_PanelInOut(true);
		instance.PushFirstOfAllReturnBtnAction(SA_ClosePanel);
	}
	#endregion
	
	#region -------------------------------------------- SA - Sub Function  ------------------------------------------
	private void SA_OpenPanel()
	{
		StageCollider.SetActive(true);
		StageAward.gameObject.SetActive(true);
		SA_PanelInit();
	}
	
	private void SA_ClosePanel()
	{
		StageCollider.SetActive(false);
		StageAward.gameObject.SetActive(false);
		instance.PopFirstOfAllReturnBtnActionAndNotExecute();
	}
	
	/// <summary>
	/// Scales the award popup over 0.15 s, from 0.9 to 1 on open and back to 0.9 on close. Both
	/// directions also update the reward button animation on SS_Stage.
	/// </summary>
	private void SA_PanelInOut(bool isIn)
	{
		Vector3 scaleSP, scaleEP;
		UIBaseTween.Method method;
		if (isIn)
		{
			SA_InOutType = UI_INOUT_TYPE.In;
			scaleSP = new Vector3(0.9f, 0.9f, 1f);
			scaleEP = new Vector3(1f, 1f, 1f);
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			SA_InOutType = UI_INOUT_TYPE.Out;
			scaleSP = new Vector3(1, 1, 1f);
			scaleEP = new Vector3(0.9f, 0.9f, 1f);
			method = UIBaseTween.Method.EaseOut;
		}
		StageAward.Begin(scaleSP, scaleEP, 0.15f, method);
		
		SS_Stage.UpdateRewardBtnAnim();
	}

	/// <summary>
	/// Fills one row per small stage of the big stage. SA_CanReceive is rebuilt in the same order,
	/// so its indices match SmallStageList and the SA_ UI lists.
	/// </summary>
	private void SA_PanelInit()
	{
		SA_CanReceive.Clear();
		
		C_Stages stages = mPlayerInfo.Stages;
		SA_BigStageInfo = StageConfig.BigStageDict[SA_BigStageID];
		
		for (int i = 0; i < SA_BigStageInfo.SmallStageList.Count; i++)
		{
			int smallStageID = SA_BigStageInfo.SmallStageList[i];
			StageConfig.SMALLSTAGE_INFO smallStageInfo = StageConfig.SmallStageDict[smallStageID];
			AwardConfig.AWARD template = AwardConfig.AwardDict[smallStageInfo.AwardID];
			
			// Copies the template's lists into new lists, so removals made by pickOutASingleAward
			// only shorten the copies and never the configured award.
			AwardConfig.AWARD templateMutation = new AwardConfig.AWARD();
			templateMutation.Exp = template.Exp;
			templateMutation.Gold = template.Gold;
			templateMutation.Crystal = template.Crystal;
			templateMutation.AwardHeroList = new List<AwardConfig.AWARD_KP>();
			templateMutation.AwardHeroList.AddRange(template.AwardHeroList);
			templateMutation.AwardItemList = new List<AwardConfig.AWARD_KP>();
			templateMutation.AwardItemList.AddRange(template.AwardItemList);
			templateMutation.AwardEquipList = new List<AwardConfig.AWARD_KP>();
			templateMutation.AwardEquipList.AddRange(template.AwardEquipList);
			
			// Two picks fill the two reward slots. For example, a template with one item and some
			// gold shows the item first and the gold second.
			AwardConfig.AWARD pickedAward = pickOutASingleAward(ref templateMutation);
			AwardConfig.AWARD pickedAward2 = pickOutASingleAward(ref templateMutation);
			
			SA_SetAwardInfo(i,
			                pickedAward,
			                SA_Hero,                   SA_Item,                   SA_Equip,
			                SA_ItemIcon,               SA_HeroIcon,               SA_HeroBorder,               SA_EquipIcon,               SA_Num,               SA_GeneralClickableItem);
			SA_SetAwardInfo(i,
			                pickedAward2,
			                SA_Hero2,                  SA_Item2,                  SA_Equip2,
			                SA_ItemIcon2,              SA_HeroIcon2,              SA_HeroBorder2,              SA_EquipIcon2,              SA_Num2,              SA_GeneralClickableItem2);
			
			int exploreNum = 0;
			// A small stage with no explore entry counts as 0 explorations.
			if (mPlayerInfo.Stages.SmallStageExploreNum.ContainsKey(smallStageID))
			{
				exploreNum = stages.SmallStageExploreNum[smallStageID];
			}
			float progress = 0;
			// A required count of 0 always lands here, so the division below never runs with a
			// zero divisor.
			if (exploreNum >= smallStageInfo.ExploreNum)
			{
				progress = 100;
				if (stages.RewardGottenList.Contains(smallStageID))
				{
					SA_CanReceive.Add(false);
					SA_HighlightRoot[i].SetActive(false);
					SA_HasReceive[i].spriteName = "hasgot";
				}
				else
				{
					SA_CanReceive.Add(true);
					SA_HighlightRoot[i].SetActive(true);
					SA_HasReceive[i].spriteName = "hyaline";

				}
			}
			else
			{
				// Partial progress as a percentage: 3 of 5 explorations gives 60, shown as slider
				// value 0.6.
				progress = exploreNum * 100f / smallStageInfo.ExploreNum;
				SA_CanReceive.Add(false);
				SA_HighlightRoot[i].SetActive(false);
				SA_HasReceive[i].spriteName = "hyaline";
			}
			
			SA_Progress[i].sliderValue = progress / 100f;
			// The count shown is capped at the requirement, so 7 explorations of 5 displays "5/5".
			SA_Tips[i].text = ScriptConfig.GetText(61) + Mathf.Min(exploreNum, smallStageInfo.ExploreNum).ToString() + "/" + smallStageInfo.ExploreNum.ToString();
		}
	}
	
	/// <summary>
	/// Returns a new award holding one reward and removes that entry from the input lists. Lists
	/// are checked before amounts, in the order items, heroes, equipment, exp, gold, crystal. Exp,
	/// gold and crystal are copied but not cleared, so once the lists are empty, each further pick
	/// returns the same amount. With nothing left at all, it logs an error and returns the input
	/// itself.
	/// </summary>
	private AwardConfig.AWARD pickOutASingleAward(ref AwardConfig.AWARD inputAward)
	{
		AwardConfig.AWARD outputAward = new AwardConfig.AWARD();
		
		if (inputAward.AwardItemList.Count > 0)
		{
			outputAward.AwardItemList.Add(inputAward.AwardItemList[0]);
			inputAward.AwardItemList.RemoveAt(0);
			return outputAward;
		}
		else if (inputAward.AwardHeroList.Count > 0)
		{
			outputAward.AwardHeroList.Add(inputAward.AwardHeroList[0]);
			inputAward.AwardHeroList.RemoveAt(0);
			return outputAward;
		}
		else if (inputAward.AwardEquipList.Count > 0)
		{
			outputAward.AwardEquipList.Add(inputAward.AwardEquipList[0]);
			inputAward.AwardEquipList.RemoveAt(0);
			return outputAward;
		}
		else if (inputAward.Exp > 0)
		{
			outputAward.Exp = inputAward.Exp;
			return outputAward;
		}
		else if (inputAward.Gold > 0)
		{
			outputAward.Gold = inputAward.Gold;
			return outputAward;
		}
		else if (inputAward.Crystal > 0)
		{
			outputAward.Crystal = inputAward.Crystal;
			return outputAward;
		}
		Debug.LogError("EpicFail");
		return inputAward;
	}
	
	/// <summary>
	/// Shows one award in slot index. Gold, crystal and items use the item view, heroes use the
	/// hero view with a card border, and equipment uses the equipment view. The clickable detail
	/// entry gets the matching ID and type, so tapping the slot describes that reward.
	/// </summary>
	private void SA_SetAwardInfo(
		int index, 
		AwardConfig.AWARD award, 
		List<GameObject> targetHeroGOList,
		List<GameObject> targetItemGOList,
		List<GameObject> targetEquipmentGOList,
		List<UISprite> itemIconSpriteList,
		List<UISprite> heroIconSpriteList,
		List<UISprite> heroBorderSpriteList,
		List<UISprite> equipmentSpriteList,
		List<UILabel> numLabelList,
		List<FirstChargePanelRewardDetailItem> rewardDetailItemList)
	{
		// Stays 0 when no branch matches, and then no view is toggled.
		int type = 0;//1 道具, 2 英雄, 3 装备
		string iconName = string.Empty;
		string borderName = string.Empty;
		int num = 0;

		if (award.Gold != 0)
		{
			type = 1;
			iconName = "gold";
			num = award.Gold;
			rewardDetailItemList[index].itemID = 6;
			rewardDetailItemList[index].type = UIGeneralItem.UIGeneralItemType.Item;
		}
		else if (award.Crystal != 0)
		{
			type = 1;
			iconName = "crystal";
			num = award.Crystal;
			rewardDetailItemList[index].itemID = 7;
			rewardDetailItemList[index].type = UIGeneralItem.UIGeneralItemType.Item;
		}
		else if (award.AwardItemList.Count != 0)
		{
			type = 1;
			AwardConfig.AWARD_KP awardItem = award.AwardItemList[0];
			ItemConfig.ITEM itemInfo = ItemConfig.ItemDict[awardItem.ItemID];
			iconName = itemInfo.Icon;
			num = awardItem.Num;
			rewardDetailItemList[index].itemID = awardItem.ItemID;
			rewardDetailItemList[index].type = UIGeneralItem.UIGeneralItemType.Item;
		}
		else if (award.AwardHeroList.Count != 0)
		{
			type = 2;
			AwardConfig.AWARD_KP awardHero = award.AwardHeroList[0];
			HeroConfig.HERO heroInfo = HeroConfig.HeroDict[awardHero.ItemID];
			iconName = heroInfo.Icon;
			borderName = DataProcessing.GetCardBorderName(heroInfo);
			num = awardHero.Num;
			rewardDetailItemList[index].itemID = awardHero.ItemID;
			rewardDetailItemList[index].type = UIGeneralItem.UIGeneralItemType.Card;
		}
		else if (award.AwardEquipList.Count != 0)
		{
			type = 3;
			AwardConfig.AWARD_KP awardEquip = award.AwardEquipList[0];
			EquipConfig.EQUIP equipInfo = EquipConfig.EquipDict[awardEquip.ItemID];
			iconName = equipInfo.Icon;
			rewardDetailItemList[index].itemID = awardEquip.ItemID;
			rewardDetailItemList[index].type = UIGeneralItem.UIGeneralItemType.Equipmelnt;
		}
		
		switch (type)
		{
		case 1:
			targetHeroGOList[index].SetActive(false);
			targetItemGOList[index].SetActive(true);
			targetEquipmentGOList[index].SetActive(false);
			itemIconSpriteList[index].spriteName = iconName;
			break;
		case 2:
			targetHeroGOList[index].SetActive(true);
			targetItemGOList[index].SetActive(false);
			targetEquipmentGOList[index].SetActive(false);
			heroIconSpriteList[index].spriteName = iconName;
			heroBorderSpriteList[index].spriteName = borderName;
			break;
		case 3:
			targetHeroGOList[index].SetActive(false);
			targetItemGOList[index].SetActive(false);
			targetEquipmentGOList[index].SetActive(true);
			equipmentSpriteList[index].spriteName = iconName;
			break;
		}
		
		// Counts of 0 or 1 leave the label blank. Equipment never sets num, so its label is always
		// blank.
		if (num > 1)
		{
			numLabelList[index].text = num.ToString();
		}
		else
		{
			numLabelList[index].text = string.Empty;
		}
	}
	
	/// <summary>
	/// Acts only on rows marked receivable by SA_PanelInit. The first row of big stages 1 to 3 also
	/// reports a guide step as finished to the server.
	/// </summary>
	private void SA_LevelAwardResponse(int index)
	{	
		if (SA_CanReceive[index])
		{
			int stageID = SA_BigStageInfo.SmallStageList[index];
			EnterWaitServerPanel();
			NetSender.instance.SEND_STAGE_EXPLORE_REWARD(stageID);

			if (index == 0)
			{
				switch(SA_BigStageID)
				{
				case 1:
				{
					GuideManager.instance.SendServerGuideFinish(UIMain.Max_Comrade_Num);
					break;
				}
				case 2:
				{
					GuideManager.instance.SendServerGuideFinish(11);
					break;
				}
				case 3:
					GuideManager.instance.SendServerGuideFinish(12);
					break;
				}
			}
		}
	}
	
	private void SA_TweenScaleInOutOver()
	{
		switch (SA_InOutType)
		{
		case UI_INOUT_TYPE.In:
			
			break;
		case UI_INOUT_TYPE.Out:
			SA_ClosePanel();
			break;
		}
	}
	
	private void SA_ReturnResponse()
	{
		SA_PanelInOut(false);
	}
	
	/// <summary>
	/// Runs after the receive-award panel is dismissed. For the first row of big stages 1 to 4, it
	/// checks the matching guide step.
	/// </summary>
	private void SA_ReceiveAwardAction ()
	{
		if (SA_ReceiveIndex == 0)
		{
			switch(SA_BigStageID)
			{
			case 1:
				GuideManager.instance.CheckGuide(UIMain.Max_Comrade_Num, true);
				break;
			case 2:
				GuideManager.instance.CheckGuide(11, true);
				break;
			case 3:
				GuideManager.instance.CheckGuide(12, true);
				break;
			case 4:
				GuideManager.instance.CheckGuide(18, true);
				break;				
			}
		}

	}
	#endregion
	
	#region -------------------------------------------- SA - Event  ------------------------------------------	

	private void SA_LevelAwardFunc(int index)
	{
		SA_LevelAwardResponse(index);
	}
	
	private void SA_TweenScaleFunc()
	{
		SA_TweenScaleInOutOver();
	}
	
	private void SA_ReturnBtnFunc()
	{
		SA_ReturnResponse();
	}
	#endregion
	
	#region -------------------------------------------- SA - Receive Server Event  ------------------------------------------
	/// <summary>
	/// Uses the stage ID in the reply to find its row and marks that row received. It stores the
	/// row in SA_ReceiveIndex, which SA_ReceiveAwardAction reads once the award panel is dismissed.
	/// </summary>
	public void SA_Server_Stage_Explore_Reward(C_StageExploreReward reward)
	{
		ExitWaitServerPanel();
		
		int index = SA_BigStageInfo.SmallStageList.IndexOf(reward.StageID);
		SA_ReceiveIndex = index;
		SA_CanReceive[index] = false;
		SA_HighlightRoot[index].SetActive(false);
		SA_HasReceive[index].spriteName = "hasgot";
		
		EnterReceiveAwardPanel(reward.Reward, SA_ReceiveAwardAction);
	}	
	#endregion
	
	#region -------------------------------------------- DS - All  ------------------------------------------
	/// <summary>
	/// Reopens the daily state using the activity ID from the last daily attack result.
	/// </summary>
	private void EnterDailyStagePanelDirect()
	{
		DS_ActivityID = GameData.instance.DailyAttackResult.AcitivityID;
		EnterFuncUIPanel(UI_FUNC_STATE.DailyState);

	}
	
	private void EnterDailyStagePanel()
	{
		DS_OpenPanel();
		DS_PanelInOut(true);
	}

	private void ExitDailyStagePanel()
	{
		DS_PanelInOut(false);
	}
	#endregion
	
	#region -------------------------------------------- DS - Sub Function  ------------------------------------------
	/// <summary>
	/// Hides the main panel while the daily stage panel is open. DS_ClosePanel shows it again.
	/// </summary>
	private void DS_OpenPanel()
	{
		ShowHideMainPanel(false);
		DS_LeftPart.gameObject.SetActive(true);
		DS_Center.gameObject.SetActive(true);
		DS_PanelInit();
	}
	
	private void DS_ClosePanel()
	{
		ShowHideMainPanel(true);
		DS_LeftPart.gameObject.SetActive(false);
		DS_Center.gameObject.SetActive(false);
	}

	private void DS_PanelInit()
	{
		DS_DailyStage.SetInit(DS_ActivityID);
	}

	/// <summary>
	/// Same slide and scale pattern as the other panels, but with 0.25 s in both directions.
	/// </summary>
	private void DS_PanelInOut(bool isIn)
	{
		Vector3 leftSP, leftEP, scaleSP, scaleEP;
		float findingTime, scaleTime;
		UIBaseTween.Method method;
		if (isIn)
		{
			DS_InOutType = UI_INOUT_TYPE.In;
			leftSP = new Vector3(-450, 0, 0);
			leftEP = Vector3.zero;
			findingTime = 0.25f;
			scaleSP = new Vector3(0.9f, 0.9f, 1f);
			scaleEP = new Vector3(1.0f, 1.0f, 1f);
			method = UIBaseTween.Method.BounceIn;
			scaleTime = 0.25f;
		}
		else
		{
			DS_InOutType = UI_INOUT_TYPE.Out;
			leftSP = Vector3.zero;
			findingTime = 0.25f;
			leftEP = new Vector3(-450, 0, 0);
			scaleSP = new Vector3(1, 1, 1f);
			scaleEP = new Vector3(0.95f, 0.95f, 1f);
			method = UIBaseTween.Method.EaseOut;
			scaleTime = 0.25f;
		}
		DS_LeftPart.Begin(leftSP, leftEP, findingTime);
		DS_Center.Begin(scaleSP, scaleEP, scaleTime, method);
	}
	
	/// <summary>
	/// Only the out tween acts: it closes the panel and signals that the panel has left.
	/// </summary>
	private void DS_TweenPosInOutOver()
	{
		switch (DS_InOutType)
		{
		case UI_INOUT_TYPE.In:
			
			break;
		case UI_INOUT_TYPE.Out:
			DS_ClosePanel();
			ReceivePanelOutEvent();
			break;
		}
	}
	#endregion
	
	#region -------------------------------------------- DS - Event  ------------------------------------------
	private void DS_TweenPosFunc()
	{
		DS_TweenPosInOutOver();
	}
	
	/// <summary>
	/// Going back goes through the main function state instead of calling ExitDailyStagePanel
	/// directly.
	/// </summary>
	private void DS_BackBtnFunc()
	{
		EnterFuncUIPanel(UI_FUNC_STATE.MainState);
	}
	
	private void DS_SelectLineupBtnFunc(int formationID)
	{
		DS_DailyStage.SelectLineup(formationID);
	}
	
	private void DS_SelectLevelBtnFunc(int level)
	{
		DS_DailyStage.SelectLevel(level);
	}
	
	private void DS_StartBtnFunc()
	{
		DS_DailyStage.StartActivityAttack();
	}
	#endregion

	#region -------------------------------------------- DS - Receive Server Event  ------------------------------------------
	/// <summary>
	/// Removes the wait panel shown when the attack request was sent, then passes the result to the
	/// daily stage component.
	/// </summary>
	private void DS_Stage_Daily_Attack(C_DailyStageAttackResult result)
	{
		ExitWaitServerPanel();
		DS_DailyStage.Receive_Stage_Daily_Attack(result);
	}
	#endregion

	#region -------------------------------------------- RankReward_Component - ComponentInit  ------------------------------------------
	/// <summary>
	/// Pins the activity panel's top corners to the screen corner positions in GameSysInfo.
	/// </summary>
	private void ActivityPanel_ComponentInit()
	{
		AP_LeftTop.transform.localPosition = GameSysInfo.ScreenLTPos;
		AP_RightTop.transform.localPosition = GameSysInfo.ScreenRTPos;
	}
	#endregion

	#region -------------------------------------------- RankReward_Component - Function  ------------------------------------------
	/// <summary>
	/// Hides the main panel and loads the activity info before the rank panel opens.
	/// </summary>
	private void EnterActivityPanel()
	{
		ShowHideMainPanel(false);
		ActivityInfoInit();
		EnterActivityRankPanel();
	}
	#endregion
		
	 
	
}
