/*
 * Builds a friend-list row. Init copies a brief player record into labels and icons, including the
 * shared score, and stores the id for the row's trigger. It then switches to the online or offline
 * look.
 */
using UnityEngine;

public class M_SC_ComradeBtnScript : UIBaseBtnScript
{
    int ID;

    public UILabel PlayerName;
    public UILabel PlayerLevel;
    public UILabel Online;
    public UISprite MaleIcon;
    public UISprite OnlineIcon;
    public UISprite HeroIcon;
    public UISprite HeroBorder;
    public UILabel Rank;
    public UILabel Score;
    public UILabel SharedScore;
    public UISprite FuncBg;
    public UISprite Border;
    public UISprite Line;

    protected override void TriggerAction()
    {
        UIMain.instance.SC_ComradeBtnResponse(ID);
    }

    public void Init(C_BriefPlayer bp)
    {
        ID = bp.ID;
        PlayerName.text = bp.Name;
        PlayerLevel.text = bp.Level.ToString();
        MaleIcon.spriteName = bp.IsMale ? "MaleIcon" : "FemaleIcon";
        HeroIcon.spriteName = DataProcessing.GetCardIcon(bp.Icon);
        HeroBorder.spriteName = DataProcessing.GetCardBorderName(bp.Icon);
        Rank.text = bp.ComradeRank.ToString();
        Score.text = bp.ComradeScore.ToString();
        SharedScore.text = bp.ComradeSharedScore.ToString();

        // InGame alone chooses the look; LeaveTime is read only when the player is offline.
        if (bp.InGame)
        {
            SetOnline();
        }
        else
        {
            SetOffline(bp.LeaveTime);
        }
    }

    public void SetOnline()
    {
        OnlineIcon.spriteName = "OnlineIcon";
        Online.text = ScriptConfig.GetText(98);
        FuncBg.spriteName = "ItemBg";
        Border.spriteName = "Border";
        Line.spriteName = "Line";
    }

    /// <summary>
    /// Offline rows show script text 97 plus UIMain.GetFriendLeftTime(leaveTime) and switch
    /// background, border and line to their grey sprites. SetOnline sets the normal sprites again,
    /// so calling either one on a reused row fully resets all three.
    /// </summary>
    public void SetOffline(long leaveTime)
    {
        OnlineIcon.spriteName = "OfflineIcon";
        Online.text = ScriptConfig.GetText(97) + UIMain.instance.GetFriendLeftTime(leaveTime);
        FuncBg.spriteName = "ItemBgGrey";
        Border.spriteName = "BorderGrey";
        Line.spriteName = "LineGrey";
    }
}
