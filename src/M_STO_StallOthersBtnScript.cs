/*
 * Shows one stall from another player's list as a button. Init fills the owner label, the offered
 * hero's portrait, level and awake count, and what the stall requires: either a card, or a counted
 * item shown with the diamond sprite. It then starts a countdown to the stall's end time, which
 * Update refreshes every frame. When time runs out, the label switches to a fixed text and updates
 * stop. A press sends the stall's order ID to UIMain.
 */
using UnityEngine;

public class M_STO_StallOthersBtnScript : UIBaseBtnScript
{
    public UILabel StallName;
    public UISprite HeroBorder;
    public UISprite HeroIcon;
    public UILabel HeroName;
    public UILabel HeroLevel;
    public UILabel HeroAwake;
    public UILabel LeftTime;
    public UISprite RequireBorder;
    public UISprite RequireIcon;
    public UILabel RequireNum;

    /// <summary>
    /// Order ID sent on press; it is 0 until Init runs.
    /// </summary>
    long mOrderID = 0;

    bool mIsUpdate = false;
    long mEndTime = 0;
    /// <summary>
    /// Last second count written to the label, so the text changes only when the whole-second value
    /// does.
    /// </summary>
    int mLeftSecond = 0;


    protected override void TriggerAction()
    {
        UIMain.instance.STO_StallOthersBtnResponse(mOrderID);
    }

    public void Init(C_Stall stall, string OwnerName)
    {
        mOrderID = stall.OrderID;
        mEndTime = stall.EndTime;

        // The stall ID is appended after the formatted owner text.
        StallName.text = ScriptConfig.GetText(105, OwnerName) + stall.StallID;

        HeroConfig.HERO heroInfo = HeroConfig.HeroDict[stall.Provide.ID];
        HeroConfig.HERO_STAR heroStarInfo = HeroConfig.HeroStarDict[heroInfo.Star];

        HeroBorder.spriteName = DataProcessing.GetCardBorderName(heroInfo);
        HeroIcon.spriteName = DataProcessing.GetCardIcon(heroInfo);
        HeroLevel.text = stall.Provide.Level.ToString();
        // Awake count over the star level's WakeTimes, for example 2/5.
        HeroAwake.text = stall.Provide.AwakeTime + "/" + heroStarInfo.WakeTimes;
        HeroName.text = heroInfo.Name;

        C_StallItem item = stall.Require;
        if (item.Type == STALL_ITEM_TYPE.Card)
        {
            HeroConfig.HERO cardInfo = HeroConfig.HeroDict[item.ID];

            RequireBorder.spriteName = DataProcessing.GetCardBorderName(cardInfo);
            RequireIcon.spriteName = DataProcessing.GetCardIcon(cardInfo);
            RequireNum.text = string.Empty;
        }
        else
        {
            // A requirement that is not a card switches both sprites to the item atlas before
            // naming them.
            RequireBorder.atlas = UIMain.instance.itemAtlas;
            RequireIcon.atlas = UIMain.instance.itemAtlas;
            RequireBorder.spriteName = "border";
            RequireIcon.spriteName = "diamond";
            RequireNum.text = item.Num.ToString();
        }

        mIsUpdate = true;
        // -1 never matches a real count, so the first SetLeftTime always writes the label.
        mLeftSecond = -1;
        SetLeftTime(mEndTime);
    }

    void Update()
    {
        if (mIsUpdate)
        {
            SetLeftTime(mEndTime);
        }
    }

    void SetLeftTime(long deadline)
    {
        if (deadline > GameTimeManager.instance.Local_MS)
        {
            // Rounding up keeps one second on show until the last partial second ends: 1500 ms
            // left shows 00:00:02.
            int leftsec = Mathf.CeilToInt((deadline - GameTimeManager.instance.Local_MS) / 1000f);
            SetLeftTime(leftsec);
        }
        else
        {
            mIsUpdate = false;
            LeftTime.text = ScriptConfig.GetText(466);
        }
    }

    void SetLeftTime(int leftsec)
    {
        if (mLeftSecond != leftsec)
        {
            mLeftSecond = leftsec;

            // Hours are not wrapped at 24: 90061 seconds shows 25:01:01.
            int hour = leftsec / 3600;
            leftsec %= 3600;
            int min = leftsec / 60;
            int sec = leftsec % 60;

            LeftTime.text = hour.ToString("D2") + ":" + min.ToString("D2") + ":" + sec.ToString("D2");
        }
    }
}
