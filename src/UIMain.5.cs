/*
 * Drives the hero list panel that several features share: lineup, viewing, awakening, awakening
 * material, training and the trade or stall provide screens. EnterHeroSelectPanel records
 * HS_OpenReason (and optionally HS_InDataID), then HS_OpenPanel fills three lists (current-stage
 * formation heroes, other formation heroes, remaining bag cards) and builds one icon per entry
 * under a fresh parent object. HS_PanelInOut slides the left and right parts in or out and records
 * the direction. When a slide ends, HS_TweenPosInOutOver hands that direction to the opening
 * feature's handler. Clicks and Back set a step field or selection before sliding out, because the
 * handler reads it only after the slide ends.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class UIMain : MonoBehaviour
{
	#region HeroViewAll Panel and Step
	/// <summary>
	/// 关闭英雄查看面板
	/// </summary>
	private void ExitHeroViewPanel()
	{
		// HV_Step becomes Close_Step before anything else in both branches, so the handlers that
		// run afterwards see the panel as closing. Any other step value leaves everything
		// untouched.
		switch (HV_Step)
		{
			case HV_STEP.ViewAll_Step:
				HV_Step = HV_STEP.Close_Step;
				// Only starts the slide-out. The list is torn down later by
				// HV_HS_TweenPosInOutOver once the Out slide ends and it finds Close_Step.
				ExitHeroSelectPanel();
				break;
			case HV_STEP.ViewOne_Step:
				HV_Step = HV_STEP.Close_Step;
				// In ViewOne_Step the list was left for the detail panel, so the detail panel is
				// closed and the list's icons are destroyed here directly rather than through a
				// slide.
				ExitHeroDetailPanel();
				HS_ClosePanel();
				break;
		}

	}
	/// <summary>
	/// Runs when a slide of the list ends while it was opened for HeroView, reached through
	/// HS_TweenPosInOutOver. Only the Out direction does work, and what it does depends on HV_Step.
	/// </summary>
	private void HV_HS_TweenPosInOutOver(UI_INOUT_TYPE type)
	{
		switch (type)
		{
			case UI_INOUT_TYPE.In:
				// 显示HeroSelect界面
				break;
			case UI_INOUT_TYPE.Out:
				// 隐藏HeroSelect界面
				switch (HV_Step)
				{
					// Close_Step is set by ExitHeroViewPanel, so the icons are destroyed only
					// after the slide-out has finished, and then the panel-out event is raised.
					case HV_STEP.Close_Step:
						// 需要关闭英雄查看面板
						HS_ClosePanel();
						ReceivePanelOutEvent();
						break;
					case HV_STEP.ViewAll_Step:
						// 打开英雄查看面板
						break;
					// ViewOne_Step is set by HS_ItemClickResponse for HeroView, which also stored
					// the clicked instance ID in HS_SelectedID that is passed here.
					case HV_STEP.ViewOne_Step:
						// 打开英雄详细面板
						HS_TemporaryLeave();
						EnterHeroDetailPanel(HD_OPEN_REASON.HeroView, HS_SelectedID);
						break;
				}
				break;
		}
	}
	#endregion

	#region Enter Exit
	private void EnterHeroSelectPanel(HS_OPEN_RESASON reason)
	{
		// Exactly one of the two count roots is active: the awake version only for HeroAwake, the
		// normal one for every other reason.
		HS_ShowNumRoot_HAVersion.SetActive(reason == HS_OPEN_RESASON.HeroAwake);
		HS_ShowNumRoot_NormalVersion.SetActive(reason != HS_OPEN_RESASON.HeroAwake);
		// The reason must be stored before HS_OpenPanel, because data filtering, icon styling, the
		// title and the list direction all branch on HS_OpenReason.
		HS_OpenReason = reason;
		HS_OpenPanel();
		HS_PanelInOut(true);
	}
	private void EnterHeroSelectPanel(HS_OPEN_RESASON reason, int inDataID)
	{
		// HS_InDataID is set before the panel opens because HS_HeroDataInit reads it. For
		// HeroAwakeOblation it is compared with instance IDs, and for the card search and stall
		// reasons with card ItemIDs.
		HS_InDataID = inDataID;
		this.EnterHeroSelectPanel(reason);
	}
	private void ExitHeroSelectPanel()
	{
		// 英雄列表界面退出
		HS_PanelInOut(false);
	}
	/// <summary>
	/// The order matters: HS_HeroDataInit fills the item lists and resets HS_SortType, HS_PanelInit
	/// then creates icons from those lists, and only then is sorting applied.
	/// </summary>
	private void HS_OpenPanel()
	{
		// 展示HeroSelect界面
		HS_LeftPart.gameObject.SetActive(true);
		HS_RightPart.gameObject.SetActive(true);
		HS_HeroDataInit();
		HS_PanelInit();
		// HeroAwakeOblation is the only reason that passes false to HS_SetHeroListUpDown.
		if (HS_OpenReason == HS_OPEN_RESASON.HeroAwakeOblation)
		{
			HS_SetHeroListUpDown(false);
		}
		else
		{
			HS_SetHeroListUpDown(true);
		}
		// HS_HeroDataInit has just set HS_SortType to 0, so every open starts with sort type 0.
		HS_SetHeroListNewSort(HS_SortType);
		HS_ReflashHeroSort(true);
	}
	private void HS_ClosePanel()
	{
		// 隐藏HeroSelect界面
		HS_LeftPart.gameObject.SetActive(false);
		HS_RightPart.gameObject.SetActive(false);
		// Destroying the parent also removes every icon created under it in HS_PanelInit,
		// including the blank lineup icon. The lists are cleared so no entries keep pointing at
		// destroyed objects.
		Destroy(HS_HeroItemParent);
		HS_FightItemList.Clear();
		HS_LineUpItemList.Clear();
		HS_BagItemList.Clear();
	}
	private void HS_PanelInOut(bool isIn)
	{
		// For In, the left part goes between x = -450 and the origin, and the right part between x
		// = 1100 + GameSysInfo.ScreenOffset and the origin. Out swaps each pair. Both parts get
		// the same 0.35 duration, so they finish together.
		Vector3 leftIn, leftOut, rightIn, rightOut;
		if (isIn)
		{
			// HS_InOutType is what HS_TweenPosInOutOver later passes to the feature handler, so it
			// must be set on every call.
			HS_InOutType = UI_INOUT_TYPE.In;
			leftIn = new Vector3(-450f, 0f, 0f);
			leftOut = Vector3.zero;
			rightIn = new Vector3(1100f + GameSysInfo.ScreenOffset, 0f, 0f);
			rightOut = Vector3.zero;
		}
		else
		{
			HS_InOutType = UI_INOUT_TYPE.Out;
			leftIn = Vector3.zero;
			leftOut = new Vector3(-450f, 0f, 0f);
			rightIn = Vector3.zero;
			rightOut = new Vector3(1100f + GameSysInfo.ScreenOffset, 0f, 0f);
		}
		HS_LeftPart.Begin(leftIn, leftOut, 0.35f);
		HS_RightPart.Begin(rightIn, rightOut, 0.35f);
	}

	private void HS_HeroDataInit()
	{
		// exitIDList collects instance IDs that are already placed, so a hero appears only once.
		// The first list to claim a hero wins: stage formation, then other formations, then the
		// bag. For example, a card in both the stage formation and formation 2 shows only in the
		// fight list.
		List<int> exitIDList = new List<int>();
		// 初始化数据
		HS_FightItemList.Clear();
		HS_LineUpItemList.Clear();
		HS_BagItemList.Clear();
		C_Formations fs = mPlayerInfo.Formations;
		switch (HS_OpenReason)
		{
			// For lineup, only the formation whose 1-based position equals HL_SelectLineUpID goes
			// to the lineup list; with HL_SelectLineUpID 2 that is fs.Formations[1]. The fight
			// list stays empty, and heroes on other formations fall into the bag list.
			case HS_OPEN_RESASON.HeroLineUp:
				for (int i = 0; i < fs.Formations.Count; i++)
				{// 英雄面板在此只需要显示上阵信息
					if (HL_SelectLineUpID == i + 1)
					{// 找到当前选中的英雄面板
						C_Formation line = fs.Formations[i];
						for (int j = 0; j < line.SlotCards.Count; j++)
						{// 把当前选中的英雄面板上的英雄加入到列表中
							C_KeyPair pair = line.SlotCards[j];
							// A slot's Value holds the card instance ID, cast to int for the
							// lookups and for exitIDList.
							int instanceID = (int)pair.Value;
							if (!exitIDList.Contains(instanceID))
							{
								HS_SORTITEM hsort = new HS_SORTITEM();
								hsort.HeroInfo = GetCardByInstanceID(instanceID);
								HS_LineUpItemList.Add(hsort);
								exitIDList.Add(instanceID);
							}
						}
					}
				}
				for (int i = 0; i < mPlayerInfo.Cards.Cards.Count; i++)
				{
					C_Card card = mPlayerInfo.Cards.Cards[i];
					if (!exitIDList.Contains(card.InstanceID))
					{
						HS_SORTITEM hsort = new HS_SORTITEM();
						hsort.HeroInfo = card;
						HS_BagItemList.Add(hsort);
					}
				}
				break;

			case HS_OPEN_RESASON.HeroView:
			case HS_OPEN_RESASON.HeroAwake:
			case HS_OPEN_RESASON.HeroTrain:
				// Clears the hero ID that HS_PanelInit reads through GetHeroId, so an ID left from
				// an earlier lineup selection is not used to gray an icon.
				MainInputManager.instance.SetHeroId(-1);
				// The stage formation is looked up only while the player is in a stage. The loop
				// stops at the first formation whose FormationID matches the stage state.
				if (GameData.instance.IsPlayerInStage())
				{
					for (int i = 0; i < fs.Formations.Count; i++)
					{// 在英雄打开的列表中找到玩家所在的阵容
						C_Formation line = fs.Formations[i];
						if (line.FormationID == mPlayerInfo.StageState.FormationID)
						{// 加入当前情况的已上阵信息
							for (int j = 0; j < line.SlotCards.Count; j++)
							{// 把当前选中的英雄面板上的英雄加入到列表中
								C_KeyPair pair = line.SlotCards[j];
								int instanceID = (int)pair.Value;
								if (!exitIDList.Contains(instanceID))
								{
									HS_SORTITEM hsort = new HS_SORTITEM();
									hsort.HeroInfo = GetCardByInstanceID(instanceID);
									HS_FightItemList.Add(hsort);
									exitIDList.Add(instanceID);
								}
							}
							break;
						}
					}
				}

				// This loop covers every formation, including the stage one. Heroes already in
				// exitIDList are skipped, so it only adds heroes from other formations.
				for (int j = 0; j < fs.Formations.Count; j++)
				{// 加入其他阵容上阵英雄
					C_Formation line = fs.Formations[j];
					for (int k = 0; k < line.SlotCards.Count; k++)
					{
						C_KeyPair pair = line.SlotCards[k];
						int instanceID = (int)pair.Value;
						if (!exitIDList.Contains(instanceID))
						{
							HS_SORTITEM hsort = new HS_SORTITEM();
							hsort.HeroInfo = GetCardByInstanceID(instanceID);
							HS_LineUpItemList.Add(hsort);
							exitIDList.Add(instanceID);
						}
					}
				}

				for (int j = 0; j < mPlayerInfo.Cards.Cards.Count; j++)
				{// 加入背包内英雄
					C_Card card = mPlayerInfo.Cards.Cards[j];
					if (!exitIDList.Contains(card.InstanceID))
					{
						HS_SORTITEM hsort = new HS_SORTITEM();
						hsort.HeroInfo = card;
						HS_BagItemList.Add(hsort);
					}
				}
				break;

			// The awakening target's own instance ID is excluded first, so it can never be offered
			// as its own material.
			case HS_OPEN_RESASON.HeroAwakeOblation:
				exitIDList.Add(HS_InDataID);// 排除自己
				// The target card is looked up once. Its ItemID filters both the fight list and
				// the bag list below, so only copies of the same hero are listed.
				C_Card hero = this.GetCardByInstanceID(HS_InDataID);
				if (GameData.instance.IsPlayerInStage())
				{
					for (int i = 0; i < fs.Formations.Count; i++)
					{// 在英雄打开的列表中找到玩家所在的阵容
						C_Formation line = fs.Formations[i];
						if (line.FormationID == mPlayerInfo.StageState.FormationID)
						{// 加入当前情况的已上阵信息
							for (int j = 0; j < line.SlotCards.Count; j++)
							{// 把当前选中的英雄面板上的英雄加入到列表中
								C_KeyPair pair = line.SlotCards[j];
								int instanceID = (int)pair.Value;
								if (!exitIDList.Contains(instanceID))
								{
									C_Card card = this.GetCardByInstanceID(instanceID);
									// Only matching stage heroes are marked as placed. There is no
									// lineup list in this case, so matching heroes on other
									// formations end up in the bag list.
									if (card.ItemID == hero.ItemID)
									{
										HS_SORTITEM hsort = new HS_SORTITEM();
										hsort.HeroInfo = card;
										HS_FightItemList.Add(hsort);
										exitIDList.Add(instanceID);
									}
								}
							}
							break;
						}
					}
				}
				for (int j = 0; j < mPlayerInfo.Cards.Cards.Count; j++)
				{// 加入背包内英雄
					C_Card card = mPlayerInfo.Cards.Cards[j];
					if (!exitIDList.Contains(card.InstanceID) && hero.ItemID == card.ItemID)
					{
						HS_SORTITEM hsort = new HS_SORTITEM();
						hsort.HeroInfo = card;
						HS_BagItemList.Add(hsort);
					}
				}
				break;

			// Lists only cards whose lock has ended (LockEndTime <= Local_MS) and whose configured
			// Star is at least 4. For example, LockEndTime 5000 against Local_MS 4000 is left out.
			// Heroes on non-stage formations that pass go to the bag list.
			case HS_OPEN_RESASON.TradeSelectProvide:
				if (GameData.instance.IsPlayerInStage())
				{
					for (int i = 0; i < fs.Formations.Count; i++)
					{// 在英雄打开的列表中找到玩家所在的阵容
						C_Formation line = fs.Formations[i];
						if (line.FormationID == mPlayerInfo.StageState.FormationID)
						{// 加入当前情况的已上阵信息
							for (int j = 0; j < line.SlotCards.Count; j++)
							{// 把当前选中的英雄面板上的英雄加入到列表中
								C_KeyPair pair = line.SlotCards[j];
								int instanceID = (int)pair.Value;
								C_Card card = this.GetCardByInstanceID(instanceID);
								if (!exitIDList.Contains(instanceID)
									&& card.LockEndTime <= GameTimeManager.instance.Local_MS
									&& HeroConfig.HeroDict[card.ItemID].Star >= 4)
								{
									HS_SORTITEM hsort = new HS_SORTITEM();
									hsort.HeroInfo = card;
									HS_FightItemList.Add(hsort);
									exitIDList.Add(instanceID);
								}
							}
							break;
						}
					}
				}
				for (int j = 0; j < mPlayerInfo.Cards.Cards.Count; j++)
				{// 加入背包内英雄
					C_Card card = mPlayerInfo.Cards.Cards[j];
					if (!exitIDList.Contains(card.InstanceID) && card.LockEndTime <= GameTimeManager.instance.Local_MS
									&& HeroConfig.HeroDict[card.ItemID].Star >= 4)
					{
						HS_SORTITEM hsort = new HS_SORTITEM();
						hsort.HeroInfo = card;
						HS_BagItemList.Add(hsort);
					}
				}
				break;

			// Same filter as TradeSelectProvide, plus card.ItemID must equal HS_InDataID. Here
			// HS_InDataID holds a hero ItemID, not an instance ID.
			case HS_OPEN_RESASON.CardSearchAcceptSelectProvide:
			case HS_OPEN_RESASON.StallOthersAcceptSelectProvide:
			case HS_OPEN_RESASON.SearchNewStallSelectProvide:
				if (GameData.instance.IsPlayerInStage())
				{
					for (int i = 0; i < fs.Formations.Count; i++)
					{// 在英雄打开的列表中找到玩家所在的阵容
						C_Formation line = fs.Formations[i];
						if (line.FormationID == mPlayerInfo.StageState.FormationID)
						{// 加入当前情况的已上阵信息
							for (int j = 0; j < line.SlotCards.Count; j++)
							{// 把当前选中的英雄面板上的英雄加入到列表中
								C_KeyPair pair = line.SlotCards[j];
								int instanceID = (int)pair.Value;
								C_Card card = this.GetCardByInstanceID(instanceID);
								if (!exitIDList.Contains(instanceID)
									&& card.LockEndTime <= GameTimeManager.instance.Local_MS
									&& HeroConfig.HeroDict[card.ItemID].Star >= 4
									&& HS_InDataID == card.ItemID)
								{
									HS_SORTITEM hsort = new HS_SORTITEM();
									hsort.HeroInfo = card;
									HS_FightItemList.Add(hsort);
									exitIDList.Add(instanceID);
								}
							}
							break;
						}
					}
				}
				for (int j = 0; j < mPlayerInfo.Cards.Cards.Count; j++)
				{// 加入背包内英雄
					C_Card card = mPlayerInfo.Cards.Cards[j];
					if (!exitIDList.Contains(card.InstanceID)
						&& card.LockEndTime <= GameTimeManager.instance.Local_MS
						&& HeroConfig.HeroDict[card.ItemID].Star >= 4
						&& HS_InDataID == card.ItemID)
					{
						HS_SORTITEM hsort = new HS_SORTITEM();
						hsort.HeroInfo = card;
						HS_BagItemList.Add(hsort);
					}
				}
				break;
		}
		// The sort button is updated to type 0 so it matches the sort HS_OpenPanel applies next.
		HS_SortType = 0;
		HS_SetSortBtn.SetItemWithOutEvent(HS_SortType);
	}
	private void HS_PanelInit()
	{
		// A new parent is created on each open, because HS_ClosePanel destroys the previous one.
		// It takes HS_HeroParent's layer and sits at its local origin.
		HS_HeroItemParent = new GameObject("parent");
		HS_HeroItemParent.layer = HS_HeroParent.layer;
		HS_HeroItemParent.transform.parent = HS_HeroParent.transform;
		HS_HeroItemParent.transform.localPosition = Vector3.zero;
		// 为HeroItem 挂载DragPanel和碰撞体
		HS_ParentCollider = HS_HeroItemParent.AddComponent<BoxCollider>();
		HS_HeroItemParent.AddComponent<UIDragPanelContents>();
		// 已上阵的公共处理 根据具体情况显示回上阵蒙板
		this.selectLineUpID = -1;
		int selectID = -1;
		if (HL_CurFormation != null)
		{
			selectID = MainInputManager.instance.GetHeroId();
			this.selectLineUpID = this.HL_GetLineUpHeroInstanceID(selectID);
		}
		// 先为战斗中英雄分配基础资源
		for (int i = 0; i < HS_FightItemList.Count; ++i)
		{
			HS_SORTITEM fItem = HS_FightItemList[i];
			fItem.go = HelperTools.NewUI("HS_HeroIcon");
			fItem.go.transform.parent = HS_HeroItemParent.transform;
			fItem.HeroIcon = fItem.go.GetComponent<M_HS_HeroIconScript>();
			fItem.HeroIcon.instanceID = fItem.HeroInfo.InstanceID;
			fItem.HeroIcon.HeroIcon.spriteName = DataProcessing.GetCardIcon(fItem.HeroInfo);
			fItem.HeroIcon.HeroStar.spriteName = DataProcessing.GetCardBorderName(fItem.HeroInfo);
			// For the provide and oblation reasons, the career icon slot shows lock status
			// instead: green when LockEndTime is before now, red when it is long.MaxValue, yellow
			// otherwise. A card whose LockEndTime equals Local_MS passes the data filter but shows
			// yellow. SearchNewStallSelectProvide is not in this check and falls through to the
			// elite and career branches.
			if (HS_OpenReason == HS_OPEN_RESASON.HeroAwakeOblation
				|| HS_OpenReason == HS_OPEN_RESASON.CardSearchAcceptSelectProvide
				|| HS_OpenReason == HS_OPEN_RESASON.StallOthersAcceptSelectProvide
				|| HS_OpenReason == HS_OPEN_RESASON.TradeSelectProvide)
			{
				if (fItem.HeroInfo.LockEndTime < GameTimeManager.instance.Local_MS)
				{
					fItem.HeroIcon.HeroCareerIcon.spriteName = "TradeGreen";
				}
				else
				{
					if (fItem.HeroInfo.LockEndTime == long.MaxValue)
					{
						fItem.HeroIcon.HeroCareerIcon.spriteName = "TradeRed";
					}
					else
					{
						fItem.HeroIcon.HeroCareerIcon.spriteName = "TradeYellow";
					}
				}
			}
			else if (GameData.instance.EventBriefInfo != null)
			{
				bool isElite = false;
				List<C_EventElite> eliteList = GameData.instance.EventBriefInfo.EventElites;
				for (int j = 0; j < GameData.instance.EventBriefInfo.EventElites.Count; j++)
				{
					if (eliteList[j].heroId == fItem.HeroInfo.ItemID && eliteList[j].awakeTime == fItem.HeroInfo.AwakeTime)
					{
						fItem.HeroIcon.HeroCareerIcon.spriteName = "Career_Elite";
						fItem.HeroIcon.HeroCareerIcon.MakePixelPerfect();
						fItem.HeroIcon.HeroEliteBorder.SetActive(false);
						isElite = true;
						break;
					}
				}
				if (!isElite)
				{
					fItem.HeroIcon.HeroCareerIcon.spriteName = DataProcessing.GetCardCareerName(fItem.HeroInfo);
					fItem.HeroIcon.HeroEliteBorder.SetActive(false);
				}
			}
			else
			{
				fItem.HeroIcon.HeroCareerIcon.spriteName = DataProcessing.GetCardCareerName(fItem.HeroInfo);
				fItem.HeroIcon.HeroEliteBorder.SetActive(false);
			}
			// Fight items take their label from script entry 3, lineup items from text 4, and bag
			// items get an empty label.
			fItem.HeroIcon.HeroFightLabel.text = ScriptConfig.ScriptDict[3].Description;
			fItem.HeroIcon.HeroElementIcon.spriteName = DataProcessing.GetCardElementName(fItem.HeroInfo);
		}
		// 填满剩余背包信息
		for (int i = 0; i < HS_LineUpItemList.Count; ++i)
		{
			HS_SORTITEM lItem = HS_LineUpItemList[i];
			lItem.go = HelperTools.NewUI("HS_HeroIcon");
			lItem.go.transform.parent = HS_HeroItemParent.transform;
			lItem.HeroIcon = lItem.go.GetComponent<M_HS_HeroIconScript>();
			lItem.HeroIcon.instanceID = lItem.HeroInfo.InstanceID;
			lItem.HeroIcon.HeroIcon.spriteName = DataProcessing.GetCardIcon(lItem.HeroInfo);
			lItem.HeroIcon.HeroStar.spriteName = DataProcessing.GetCardBorderName(lItem.HeroInfo);
			// Grays the hero that selectLineUpID resolves to for the selected lineup slot, marking
			// it as already placed there.
			if (lItem.HeroInfo.InstanceID == this.selectLineUpID)
			{// 显示已上阵蒙板
				lItem.HeroIcon.HeroGray.gameObject.SetActive(true);
			}
			if (GameData.instance.EventBriefInfo != null)
			{
				bool isElite = false;
				List<C_EventElite> eliteList = GameData.instance.EventBriefInfo.EventElites;
				for (int j = 0; j < eliteList.Count; j++)
				{
					if (eliteList[j].heroId == lItem.HeroInfo.ItemID && eliteList[j].awakeTime == lItem.HeroInfo.AwakeTime)
					{
						lItem.HeroIcon.HeroCareerIcon.spriteName = "Career_Elite";
						lItem.HeroIcon.HeroCareerIcon.MakePixelPerfect();
						lItem.HeroIcon.HeroEliteBorder.SetActive(false);
						isElite = true;
						break;
					}
				}
				if (!isElite)
				{
					lItem.HeroIcon.HeroCareerIcon.spriteName = DataProcessing.GetCardCareerName(lItem.HeroInfo);
					lItem.HeroIcon.HeroEliteBorder.SetActive(false);
				}
			}
			else
			{
				lItem.HeroIcon.HeroCareerIcon.spriteName = DataProcessing.GetCardCareerName(lItem.HeroInfo);
				lItem.HeroIcon.HeroEliteBorder.SetActive(false);
			}
			lItem.HeroIcon.HeroFightLabel.text = ScriptConfig.GetText(4);
			lItem.HeroIcon.HeroElementIcon.spriteName = DataProcessing.GetCardElementName(lItem.HeroInfo);
		}
		for (int i = 0; i < HS_BagItemList.Count; i++)
		{
			HS_SORTITEM bItem = HS_BagItemList[i];
			bItem.go = HelperTools.NewUI("HS_HeroIcon");
			bItem.go.transform.parent = HS_HeroItemParent.transform;
			bItem.HeroIcon = bItem.go.GetComponent<M_HS_HeroIconScript>();
			bItem.HeroIcon.instanceID = bItem.HeroInfo.InstanceID;
			bItem.HeroIcon.HeroIcon.spriteName = DataProcessing.GetCardIcon(bItem.HeroInfo);
			bItem.HeroIcon.HeroStar.spriteName = DataProcessing.GetCardBorderName(bItem.HeroInfo);
			if (HS_OpenReason == HS_OPEN_RESASON.HeroAwakeOblation
				|| HS_OpenReason == HS_OPEN_RESASON.CardSearchAcceptSelectProvide
				|| HS_OpenReason == HS_OPEN_RESASON.StallOthersAcceptSelectProvide
				|| HS_OpenReason == HS_OPEN_RESASON.TradeSelectProvide)
			{
				if (bItem.HeroInfo.LockEndTime < GameTimeManager.instance.Local_MS)
				{
					bItem.HeroIcon.HeroCareerIcon.spriteName = "TradeGreen";
				}
				else
				{
					if (bItem.HeroInfo.LockEndTime == long.MaxValue)
					{
						bItem.HeroIcon.HeroCareerIcon.spriteName = "TradeRed";
					}
					else
					{
						bItem.HeroIcon.HeroCareerIcon.spriteName = "TradeYellow";
					}
				}
			}
			else if (GameData.instance.EventBriefInfo != null)
			{
				bool isElite = false;
				List<C_EventElite> eliteList = GameData.instance.EventBriefInfo.EventElites;
				for (int j = 0; j < GameData.instance.EventBriefInfo.EventElites.Count; j++)
				{
					if (eliteList[j].heroId == bItem.HeroInfo.ItemID && eliteList[j].awakeTime == bItem.HeroInfo.AwakeTime)
					{
						bItem.HeroIcon.HeroCareerIcon.spriteName = "Career_Elite";
						bItem.HeroIcon.HeroCareerIcon.MakePixelPerfect();
						bItem.HeroIcon.HeroEliteBorder.SetActive(false);
						isElite = true;
						break;
					}
				}
				if (!isElite)
				{
					bItem.HeroIcon.HeroCareerIcon.spriteName = DataProcessing.GetCardCareerName(bItem.HeroInfo);
					bItem.HeroIcon.HeroEliteBorder.SetActive(false);
				}
			}
			else
			{
				bItem.HeroIcon.HeroCareerIcon.spriteName = DataProcessing.GetCardCareerName(bItem.HeroInfo);
				bItem.HeroIcon.HeroEliteBorder.SetActive(false);
			}
			bItem.HeroIcon.HeroFightLabel.text = string.Empty;
			bItem.HeroIcon.HeroElementIcon.spriteName = DataProcessing.GetCardElementName(bItem.HeroInfo);
		}
		// The lineup adds one extra blank icon with instance ID -1 (empty the slot). It is counted
		// in num below, so it also takes up a grid cell.
		if (HS_OpenReason == HS_OPEN_RESASON.HeroLineUp)
		{// 上阵 添加站位蒙板
			// Everything on this icon is hidden except its border, which is set to the remove
			// sprite. Its instance ID of -1 lets a click tell it apart from real cards.
			HS_SelectNullGo = HelperTools.NewUI("HS_HeroIcon");
			HS_SelectNullGo.transform.parent = HS_HeroItemParent.transform;
			M_HS_HeroIconScript bBItem = HS_SelectNullGo.GetComponent<M_HS_HeroIconScript>();
			bBItem.instanceID = -1;
			bBItem.HeroIcon.gameObject.SetActive(false);
			bBItem.HeroProperty.gameObject.SetActive(false);
			bBItem.HeroCareerIcon.gameObject.SetActive(false);
			bBItem.HeroFightLabel.gameObject.SetActive(false);
			bBItem.HeroElementIcon.gameObject.SetActive(false);
			bBItem.HeroValue.gameObject.SetActive(false);
			bBItem.HS_HeroPlusValueMaxGO.SetActive(false);
			bBItem.HS_HeroPlusValueLabel.gameObject.SetActive(false);
			bBItem.HeroNumBg.gameObject.SetActive(false);
			bBItem.HeroStar.spriteName = "border_remove";
		}
		int scriptID;
		// The title text ID depends on the reason. SearchNewStallSelectProvide has no case of its
		// own and gets the default 302, the same as HeroView.
		switch (HS_OpenReason)
		{
			case HS_OPEN_RESASON.HeroLineUp:
				scriptID = 301;
				break;
			case HS_OPEN_RESASON.HeroView:
				scriptID = 302;
				break;
			case HS_OPEN_RESASON.HeroAwake:
				scriptID = 303;
				break;
			case HS_OPEN_RESASON.HeroAwakeOblation:
				scriptID = 304;
				break;
			case HS_OPEN_RESASON.HeroTrain:
				scriptID = 305;
				break;
			case HS_OPEN_RESASON.TradeSelectProvide:
				scriptID = 306;
				break;
			case HS_OPEN_RESASON.CardSearchAcceptSelectProvide:
			case HS_OPEN_RESASON.StallOthersAcceptSelectProvide:
				scriptID = 307;
				break;
			default:
				scriptID = 302;
				break;
		}
		HS_TitleLabel.text = ScriptConfig.GetText(scriptID);
		int num = HS_FightItemList.Count + HS_LineUpItemList.Count + HS_BagItemList.Count;
		if (HS_OpenReason == HS_OPEN_RESASON.HeroLineUp)
		{
			++num;
		}
		// Rows are rounded up. With 13 icons and HERO_ColumnNum 5 there are 3 rows, so the
		// collider is centered at y = -3*70-70 = -280 with size 950 x 420, covering 140 units per
		// row.
		int row = Mathf.CeilToInt((float)num / this.HERO_ColumnNum);
		HS_ParentCollider.center = new Vector3(0, -row * 70 - 70, 0);
		HS_ParentCollider.size = new Vector3(950, row * 140, 0);
		// Both count labels show the same text: the number of icons listed (including the blank
		// lineup icon) over the card limit plus the weapon bag limit.
		HS_ShowNumLabelInNormalShowNumRoot.text = HS_ShowNumLabel.text = "" + num + "/"
			+ (mPlayerInfo.Cards.CardNumLimit + mPlayerInfo.Weapons.WeaponAbility.BagLimit);
	}
	private void HS_TweenPosInOutOver()
	{
		// Sends the end of a slide to the feature that opened the list, passing the direction that
		// HS_PanelInOut recorded. A reason with no case here gets no callback.
		switch (HS_OpenReason)
		{
			case HS_OPEN_RESASON.HeroAwake:
				HA_HS_SATweenPosInOutOver(HS_InOutType);
				break;
			case HS_OPEN_RESASON.HeroAwakeOblation:
				HA_HS_SOATweenPosInOutOver(HS_InOutType);
				break;
			case HS_OPEN_RESASON.HeroLineUp:
				HL_HS_TweenPosInOutOver(HS_InOutType);
				break;
			case HS_OPEN_RESASON.HeroTrain:
				HT_HS_TweenPosInOutOver(HS_InOutType);
				break;
			case HS_OPEN_RESASON.HeroView:
				HV_HS_TweenPosInOutOver(HS_InOutType);
				break;
			case HS_OPEN_RESASON.TradeSelectProvide:
				StallDetail_HS_TweenPosInOutOver(HS_InOutType);
				break;
			case HS_OPEN_RESASON.CardSearchAcceptSelectProvide:
			case HS_OPEN_RESASON.StallOthersAcceptSelectProvide:
			case HS_OPEN_RESASON.SearchNewStallSelectProvide:
				StallAO_HS_TweenPosInOutOver(HS_InOutType);
				break;
		}
	}
	// 退到上级
	private void HS_BackReponse()
	{
		// HeroAwake, HeroTrain and HeroView switch straight back to the main function state
		// without a slide. The other reasons set their step, and for oblation and lineup they set
		// HS_SelectedID to -2, before sliding out, so their handlers read these values after the
		// slide. The value -2 stays distinct from -1, the blank lineup icon.
		switch (HS_OpenReason)
		{
			case HS_OPEN_RESASON.HeroAwake:
				this.EnterFuncUIPanel(UI_FUNC_STATE.MainState);
				break;
			case HS_OPEN_RESASON.HeroAwakeOblation:
				HS_SelectedID = -2;
				HA_Step = HA_STEP.Awaken_Step;
				HS_PanelInOut(false);
				break;
			case HS_OPEN_RESASON.HeroLineUp:
				HS_SelectedID = -2;
				HL_Step = HL_STEP.LineUp_Step;
				MainInputManager.instance.SetHeroId(-1);
				HS_PanelInOut(false);
				break;
			case HS_OPEN_RESASON.HeroTrain:
				this.EnterFuncUIPanel(UI_FUNC_STATE.MainState);
				break;
			case HS_OPEN_RESASON.HeroView:
				this.EnterFuncUIPanel(UI_FUNC_STATE.MainState);
				break;
			case HS_OPEN_RESASON.TradeSelectProvide:
				HS_Step = HS_STEP.Select_Provide_Step;
				HS_PanelInOut(false);
				break;
			case HS_OPEN_RESASON.CardSearchAcceptSelectProvide:
				HS_Step = HS_STEP.CardSearch_Accept_Select_Provide_Step;
				HS_PanelInOut(false);
				break;
			case HS_OPEN_RESASON.StallOthersAcceptSelectProvide:
				HS_Step = HS_STEP.StallOthers_Accept_Select_Provide_Step;
				HS_PanelInOut(false);
				break;
			case HS_OPEN_RESASON.SearchNewStallSelectProvide:
				HS_Step = HS_STEP.StallNewStall_Accept_Select_Provide_Step;
				HS_PanelInOut(false);
				break;
		}
	}
	// 选中 instanceID 英雄
	private void HS_ItemClickResponse(int instanceID)
	{
		// The selection is stored before any check, so it is already set even when a stage card is
		// rejected with an alert. The feature handler reads it after the slide-out.
		HS_SelectedID = instanceID;
		switch (HS_OpenReason)
		{
			case HS_OPEN_RESASON.HeroAwake:
				// Choosing a hero while awakening also sets the detail panel's open reason to
				// HeroView.
				HD_OpenReason = HD_OPEN_REASON.HeroView;
				HA_Step = HA_STEP.Awaken_Step;
				this.HS_PanelInOut(false);
				break;
			case HS_OPEN_RESASON.HeroAwakeOblation:
				// A card that is currently in the stage cannot be chosen as awakening material.
				// The player gets an alert instead, and the panel stays open.
				if (isCardInStage(instanceID))
				{
					this.EnterGameAlert(ScriptConfig.ScriptDict[5].Description);
				}
				else
				{
					HA_Step = HA_STEP.Awaken_Step;
					this.HS_PanelInOut(false);
				}
				break;
			case HS_OPEN_RESASON.HeroLineUp:
				HL_Step = HL_STEP.LineUp_Step;
				this.HS_PanelInOut(false);
				break;
			case HS_OPEN_RESASON.HeroTrain:
				HT_Step = HT_STEP.Train_Step;
				HS_PanelInOut(false);
				break;
			case HS_OPEN_RESASON.HeroView:
				HV_Step = HV_STEP.ViewOne_Step;
				HS_PanelInOut(false);
				break;
			case HS_OPEN_RESASON.TradeSelectProvide:
				if (isCardInStage(instanceID))
				{
					this.EnterGameAlert(ScriptConfig.ScriptDict[6].Description);
				}
				else
				{
					// The trade path stores only the instance ID. The card search and stall paths
					// below store the card object found by GetCardByInstanceID.
					this.StallDetail_Provide_CardInstId = instanceID;
					this.HS_Step = HS_STEP.Select_Provide_Step;
					HS_PanelInOut(false);
				}
				break;
			case HS_OPEN_RESASON.CardSearchAcceptSelectProvide:
				if (isCardInStage(instanceID))
				{
					this.EnterGameAlert(ScriptConfig.ScriptDict[6].Description);
				}
				else
				{
					this.StallAO_SelectCard = this.GetCardByInstanceID(instanceID);
					this.HS_Step = HS_STEP.CardSearch_Accept_Select_Provide_Step;
					HS_PanelInOut(false);
				}
				break;
			case HS_OPEN_RESASON.StallOthersAcceptSelectProvide:
				if (isCardInStage(instanceID))
				{
					this.EnterGameAlert(ScriptConfig.ScriptDict[6].Description);
				}
				else
				{
					this.StallAO_SelectCard = this.GetCardByInstanceID(instanceID);
					this.HS_Step = HS_STEP.StallOthers_Accept_Select_Provide_Step;
					HS_PanelInOut(false);
				}
				break;
			case HS_OPEN_RESASON.SearchNewStallSelectProvide:
				if (isCardInStage(instanceID))
				{
					this.EnterGameAlert(ScriptConfig.ScriptDict[6].Description);
				}
				else
				{
					this.StallAO_SelectCard = this.GetCardByInstanceID(instanceID);
					this.HS_Step = HS_STEP.StallNewStall_Accept_Select_Provide_Step;
					HS_PanelInOut(false);
				}
				break;
		}
	}
	#endregion
}
