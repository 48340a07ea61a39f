/*
 * Shows one stall from a card-search result as a button. Init writes the owner label and the
 * offered hero's border, icon, level, awake count and name. The requirement is either a card, with
 * no count, or a counted item shown with the diamond sprite from the item atlas. Init then starts
 * a countdown that Update rewrites each frame until the end time passes, when a fixed text
 * replaces it. A press sends the order ID and the label's current text to UIMain.
 */
using UnityEngine;

public class M_STS_StallSearchBtnScript : UIBaseBtnScript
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
    /// Order ID sent on press; it stays 0 if Init never ran.
    /// </summary>
    long mOrderID = 0;

    bool mIsUpdate = false;
    long mEndTime = 0;
    /// <summary>
    /// Whole seconds last written to LeftTime, compared each frame to skip rewriting unchanged
    /// text.
    /// </summary>
    int mLeftSecond = 0;


    protected override void TriggerAction()
    {
        // The stall name is read back from the label that Init formatted.
        UIMain.instance.STS_StallSearchBtnResponse(mOrderID, StallName.text);
    }

    public void Init(C_SearchCardStall stall)
    {
        mOrderID = stall.OrderID;
        mEndTime = stall.EndTime;

        StallName.text = ScriptConfig.GetText(105, stall.OwnerName);

        HeroConfig.HERO heroInfo = HeroConfig.HeroDict[stall.Provide.ID];
        HeroConfig.HERO_STAR heroStarInfo = HeroConfig.HeroStarDict[heroInfo.Star];

        HeroBorder.spriteName = DataProcessing.GetCardBorderName(heroInfo);
        HeroIcon.spriteName = DataProcessing.GetCardIcon(heroInfo);
        HeroLevel.text = stall.Provide.Level.ToString();
        // Shown as current awake count slash the star level's WakeTimes.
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
            // Both requirement sprites move to the item atlas, since the diamond and border
            // sprites are looked up there.
            RequireBorder.atlas = UIMain.instance.itemAtlas;
            RequireIcon.atlas = UIMain.instance.itemAtlas;
            RequireBorder.spriteName = "border";
            RequireIcon.spriteName = "diamond";
            RequireNum.text = item.Num.ToString();
        }

        mIsUpdate = true;
        // -1 differs from any real count, so the first SetLeftTime always writes the label.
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
            // Milliseconds left, rounded up to whole seconds: 2001 ms left gives 3.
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

            // Hours are not wrapped at 24: 3725 seconds shows 01:02:05.
            int hour = leftsec / 3600;
            leftsec %= 3600;
            int min = leftsec / 60;
            int sec = leftsec % 60;

            LeftTime.text = hour.ToString("D2") + ":" + min.ToString("D2") + ":" + sec.ToString("D2");
        }
    }
}
