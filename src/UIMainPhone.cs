/*
 * Part of the UIMain MonoBehaviour. It declares the enums used as UI state and step markers, small
 * holder classes that pair server data with an icon or row GameObject and its script, two
 * comparers, and shared formatting helpers. The time helpers turn millisecond timestamps, measured
 * against GameTimeManager's local clock, into text from ScriptConfig. The lookup helpers map small
 * integer codes to text ids or sprite names and return an empty string for unknown codes. The
 * UPDATE_ methods push new player values into MI_MasterInfo and forward event changes, reaching
 * the activity panel only when UIFuncState and AP_Step allow it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Json = LitJson;

public partial class UIMain : MonoBehaviour {

    /// <summary>
    /// Values compared against UIFuncState; the event update methods below reach the activity panel
    /// only while it equals ActivityState.
    /// </summary>
    private enum UI_FUNC_STATE {
        EmptyState,
        MainState,
        HeroAwakeState,
        HeroFreedomState,
        HeroTrainState,
        HeroIllustratedState,
        HeroViewState,
        HeroLineUpState,
        LeaderDetailState, 
        EquipViewState,
        EquipTrainState,
        EquipIllustratedState,
        SocialFriendState,
        SocialFriendAddState,
        SocialFriendMessageState,
        SocialComradeState,
        SocialComradeAddState,
        SocialComradeMessageState,
        SocialMailState,
        SocialMailReadState,
        SocialMailWriteState,
        SocialTradeState,
        SocialInvitationState,
        StageState,
        DailyState,
        ActivityState,
        OptionItemBag,
        OptionSetting,
        OptionAchievement,
        OptionSeason,
        TopLeftCoupon,
        TopLeftContSign,
        TopLeftNotice,
        TopLeftFirstCharge,
        RechargeState,
		SecretShop,
		Vitality,
		TimeLimitActivityExchange,
		TimeLimitActivityRecharge,
		TimeLimitActivitySecKill,
    };

    private enum UI_INOUT_TYPE {
        Null,
        In, 
        Out,
    }

    /// <summary>
    /// Each step enum here and below starts with a close step at value 0, so a step field left at
    /// its default reads as closed.
    /// </summary>
    private enum HA_STEP {
        Close_Step,
        SelectAwake_Step,
        Awaken_Step,
        SelectOblation_Step,
    }

    private enum HF_STEP {
        Close_Step,
        SelectFreedom_Step,
    }

    private enum HT_STEP {
        Close_Step, 
        Select_Step,
        Train_Step,
    }

    private enum HI_STEP {
        Close_Step,
        Illustrated_Step,
        Detail_Step,
        Select_Require_Step,
        Select_Search_Back,
        Select_Search_Item,
    }

    private enum HI_FILTER_TYPE {
        All_Type,
        My_Type,
        NotHave_Type,
        FiveStar_Type,
    }

    private enum HI_OPEN_REASON {
        HeroIllustrated,
        TradeSelectRequire,
        TradeSearchRequire,
    }

    public enum HD_OPEN_REASON {
        HeroView,
        HeroIllustrated,
        HeroInCardDrawed,
    }

    private enum HV_STEP {
        Close_Step, 
        ViewAll_Step,
        ViewOne_Step,
    }

    private enum HL_STEP {
        Close_Step,
        LineUp_Step,
        Select_Step,
    }

    private enum LD_STEP {
        Close_Step,
        Detail_Step,
        Select_Step,
    }

    private enum HS_STEP {
        Close_Step,
        Select_Provide_Step,
        CardSearch_Accept_Select_Provide_Step,
        StallOthers_Accept_Select_Provide_Step,
        StallNewStall_Accept_Select_Provide_Step,
    }

    private enum HS_OPEN_RESASON {
        HeroLineUp,
        HeroView,
        HeroAwake,
        HeroAwakeOblation,
        HeroTrain,
        TradeSelectProvide,
        CardSearchAcceptSelectProvide,
        StallOthersAcceptSelectProvide,
        SearchNewStallSelectProvide,
    }

    private enum ES_FILTER_TYPE {
        All_Type,
        Artifact_Type,
        Necklace_Type,
        Shoe_Type,
        Armour_Type,
        SecondWeapon_Type,
        Ring_Type,
    }

    private enum EI_FILTER_TYPE {
        All_Type,
        Artifact_Type,
        Necklace_Type,
        Shoe_Type,
        Armour_Type,
        SecondWeapon_Type,
        Ring_Type,
    }

    public enum ED_OPEN_REASON {
        EquipView,
        EquipIllustrated,
    }

    private enum ES_OPEN_REASON {
        EquipView,
        LeaderDetail,
        EquipTrain,
        EquipIllustrated,
    }

    private enum ET_STEP {
        Close_Step,
        SelectEquip_Step,
        Train_Step,
    }

    /// <summary>
    /// Social_Type and Other_Type are pinned to 5 and 6, so their numeric values do not follow from
    /// their position and no member has the value 4.
    /// </summary>
    private enum SO_OPERATE_TYPE {
        Empty_Type,
        Hero_Type,
        Equip_Type,
        Daily_Type,
        Social_Type = 5,
        Other_Type = 6,
    }

    /// <summary>
    /// NoIAmAvailable is -1 and the restrictions run 1 to 3; no member has the value 0, which is
    /// what an unassigned field of this type holds.
    /// </summary>
    public enum StrengthenBtnUnavailableReason {
        NoIAmAvailable = -1,
        LevelRestrict = 1,
        GoldRestrict = 2,
        EquipMaxLevelRestrict = 3,
    }

    private enum SF_STATE {
        Null,
        FriendView,
        FriendAddView,
        FriendMessageView,
    }

    private enum SC_STATE {
        Null,
        ComradeView,
        ComradeAddView,
        ComradeMessageView,
    }

    private enum FD_TYPE {
        Friend,
        Comrade,
    }

    private enum SMW_OPEN_REASON {
        MailReadView,
        FriendDetailView,
    }

    private enum ST_STEP {
        Close_Step, 
        Detail_Step,
        Select_Provide_Step,
        Select_Require_Step,
        Select_Search_Step,
        Enter_Stall_Find_Step,
        Select_Search_Results_Step,
        CardSearch_Accept_Select_Provide,
        StallOthers_Accept_Select_Provide,
        NewStall_Accept_Select_Provide,
        Friend_Detail_Enter_Stall_Find,
        Search_NewStall_Result_Step,
    }

    public enum AP_STEP {
        CloseStep, 
        RankStep, 
        ActivityStep,
        SeasonRankStep,
        WeekRankStep,
    }

    public enum EVENT_STATUS {
        EVENT_STATUS_NULL,
        EVENT_STATUS_WAIT,
        EVENT_STATUS_ON,
        EVENT_STATUS_END,
        EVENT_STATUS_PAUSE,
        EVENT_STATUS_REWARD_SENT,
    }

    private enum STAGE_STEP {
        Close_Step,
        ChapterSelect_Step,
        StageSelect_Step,
    }


    private enum STAGE_OPEN_REASON {
        Normal,
        Activity,
    }

    /// <summary>
    /// Binds one owned card to its icon GameObject and icon script, with integer fields for its two
    /// sort values, a combined value and a lineup type.
    /// </summary>
    private class HS_SORTITEM {
        public C_Card HeroInfo;
        public GameObject go;
        public M_HS_HeroIconScript HeroIcon;
        public int HeroSortValue1 = 0;
        public int HeroSortValue2 = 0;
        public int HeroValue = 0;
        public int HeroLineUpType = 0;
    }

    /// <summary>
    /// Holds a hero from HeroConfig rather than an owned card, since an entry here need not be
    /// owned.
    /// </summary>
    private class HI_SORTITEM {
        public HeroConfig.HERO Hero;
        public GameObject go;
        public M_HI_HeroIconScript HeroIcon;
        public int HeroValue = 0;
    }

    private class HF_SORTITEM {
        public C_Card HeroInfo;
        public HeroConfig.HERO Hero;
        public GameObject go;
        public M_HF_HeroIconScript HeroIcon;
        public int HeroSortValue1 = 0;
        public int HeroSortValue2 = 0;
        public int HeroValue = 0;
        public int HeroLineUpType = 0;
    }

    /// <summary>
    /// Carries both the owned card and its HeroConfig entries, including the star data, next to the
    /// icon.
    /// </summary>
    private class HO_SORTITEM {
        public C_Card HeroInfo;
        public HeroConfig.HERO Hero;
        public HeroConfig.HERO_STAR HeroStar;
        public GameObject go;
        public M_HO_HeroIconScript HeroIcon;
        public int HeroSortValue1 = 0;
        public int HeroSortValue2 = 0;
        public int HeroValue = 0;
        public int HeroLineUpType = 0;
    }

    /// <summary>
    /// Pairs an owned weapon instance with its EquipConfig entry and icon; EI_SORTITME below keeps
    /// only the config entry.
    /// </summary>
    private class ES_SORTITME {
        public C_Weapon EquipInfo;
        public EquipConfig.EQUIP Equip;
        public GameObject go;
        public M_ES_EquipIconScript EquipIcon;
        public int EquipValue = 0;
    }

    private class EI_SORTITME {
        public EquipConfig.EQUIP Equip;
        public GameObject go;
        public M_EI_EquipIconScript EquipIcon;
        public int EquipValue = 0;
    }

    /// <summary>
    /// This and the following row classes each pair one server record (player brief, mail brief,
    /// stall, search result, invite status or reward item) with its row GameObject and the script
    /// on it.
    /// </summary>
    private class SF_ITEM {
        public C_BriefPlayer FriendInfo;
        public GameObject go;
        public M_SF_FriendBtnScript script;
    }

    private class SFM_ITEM {
        public C_BriefPlayer FriendMessageInfo;
        public GameObject go;
        public M_SFM_FriendMessageBtnScript script;
    }

    private class SC_ITEM {
        public C_BriefPlayer ComradeInfo;
        public GameObject go;
        public M_SC_ComradeBtnScript script;
    }

    private class SCM_ITEM {
        public C_BriefPlayer ComradeMessageInfo;
        public GameObject go;
        public M_SCM_ComradeMessageBtnScript script;
    }

    private class SM_ITEM {
        public C_MailBrief MailBriefInfo;
        public GameObject go;
        public M_SM_MailBtnScript script;
    }

    private class ST_ITEM {
        public C_Stall StallInfo;
        public GameObject go;
        public M_ST_StallBtnScript script;
    }

    private class STO_ITEM {
        public C_Stall StallInfo;
        public GameObject go;
        public M_STO_StallOthersBtnScript script;
    }

    private class STS_ITEM {
        public C_SearchCardStall StallInfo;
        public GameObject go;
        public M_STS_StallSearchBtnScript script;
    }

    private class SI_ITEM {
        public C_InviteStatus StatusInfo;
        public GameObject go;
        public M_SI_InviteBtnScript script;
    }

    private class ContSign_ITEM {
        public C_RewardItem RewardItem;
        public GameObject go;
        public M_ContSign_RewardBtnScript script;
    }

    private class OPN_ITEM {
    }

	/// <summary>
	/// Orders cards by ascending ItemID; for equal ItemID the negated CompareTo puts the higher
	/// AwakeTime first, so (ItemID 5, AwakeTime 2) sorts before (ItemID 5, AwakeTime 0).
	/// </summary>
	public class CCardComparer : IComparer<C_Card>
    {
        public int Compare(C_Card x, C_Card y) {
            if(x.ItemID == y.ItemID) {
                return -x.AwakeTime.CompareTo(y.AwakeTime);
            } else {
                return x.ItemID.CompareTo(y.ItemID);
            }
        }
    }

	/// <summary>
	/// Orders notices by ascending StartTime; equal start times return 0, and List.Sort does not
	/// keep their original order.
	/// </summary>
	public class CNoticeComparer : IComparer<C_Notice> {
		public int Compare(C_Notice x, C_Notice y) {
            if (x.StartTime > y.StartTime) {
                return 1;
            } else if (x.StartTime < y.StartTime) {
                return -1;
            } else {
                return 0;
            }
        }
    }

    /// <summary>
    /// Builds a countdown string to targetTime. The largest nonzero unit picks the text id and
    /// fills it with that unit and the next smaller ones, each padded to two digits.
    /// </summary>
    public string GetTimeDistanceForActivityDetailPanel(long targetTime) {
        long left = targetTime - GameTimeManager.instance.Local_MS;
        string desc = string.Empty;
        // Each unit is the remainder under the next larger one (86400000 ms per day, 3600000 per
        // hour, 60000 per minute), so 90061000 ms gives 1 day, 1 hour, 1 minute and 1 second.
        int leftDay = (int)(left / 86400000);
        int leftHour = (int)(left % 86400000 / 3600000);
        int leftMin = (int)(left % 3600000 / 60000);
        int leftSec = (int)(left % 60000 / 1000);
        List<string> add;
        // For that example the day branch is taken with "01","01","01". A target already reached
        // leaves every unit at zero or below, so the last branch is used.
        if (leftDay > 0) {
            int txtId = 171;
            add = new List<string>();
            add.Add(leftDay.ToString("D2"));
            add.Add(leftHour.ToString("D2"));
            add.Add(leftMin.ToString("D2"));
            return ScriptConfig.GetText(txtId, add);
        } else if (leftHour > 0) {
            int txtId = 172;
            add = new List<string>();
            add.Add(leftHour.ToString("D2"));
            add.Add(leftMin.ToString("D2"));
            add.Add(leftSec.ToString("D2"));
            return ScriptConfig.GetText(txtId, add);
        } else if (leftMin > 0) {
            int txtId = 173;
            add = new List<string>();
            add.Add(leftMin.ToString("D2"));
            add.Add(leftSec.ToString("D2"));
            return ScriptConfig.GetText(txtId, add);
        } else {
            int txtId = 174;
            add = new List<string>();
            add.Add(leftSec.ToString("D2"));
            return ScriptConfig.GetText(txtId, add);
        }
    }

    /// <summary>
    /// Reuses a SelfUpdateTimeLabel already on the label, re-enabling it before Init, or adds a new
    /// one. A null label does nothing.
    /// </summary>
    public void AddSelfUpdateTimeLabel(UILabel targetLabel, long targetTime, SelfUpdateTimeLabel.TimeFormatType formatType) {
        if (targetLabel != null) {
            SelfUpdateTimeLabel selfUpdateTimeLabel = targetLabel.GetComponent<SelfUpdateTimeLabel>();
            if (selfUpdateTimeLabel != null) {
                selfUpdateTimeLabel.enabled = true;
                selfUpdateTimeLabel.Init(targetTime, formatType);
            } else {
                SelfUpdateTimeLabel auto = targetLabel.gameObject.AddComponent<SelfUpdateTimeLabel>();
                auto.Init(targetTime, formatType);
            }
        }
    }
    /// <summary>
    /// Treats time as milliseconds after 1970-01-01 and formats the resulting DateTime as it
    /// stands, so 86400000 gives "1970-01-02 00:00".
    /// </summary>
    public string GetTimeString(long time) {
        System.DateTime start = new System.DateTime(1970, 1, 1);
        return start.AddMilliseconds(time).ToString("yyyy-MM-dd HH:mm");
    }
    /// <summary>
    /// Splits seconds into hours, minutes and seconds and concatenates them two digits each: 3725
    /// gives hour 1, left 125, minute 2, second 5, so "010205".
    /// </summary>
    private string GetTimeLeft(long leftSeconds) {
        string timeLeft = string.Empty;
        int hour = (int)(leftSeconds / 3600);
        int left = (int)(leftSeconds - hour * 3600);
        int minute = left / 60;
        left -= minute * 60;
        int second = left;

        timeLeft = hour.ToString("D2") + minute.ToString("D2") + second.ToString("D2");
        return timeLeft;
    }

    /// <summary>
    /// Each unit is taken from the whole wait, not a remainder, and only the largest nonzero one is
    /// shown: 2 days 5 hours gives "2" plus text 166, and 90 minutes gives "1" plus text 167.
    /// </summary>
    public string GetTradeWaitTime(long lockEndTime) {
        long wait = lockEndTime - GameTimeManager.instance.Local_MS;
        int days = (int) (wait / 86400000L);
        if (days > 0) {
            return days + ScriptConfig.ScriptDict[166].Description;
        }
        int hours = (int) (wait / 3600000L);
        if (hours > 0) {
            return hours + ScriptConfig.ScriptDict[167].Description;
        }
        int minutes = (int) (wait / 60000L);
        if (minutes > 0) {
            return minutes + ScriptConfig.ScriptDict[168].Description;
        }
        // Waits under one minute, including ones already past, end here.
        return "<1" + ScriptConfig.ScriptDict[168].Description;
    }

    /// <summary>
    /// True only while the player is in a stage and the card instance id sits in a slot of the
    /// formation whose id matches StageState.FormationID.
    /// </summary>
    private bool isCardInStage(int cardInstId) {
        if (GameData.instance.IsPlayerInStage()) {
            for (int i = 0; i < mPlayerInfo.Formations.Formations.Count; i ++) {
                C_Formation formation = mPlayerInfo.Formations.Formations[i];
                if (formation.FormationID == mPlayerInfo.StageState.FormationID) {
                    for (int j = 0; j < formation.SlotCards.Count; j ++) {
                        if (formation.SlotCards[j].Value == cardInstId) {
                            return true;
                        }
                    }
                    // Formation ids are treated as matching once, so the search stops after the
                    // matching formation even when the card was not in it.
                    break;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns Num of the first item with this id, or 0 when the player holds none.
    /// </summary>
    public int GetItemNum(int itemId) {
        for (int i = 0; i < mPlayerInfo.Items.Items.Count; i ++) {
            C_Item item = mPlayerInfo.Items.Items[i];
            if (item.ItemID == itemId) {
                return item.Num;
            }
        }
        return 0;
    }

    /// <summary>
    /// Levels 1 to 4 map to texts 175 to 178; any other index gives an empty string.
    /// </summary>
    private string GetStageLevelName(int index) {
        switch (index) {
            case 1:
                return ScriptConfig.GetText(175);
            case 2:
                return ScriptConfig.GetText(176);
            case 3:
                return ScriptConfig.GetText(177);
            case 4:
                return ScriptConfig.GetText(178);
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Results 1 to 7 map to texts 182 to 188 and result 8 to text 506; any other result leaves the
    /// empty string.
    /// </summary>
    private string GetComradeSendReqResultText(int result) {
	    string text = string.Empty;
		switch (result) {
			case 1:
                text = ScriptConfig.GetText(182);
                break;
			case 2:
                text = ScriptConfig.GetText(183);
                break;
			case 3:
                text = ScriptConfig.GetText(184);
                break;
			case 4:
                text = ScriptConfig.GetText(185);
                break;
			case 5:
                text = ScriptConfig.GetText(186);
                break;
			case 6:
                text = ScriptConfig.GetText(187);
                break;
			case 7:
                text = ScriptConfig.GetText(188);
                break;
            case 8:
                text = ScriptConfig.GetText(506);
                break;
		}
		return text;
	}

    /// <summary>
    /// Maps background ids 1 to 6 to sprite names; unknown ids return an empty string.
    /// </summary>
    public string GetStoreItemBgName(int BgID) {
        string name = string.Empty;
        switch (BgID) {
            case 1:
                name = "CardGoldBg";
                break;
            case 2:
                name = "CardSliverBg";
                break;
            case 3:
                name = "CardBrownBg";
                break;
            case 4:
                name = "CardEventBg";
                break;
            case 5:
                name = "CardRmbBg";
                break;
            case 6: 
                name = "ItemBg";
                break;
        }
        return name;
    }

    /// <summary>
    /// Status 0 and any unknown status both give an empty name.
    /// </summary>
    public string GetStoreItemStatusName(int status) {
        string statusName = string.Empty;
        switch (status) {
            case 0:
                statusName = string.Empty;
                break;
            case 1:
                statusName = "New";
                break;
            case 2:
                statusName = "Hot";
                break;
            case 3:
                statusName = "Sale";
                break;
        }
        return statusName;
    }

    /// <summary>
    /// The cases are listed out of order: tab 1 gives text 194, tab 3 gives 195, tab 4 gives 196
    /// and tab 2 gives 197.
    /// </summary>
    private string GetNoticeIndexName(int tabType) {
        switch(tabType) {
            case 1:
                return ScriptConfig.GetText(194);
            case 3:
                return ScriptConfig.GetText(195);
            case 4:
                return ScriptConfig.GetText(196);
            case 2:
                return ScriptConfig.GetText(197);
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// These UPDATE_ methods forward the new value to MI_MasterInfo for display.
    /// </summary>
    public void UPDATE_PlayerStamina(int value) {
        MI_MasterInfo.SetPlayerStamina(value);
    }

    public void UPDATE_PlayerEnergy(int value) {
        MI_MasterInfo.SetPlayerEnergy(value);
    }

    public void UPDATE_PlayerGold(long value) {
        MI_MasterInfo.SetPlayerGold(value);
    }

    public void UPDATE_PlayerCrystal(int value) {
        MI_MasterInfo.SetPlayerCrystal(value);
    }

    /// <summary>
    /// Also refreshes the store's diamond label, which may be unassigned.
    /// </summary>
    public void UPDATE_PlayerDiamond(int value) {
        MI_MasterInfo.SetPlayerDiamond(value);
        if (Store_DiamondNumLabel != null) {
            Store_DiamondNumLabel.text = value.ToString();
        }
    }

    /// <summary>
    /// Reads Exp and Lv from mPlayerInfo instead of the argument, so mPlayerInfo must already hold
    /// the new values when this is called.
    /// </summary>
    public void UPDATE_PlayerExpLv(int value) {
        MI_MasterInfo.SetPlayerExpLv(mPlayerInfo.Exp, mPlayerInfo.Lv);
    }

    public void UPDATE_PlayerItemChange(int itemId, int num) {
        MP_SetPlayerItemChange(itemId, num);
    }



	/// <summary>
	/// The AW_ view is always updated; the AI_ view only while the activity state is open.
	/// </summary>
	public void UPDATE_EventRankChange(int rank) {
        AW_EventRankChange(rank);
        if (UIFuncState == UI_FUNC_STATE.ActivityState) {
            AI_EventRankChange(rank);
        }
    }

	/// <summary>
	/// The next-reward gap is read once from GameData's event brief and passed to both views, so
	/// both show the same number.
	/// </summary>
	public void UPDATE_EventScoreRankChange(int rank, long score) {
        int nextRewardScoreLeft = GameData.instance.EventBriefInfo.NextRewardScoreLeft;
        AW_EventScoreRankChange(rank, score, nextRewardScoreLeft);
        if (UIFuncState == UI_FUNC_STATE.ActivityState) {
            AI_EventScoreRankChange(rank, score, nextRewardScoreLeft);
        }
    }

	/// <summary>
	/// Has no AW_ counterpart, so it changes nothing outside the activity state.
	/// </summary>
	public void UPDATE_EventOtherRankChange(int rank) {
        if (UIFuncState == UI_FUNC_STATE.ActivityState) {
            AI_EventOtherRankChange(rank);
        }
    }

	/// <summary>
	/// The three hegemony updates need both the activity state and the ActivityStep page; on any
	/// other page the change is dropped.
	/// </summary>
	public void UPDATE_EventHegemonyLevelUp(C_HegemonyNobilityLevelUp levelup) {
        if (UIFuncState == UI_FUNC_STATE.ActivityState && AP_Step == AP_STEP.ActivityStep) {
            AH_EventHegemonyLevelUp(levelup);
        }
    }

	public void UPDATE_EventHegemonyTaxChange(int newTax) {
        if (UIFuncState == UI_FUNC_STATE.ActivityState && AP_Step == AP_STEP.ActivityStep) {
            AH_EventHegemonyTaxChange(newTax);
        }
    }

	public void UPDATE_EventHegemonyLandChange(int newLand) {
        if (UIFuncState == UI_FUNC_STATE.ActivityState && AP_Step == AP_STEP.ActivityStep) {
            AH_EventHegemonyLandChange(newLand);
        }
    }
}
