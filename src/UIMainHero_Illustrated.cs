/*
 * Runs the hero handbook panel, whose left and right halves slide in and out. On entry it collects
 * every configured hero that either handbook bitset marks and sorts them into four lists: all,
 * owned, not owned and five-star. It spawns one icon per hero under a fresh parent, then filters,
 * sorts and lays those icons out in a grid. HI_OpenReason, set on entry, decides what a click or a
 * back press does, and HI_Step records what should happen once the next slide-out tween ends.
 * HI_TweenPosInOutOver carries out that step: closing the panel, handing off to hero detail, or
 * returning to the trade panels.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class UIMain : MonoBehaviour
{
	#region Panel_HeroIllustrated
	/// <summary>
	/// 进入英雄图鉴面板处理
	/// </summary>
	/// <param name="reason">进入英雄图鉴的途径</param>
	private void EnterHeroIllustratedPanel(HI_OPEN_REASON reason)
	{
		// Stored first because the exit, click and back handlers all branch on it.
		HI_OpenReason = reason;

		// With Illustrated_Step set, a finished slide-out does nothing, so the panel only acts
		// once a later call changes the step.
		HI_Step = HI_STEP.Illustrated_Step;
		HI_OpenPanel();
		HI_PanelInOut(true);
	}

	private void ExitHeroIllustratedPanel()
	{
		Debug.Log(HI_OpenReason);

		// Only the handbook route tracks whether hero detail is showing. At Detail_Step the halves
		// are already hidden by HI_TemporaryLeave, so the panel closes at once with no slide and
		// the detail panel is exited too.
		if (HI_OpenReason == HI_OPEN_REASON.HeroIllustrated)
		{
			switch (HI_Step)
			{
				case HI_STEP.Illustrated_Step:
					HI_Step = HI_STEP.Close_Step;
					HI_PanelInOut(false);
					break;
				case HI_STEP.Detail_Step:
					HI_Step = HI_STEP.Close_Step;
					HI_ClosePanel();
					ExitHeroDetailPanel();
					break;
			}
		}
		else if (HI_OpenReason == HI_OPEN_REASON.TradeSelectRequire)
		{
			// Trade routes only mark Close_Step and slide out; the actual close runs in
			// HI_TweenPosInOutOver when the tween ends.
			HI_Step = HI_STEP.Close_Step;
			HI_PanelInOut(false);
		}
		else if (HI_OpenReason == HI_OPEN_REASON.TradeSearchRequire)
		{
			HI_Step = HI_STEP.Close_Step;
			HI_PanelInOut(false);
		}
	}

	private void HI_OpenPanel()
	{
		HI_LeftPart.gameObject.SetActive(true);
		HI_RightPart.gameObject.SetActive(true);

		// Order matters: the lists must be filled before icons are built from HI_AllHeroList,
		// icons must exist before the filter toggles them, and the sort must run before the
		// immediate (isInit true) placement.
		HI_PanelDataInit();
		HI_PanelInit();
		HI_SetNewFilter(HI_FILTER_TYPE.All_Type);
		HI_SetHeroListUpDown(true);
		HI_SetHeroListNewSort();
		HI_ReflashHeroSort(true);
	}

	private void HI_ClosePanel()
	{
		HI_LeftPart.gameObject.SetActive(false);
		HI_RightPart.gameObject.SetActive(false);
		// Every icon was parented under this object in HI_PanelInit, so destroying it removes them
		// all; the lists are emptied so no item keeps pointing at a destroyed icon.
		Destroy(HI_HeroItemParent);
		HI_AllHeroList.Clear();
		HI_MyHeroList.Clear();
		HI_NotHaveList.Clear();
		HI_5StarList.Clear();
	}

	private void HI_PanelInOut(bool isIn)
	{
		Vector3 leftBegin, leftEnd, rightBegin, rightEnd;

		if (isIn)
		{
			HI_InOutType = UI_INOUT_TYPE.In;
			leftBegin = new Vector3(-450, 0, 0);
			leftEnd = new Vector3(0, 0, 0);
			// Off-screen start points: the left half sits 450 units left, and the right half sits
			// 1100 plus GameSysInfo.ScreenOffset to the right.
			rightBegin = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
			rightEnd = new Vector3(0, 0, 0);
		}
		else
		{
			HI_InOutType = UI_INOUT_TYPE.Out;
			leftBegin = new Vector3(0, 0, 0);
			leftEnd = new Vector3(-450, 0, 0);
			rightBegin = new Vector3(0, 0, 0);
			rightEnd = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
		}

		// HI_InOutType, set above, tells HI_TweenPosInOutOver whether the finished 0.35 s slide
		// was an in or an out.
		HI_LeftPart.Begin(leftBegin, leftEnd, 0.35f);
		HI_RightPart.Begin(rightBegin, rightEnd, 0.35f);
	}

	private void HI_PanelDataInit()
	{
		HI_AllHeroList.Clear();
		HI_MyHeroList.Clear();
		HI_5StarList.Clear();
		HI_AllOwnNum = 0;
		HI_5StarOwnNum = 0;

		List<C_Card> cardList = mPlayerInfo.Cards.Cards;
		// A hero is listed if either bitset has its RealID. Ownership is tested by matching card
		// ItemID against the hero's ID, and the break counts each hero at most once. For example,
		// an owned 5-star lands in all, owned and five-star and raises both counters; an unowned
		// 3-star lands only in all and not-owned.
		foreach (HeroConfig.HERO _Hero in HeroConfig.HeroDict.Values)
		{
            UIMain.HI_SORTITEM _SortItem = new UIMain.HI_SORTITEM();
            _SortItem.Hero = _Hero;
			_SortItem.HeroValue = _Hero.Star;

			if (mPlayerInfo.Handbook.BitArray1.Get(_Hero.RealID) || mPlayerInfo.Handbook.BitArray2.Get(_Hero.RealID))
			{
				HI_AllHeroList.Add(_SortItem);

				bool isFound = false;
				for (int i = 0; i < cardList.Count; i++)
				{
					if (cardList[i].ItemID == _Hero.ID)
					{
						HI_MyHeroList.Add(_SortItem);
						HI_AllOwnNum += 1;
						isFound = true;
						break;
					}
				}

				if (!isFound)
					HI_NotHaveList.Add(_SortItem);

				if (_Hero.Star >= 5)
				{
					HI_5StarList.Add(_SortItem);

					if (isFound)
						HI_5StarOwnNum += 1;
				}
			}
		}

		// Sets the filter button back to index 0 without firing its handler, to match the All_Type
		// filter applied in HI_OpenPanel.
		HI_SetFilterBtn.SetItemWithOutEvent(0);
	}

	private void HI_PanelInit()
	{
		// A new parent is made on each open. Its BoxCollider is sized per filter in
		// HI_SetHeroListNewSort, and UIDragPanelContents lets drags on the icons scroll the list.
		HI_HeroItemParent = new GameObject("parent");
		HI_HeroItemParent.layer = HI_HeroParent.gameObject.layer;
		HI_HeroItemParent.transform.parent = HI_HeroParent.transform;
		HI_HeroItemParent.transform.localPosition = Vector3.zero;
		HI_ParentCollider = HI_HeroItemParent.AddComponent<BoxCollider>();
		HI_HeroItemParent.AddComponent<UIDragPanelContents>();

		List<C_EventElite> _EliteList = new List<C_EventElite>();
		// With no event info, the elite list stays empty and every hero gets its normal career
		// sprite.
		if (GameData.instance.EventBriefInfo != null)
			_EliteList.AddRange(GameData.instance.EventBriefInfo.EventElites);

        for (int i = 0; i < HI_AllHeroList.Count; ++i)
		{
            UIMain.HI_SORTITEM _SortItem = HI_AllHeroList[i];

            _SortItem.go = HelperTools.NewUI("HI_HeroIcon");
            _SortItem.go.transform.parent = HI_HeroItemParent.transform;
            _SortItem.HeroIcon = _SortItem.go.GetComponent<M_HI_HeroIconScript>();
            _SortItem.HeroIcon.itemID = _SortItem.Hero.ID;

            // The gray overlay shows only when BitArray2 marks the hero and BitArray1 does not.
            if (!mPlayerInfo.Handbook.BitArray1.Get(_SortItem.Hero.RealID) && mPlayerInfo.Handbook.BitArray2.Get(_SortItem.Hero.RealID))
                _SortItem.HeroIcon.HeroGray.gameObject.SetActive(true);
			
            _SortItem.HeroIcon.HeroIcon.spriteName = _SortItem.Hero.Icon;

            _SortItem.HeroIcon.HeroStar.spriteName = DataProcessing.GetCardBorderName(_SortItem.Hero);

            _SortItem.HeroIcon.HeroElement.spriteName = DataProcessing.GetCardElementName(_SortItem.Hero);

			bool isFound = false;
			// Heroes named in the elite event list get the elite career sprite instead of their
			// usual one.
			for (int j = 0; j < _EliteList.Count; j++)
			{
				if (_EliteList[j].heroId == _SortItem.Hero.ID)
				{
					_SortItem.HeroIcon.HeroCareer.spriteName = "Career_Elite";
					_SortItem.HeroIcon.HeroCareer.MakePixelPerfect();
					isFound = true;
					break;
				}
			}

			if (!isFound)
				_SortItem.HeroIcon.HeroCareer.spriteName = DataProcessing.GetCardCareerName(_SortItem.Hero);
		}
	}

	private void HI_SetHeroListUpDown(bool isDown)
	{
		if (isDown)
			HI_UpDownLabel.text = ScriptConfig.ScriptDict[30].Description;
		else
			HI_UpDownLabel.text = ScriptConfig.ScriptDict[31].Description;

		HI_IsListDown = isDown;
	}
	
	private void HI_SetHeroListNewSort()
	{
        List<UIMain.HI_SORTITEM> _SortList = null;
		// Reads HI_FilterType, so HI_SetNewFilter must have stored the current filter first.
		switch (HI_FilterType)
		{
			case HI_FILTER_TYPE.All_Type:
				_SortList = HI_AllHeroList;
				break;
			case HI_FILTER_TYPE.My_Type:
				_SortList = HI_MyHeroList;
				break;
			case HI_FILTER_TYPE.NotHave_Type:
				_SortList = HI_NotHaveList;
				break;
			case HI_FILTER_TYPE.FiveStar_Type:
				_SortList = HI_5StarList;
				break;
		}
		if (HI_IsListDown)
            _SortList.Sort(HI_SortDown);
		else
            _SortList.Sort(HI_SortUp);

        int _SortItemNum = _SortList.Count;
        // The drag collider spans the visible rows. For example, 12 items with 5 columns make 3
        // rows, giving a height of 420 and a center y of -280.
        int _LineNum = Mathf.CeilToInt((float)_SortItemNum / HERO_ColumnNum);
        HI_ParentCollider.center = new Vector3(0, -_LineNum * 70 - 70, 0);
        HI_ParentCollider.size = new Vector3(950, _LineNum * 140, 0);
	}

    private void HI_SetNewFilter(HI_FILTER_TYPE type)
	{
        List<UIMain.HI_SORTITEM> _SortList = null;
        int showNum = 0;
		switch (type)
		{
			case HI_FILTER_TYPE.All_Type:
				_SortList = HI_AllHeroList;
				// The label shows owned count over list size. All uses HI_AllOwnNum, owned shows
				// its own count twice, not-owned always shows 0, and five-star uses
				// HI_5StarOwnNum, e.g. "4/10".
				showNum = HI_AllOwnNum;
				break;
			case HI_FILTER_TYPE.My_Type:
				_SortList = HI_MyHeroList;
				showNum = _SortList.Count;
				break;
			case HI_FILTER_TYPE.NotHave_Type:
				_SortList = HI_NotHaveList;
				showNum = 0;
				break;
			case HI_FILTER_TYPE.FiveStar_Type:
				_SortList = HI_5StarList;
				showNum = HI_5StarOwnNum;
				break;
		}

        // Every icon is shown or hidden by whether the chosen list contains its item, so hidden
        // icons keep their last grid position.
        for (int i = 0; i < HI_AllHeroList.Count; ++i)
		{
            UIMain.HI_SORTITEM _SortItem = HI_AllHeroList[i];
            _SortItem.go.SetActive(_SortList.Contains(_SortItem));
		}

		HI_ShowNumLabel.text = showNum + "/" + _SortList.Count;
		// Stored last; the sort and layout calls that follow read this value.
		HI_FilterType = type;
	}

	/// <summary>
	/// A click never acts directly: it records the next step and slides out, and
	/// HI_TweenPosInOutOver acts when the slide ends.
	/// </summary>
	private void HI_ItemClickResponse(int itemID)
	{
		if (HI_OpenReason == HI_OPEN_REASON.HeroIllustrated)
		{
			HI_SelectedID = itemID;
			HI_Step = HI_STEP.Detail_Step;
			HI_PanelInOut(false);
		}
		else if (HI_OpenReason == HI_OPEN_REASON.TradeSelectRequire)
		{
			// Choosing a requirement from trade records one card of the clicked ID.
			StallDetail_Require_Type = STALL_ITEM_TYPE.Card;
			StallDetail_Require_Id = itemID;
			StallDetail_Require_Num = 1;
			HI_Step = HI_STEP.Select_Require_Step;
			HI_PanelInOut(false);
		}
		else if (HI_OpenReason == HI_OPEN_REASON.TradeSearchRequire)
		{
			HI_Step = HI_STEP.Select_Search_Item;
			HI_PanelInOut(false);

			//请求搜索
			STS_Search_CardId = itemID;
		}
	}

	private void HI_BackResponse()
	{
		if (HI_OpenReason == HI_OPEN_REASON.TradeSelectRequire)
		{
			HI_Step = HI_STEP.Select_Require_Step;
			HI_PanelInOut(false);
		}
		else if (HI_OpenReason == HI_OPEN_REASON.TradeSearchRequire)
		{
			HI_Step = HI_STEP.Select_Search_Back;
			HI_PanelInOut(false);
		}
		else
		{
			// The handbook route goes straight back to the main function state and exits the
			// panel.
			EnterFuncUIPanel(UI_FUNC_STATE.MainState);
			ExitHeroIllustratedPanel();
		}
	}

	private void HI_TweenPosInOutOver()
	{
		// Slide-ins need no follow-up; only slide-outs trigger the step's action.
		switch (HI_InOutType)
		{
			case UI_INOUT_TYPE.In:
				break;
			case UI_INOUT_TYPE.Out:
				switch (HI_Step)
				{
					case HI_STEP.Close_Step:
						HI_ClosePanel();
						ReceivePanelOutEvent();
						break;
					case HI_STEP.Illustrated_Step:
						break;
					case HI_STEP.Detail_Step:
						// Detail hides the halves but keeps the icons and lists, so
						// HI_TemporaryReturn can show the same list again.
						HI_TemporaryLeave();
						EnterHeroDetailPanel(HD_OPEN_REASON.HeroIllustrated, HI_SelectedID);
						break;
					case HI_STEP.Select_Require_Step:
						HI_ClosePanel();
						EnterSocialTradePanel();
						EnterStallDetailPanel();
						break;
					case HI_STEP.Select_Search_Back:
						HI_ClosePanel();
						EnterSocialTradePanel();
						break;
					case HI_STEP.Select_Search_Item:
						HI_ClosePanel();

						EnterWaitServerPanel();
						// Requests page 1 of results for the stored card ID and waits for the
						// server reply.
						NetSender.instance.SEND_MARKET_CARD_SEARCH(1, STS_Search_CardId, 1, SEARCH_CARD_NUM_EACH_PAGE);
						break;
				}
				break;
		}
	}

	private void HI_TemporaryLeave()
	{
		HI_LeftPart.gameObject.SetActive(false);
		HI_RightPart.gameObject.SetActive(false);
	}

	private void HI_TemporaryReturn()
	{
		HI_LeftPart.gameObject.SetActive(true);
		HI_RightPart.gameObject.SetActive(true);

		HI_PanelInOut(true);
	}

	private void HI_ReflashHeroSort(bool isInit)
	{
		List<UIMain.HI_SORTITEM> _SortList = null;
		switch (HI_FilterType)
		{
			case HI_FILTER_TYPE.All_Type:
				_SortList = HI_AllHeroList;
				break;
			case HI_FILTER_TYPE.My_Type:
				_SortList = HI_MyHeroList;
				break;
			case HI_FILTER_TYPE.NotHave_Type:
				_SortList = HI_NotHaveList;
				break;
			case HI_FILTER_TYPE.FiveStar_Type:
				_SortList = HI_5StarList;
				break;
		}
		// With fewer items than one row, icons always snap into place instead of tweening.
		if (_SortList.Count < HERO_ColumnNum)
			isInit = true;

		// Grid layout: rows start at y -105 and are 135 apart; columns are 141 apart from
		// HERO_StartX. With 5 columns, index 6 lands at HERO_StartX + 141, y -240.
		int y = -105;
		int x = HERO_StartX;
		int index = 0;
		int column = 0;

		while (index < _SortList.Count)
		{
		    UIMain.HI_SORTITEM _SortItem = _SortList[index];
            Vector3 pos = new Vector3(x, y, 0);

			if (isInit)
				_SortItem.go.transform.localPosition = pos;
			else
				_SortItem.HeroIcon.HeroItemTween.Begin(_SortItem.HeroIcon.transform.localPosition, pos, 0.2f);

			index++;
			column++;

			if (column >= HERO_ColumnNum)
			{
				x = HERO_StartX;
				y -= 135;
				column = 0;
			}
			else
				x += 141;
		}

		// Resets the drag panel's y position and clip offset to fixed values after each relayout.
		HI_HeroListDragPanel.SetPosition(HI_HeroListDragPanel.transform.localPosition.x, -53.5f, HI_HeroListDragPanel.panel.clipRange.x, -11.5f);
	}
    
    #endregion

    #region 英雄图鉴按钮通用排序相关函数
    /// <summary>
    /// Sorts descending by HeroValue, which is the star count, and breaks ties with the larger hero
    /// ID first; HI_SortUp is its mirror.
    /// </summary>
    private static int HI_SortDown(HI_SORTITEM a, HI_SORTITEM b)
    {
        if (b.HeroValue != a.HeroValue)
            return b.HeroValue - a.HeroValue;

        return b.Hero.ID - a.Hero.ID;
    }

    private static int HI_SortUp(HI_SORTITEM a, HI_SORTITEM b)
    {
        if (a.HeroValue != b.HeroValue)
            return a.HeroValue - b.HeroValue;

        return a.Hero.ID - b.Hero.ID;
    }

    private void HI_UpDownBtnFunc()
    {
        // Toggles the sort direction, relabels the button, resorts the list and tweens icons to
        // their new spots (isInit false).
        HI_IsListDown = !HI_IsListDown;
        HI_SetHeroListUpDown(HI_IsListDown);
        HI_SetHeroListNewSort();
        HI_ReflashHeroSort(false);
    }

    private void HI_SetFilterBtnFunc(int index)
    {
        // The button index is cast straight to HI_FILTER_TYPE, so button order must match the enum
        // order.
        HI_SetNewFilter((HI_FILTER_TYPE)index);
        HI_SetHeroListNewSort();
        HI_ReflashHeroSort(false);
    }

    private void HI_HeroIconFunc(int itemID)
    {
        HI_ItemClickResponse(itemID);
    }

	void HI_BackBtnFunc()
	{
		HI_BackResponse();
	}

	void HI_TweenPosFunc()
	{
		HI_TweenPosInOutOver();
	}
	#endregion
}
