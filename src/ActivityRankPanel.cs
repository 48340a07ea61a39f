/*
 * Displays the activity leaderboard with four tabs. Their labels, visibility and layout depend on
 * the activity type and on UIMain's AP_Step (season, week or default). SetInit stores the first
 * list, then Init labels the tabs, highlights tab 0 and builds rows from that list. SetRankBtnFunc
 * records the pressed tab, shows the wait panel and sends a request chosen by step, tab and
 * activity type; the matching Receive method later highlights the recorded tab and rebuilds the
 * rows. Each Create method replaces the row container under RankListParent, places one row per
 * entry 140 units apart and sizes a box collider over them for dragging.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActivityRankPanel : MonoBehaviour {

    /// <summary>
    /// Serializable so each tab's label and background can be wired in the Inspector; Init writes
    /// the label and SetSelectedRank swaps the background sprite.
    /// </summary>
    [System.Serializable]
    public class RANK_ITEM
    {
        public UILabel RankName;
        public UISprite RankBg;
    }

    /// <summary>
    /// Init treats entries 0 to 3 as the four tabs, so this list, RankButtonList and
    /// RankButtonBgList each need at least four entries.
    /// </summary>
    public List<RANK_ITEM> RankItemList;

    public GameObject RankListParent;         // 排行榜 父体
    public UIDraggablePanel RankListDragPanel;     // UIDraggablePanel

    /// <summary>
    /// Holds the rows currently shown; every Create method destroys the previous container before
    /// building a new one, so only one set of rows is referenced at a time.
    /// </summary>
    GameObject RankItemParent;        // 排行榜 子对象 父体
    /// <summary>
    /// Sized after the rows are added so that it spans exactly those rows, giving
    /// UIDragPanelContents an area to drag on.
    /// </summary>
    BoxCollider ParentCollider;       // 排行榜 父 碰撞盒
    public GameObject goButton;
    public GameObject rulesButton;
    public UILabel backButton;
    
    /// <summary>
    /// Tab whose data was last requested. As an int field it starts at 0, so pressing tab 0 before
    /// any Exit returns early; Exit sets it to -1 so the next press of any tab sends a request.
    /// </summary>
    int mCurRankIndex;
    /// <summary>
    /// Cached by Init; SetRankBtnFunc uses it to choose the per-activity request for tabs 2 and 3.
    /// </summary>
    ACTIVITY_TYPE mActivityType;
    /// <summary>
    /// Stored by SetInit and used by Init to build the first list.
    /// </summary>
    C_RankList mRankList;
    C_EndlessDifficultyRankList mEndlessRankList;
    C_ScuffleContWinRankList mSuffleRankList;
    C_HegemonyKingdomRankList mHegemonyRankList;
    C_RaidbossKillRankList mRaidbossRankList;
    C_RaidpvpMaxContWinRankList mRaidpvpRankList;

    public List<GameObject> RankButtonList;
    public List<GameObject> RankButtonBgList;

    void Start ()
    {
	    
	}

    void Init()
    {
        // Requires mRankList to be set by SetInit first. Labels for tabs 2 and 3 come from the
        // activity type, while tabs 0 and 1 are labelled by the AP_Step branch below.
        mActivityType = GameData.instance.EventBriefInfo.EventType;
        string name0 = string.Empty;
        string name1 = string.Empty;
        string name2 = string.Empty;
        string name3 = string.Empty;
        
        switch(mActivityType)
        {
            case ACTIVITY_TYPE.Endless:
                name0 = ScriptConfig.GetText(67);
                name3 = ScriptConfig.GetText(68);
                name2 = ScriptConfig.GetText(69);
                break;

            case ACTIVITY_TYPE.Scuffle:
                name0 = ScriptConfig.GetText(70);
                name3 = ScriptConfig.GetText(71);
                name2 = ScriptConfig.GetText(72);
                break;

            case ACTIVITY_TYPE.Hegemony:
                name0 = ScriptConfig.GetText(73);
                name3 = ScriptConfig.GetText(74);
                name2 = ScriptConfig.GetText(75);
                break;

            case ACTIVITY_TYPE.Treasure:
                name0 = ScriptConfig.GetText(76);
                name3 = ScriptConfig.GetText(77);
                name2 = ScriptConfig.GetText(78);
                break;

            case ACTIVITY_TYPE.Raidboss:
                name0 = ScriptConfig.GetText(79);
                name3 = ScriptConfig.GetText(80);
                name2 = ScriptConfig.GetText(81);
                break;
            case ACTIVITY_TYPE.Raidpvp:
                name0 = ScriptConfig.GetText(70);
                name3 = ScriptConfig.GetText(71);
                name2 = ScriptConfig.GetText(72);
                break;
        }

        // Written before the step check so the default branch keeps these labels; the season and
        // week branches clear them again.
        RankItemList[2].RankName.text = name2;
        RankItemList[3].RankName.text = name3;

        // Tab 0 is highlighted in every step because the list built below is the one passed to
        // SetInit.
        SetSelectedRank(0);
		// Season step: one tab only. Buttons 1 to 3 and their backgrounds are hidden, the go
		// button is hidden, the rules button is moved down, and the rows use the season row
		// prefab.
		if (UIMain.instance.AP_Step == UIMain.AP_STEP.SeasonRankStep) 
		{
			name1 = ScriptConfig.GetText(498);
			
			RankItemList[0].RankName.text = name1;
			RankItemList[1].RankName.text = string.Empty;
			RankItemList[2].RankName.text = string.Empty;
			RankItemList[3].RankName.text = string.Empty;
			
			backButton.text = ScriptConfig.GetText(553);
			
			RankButtonList[0].SetActive(true);
			RankButtonList[1].SetActive(false);
			RankButtonList[2].SetActive(false);
			RankButtonList[3].SetActive(false);
			
			RankButtonBgList[0].SetActive(true);
			RankButtonBgList[1].SetActive(false);
			RankButtonBgList[2].SetActive(false);
			RankButtonBgList[3].SetActive(false);
			goButton.gameObject.SetActive(false);

			rulesButton.transform.localPosition = new Vector3(423, -281.6f, 0);
			CreateEventSeasonRankList(mRankList);
			
        }
        else if(UIMain.instance.AP_Step == UIMain.AP_STEP.WeekRankStep)
        {
            // Week step: tabs 0 and 1 are visible with their own texts, tabs 2 and 3 are hidden,
            // and the rows use the regular prefab.
            name1 = ScriptConfig.GetText(554);
            name0 = ScriptConfig.GetText(555);
            
            RankItemList[0].RankName.text = name1;
            RankItemList[1].RankName.text = name0;
            RankItemList[2].RankName.text = string.Empty;
            RankItemList[3].RankName.text = string.Empty;

            backButton.text = ScriptConfig.GetText(553);

            RankButtonList[0].SetActive(true);
            RankButtonList[1].SetActive(true);
            RankButtonList[2].SetActive(false);
            RankButtonList[3].SetActive(false);

            RankButtonBgList[0].SetActive(true);
            RankButtonBgList[1].SetActive(true);
            RankButtonBgList[2].SetActive(false);
            RankButtonBgList[3].SetActive(false);
			goButton.gameObject.SetActive(false);
			rulesButton.transform.localPosition = new Vector3(423, -281.6f, 0);
			CreateEventRankList(mRankList);
	        
        }
        else
        {
            // Default step: all four tabs are visible, the go button is shown, the rules button
            // sits at y = -100, and the back button gets a different text than in the other steps.
            name1 = ScriptConfig.GetText(499);
            name0 = ScriptConfig.GetText(556);
            
            RankItemList[0].RankName.text = name1;
            RankItemList[1].RankName.text = name0;
			
			goButton.gameObject.SetActive(true);
			rulesButton.transform.localPosition = new Vector3(423,-100,0);
            backButton.text = ScriptConfig.GetText(190);

            RankButtonList[0].SetActive(true);
            RankButtonList[1].SetActive(true);
            RankButtonList[2].SetActive(true);
            RankButtonList[3].SetActive(true);

            RankButtonBgList[0].SetActive(true);
            RankButtonBgList[1].SetActive(true);
            RankButtonBgList[2].SetActive(true);
            RankButtonBgList[3].SetActive(true);

            CreateEventRankList(mRankList);
        }
    }

    void Update ()
    {
	    
	}

    /// <summary>
    /// Highlights only the tab at index and unselects the rest; an index outside the list, such as
    /// -1, leaves every tab unselected.
    /// </summary>
    void SetSelectedRank(int index)
    {
        for(int i = 0; i < RankItemList.Count; ++i)
        {
            RANK_ITEM item = RankItemList[i];

            if(i == index)
            {
                item.RankBg.spriteName = "TabSelected";
            }
            else
            {
                item.RankBg.spriteName = "TabUnselect";
            }
        }
    }

    /// <summary>
    /// Same layout and collider arithmetic as CreateEventRankList, but uses the AR_SeasonRankItem
    /// prefab and its script for C_RankList entries.
    /// </summary>
    void CreateEventSeasonRankList(C_RankList rankList)
	{
		Debug.Log("CreateEventSeasonRankList");
		// GameObject.Destroy takes effect at the end of the frame, so the old rows still exist
		// until then; the field is replaced at once, so later code only touches the new container.
		if (RankItemParent != null) 
		{
			GameObject.Destroy (RankItemParent);
			RankItemParent = null;
		}
		RankItemParent = new GameObject("parent");
		// The container takes the list parent's layer and sits at its origin, so row positions are
		// relative to RankListParent.
		RankItemParent.layer = RankListParent.layer;
		RankItemParent.transform.parent = RankListParent.transform;
		RankItemParent.transform.localPosition = Vector3.zero;
		ParentCollider = RankItemParent.AddComponent<BoxCollider> ();
		RankItemParent.AddComponent<UIDragPanelContents> ();
		
		// Every row's SetItemData receives the local player's ID together with its entry.
		int ID = GameData.instance.PlayerInfo.ID;
		for (int i = 0; i < rankList.List.Count; ++i) {
			C_RankInfo rankInfo = rankList.List [i];
			
			GameObject obj = HelperTools.NewUI ("AR_SeasonRankItem");
			obj.transform.parent = RankItemParent.transform;
			// Rows stack downward 140 units apart from y = 220: index 0 sits at 220, 1 at 80, 2 at
			// -60.
			obj.transform.localPosition = new Vector3 (-100, 220 - 140 * i, -1);
			
			M_AR_SeasonRankItemScript script = obj.GetComponent<M_AR_SeasonRankItemScript> ();
			script.SetItemData (rankInfo, ID);
		}
		RankListDragPanel.DragPanelReset ();
		
		int count = rankList.List.Count;
		// The collider's top edge stays at y = 220 and it grows down by 140 per row. For 3 rows
		// the center is 220 - 210 = 10 and the height 420, reaching down to -200. An empty list
		// gives a zero-height box at 220.
		ParentCollider.center = new Vector3 (0, 220 - count * 70, 0);
		ParentCollider.size = new Vector3 (840, count * 140, 0);
	}
    /// <summary>
    /// Builds one AR_RankItem row per C_RankInfo. Used for the initial list in the week and default
    /// steps and for every ReceiveRankList reply.
    /// </summary>
    void CreateEventRankList(C_RankList rankList)
    {
        if(RankItemParent != null)
        {
            GameObject.Destroy(RankItemParent);
            RankItemParent = null;
        }

        RankItemParent = new GameObject("parent");
        RankItemParent.layer = RankListParent.layer;
        RankItemParent.transform.parent = RankListParent.transform;
        RankItemParent.transform.localPosition = Vector3.zero;
        ParentCollider = RankItemParent.AddComponent<BoxCollider>();
        RankItemParent.AddComponent<UIDragPanelContents>();

        int ID = GameData.instance.PlayerInfo.ID;

        for(int i = 0; i < rankList.List.Count; ++i)
        {
            C_RankInfo rankInfo = rankList.List[i];

            GameObject obj = HelperTools.NewUI("AR_RankItem");
            obj.transform.parent = RankItemParent.transform;
            obj.transform.localPosition = new Vector3(-100, 220 - 140*i, -1);

            M_AR_RankItemScript script = obj.GetComponent<M_AR_RankItemScript>();
            script.SetItemData(rankInfo, ID);
        }

        RankListDragPanel.DragPanelReset();

        int count = rankList.List.Count;
        ParentCollider.center = new Vector3(0, 220 - count * 70, 0);
        ParentCollider.size = new Vector3(840, count * 140, 0);
    }

    /// <summary>
    /// Same container, row spacing and collider sizing as CreateEventRankList, filled from endless
    /// difficulty entries.
    /// </summary>
    void CreateEventEndlessDifficultyRankList(C_EndlessDifficultyRankList rankList)
    {
        if(RankItemParent != null)
        {
            GameObject.Destroy(RankItemParent);
            RankItemParent = null;
        }

        RankItemParent = new GameObject("parent");
        RankItemParent.layer = RankListParent.layer;
        RankItemParent.transform.parent = RankListParent.transform;
        RankItemParent.transform.localPosition = Vector3.zero;
        ParentCollider = RankItemParent.AddComponent<BoxCollider>();
        RankItemParent.AddComponent<UIDragPanelContents>();

        int ID = GameData.instance.PlayerInfo.ID;

        for(int i = 0; i < rankList.List.Count; ++i)
        {
            C_EndlessDifficultyRankInfo rankInfo = rankList.List[i];

            GameObject obj = HelperTools.NewUI("AR_RankItem");
            obj.transform.parent = RankItemParent.transform;
            obj.transform.localPosition = new Vector3(-100, 220 - 140*i, -1);

            M_AR_RankItemScript script = obj.GetComponent<M_AR_RankItemScript>();
            script.SetItemData(rankInfo, ID);
        }

        RankListDragPanel.DragPanelReset();

        int count = rankList.List.Count;
        ParentCollider.center = new Vector3(0, 220 - count * 70, 0);
        ParentCollider.size = new Vector3(840, count * 140, 0);
    }

    /// <summary>
    /// Same layout as CreateEventRankList, filled from scuffle win-streak entries.
    /// </summary>
    void CreateEventScuffleContWinRankList(C_ScuffleContWinRankList rankList)
    {
        if(RankItemParent != null)
        {
            GameObject.Destroy(RankItemParent);
            RankItemParent = null;
        }

        RankItemParent = new GameObject("parent");
        RankItemParent.layer = RankListParent.layer;
        RankItemParent.transform.parent = RankListParent.transform;
        RankItemParent.transform.localPosition = Vector3.zero;
        ParentCollider = RankItemParent.AddComponent<BoxCollider>();
        RankItemParent.AddComponent<UIDragPanelContents>();

        int ID = GameData.instance.PlayerInfo.ID;

        for(int i = 0; i < rankList.List.Count; ++i)
        {
            C_ScuffleContWinRankInfo rankInfo = rankList.List[i];

            GameObject obj = HelperTools.NewUI("AR_RankItem");
            obj.transform.parent = RankItemParent.transform;
            obj.transform.localPosition = new Vector3(-100, 220 - 140*i, -1);

            M_AR_RankItemScript script = obj.GetComponent<M_AR_RankItemScript>();
            script.SetItemData(rankInfo, ID);
        }

        RankListDragPanel.DragPanelReset();

        int count = rankList.List.Count;
        ParentCollider.center = new Vector3(0, 220 - count * 70, 0);
        ParentCollider.size = new Vector3(840, count * 140, 0);
    }

    /// <summary>
    /// Same layout as CreateEventRankList, filled from hegemony kingdom entries.
    /// </summary>
    void CreateEventHegemonyKingdomRankList(C_HegemonyKingdomRankList rankList)
    {
        if(RankItemParent != null)
        {
            GameObject.Destroy(RankItemParent);
            RankItemParent = null;
        }

        RankItemParent = new GameObject("parent");
        RankItemParent.layer = RankListParent.layer;
        RankItemParent.transform.parent = RankListParent.transform;
        RankItemParent.transform.localPosition = Vector3.zero;
        ParentCollider = RankItemParent.AddComponent<BoxCollider>();
        RankItemParent.AddComponent<UIDragPanelContents>();

        int ID = GameData.instance.PlayerInfo.ID;

        for(int i = 0; i < rankList.List.Count; ++i)
        {
            C_HegemonyKingdomRankInfo rankInfo = rankList.List[i];

            GameObject obj = HelperTools.NewUI("AR_RankItem");
            obj.transform.parent = RankItemParent.transform;
            obj.transform.localPosition = new Vector3(-100, 220 - 140*i, -1);

            M_AR_RankItemScript script = obj.GetComponent<M_AR_RankItemScript>();
            script.SetItemData(rankInfo, ID);
        }

        RankListDragPanel.DragPanelReset();

        int count = rankList.List.Count;
        ParentCollider.center = new Vector3(0, 220 - count * 70, 0);
        ParentCollider.size = new Vector3(840, count * 140, 0);
    }

    /// <summary>
    /// Same layout as CreateEventRankList, filled from raid boss kill entries.
    /// </summary>
    void CreateEventRaidbossKillRankList(C_RaidbossKillRankList rankList)
    {
        if(RankItemParent != null)
        {
            GameObject.Destroy(RankItemParent);
            RankItemParent = null;
        }

        RankItemParent = new GameObject("parent");
        RankItemParent.layer = RankListParent.layer;
        RankItemParent.transform.parent = RankListParent.transform;
        RankItemParent.transform.localPosition = Vector3.zero;
        ParentCollider = RankItemParent.AddComponent<BoxCollider>();
        RankItemParent.AddComponent<UIDragPanelContents>();

        int ID = GameData.instance.PlayerInfo.ID;

        for(int i = 0; i < rankList.List.Count; ++i)
        {
            C_RaidbossKillRankInfo rankInfo = rankList.List[i];

            GameObject obj = HelperTools.NewUI("AR_RankItem");
            obj.transform.parent = RankItemParent.transform;
            obj.transform.localPosition = new Vector3(-100, 220 - 140*i, -1);

            M_AR_RankItemScript script = obj.GetComponent<M_AR_RankItemScript>();
            script.SetItemData(rankInfo, ID);
        }

        RankListDragPanel.DragPanelReset();

        int count = rankList.List.Count;
        ParentCollider.center = new Vector3(0, 220 - count * 70, 0);
        ParentCollider.size = new Vector3(840, count * 140, 0);
    }

    /// <summary>
    /// Same layout as CreateEventRankList, filled from raid pvp max win-streak entries.
    /// </summary>
    void CreateEventRaidpvpMaxContWinRankList(C_RaidpvpMaxContWinRankList rankList)
    {
        if (RankItemParent != null) {
            GameObject.Destroy (RankItemParent);
            RankItemParent = null;
        }
        
        RankItemParent = new GameObject ("parent");
        RankItemParent.layer = RankListParent.layer;
        RankItemParent.transform.parent = RankListParent.transform;
        RankItemParent.transform.localPosition = Vector3.zero;
        ParentCollider = RankItemParent.AddComponent<BoxCollider> ();
        RankItemParent.AddComponent<UIDragPanelContents> ();
        
        int ID = GameData.instance.PlayerInfo.ID;
        
        for (int i = 0; i < rankList.List.Count; ++i) {
            C_RaidpvpMaxContWinRankInfo rankInfo = rankList.List [i];
            
            GameObject obj = HelperTools.NewUI ("AR_RankItem");
            obj.transform.parent = RankItemParent.transform;
            obj.transform.localPosition = new Vector3 (-100, 220 - 140 * i, -1);
            
            M_AR_RankItemScript script = obj.GetComponent<M_AR_RankItemScript> ();
            script.SetItemData (rankInfo, ID);
        }
        
        RankListDragPanel.DragPanelReset ();
        
        int count = rankList.List.Count;
        ParentCollider.center = new Vector3 (0, 220 - count * 70, 0);
        ParentCollider.size = new Vector3 (840, count * 140, 0);
    }
    /// <summary>
    /// Rows and collider follow the same arithmetic as the other Create methods, filled from
    /// treasure total-level entries.
    /// </summary>
    void CreateEventTreasureLevelRankList(C_TreasureTotalLevelRankList rankList)
    {
        if(RankItemParent != null)
        {
            GameObject.Destroy(RankItemParent);
            RankItemParent = null;
        }

        RankItemParent = new GameObject("parent");
        RankItemParent.layer = RankListParent.layer;
        RankItemParent.transform.parent = RankListParent.transform;
        RankItemParent.transform.localPosition = Vector3.zero;
        ParentCollider = RankItemParent.AddComponent<BoxCollider>();
        RankItemParent.AddComponent<UIDragPanelContents>();

        int ID = GameData.instance.PlayerInfo.ID;

        for(int i = 0; i < rankList.List.Count; ++i)
        {
            C_TreasureTotalLevelRankInfo rankInfo = rankList.List[i];

            GameObject obj = HelperTools.NewUI("AR_RankItem");
            obj.transform.parent = RankItemParent.transform;
            obj.transform.localPosition = new Vector3(-100, 220 - 140*i, -1);

            M_AR_RankItemScript script = obj.GetComponent<M_AR_RankItemScript>();
            script.SetItemData(rankInfo, ID);
        }

        int count = rankList.List.Count;
        ParentCollider.center = new Vector3(0, 220 - count * 70, 0);
        ParentCollider.size = new Vector3(840, count * 140, 0);
    }

    /// <summary>
    /// Destroys the current rows and sets the selected index to -1, so after the panel is used
    /// again the first tab press always sends a request, even for tab 0.
    /// </summary>
    public void Exit()
    {
        if(RankItemParent != null)
        {
            GameObject.Destroy(RankItemParent);
        }

        mCurRankIndex = -1;
    }

    // -------------------------------------------------------------- //
    // ------------------- 公 共 接 口 -------------------- //
    #region -- 公 共 接 口

    // 初始设置
    public void SetInit(C_RankList rankList)
    {
        // Init reads mRankList, so the list must be stored before Init runs.
        mRankList = rankList;
        Init();
    }

    // 设置排行榜类型
    public void SetRankBtnFunc(int index)
    {
        // Pressing the tab that is already recorded does nothing, so no second request is sent.
        if(mCurRankIndex == index)
        {
            return;
        }

        // The index is recorded before any request so the Receive method can highlight this tab
        // when the reply arrives. In the season step tabs 1 to 3, and in the week step tabs 2 and
        // 3, are recorded without sending anything.
        mCurRankIndex = index;

        switch(mCurRankIndex)
        {
		case 0:
			// Tab 0 requests the season, week or top list depending on the step, each after
			// showing the wait panel.
			if (UIMain.instance.AP_Step == UIMain.AP_STEP.SeasonRankStep)
			{
				UIMain.instance.EnterWaitServerPanel();
				NetSender.instance.Send_SeasonRankTopRequest();
			}
			else if (UIMain.instance.AP_Step == UIMain.AP_STEP.WeekRankStep)
			{
				UIMain.instance.EnterWaitServerPanel();			
				// Week requests pass GameData.instance.currentNoticeId to identify the event.
				NetSender.instance.Send_EventRankTopRequest(GameData.instance.currentNoticeId);
			}
			else
			{	
				UIMain.instance.EnterWaitServerPanel();
				NetSender.instance.SEND_EVENT_RANK_LIST_TOP();  // 点击了全国排行
			}
			break;
		case 1:
			if (UIMain.instance.AP_Step == UIMain.AP_STEP.SeasonRankStep)
			{
				
			}
			else if (UIMain.instance.AP_Step == UIMain.AP_STEP.WeekRankStep)
			{
				UIMain.instance.EnterWaitServerPanel();			
				NetSender.instance.Send_EventAnotherRankTopRequest(GameData.instance.currentNoticeId);
			}
			else
			{	
				UIMain.instance.EnterWaitServerPanel();
				NetSender.instance.SEND_EVENT_RANK_LIST_FRIEND();  // 点击了好友排行	
			}
			break;
		case 2:
			if (UIMain.instance.AP_Step == UIMain.AP_STEP.SeasonRankStep)
			{
				
			}
			else if (UIMain.instance.AP_Step == UIMain.AP_STEP.WeekRankStep)
			{				
				
			}
			else
			{
				UIMain.instance.EnterWaitServerPanel();

				// Tab 2 sends the top request matching the activity type that Init cached.
				switch(mActivityType)
				{
				case ACTIVITY_TYPE.Endless:
					NetSender.instance.SEND_EVENT_ENDLESS_DIFFICULTY_RANK_LIST_TOP();
					break;

				case ACTIVITY_TYPE.Scuffle:
					NetSender.instance.SEND_EVENT_SCUFFLE_CONTWIN_RANK_LIST_TOP();
					break;

				case ACTIVITY_TYPE.Hegemony:
					NetSender.instance.SEND_EVENT_HEGEMONY_KINGDOM_RANK_LIST_TOP();
					break;

				case ACTIVITY_TYPE.Treasure:
					NetSender.instance.SEND_EVENT_TREASURE_TREASURE_RANK_LIST_TOP();
					break;

				case ACTIVITY_TYPE.Raidboss:
					NetSender.instance.SEND_EVENT_RAIDBOSS_KILL_RANK_LIST_TOP();
					break;
				case ACTIVITY_TYPE.Raidpvp:
					NetSender.instance.SEND_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST_TOP();
					break;
				}
			}
			break;
		case 3:
			if (UIMain.instance.AP_Step == UIMain.AP_STEP.SeasonRankStep)
			{
				
			}
			else if (UIMain.instance.AP_Step == UIMain.AP_STEP.WeekRankStep)
			{
				
			}
			else
			{
				UIMain.instance.EnterWaitServerPanel();

				// Tab 3 sends the friend variant of the per-activity request chosen for tab 2.
				switch(mActivityType)
				{
				case ACTIVITY_TYPE.Endless:
					NetSender.instance.SEND_EVENT_ENDLESS_DIFFICULTY_RANK_LIST_FRIEND();
					break;
					
				case ACTIVITY_TYPE.Scuffle:
					NetSender.instance.SEND_EVENT_SCUFFLE_CONTWIN_RANK_LIST_FRIEND();
					break;
					
				case ACTIVITY_TYPE.Hegemony:
					NetSender.instance.SEND_EVENT_HEGEMONY_KINGDOM_RANK_LIST_FRIEND();
					break;
					
				case ACTIVITY_TYPE.Treasure:
					NetSender.instance.SEND_EVENT_TREASURE_TREASURE_RANK_LIST_FRIEND();
					break;
					
				case ACTIVITY_TYPE.Raidboss:
					NetSender.instance.SEND_EVENT_RAIDBOSS_KILL_RANK_LIST_FRIEND();
					break;
				case ACTIVITY_TYPE.Raidpvp:
					NetSender.instance.SEND_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST_FRIEND();
					break;
				}
			}
			break;
        }
    }

    // 接收并更新排行榜显示
    public void ReceiveRankList(C_RankList rankList)
    {
        // Highlights the tab recorded by SetRankBtnFunc, then rebuilds the rows from the reply.
        SetSelectedRank(mCurRankIndex);

        CreateEventRankList(rankList);
    }

	public void ReceiveSeasonRankList(C_RankList rankList)
	{      
		// Rebuilds with the season row prefab and leaves the tab highlight unchanged.
		CreateEventSeasonRankList(rankList);
	}
    // 接收并更新 难度排行榜显示
    public void ReceiveEndlessDifficultyRankList(C_EndlessDifficultyRankList rankList)
    {
        // Each typed Receive method follows the same order: highlight the recorded tab, then
        // rebuild the rows with the matching Create method.
        SetSelectedRank(mCurRankIndex);

        CreateEventEndlessDifficultyRankList(rankList);
    }

    // 接收并更新 连胜排行榜信息
    public void ReceiveScuffleContWinRankList(C_ScuffleContWinRankList rankList)
    {
        SetSelectedRank(mCurRankIndex);

        CreateEventScuffleContWinRankList(rankList);
    }

    // 接收并更新 国家积分排行榜信息
    public void ReceiveHegemonyKingdomRankList(C_HegemonyKingdomRankList rankList)
    {
        SetSelectedRank(mCurRankIndex);

        CreateEventHegemonyKingdomRankList(rankList);
    }

    // 接收并更新 击杀排行榜信息
    public void ReceiveRaidbossKillRankList(C_RaidbossKillRankList rankList)
    {
        SetSelectedRank(mCurRankIndex);

        CreateEventRaidbossKillRankList(rankList);
    }
    // 接收并更新 连胜排行榜信息
    public void ReceiveRaidpvpMaxContWinRankList(C_RaidpvpMaxContWinRankList rankList)
    {
        SetSelectedRank(mCurRankIndex);

        CreateEventRaidpvpMaxContWinRankList(rankList);
    }

    public void ReceiveTreasureLevelRankList(C_TreasureTotalLevelRankList rankList)
    {
        SetSelectedRank(mCurRankIndex);

        CreateEventTreasureLevelRankList(rankList);
    }
    #endregion
    // ===============================================================

}
