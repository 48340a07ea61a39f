/*
 * Drives the hegemony event panel: nobility rank and stars, territory and tax with their hourly
 * growth, up to three opponents and the defending formation. Three countdowns (tax collection,
 * protection and the refresh cooldown) run in Update against GameTimeManager.instance.Local_MS.
 * Each has a Refresh, Set and Finish method that start it, repaint whole seconds and end it.
 * SetInit stores the status and Init draws everything. The other public methods apply later
 * changes or handle buttons, and most send a request behind the wait panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActivityHegemoneyPanel : MonoBehaviour
{
    public UISprite AH_Icon;
    public UILabel AH_Level;
    public GameObject AH_ProtectInfo;
    public UILabel AH_ProtectTime;
    public GameObject AH_NobilityInfo;
    public UILabel AH_NextNobility;
    public List<UISprite> AH_StarList;
    public UILabel AH_Tax;
    public UILabel AH_TaxX;
    public UILabel AH_Territory;
    public UILabel AH_TerritoryX;
    public UILabel AH_TaxTime;
    public UISprite AH_TaxBtn;
    public UISprite AH_RefreshBtn;
    public UILabel AH_RefreshTime;
    [Serializable]
    public class OPTION_ITEM
    {
        public GameObject Go;
        public UISprite Icon;
        public UISprite Border;
        public UISprite LevelIcon;
        public UILabel Name;
        public UILabel Level;
        public UILabel Tax;
        public UILabel Territory;
    }
    public List<OPTION_ITEM> OptionItemList;
    [Serializable]
    public class LINEUP_ITEM
    {
        [HideInInspector]
        public bool isEffective;
        public Collider Collider;
        public UISprite Lineup;
        public UISprite LineupBg;
    }
    public List<LINEUP_ITEM> LineupItemList;

    /// <summary>
    /// Status object from SetInit. Later updates still read MaxTax, TaxRate,
    /// NextLevelRequireLandNum and OpponentList from it.
    /// </summary>
    private C_HegemonyEventStatus mHegemonyEventStatus;
    /// <summary>
    /// For each countdown there is a flag that tells Update whether to tick it, a target time in
    /// Local_MS units (treated as milliseconds by the /1000f conversions), and the last whole
    /// seconds shown. The stored seconds keep labels from being rewritten every frame.
    /// </summary>
    private bool mIsUpdateGetTaxTime;
    private long mGetTaxTime;
    private int mGetTaxLeftTime;
    private bool mIsUpdateProtectTime;
    private long mProtectTime;
    private int mProtectLeftTime;
    private bool mIsUpdateRefreshTime;
    private long mRefreshTime;
    private int mRefreshLeftTime;
    private int mSelectedFormationID;

    // Use this for initialization
    void Start()
    {

    }

    #region 初始化
    private void Init()
    {
        // Needs mHegemonyEventStatus set through SetInit.
        SetStatusInfo(mHegemonyEventStatus.Level);
        SetNobility(mHegemonyEventStatus.Land);
        SetNobilityX(mHegemonyEventStatus.LandGrowValue);
        SetTax(mHegemonyEventStatus.Tax, mHegemonyEventStatus.MaxTax);
        RefreshGetTaxTime(mHegemonyEventStatus.NextGetTaxTime);
        RefreshProtectTime(mHegemonyEventStatus.ProtectEndTime);
        RefreshRefreshTime();
        SetOpponentList(mHegemonyEventStatus.OpponentList);
        LineupInit();
    }
    /// <summary>
    /// Marks lineups the same way as the endless panel but has no fallback. The selection comes
    /// straight from DefendFormationId.
    /// </summary>
    private void LineupInit()
    {
        C_Formations formations = GameData.instance.PlayerInfo.Formations;
        for (int i = 1; i <= 3; i++)
        {
            for (int j = 0; j < formations.Formations.Count; j++)
            {
                C_Formation formation = formations.Formations[j];
                if (formation.FormationID != i)
                {
                    continue;
                }
                LINEUP_ITEM lineupItem = LineupItemList[i - 1];
                lineupItem.isEffective = formation.SlotCards.Count > 0;
                if (lineupItem.isEffective)
                {
                    lineupItem.Collider.enabled = true;
                    lineupItem.Lineup.spriteName = "lineup_1";
                    lineupItem.LineupBg.spriteName = "select_1";
                }
                else
                {
                    lineupItem.Collider.enabled = false;
                    lineupItem.Lineup.spriteName = "lineup_2";
                    lineupItem.LineupBg.spriteName = "select_3";
                }
            }
        }
        SetSelectedLineup(mHegemonyEventStatus.DefendFormationId);
    }
    #endregion

    // Update is called once per frame
    void Update()
    {
        // The three countdowns are independent. Each one either repaints its seconds or, once the
        // target time is reached, finishes.
        if (mIsUpdateGetTaxTime)
        {
            if (mGetTaxTime > GameTimeManager.instance.Local_MS)
            {
                SetGetTaxTime();
            }
            else
            {
                FinishGetTaxTime();
            }
        }
        if (mIsUpdateProtectTime)
        {
            if (mProtectTime > GameTimeManager.instance.Local_MS)
            {
                SetProtectTime();
            }
            else
            {
                FinishProtectTime();
            }
        }
        if (mIsUpdateRefreshTime)
        {
            if (mRefreshTime > GameTimeManager.instance.Local_MS)
            {
                SetRefreshTime();
            }
            else
            {
                FinishRefreshTime();
            }
        }
    }

    private void SetStatusInfo(int totalLevel)
    {
        // Each nobility rank has five stars. For example, a total level of 12 gives nobility 3
        // with 2 stars, and 36 gives nobility 8.
        int nobilityLevel = (totalLevel - 1) / 5 + 1;
        int levelStar = (totalLevel - 1) % 5 + 1;
        AH_Level.text = DataProcessing.GetHegemonyNobilityName(nobilityLevel);
        // Rank 8 has no stars or next-rank info, so the whole group is hidden and the icon and
        // stars keep their old sprites.
        if (nobilityLevel == 8)
        {
            AH_NobilityInfo.SetActive(false);
        }
        else
        {
            AH_Icon.spriteName = "nobility" + nobilityLevel;
            int i = 0;
            // Lights the first levelStar stars and greys the rest, so AH_StarList needs at least
            // five entries.
            for (; i < levelStar; i++)
            {
                AH_StarList[i].spriteName = "lightStar";
            }
            for (; i < 5; i++)
            {
                AH_StarList[i].spriteName = "greyStar";
            }
        }
    }
    private void SetNobility(int newLand)
    {
        AH_Territory.text = newLand.ToString();
        SetNextNobility(newLand);
        // Tax growth depends on land, so it is recomputed whenever land changes, using the stored
        // TaxRate.
        SetTaxX(newLand, mHegemonyEventStatus.TaxRate);
    }
    private void SetNextNobility(int newLand)
    {
        // Land still needed for the next rank, using the requirement from the stored status.
        AH_NextNobility.text = (mHegemonyEventStatus.NextLevelRequireLandNum - newLand).ToString();
    }
    private void SetNobilityX(int landGrow)
    {
        AH_TerritoryX.text = "(+" + landGrow + "/h)";
    }
    private void SetTax(int newTax, int maxTax)
    {
        AH_Tax.text = newTax + "/" + maxTax;
    }
    private void SetTaxX(int newLand, float taxRate)
    {
        // The cast truncates toward zero: 7 land at rate 0.5 gives 3.5, which is shown as +3/h.
        int taxGrow = (int)(newLand * taxRate);
        AH_TaxX.text = "(+" + taxGrow + "/h)";
    }
    private void RefreshGetTaxTime(long getTaxTime)
    {
        // A target that is not in the future finishes at once. Otherwise -1 as the last shown
        // seconds forces the first repaint.
        mIsUpdateGetTaxTime = getTaxTime > GameTimeManager.instance.Local_MS;
        if (mIsUpdateGetTaxTime)
        {
            mGetTaxTime = getTaxTime;
            mGetTaxLeftTime = -1;
            AH_TaxBtn.spriteName = "RedBtnBg";
            SetGetTaxTime();
        }
        else
        {
            FinishGetTaxTime();
        }
    }
    private void FinishGetTaxTime()
    {
        AH_TaxTime.text = string.Empty;
        AH_TaxBtn.spriteName = "GreenBtnBg";
        mIsUpdateGetTaxTime = false;
    }
    private void SetGetTaxTime()
    {
        // Rounds up, so 2500 ms left shows 3 seconds. The label only changes when that whole
        // number changes.
        int leftSec = Mathf.CeilToInt((mGetTaxTime - GameTimeManager.instance.Local_MS) / 1000f);
        if (mGetTaxLeftTime != leftSec)
        {
            mGetTaxLeftTime = leftSec;
            AH_TaxTime.text = GetHourMinSec(mGetTaxLeftTime);
        }
    }
    private void RefreshProtectTime(long protectTime)
    {
        mIsUpdateProtectTime = protectTime > GameTimeManager.instance.Local_MS;
        if (mIsUpdateProtectTime)
        {
            mProtectTime = protectTime;
            mProtectLeftTime = -1;
            AH_ProtectInfo.SetActive(true);
            SetProtectTime();
        }
        else
        {
            FinishProtectTime();
        }
    }
    private void FinishProtectTime()
    {
        AH_ProtectTime.text = string.Empty;
        AH_ProtectInfo.SetActive(false);
        mIsUpdateProtectTime = false;
    }
    private void SetProtectTime()
    {
        int leftSec = Mathf.CeilToInt((mProtectTime - GameTimeManager.instance.Local_MS) / 1000f);
        if (mProtectLeftTime != leftSec)
        {
            mProtectLeftTime = leftSec;
            AH_ProtectTime.text = GetMinSec(mProtectLeftTime);
        }
    }
    private string GetMinSec(int leftSec)
    {
        // For example, 125 gives "02:05". Minutes are not capped at 59.
        int minute = leftSec / 60;
        int second = leftSec % 60;
        return minute.ToString("D2") + ":" + second.ToString("D2");
    }
    private string GetHourMinSec(int leftSec)
    {
        // For example, 3725 gives "01:02:05". Hours are not capped.
        int hour = leftSec / 3600;
        leftSec %= 3600;
        int minute = leftSec / 60;
        int second = leftSec % 60;
        return hour.ToString("D2") + ":" + minute.ToString("D2") + ":" + second.ToString("D2");
    }
    private void RefreshRefreshTime()
    {
        // Every call starts a fresh 15-second cooldown from now. The button stays grey until
        // FinishRefreshTime turns it blue.
        mIsUpdateRefreshTime = true;
        mRefreshTime = GameTimeManager.instance.Local_MS + 15000;
        AH_RefreshBtn.spriteName = "GreyBtnBg";
        SetRefreshTime();
    }
    private void FinishRefreshTime()
    {
        AH_RefreshTime.text = ScriptConfig.GetText(400);
        AH_RefreshBtn.spriteName = "BlueBtnBg";
        mIsUpdateRefreshTime = false;
    }
    private void SetRefreshTime()
    {
        int leftSec = Mathf.CeilToInt((mRefreshTime - GameTimeManager.instance.Local_MS) / 1000f);
        if (mRefreshLeftTime != leftSec)
        {
            mRefreshLeftTime = leftSec;
            AH_RefreshTime.text = ScriptConfig.GetText(400) + "(" + mRefreshLeftTime + ")";
        }
    }
    private void SetOpponentList(List<C_HegemonyOpponent> OpponentList)
    {
        // Fills at most three slots, even when the list is longer.
        for (int i = 0; i < OpponentList.Count && i < 3; i++)
        {
            C_HegemonyOpponent opponent = OpponentList[i];
            OPTION_ITEM optionItem = OptionItemList[i];
            optionItem.Go.SetActive(true);
            optionItem.Name.text = opponent.PlayerName;
            // Splits the opponent's level into rank and star with the same formula as
            // SetStatusInfo.
            int nobility = (opponent.NobilityLevel - 1) / 5 + 1;
            int level = (opponent.NobilityLevel - 1) % 5 + 1;
            optionItem.LevelIcon.spriteName = "nobility" + nobility;
            string nobilityLevelStr = string.Empty;
            // Below rank 8 the star level name is appended. Rank 8 shows the rank name alone.
            if (nobility < 8)
            {
                nobilityLevelStr = DataProcessing.GetHegemonyNobilityName(nobility) +
                    DataProcessing.GetHegemonyLevelName(level);
            }
            else
            {
                nobilityLevelStr = DataProcessing.GetHegemonyNobilityName(nobility);
            }
            optionItem.Level.text = nobilityLevelStr;
            // PlayerIcon must be a key of HeroConfig.HeroDict.
            HeroConfig.HERO hero = HeroConfig.HeroDict[opponent.PlayerIcon];
            optionItem.Icon.spriteName = hero.Icon;
            optionItem.Border.spriteName = DataProcessing.GetCardBorderName(hero);
            optionItem.Tax.text = opponent.Tax + ScriptConfig.GetText(401);
            optionItem.Territory.text = opponent.Land + ScriptConfig.GetText(402);
        }
        // Hides the slots left over. With three or more opponents nothing is hidden.
        for (int i = OpponentList.Count; i < 3; i++)
        {
            OPTION_ITEM optionItem = OptionItemList[i];
            optionItem.Go.SetActive(false);
        }
    }
    private void SetSelectedLineup(int formationID)
    {
        // There is no early return, and the chosen slot is highlighted even without cards. The
        // other slots show select_1 or select_3 depending on isEffective.
        mSelectedFormationID = formationID;
        int index = formationID - 1;
        for (int i = 0; i < LineupItemList.Count; i++)
        {
            LINEUP_ITEM lineupItem = LineupItemList[i];
            if (i == index)
            {
                lineupItem.LineupBg.spriteName = "select_2";
            }
            else if (lineupItem.isEffective)
            {
                lineupItem.LineupBg.spriteName = "select_1";
            }
            else
            {
                lineupItem.LineupBg.spriteName = "select_3";
            }
        }
    }
    private void GetTax()
    {
        // Nothing happens when there is no tax to collect.
        if (mHegemonyEventStatus.Tax > 0)
        {
            // While the countdown is running, early collection first tries ConsumeStamina(10). If
            // that returns false, a confirm (text 403) opens the grass panel, which calls
            // UseGrassAction with an item ID. Once the countdown is over, item 0 is sent directly.
            if (mIsUpdateGetTaxTime)
            {
                if (GameData.instance.ConsumeStamina(10))
                {
                    UseGrassAction(0);
                }
                else
                {
                    UIMain.instance.EnterGameConfirm(ScriptConfig.GetText(403),
                        ConfirmUseGetTax, null);
                }
            }
            else
            {
                UseGrassAction(0);
            }
        }
    }
    public void ConfirmUseGetTax()
    {
        UIMain.instance.EnterUseGrassPanel(UseGrassAction);
    }
    public void UseGrassAction(int itemID)
    {
        // Shows the wait panel, then sends the collect request with the given item ID. GetTax
        // passes 0 on its direct paths.
        UIMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_EVENT_HEGEMONY_GET_TAX(itemID);
    }
    public void SetInit(C_HegemonyEventStatus eventStatus)
    {
        mHegemonyEventStatus = eventStatus;
        Init();
    }
    public void SetLevelUp(C_HegemonyNobilityLevelUp levelup)
    {
        // Updates the stars and the land growth only. Land and tax labels are left unchanged.
        SetStatusInfo(levelup.NewLevel);
        SetNobilityX(levelup.NewLevelLandGrow);
    }
    public void SetTaxChange(int newTax)
    {
        SetTax(newTax, mHegemonyEventStatus.MaxTax);
    }
    public void SetLandChange(int newLand)
    {
        SetNobility(newLand);
    }
    public void SetDefendFormationChange(int formationID)
    {
        SetSelectedLineup(formationID);
    }
    public void ReceiveOpponentList()
    {
        // Restarts the 15-second cooldown and redraws the opponents from the status object held
        // since SetInit, not from a parameter.
        RefreshRefreshTime();
        SetOpponentList(mHegemonyEventStatus.OpponentList);
    }
    public void ReceiveGetTax(int tax, long nextGetTaxTime)
    {
        SetTax(tax, mHegemonyEventStatus.MaxTax);
        // The next collection time either restarts the tax countdown or finishes it at once.
        RefreshGetTaxTime(nextGetTaxTime);
    }
    public void ReceiveProtectTimeChange(long protectTime)
    {
        RefreshProtectTime(protectTime);
    }
    public void TaxBtnFunc()
    {
        GetTax();
    }
    public void OptionBtnFunc(int index, Action action)
    {
        // While protection is running, the action only runs after a confirm (text 404).
        if (mIsUpdateProtectTime)
        {
            UIMain.instance.EnterGameConfirm(ScriptConfig.GetText(404), action, null);
        }
        else
        {
            action.Invoke();
        }
    }
    public void RefreshBtnFunc()
    {
        // Sends only once the cooldown has ended. Clicks during it do nothing.
        if (mIsUpdateRefreshTime == false)
        {
            UIMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_EVENT_HEGEMONY_REFRESH_NEIBOURS();
        }
    }
    public void LineupBtnFunc(int index)
    {
        // index is 0-based, and the formation ID is index + 1. The highlight moves before the
        // request is sent, and SetDefendFormationChange can set it again later from a given ID.
        int targetFormationID = index + 1;
        if (mSelectedFormationID == targetFormationID)
        {
            return;
        }
        SetSelectedLineup(targetFormationID);
        UIMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION(targetFormationID);
    }
}
