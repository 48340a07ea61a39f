/*
 * Runs several popup panels and the store screen of UIMain. Each panel follows the same cycle. An
 * Enter method saves the server data in a field, an Open method activates the panel objects and
 * fills them, and a PanelInOut method records In or Out before starting a scale or position tween.
 * When the tween ends, the matching InOutOver handler closes the panel only if the recorded
 * direction was Out. Store data arrives through server callbacks that sort the card bags and
 * items, then either open the store or rebuild its product list; purchase results update remaining
 * counts in CurrentStore before rebuilding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public partial class UIMain : MonoBehaviour
{
    #region NewActivityTreasure

    /// <summary>
    /// Handles the end of the treasure panel's tween; nothing happens after an In tween. After an
    /// Out tween the panel is closed first, then AP_DirectEnter picks the next screen: the activity
    /// rank panel when set, otherwise AR_TemporaryReturn.
    /// </summary>
    private void AT_TweenPosInOutOver()
    {
        switch (AT_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                AT_ClosePanel();
                if (AP_DirectEnter)
                {
                    EnterActivityRankPanel();
                }
                else
                {
                    AR_TemporaryReturn();
                }
                break;
        }
    }

    /// <summary>
    /// Only forwards, so AT_TweenPosInOutOver stays the single place that decides what follows the
    /// treasure panel's tween.
    /// </summary>
    private void AT_TweenPosFunc()
    {
        AT_TweenPosInOutOver();
    }

    /// <summary>
    /// With AP_DirectEnter set, the panel is not tweened out here; the wait panel is shown and the
    /// rank list request goes to the server. Otherwise the Out tween starts, and its end handler
    /// closes the panel and, with AP_DirectEnter false, calls AR_TemporaryReturn.
    /// </summary>
    private void AT_ReturnBtnFunc()
    {
        if (AP_DirectEnter)
        {
            EnterWaitServerPanel();
            NetSender.instance.SEND_EVENT_RANK_LIST_TOP();
        }
        else
        {
            AT_PanelInOut(false);
        }
    }

    /// <summary>
    /// The count of item 15 is checked on the client; at zero or below only an alert with text 316
    /// appears and no request is sent.
    /// </summary>
    private void AT_RefreshBtnFunc()
    {
        if (GetItemNum(15) <= 0)
        {
            EnterGameAlert(ScriptConfig.GetText(316));
        }
        else
        {
            EnterWaitServerPanel();
            NetSender.instance.SEND_EVENT_TREASURE_REFRESH_LIST();
        }
    }

    /// <summary>
    /// The request is sent only when CheckPlayerHeroLimit returns true. The button index goes out
    /// as the stage argument, paired with the formation the player used last, and the wait panel is
    /// raised before sending.
    /// </summary>
    private void AT_ItemBtnFunc(int index)
    {
        if (CheckPlayerHeroLimit())
        {
            EnterWaitServerPanel();
            int FormationID = mPlayerInfo.Formations.LastUsedFormationId;
            NetSender.instance.SEND_EVENT_STAGE_ENTER(index, FormationID);
        }
    }

    #endregion

    #region HegemonyAttack

    /// <summary>
    /// HEA_Opponent must be set before HEA_OpenPanel, because HEA_PanelInit passes it to the panel
    /// and the attack result handler later reads its StageID.
    /// </summary>
    private void EnterHegemonyAttackPanel(C_HegemonyOpponent opponent)
    {
        HEA_Opponent = opponent;
        HEA_OpenPanel();
        HEA_PanelInOut(true);
    }

    private void ExitHegemonyAttackPanel()
    {
        HEA_PanelInOut(false);
    }

    private void HEA_OpenPanel()
    {
        HEA_Collider.SetActive(true);
        HEA_HegemonyAttack.gameObject.SetActive(true);
        HEA_PanelInit();
    }

    private void HEA_ClosePanel()
    {
        HEA_Collider.SetActive(false);
        HEA_HegemonyAttack.gameObject.SetActive(false);
    }

    private void HEA_PanelInit()
    {
        HegemonyAttackPanel.SetInit(HEA_Opponent);
    }

    /// <summary>
    /// HEA_InOutType tells HEA_TweenInOutOver which way the tween went. In grows all three axes
    /// from 0.9 to 1.0 with BounceIn; Out shrinks from 1.0 to 0.7 with EaseOut. Both use a duration
    /// of 0.15.
    /// </summary>
    private void HEA_PanelInOut(bool isIn)
    {
        Vector3 from, to;
        UIBaseTween.Method method;
        if (isIn)
        {
            HEA_InOutType = UI_INOUT_TYPE.In;
            from = new Vector3(0.9f, 0.9f, 0.9f);
            to = new Vector3(1.0f, 1.0f, 1.0f);
            method = UIBaseTween.Method.BounceIn;
        }
        else
        {
            HEA_InOutType = UI_INOUT_TYPE.Out;
            from = new Vector3(1.0f, 1.0f, 1.0f);
            to = new Vector3(0.7f, 0.7f, 0.7f);
            method = UIBaseTween.Method.EaseOut;
        }

        HEA_HegemonyAttack.Begin(from, to, 0.15f, method);
    }

    /// <summary>
    /// The panel is deactivated only after an Out tween finishes, so it stays visible while it
    /// shrinks.
    /// </summary>
    private void HEA_TweenInOutOver()
    {
        switch (HEA_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                HEA_ClosePanel();
                break;
        }
    }

    private void HEA_TweenScaleFunc()
    {
        HEA_TweenInOutOver();
    }

    private void HEA_CloseBtnFunc()
    {
        HEA_PanelInOut(false);
    }

    /// <summary>
    /// The attack choice is handled entirely by HegemonyAttackPanel; this method only routes the
    /// button to it.
    /// </summary>
    private void HEA_AttackBtnFunc(int attackType)
    {
        HegemonyAttackPanel.AttackBtnFunc(attackType);
    }

    /// <summary>
    /// Routes the lineup button index to HegemonyAttackPanel without checking it.
    /// </summary>
    private void HEA_LineupBtnFunc(int index)
    {
        HegemonyAttackPanel.LineupBtnFunc(index);
    }

    /// <summary>
    /// The wait panel and the attack panel are dismissed before the result is examined, so every
    /// outcome starts from the same screen state.
    /// </summary>
    private void HEA_Server_Event_Hegemony_Attack(C_PvPAttackResult result)
    {
        ExitWaitServerPanel();
        ExitHegemonyAttackPanel();

        switch (result.RequestResult)
        {
            // Result 1 stores the opponent and the HEGEMONY battle type in GameData before the
            // battle stage loads with the opponent's StageID.
            case 1:
                GameData.instance.HegemonyOpponent = HEA_Opponent;
                GameData.instance.StageBattleType = STAGE_BATTLE_TYPE.HEGEMONY;
                LoadingManager.instance.StartLoadStageScene(STAGE_TYPE.BattleStage, HEA_Opponent.StageID, false);
                break;
            case 3:
                EnterGameAlert(ScriptConfig.GetText(315));
                break;
            case 4:
                EnterGameAlert(ScriptConfig.GetText(317));
                break;
            // Any result other than 1, 3 or 4, including 0 and 2, shows text 318.
            default:
                EnterGameAlert(ScriptConfig.GetText(318));
                break;
        }
    }

    #endregion

    #region HegemonyScore

    /// <summary>
    /// Unlike the attack and record panels, this panel's collider is switched on here rather than
    /// in HES_OpenPanel, while HES_ClosePanel switches it off. Calling HES_OpenPanel on its own
    /// leaves the collider inactive.
    /// </summary>
    private void EnterHegemonyScorePanel(C_HegemonyScoreStatistic statistic)
    {
        HES_Statistic = statistic;
        HES_Collider.SetActive(true);
        HES_OpenPanel();
        HES_PanelInOut(true);
    }

    private void ExitHegemonyScorePanel()
    {
        HES_PanelInOut(false);
    }

    /// <summary>
    /// The tween target HegemonyScore is activated, but the statistic goes to HES_HegemonyScore;
    /// both fields take part in showing this panel.
    /// </summary>
    private void HES_OpenPanel()
    {
        HegemonyScore.gameObject.SetActive(true);
        HES_HegemonyScore.SetActivityScore(HES_Statistic);
    }

    private void HES_ClosePanel()
    {
        HegemonyScore.gameObject.SetActive(false);
        HES_Collider.SetActive(false);
    }

    /// <summary>
    /// Only x and y are scaled; z stays at 1.0. In goes 0.9 to 1.0 with BounceIn, Out goes 1.0 to
    /// 0.8 with EaseOut, and both use a duration of 0.2.
    /// </summary>
    private void HES_PanelInOut(bool isIn)
    {
        Vector3 from, to;
        UIBaseTween.Method method;
        if (isIn)
        {
            HES_InOutType = UI_INOUT_TYPE.In;
            from = new Vector3(0.9f, 0.9f, 1.0f);
            to = new Vector3(1.0f, 1.0f, 1.0f);
            method = UIBaseTween.Method.BounceIn;
        }
        else
        {
            HES_InOutType = UI_INOUT_TYPE.Out;
            from = new Vector3(1.0f, 1.0f, 1.0f);
            to = new Vector3(0.8f, 0.8f, 1.0f);
            method = UIBaseTween.Method.EaseOut;
        }

        HegemonyScore.Begin(from, to, 0.2f, method);
    }

    private void HES_TweenScaleInOutOver()
    {
        switch (HES_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                HES_ClosePanel();
                break;
        }
    }

    /// <summary>
    /// The collider's handler uses the normal Out tween, so the panel closes through
    /// HES_TweenScaleInOutOver like every other exit path.
    /// </summary>
    private void HES_ColliderFunc()
    {
        ExitHegemonyScorePanel();
    }

    private void HES_TweenScaleFunc()
    {
        HES_TweenScaleInOutOver();
    }

    #endregion

    #region HegemonyRecord

    /// <summary>
    /// HER_History must be set first, because HER_PanelInit builds one row per entry of
    /// HER_History.List.
    /// </summary>
    private void EnterHegemonyRecordPanel(C_HegemonyAttackHistory history)
    {
        HER_History = history;
        HER_OpenPanel();
        HER_PanelInOut(true);
    }

    private void ExitHegemonyRecordPanel()
    {
        HER_PanelInOut(false);
    }

    private void HER_OpenPanel()
    {
        HER_Collider.SetActive(true);
        HER_HegemonyRecord.gameObject.SetActive(true);
        HER_PanelInit();
    }

    /// <summary>
    /// Destroying HER_Parent removes every row built by HER_PanelInit, so each opening rebuilds the
    /// list from HER_History. Unity performs Destroy at the end of the frame, not at once.
    /// </summary>
    private void HER_ClosePanel()
    {
        HER_Collider.SetActive(false);
        HER_HegemonyRecord.gameObject.SetActive(false);
        Destroy(HER_Parent);
    }
    /// <summary>
    /// Full scale is restored before the rows are laid out; the In tween then starts again from
    /// 0.9.
    /// </summary>
    private void HER_PanelInit()
    {
        HER_HegemonyRecord.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

        // A fresh container is created under HER_ListParent on the same layer. Its BoxCollider and
        // UIDragPanelContents give the NGUI list a surface to drag by.
        HER_Parent = new GameObject("parent");
        HER_Parent.layer = HER_ListParent.layer;
        HER_Parent.transform.parent = HER_ListParent.transform;
        HER_Parent.transform.localPosition = Vector3.zero;
        HER_ParentCollider = HER_Parent.AddComponent<BoxCollider>();
        HER_Parent.AddComponent<UIDragPanelContents>();

        // The loop walks the list from the last entry to the first, so the last record sits at the
        // top. Each row is 115 lower than the one above. With 3 records, List[2] is at y 135,
        // List[1] at 20 and List[0] at -95.
        int deltaY = 135;

        for (int i = HER_History.List.Count - 1; i >= 0; i--)
        {
            C_HegemonyAttackRecord theRecord = HER_History.List[i];
            GameObject obj = HelperTools.NewUI("HER_RecordItem");
            obj.transform.parent = HER_Parent.transform;
            obj.transform.localPosition = new Vector3(0.0f, deltaY, 0.0f);
            M_HER_RecordItemScript script = obj.GetComponent<M_HER_RecordItemScript>();
            script.Init(theRecord);
            deltaY -= 115;
        }

        // The drag collider spans all rows: its height is Count times 115 and its centre is Count
        // times -58 plus 192. With 3 records the centre is 18 and the height is 345. With 0
        // records the height is 0.
        HER_ParentCollider.center = new Vector3(0.0f, HER_History.List.Count * -58 + 192, 0.0f);
        HER_ParentCollider.size = new Vector3(600, HER_History.List.Count * 115, 1.0f);
    }

    /// <summary>
    /// Same In and Out scales and duration as the attack panel: 0.9 to 1.0 with BounceIn, 1.0 to
    /// 0.7 with EaseOut, duration 0.15.
    /// </summary>
    private void HER_PanelInOut(bool isIn)
    {
        Vector3 from, to;
        UIBaseTween.Method method;
        if (isIn)
        {
            HER_InOutType = UI_INOUT_TYPE.In;
            from = new Vector3(0.9f, 0.9f, 0.9f);
            to = new Vector3(1.0f, 1.0f, 1.0f);
            method = UIBaseTween.Method.BounceIn;
        }
        else
        {
            HER_InOutType = UI_INOUT_TYPE.Out;
            from = new Vector3(1.0f, 1.0f, 1.0f);
            to = new Vector3(0.7f, 0.7f, 0.7f);
            method = UIBaseTween.Method.EaseOut;
        }

        HER_HegemonyRecord.Begin(from, to, 0.15f, method);
    }

    private void HER_TweenInOutOver()
    {
        switch (HER_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                HER_ClosePanel();
                break;
        }
    }

    private void HER_TweenScaleFunc()
    {
        HER_TweenInOutOver();
    }

    private void HER_CloseBtnFunc()
    {
        ExitHegemonyRecordPanel();
    }

    #endregion

    #region STORE

    /// <summary>
    /// Pins the two top parts to the screen corner positions. Store_RightPartOffset is 512 minus
    /// the right corner's x. For a right corner at x 480 the offset is 32, so Store_PanelInOut ends
    /// the right part at 480 and the left part at -480.
    /// </summary>
    void StorelPanel_ComponentInit()
    {
        Store_LeftTopPart.transform.localPosition = GameSysInfo.ScreenLTPos;
        Store_RightTopPart.transform.localPosition = GameSysInfo.ScreenRTPos;
        Store_RightPartOffset = 512 - (int)GameSysInfo.ScreenRTPos.x;
    }

    /// <summary>
    /// Sorts both lists in place. Callers sort before ChangeProductList so that the rows are laid
    /// out in sorted order.
    /// </summary>
    void SortStore(C_Store store)
    {
        store.CardBags.Sort(Store_HeroSort);
        store.Items.Sort(Store_ItemSort);
    }

    /// <summary>
    /// The four MP_ corner groups are hidden while the store is shown; ExitStorePanel reactivates
    /// them.
    /// </summary>
    void EnterStorePanel(C_Store store)
    {
        MP_RightTop.gameObject.SetActive(false);
        MP_RightBottom.gameObject.SetActive(false);
        MP_LeftBottom.gameObject.SetActive(false);
        MP_LeftTop.gameObject.SetActive(false);
        Store_OpenPanel(store);
    }

    /// <summary>
    /// The corner groups come back at once, while the store is still running its Out tween; the
    /// store itself is hidden only when that tween ends.
    /// </summary>
    void ExitStorePanel()
    {
        Store_PanelInOut(false);
        MP_RightTop.gameObject.SetActive(true);
        MP_RightBottom.gameObject.SetActive(true);
        MP_LeftBottom.gameObject.SetActive(true);
        MP_LeftTop.gameObject.SetActive(true);
    }

    /// <summary>
    /// Store_PanelOpened is what the server callbacks check to choose between opening the whole
    /// store and only rebuilding its list.
    /// </summary>
    void Store_OpenPanel(C_Store store)
    {
        Store_LeftTopPart.gameObject.SetActive(true);
        Store_RightTopPart.gameObject.SetActive(true);
        Store_CenterPart.gameObject.SetActive(true);
        Store_PanelInOut(true);
        Store_PanelInit(store);

        Store_PanelOpened = true;
    }

    /// <summary>
    /// The centre part's scale is reset to 1 because the Out tween shrinks it toward 0.95. Clearing
    /// Store_PanelOpened makes the next store data go through EnterStorePanel again.
    /// </summary>
    void Store_ClosePanel()
    {
        Store_LeftTopPart.gameObject.SetActive(false);
        Store_RightTopPart.gameObject.SetActive(false);
        Store_CenterPart.gameObject.SetActive(false);
        Store_CenterPart.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        StoreItemObjects.Clear();
        Destroy(Store_ProductItemParent);

        Store_PanelOpened = false;
    }

    /// <summary>
    /// The left and right parts slide horizontally at y 384, shifted by Store_RightPartOffset. Left
    /// moves between -950 and -512 plus the offset, right between 850 and 512 minus it. The centre
    /// scales 0.9 to 1.0 on In and 1.0 to 0.95 on Out. In takes 0.25 and Out 0.2, and only the
    /// centre gets an easing method.
    /// </summary>
    void Store_PanelInOut(bool isIn)
    {
        Vector3 LTfrom, LTto, RTfrom, RTto, CenterFrom, CenterTo;
        float LTduration, RTduration, CenterDuration;

        UIBaseTween.Method method;
        if (isIn)
        {
            Store_InOutType = UI_INOUT_TYPE.In;

            LTfrom = new Vector3(-950 + Store_RightPartOffset, 384.0f, 0.0f);
            LTto = new Vector3(-512 + Store_RightPartOffset, 384.0f, 0.0f);
            LTduration = 0.25f;

            RTfrom = new Vector3(850 - Store_RightPartOffset, 384.0f, 0.0f);
            RTto = new Vector3(512 - Store_RightPartOffset, 384.0f, 0.0f);
            RTduration = 0.25f;

            CenterFrom = new Vector3(0.9f, 0.9f, 1.0f);
            CenterTo = new Vector3(1.0f, 1.0f, 1.0f);
            method = UIBaseTween.Method.BounceIn;
            CenterDuration = 0.25f;
        }
        else
        {
            Store_InOutType = UI_INOUT_TYPE.Out;

            LTfrom = new Vector3(-512 + Store_RightPartOffset, 384.0f, 0.0f);
            LTto = new Vector3(-950 + Store_RightPartOffset, 384.0f, 0.0f);
            LTduration = 0.2f;

            RTfrom = new Vector3(512 - Store_RightPartOffset, 384.0f, 0.0f);
            RTto = new Vector3(850 - Store_RightPartOffset, 384.0f, 0.0f);
            RTduration = 0.2f;

            CenterFrom = new Vector3(1.0f, 1.0f, 1.0f);
            CenterTo = new Vector3(0.95f, 0.95f, 1.0f);
            method = UIBaseTween.Method.EaseOut;
            CenterDuration = 0.2f;
        }

        Store_LeftTopPart.Begin(LTfrom, LTto, LTduration);
        Store_RightTopPart.Begin(RTfrom, RTto, RTduration);
        Store_CenterPart.Begin(CenterFrom, CenterTo, CenterDuration, method);
    }

    /// <summary>
    /// The store position tween uses the same In and Out rule. After an Out tween the store is
    /// closed, then ReceivePanelOutEvent runs.
    /// </summary>
    void Store_TweenPosInOutOver()
    {
        switch (Store_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                Store_ClosePanel();
                ReceivePanelOutEvent();
                break;
        }
    }

    /// <summary>
    /// Builds the rows from the given store and shows the player's diamond count from mPlayerInfo.
    /// </summary>
    void Store_PanelInit(C_Store store)
    {
        ChangeProductList(store);
        Store_DiamondNumLabel.text = mPlayerInfo.Diamond.ToString();
    }

    /// <summary>
    /// Scans the card-bag rows and keeps the last one whose consumeItemID equals Max_Comrade_Num.
    /// If none matches, the index stays 0 and itemID stays 2. ChangeProductList adds rows to
    /// StoreItemObjects only for StoreType 1, and at least one row must exist, since row 0 is read
    /// when nothing matches.
    /// </summary>
    public Vector3 Guide1501FindCardBagId12(out int itemID)
    {
        int theIndex = 0;
        itemID = 2;

        for (int i = 0; i < StoreItemObjects.Count; ++i)
        {
            M_Store_ItemBtnScript theScript = StoreItemObjects[i].GetComponent<M_Store_ItemBtnScript>();
            if (theScript.consumeItemID == Max_Comrade_Num)
            {
                theIndex = i;
                itemID = theScript.itemID;
            }
        }

        // Rows past index 3 need scrolling, so the SpringPanel target moves 160 per extra row,
        // matching the row spacing. For index 5 the target y is -52 + 320 = 268.
        if (theIndex > 3)
        {
            SpringPanel theSpring = Store_ProductListPanel.GetComponent<SpringPanel>();
            if (theSpring == null)
            {
                theSpring = Store_ProductListPanel.gameObject.AddComponent<SpringPanel>();
            }
            if (theSpring != null)
            {
                theSpring.target = new Vector3(-80, -52 + 160 * (theIndex - 3));
            }
        }

        // The returned point is the row's position plus the same scroll offset. For index 5 the
        // row sits at y -550, so the result is (-410, -282). For index 2 the row is at -70, giving
        // (-410, -122).
        if (theIndex > 3)
            return StoreItemObjects[theIndex].transform.localPosition + new Vector3(-410, -52 + 160 * (theIndex - 3));
        else
            return StoreItemObjects[theIndex].transform.localPosition + new Vector3(-410, -52);
    }

    /// <summary>
    /// Puts the list back at (-80, -43) with an 826 by 640 clip. If a SpringPanel exists, its
    /// target is set to the start position, so a spring left by Guide1501FindCardBagId12 does not
    /// pull the list back to the scrolled row.
    /// </summary>
    public void Store_ProductListReset()
    {
        Store_ProductListPanel.transform.localPosition = new Vector3(-80, -43, 0);
        UIPanel theUIPanel = Store_ProductListPanel.GetComponent<UIPanel>();
        theUIPanel.clipRange = new Vector4(0, 0, 826, 640);

        SpringPanel theSpring = Store_ProductListPanel.GetComponent<SpringPanel>();
        if (theSpring != null)
        {
            theSpring.target = new Vector3(-80f, -52f);
        }
    }

    /// <summary>
    /// CurrentStore is replaced, StoreItemObjects starts as a new list and the old row container is
    /// destroyed, so every call rebuilds all rows. Rows are 160 apart from y 250: row 0 at 250, row
    /// 1 at 90, row 2 at -70.
    /// </summary>
    void ChangeProductList(C_Store store)
    {
        CurrentStore = store;
        StoreItemObjects = new List<GameObject>();
        Destroy(Store_ProductItemParent);
        Store_ProductItemParent = new GameObject("parent");
        Store_ProductItemParent.layer = Store_ProductListParent.layer;
        Store_ProductItemParent.transform.parent = Store_ProductListParent.transform;
        Store_ProductItemParent.transform.localPosition = Vector3.zero;
        Store_ProductParentCollider = Store_ProductItemParent.AddComponent<BoxCollider>();
        Store_ProductItemParent.AddComponent<UIDragPanelContents>();

        // StoreType 1 builds card-bag rows and StoreType 2 builds item rows. Any other type builds
        // no rows, though the collider is still sized from both lists.
        if (store.StoreType == 1)
        {
            for (int i = 0; i < store.CardBags.Count; ++i)
            {
                C_StoreCardBag theCardBag = store.CardBags[i];
                GameObject obj = HelperTools.NewUI("Store_ItemTypeCard");
                obj.transform.parent = Store_ProductItemParent.transform;
                obj.transform.localPosition = new Vector3(0.0f, -160 * i + 250, 0.0f);
                M_Store_ItemBtnScript theBtnScript = obj.GetComponent<M_Store_ItemBtnScript>();
                theBtnScript.itemID = theCardBag.CardBagID;
                theBtnScript.consumeItemID = theCardBag.ConsumeItemID;
                theBtnScript.ItemName.text = theCardBag.Name;
                theBtnScript.ItemDesc.text = theCardBag.Desc;
                theBtnScript.ItemSpecialDesc.text = theCardBag.SalesInfo;
                theBtnScript.ItemBg.spriteName = GetStoreItemBgName(theCardBag.BgID);

                // A status badge appears only for a positive Status; its sprite comes from
                // GetStoreItemStatusName.
                if (theCardBag.Status > 0)
                {
                    theBtnScript.ItemStatus.gameObject.SetActive(true);
                    theBtnScript.ItemStatus.spriteName = GetStoreItemStatusName(theCardBag.Status);
                }
                else
                {
                    theBtnScript.ItemStatus.gameObject.SetActive(false);
                }

                // IconType 1 shows the icon and puts IconBorder on the star sprite. IconType 2
                // hides the icon and puts IconName on the star sprite. Other values leave both
                // sprites as they were.
                if (theCardBag.IconType == 1)
                {
                    theBtnScript.ItemIcon.gameObject.SetActive(true);
                    theBtnScript.ItemIcon.spriteName = theCardBag.IconName;
                    theBtnScript.ItemStar.spriteName = theCardBag.IconBorder;
                }
                else if (theCardBag.IconType == 2)
                {
                    theBtnScript.ItemIcon.gameObject.SetActive(false);
                    theBtnScript.ItemIcon.spriteName = string.Empty;
                    theBtnScript.ItemStar.spriteName = theCardBag.IconName;
                }

                // A positive ConsumeItemID means the bag is paid for with that item. The coin area
                // shows the item's icon and the player's count, and the animation runs only when
                // the player holds at least one. Otherwise the diamond price is shown, plus a
                // multi-draw price when MultiDrawNum is positive.
                if (theCardBag.ConsumeItemID > 0)
                {
                    theBtnScript.CoinArea.gameObject.SetActive(true);
                    theBtnScript.DiamondArea.gameObject.SetActive(false);
                    theBtnScript.CoinIcon1.spriteName = ItemConfig.ItemDict[theCardBag.ConsumeItemID].Icon;
                    int coinNum = GetItemNum(theCardBag.ConsumeItemID);
                    theBtnScript.CoinNumLabel.text = ScriptConfig.GetText(300, coinNum);
                    if (coinNum > 0)
                    {
                        theBtnScript.StartAnimation();
                    }
                    else
                    {
                        theBtnScript.StopAnimation();
                    }
                }
                else
                {
                    theBtnScript.CoinArea.gameObject.SetActive(false);
                    theBtnScript.DiamondArea.gameObject.SetActive(true);
                    theBtnScript.OnceCostLabel.text = theCardBag.DiamondPrice.ToString();

                    if (theCardBag.MultiDrawNum > 0)
                    {
                        theBtnScript.MultiArea.gameObject.SetActive(true);
                        theBtnScript.MultiNumLabel.text = theCardBag.MultiDrawNum.ToString();
                        theBtnScript.MultiCostLabel.text = theCardBag.MultiDrawPrice.ToString();
                    }
                    else
                    {
                        theBtnScript.MultiArea.gameObject.SetActive(false);
                    }
                }

                // A count limit wins over a time limit. For card bags the countdown is shown only
                // when BuyTimeLeft is positive and Status is also positive; otherwise the no-limit
                // marker is shown.
                if (theCardBag.BuyNumTotal > 0)
                {
                    theBtnScript.Limit_LeftNumLabel.text = theCardBag.BuyNumLeft.ToString();
                    theBtnScript.Limit_TotalNumLabel.text = theCardBag.BuyNumTotal.ToString();
                    theBtnScript.Limit_None.gameObject.SetActive(false);
                    theBtnScript.Limit_Num.gameObject.SetActive(true);
                    theBtnScript.Limit_Time.gameObject.SetActive(false);
                    theBtnScript.Limit_TimeLabel.gameObject.SetActive(false);
                }
                else if (theCardBag.BuyTimeLeft > 0 && theCardBag.Status > 0)
                {
                    theBtnScript.Limit_LeftNumLabel.gameObject.SetActive(false);
                    theBtnScript.Limit_TotalNumLabel.gameObject.SetActive(false);
                    theBtnScript.Limit_None.gameObject.SetActive(false);
                    theBtnScript.Limit_Num.gameObject.SetActive(false);
                    theBtnScript.Limit_Time.gameObject.SetActive(true);
                        // BuyTimeLeft is multiplied by 1000 and added to Local_MS to form one end
                        // time. For 90 and 5,000,000 that is 5,090,000. The same value goes to the
                        // first text and to AddSelfUpdateTimeLabel, so both count toward the same
                        // deadline.
                        theBtnScript.Limit_TimeLabel.text = GetTimeDistanceForStoreItem(theCardBag.BuyTimeLeft * 1000 + GameTimeManager.instance.Local_MS);
                        AddSelfUpdateTimeLabel(theBtnScript.Limit_TimeLabel, theCardBag.BuyTimeLeft * 1000 + GameTimeManager.instance.Local_MS, SelfUpdateTimeLabel.TimeFormatType.StoreItem);
                }
                else
                {
                    theBtnScript.Limit_LeftNumLabel.gameObject.SetActive(false);
                    theBtnScript.Limit_TotalNumLabel.gameObject.SetActive(false);
                    theBtnScript.Limit_None.gameObject.SetActive(true);
                    theBtnScript.Limit_Num.gameObject.SetActive(false);
                    theBtnScript.Limit_Time.gameObject.SetActive(false);
                    theBtnScript.Limit_TimeLabel.gameObject.SetActive(false);
                }
                
                StoreItemObjects.Add(obj);
            }
        }
        else if (store.StoreType == 2)
        {
            for (int i = 0; i < store.Items.Count; ++i)
            {
                C_StoreItem theItem = store.Items[i];
                GameObject obj = HelperTools.NewUI("Store_ItemTypeItem");
                obj.transform.parent = Store_ProductItemParent.transform;
                obj.transform.localPosition = new Vector3(0.0f, -160 * i + 250, 0.0f);
                M_Store_ItemItemBtnScript theBtnScript = obj.GetComponent<M_Store_ItemItemBtnScript>();
                theBtnScript.itemID = theItem.ItemID;

                theBtnScript.ItemName.text = theItem.Name;
                theBtnScript.ItemDesc.text = theItem.Desc;
                theBtnScript.ItemBg.spriteName = GetStoreItemBgName(theItem.BgID);
                theBtnScript.ItemIcon.spriteName = theItem.IconName;
                theBtnScript.ItemBorder.spriteName = theItem.IconBorder;
                // A negative OriginalPrice, or one equal to Price, shows a single price. For
                // OriginalPrice 100 and Price 80 the discount view shows 100 as the former price
                // and 80 as the current one.
                if (theItem.OriginalPrice < 0 || theItem.OriginalPrice == theItem.Price)
                {
                    theBtnScript.noDiscountRoot.SetActive(true);
                    theBtnScript.discountRoot.SetActive(false);

                    theBtnScript.noDiscountLabel.text = theItem.Price.ToString();
                }
                else
                {
                    theBtnScript.noDiscountRoot.SetActive(false);
                    theBtnScript.discountRoot.SetActive(true);

                    theBtnScript.formerPriceLabel.text = theItem.OriginalPrice.ToString();
                    theBtnScript.recentPriceLabel.text = theItem.Price.ToString();
                }

                if (theItem.Status > 0)
                {
                    theBtnScript.ItemStatus.gameObject.SetActive(true);
                    theBtnScript.ItemStatus.spriteName = GetStoreItemStatusName(theItem.Status);
                }
                else
                {
                    theBtnScript.ItemStatus.gameObject.SetActive(false);
                }

                if (theItem.BuyNumTotal > 0)
                {
                    theBtnScript.Limit_LeftNumLabel.text = theItem.BuyNumLeft.ToString();
                    theBtnScript.Limit_TotalNumLabel.text = theItem.BuyNumTotal.ToString();
                    theBtnScript.Limit_None.gameObject.SetActive(false);
                    // RefreshType 1 shows the per-day marker and 2 the per-week marker. Any other
                    // value only logs an error and leaves both markers as the prefab set them.
                    if (theItem.RefreshType == 1)
                    {
                        theBtnScript.Limit_Num_veryDay.gameObject.SetActive(true);
                        theBtnScript.Limit_Num_veryWeek.gameObject.SetActive(false);
                    }
                    else if (theItem.RefreshType == 2)
                    {
                        theBtnScript.Limit_Num_veryDay.gameObject.SetActive(false);
                        theBtnScript.Limit_Num_veryWeek.gameObject.SetActive(true);
                    }
                    else
                    {
                        Debug.LogError("refreshType == 0 while BuyNumTotal > 0");
                    }
                    
                    theBtnScript.Limit_Time.gameObject.SetActive(false);
                    theBtnScript.Limit_TimeLabel.gameObject.SetActive(false);
                }
                else if (theItem.BuyTimeLeft > 0)
                {
                    theBtnScript.Limit_LeftNumLabel.gameObject.SetActive(false);
                    theBtnScript.Limit_TotalNumLabel.gameObject.SetActive(false);
                    theBtnScript.Limit_None.gameObject.SetActive(false);
                    theBtnScript.Limit_Num_veryDay.gameObject.SetActive(false);
                    theBtnScript.Limit_Num_veryWeek.gameObject.SetActive(false);
                    theBtnScript.Limit_Time.gameObject.SetActive(true);
                    theBtnScript.Limit_TimeLabel.text = GetTimeDistanceForStoreItem(theItem.BuyTimeLeft * 1000 + GameTimeManager.instance.Local_MS);
                    AddSelfUpdateTimeLabel(theBtnScript.Limit_TimeLabel, theItem.BuyTimeLeft * 1000 + GameTimeManager.instance.Local_MS, SelfUpdateTimeLabel.TimeFormatType.StoreItem);
                }
                else
                {
                    theBtnScript.Limit_LeftNumLabel.gameObject.SetActive(false);
                    theBtnScript.Limit_TotalNumLabel.gameObject.SetActive(false);
                    theBtnScript.Limit_None.gameObject.SetActive(true);
                    theBtnScript.Limit_Num_veryDay.gameObject.SetActive(false);
                    theBtnScript.Limit_Num_veryWeek.gameObject.SetActive(false);
                    theBtnScript.Limit_Time.gameObject.SetActive(false);
                    theBtnScript.Limit_TimeLabel.gameObject.SetActive(false);
                }
            }
        }

        // The drag collider is sized from both lists together, 160 per row. For 3 card bags and no
        // items the centre is at y 10 and the height is 580, spanning -280 to 300 around rows
        // placed at 250, 90 and -70.
        int count = store.CardBags.Count + store.Items.Count;
        Store_ProductParentCollider.center = new Vector3(0f, -count * 80 + 250, 0f);
        Store_ProductParentCollider.size = new Vector3(825f, (float)(count * 160 + 100), 0f);

        // The reset runs after every rebuild, including the rebuilds that follow a purchase.
        Store_ProductListPanel.DragPanelReset();
    }

    /// <summary>
    /// Orders card bags with the ones still on sale first, then by ascending priority, then by
    /// ascending CardBagID. A bag counts as sold out only when it has a count limit and none left,
    /// so a bag with BuyNumTotal 0 is never sold out.
    /// </summary>
    static int Store_HeroSort(C_StoreCardBag a, C_StoreCardBag b)
    {
        int isSoldOutA = 0;
        int isSoldOutB = 0;
        if (a.BuyNumTotal > 0 && a.BuyNumLeft <= 0)
        {
            isSoldOutA = 1;
        }
        if (b.BuyNumTotal > 0 && b.BuyNumLeft <= 0)
        {
            isSoldOutB = 1;
        }

        if (isSoldOutA != isSoldOutB)
        {
            return isSoldOutA.CompareTo(isSoldOutB);
        }

        if (a.priority != b.priority)
        {
            return a.priority.CompareTo(b.priority);
        }
        else
        {
            return a.CardBagID.CompareTo(b.CardBagID);
        }
    }

    /// <summary>
    /// Applies the same order as Store_HeroSort to items, with ItemID as the last tie-break.
    /// </summary>
    static int Store_ItemSort(C_StoreItem a, C_StoreItem b)
    {
        int isSoldOutA = 0;
        int isSoldOutB = 0;
        if (a.BuyNumTotal > 0 && a.BuyNumLeft <= 0)
        {
            isSoldOutA = 1;
        }
        if (b.BuyNumTotal > 0 && b.BuyNumLeft <= 0)
        {
            isSoldOutB = 1;
        }

        if (isSoldOutA != isSoldOutB)
        {
            return isSoldOutA.CompareTo(isSoldOutB);
        }

        if (a.priority != b.priority)
        {
            return a.priority.CompareTo(b.priority);
        }
        else
        {
            return a.ItemID.CompareTo(b.ItemID);
        }
    }

    /// <summary>
    /// The store is sorted before anything else. If the store is closed it opens, and the list is
    /// built through Store_PanelInit; if it is already open only the list is rebuilt.
    /// </summary>
    public void Store_Server_Store_Cardbag(C_Store store)
    {
        SortStore(store);
        ExitWaitServerPanel();
        if (!Store_PanelOpened)
        {
            EnterStorePanel(store);
        }
        else
        {
            ChangeProductList(store);
        }
    }
    
    /// <summary>
    /// Follows exactly the same path as Store_Server_Store_Cardbag; both lists are sorted whichever
    /// kind of store arrives.
    /// </summary>
    public void Store_Server_Store_Item(C_Store store)
    {
        SortStore(store);
        ExitWaitServerPanel();
        if (!Store_PanelOpened)
        {
            EnterStorePanel(store);
        }
        else
        {
            ChangeProductList(store);
        }
    }

    /// <summary>
    /// On success the new remaining count is written into CurrentStore, then the store is sorted
    /// again, so a row that just sold out moves below the rows still on sale, before the list is
    /// rebuilt. A result code matching none of the branches only closes the wait panel.
    /// </summary>
    public void Store_Server_Buy_Item(C_BuyItemResult result)
    {
        ExitWaitServerPanel();
        if (result.result == (int)GS2CEnumsData.BuyItemResult.SUCCESS)
        {
            UpdateBuyNumLeftInItem(result.productID, result.buyNumLeft);
            SortStore(CurrentStore);
            ChangeProductList(CurrentStore);
            EnterGameAlertWithOutError(ScriptConfig.ScriptDict[1].Description);      // 1： 购买成功           
        }
        else if (result.result == (int)GS2CEnumsData.BuyItemResult.NOT_ENOUGH_MONEY)
        {
            EnterGameAlert(ScriptConfig.GetText(319));       // 金币不足
        }
        else if (result.result == (int)GS2CEnumsData.BuyItemResult.NOT_ENOUGH_SCROLL)
        {
            EnterGameAlert(ScriptConfig.GetText(320));       // 卷轴不足
        }
        else if (result.result == (int)GS2CEnumsData.BuyItemResult.NOT_ENOUGH_DIAMOND)
        {
            EnterGameAlert(ScriptConfig.GetText(321));       // 钻石不足
        }
        else if (result.result == (int)GS2CEnumsData.BuyItemResult.BUY_LIMIT)
        {
            EnterGameAlert(ScriptConfig.GetText(322));       // 购买时间或次数限制
        }
        else if (result.result == (int)GS2CEnumsData.BuyItemResult.NOT_SELL)
        {
            EnterGameAlert(ScriptConfig.GetText(323));       // 未到出售时间
        }
    }
    
    /// <summary>
    /// On success the remaining count is updated and the list rebuilt, then the store, its detail
    /// panel, the lineup objects and the hero detail panel are all dismissed and MainPanel is
    /// hidden. The animation manager is cleared before the new card IDs are cached, so cards from a
    /// previous draw are dropped first.
    /// </summary>
    public void Store_Server_Store_CardDrawed(C_BuyCardBagResult result)
    {
        ExitWaitServerPanel();
        if (result.result == (int)GS2CEnumsData.BuyCardBagResult.SUCCESS)
        {
            inCardDrawedAnimation = true;
            cardDrawedAnimationFinished = false;

            UpdateBuyNumLeftInCardBag(result.productID, result.buyNumLeft);
            SortStore(CurrentStore);
            ChangeProductList(CurrentStore);
            ExitStoreDetailPanel();
            ExitStorePanel();
            LineUpPosiParent.SetActive(false);
            SCD_ClosePanel();

            theCardDrawedAnimManager.ClearCardDrawedDisplay();
            theCardDrawedAnimManager.CacheCardDrawedList(result.cardIDList);

            instance.MainPanel.SetActive(false);

            StartCoroutine(DelayedMainCameraChangeToCardDrawed());
        }
        else if (result.result == (int)GS2CEnumsData.BuyCardBagResult.NOT_ENOUGH_MONEY)
        {
            EnterGameAlert(ScriptConfig.GetText(319));       // 金币不足
        }
        else if (result.result == (int)GS2CEnumsData.BuyCardBagResult.NOT_ENOUGH_SCROLL)
        {
            EnterGameAlert(ScriptConfig.GetText(320));       // 卷轴不足
        }
        else if (result.result == (int)GS2CEnumsData.BuyCardBagResult.NOT_ENOUGH_DIAMOND)
        {
            EnterGameAlert(ScriptConfig.GetText(321));       // 钻石不足
        }
        else if (result.result == (int)GS2CEnumsData.BuyCardBagResult.BUY_LIMIT)
        {
            EnterGameAlert(ScriptConfig.GetText(322));       // 购买时间或次数限制
        }
        else if (result.result == (int)GS2CEnumsData.BuyCardBagResult.NOT_SELL)
        {
            EnterGameAlert(ScriptConfig.GetText(323));       // 未到出售时间
        }
    }

    /// <summary>
    /// Every bag with a matching ID is updated, not just the first. An unknown ID changes nothing.
    /// CurrentStore must already be set by ChangeProductList.
    /// </summary>
    void UpdateBuyNumLeftInCardBag(int productID, int buyNumLeft)
    {
        for (int i = 0; i < CurrentStore.CardBags.Count; ++i)
        {
            if (CurrentStore.CardBags[i].CardBagID == productID)
            {
                CurrentStore.CardBags[i].BuyNumLeft = buyNumLeft;
            }
        }
    }

    /// <summary>
    /// Same matching rule as UpdateBuyNumLeftInCardBag, applied to CurrentStore.Items by ItemID.
    /// </summary>
    void UpdateBuyNumLeftInItem(int productID, int buyNumLeft)
    {
        for (int i = 0; i < CurrentStore.Items.Count; ++i)
        {
            if (CurrentStore.Items[i].ItemID == productID)
            {
                CurrentStore.Items[i].BuyNumLeft = buyNumLeft;
            }
        }
    }

    #endregion

    /// <summary>
    /// Waits 0.1 seconds of scaled time, then registers the finish callback before starting the
    /// camera change, so the callback is in place when the change begins.
    /// </summary>
    IEnumerator DelayedMainCameraChangeToCardDrawed()
    {
        yield return new WaitForSeconds(0.1f);
        MainCameraManager.instance.SetAnimationEnd(OnMainCameraChangeToCardDrawedFinished);
        MainCameraManager.instance.ChangeToCardDrawed();
    }

    /// <summary>
    /// Rotation input is passed straight to the card animation manager; this rotation and the two
    /// below keep no state here.
    /// </summary>
    public void OnCardDrawedRotateLeft()
    {
        theCardDrawedAnimManager.OnCardDrawedRotateLeft();
    }

    public void OnCardDrawedRotateRight()
    {
        theCardDrawedAnimManager.OnCardDrawedRotateRight();
    }

    public void OnCardDrawedRotate(float degree)
    {
        theCardDrawedAnimManager.OnCardDrawedRotate(degree);
    }

    /// <summary>
    /// HD_OpenReason and HD_ID are set before the panel opens, then the hero detail content is
    /// filled with the same id and the running guide is finished.
    /// </summary>
    public void EnterHeroCardDrawedPanel(int id)
    {
        HD_OpenReason = HD_OPEN_REASON.HeroInCardDrawed;
        HD_ID = id;

        SCD_OpenPanel();
        SCD_PanelInOut(true);
        SCD_HeroDetailPanel.SetInfo(id);

        GuideManager.instance.FinishGuide();
    }

    public void Store_AnotherDrawBtnFunc(int index)
    {
        Debug.LogWarning("Store_AnotherDrawBtnFunc called index = " + index);
    }

    /// <summary>
    /// Takes the same path as ExitStorePanel: the Out tween starts and the corner groups return at
    /// once.
    /// </summary>
    public void Store_ReturnBtnFunc()
    {
        ExitStorePanel();
    }
}
