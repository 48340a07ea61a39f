/*
 * Builds a pending-request row. Init fills player details from a brief player record and gives the
 * same player id to the row and to its accept and reject buttons. It then chooses the online or
 * offline look from InGame.
 */
using UnityEngine;

public class M_SCM_ComradeMessageBtnScript : UIBaseBtnScript
{
    int ID;

    public UILabel PlayerName;
    public UILabel PlayerLevel;
    public UILabel Online;
    public UISprite OnlineIcon;
    public UISprite MaleIcon;
    public UISprite HeroIcon;
    public UISprite HeroBorder;
    public UILabel Rank;
    public UILabel Score;
    public UISprite FuncBg;
    public UISprite Border;
    public UISprite Line;
    public M_SCM_AcceptReqBtnScript AcceptBtn;
    public M_SCM_RejectReqBtnScript RejectBtn;

    protected override void TriggerAction()
    {
        UIMain.instance.SCM_ComradeBtnResponse(ID);
    }

    public void Init(C_BriefPlayer bp)
    {
        ID = bp.ID;
        // The accept and reject buttons carry the requester's id because each one calls its own
        // UIMain handler.
        AcceptBtn.requestId = bp.ID;
        RejectBtn.requestId = bp.ID;

        PlayerName.text = bp.Name;
        PlayerLevel.text = bp.Level.ToString();
        MaleIcon.spriteName = bp.IsMale ? "MaleIcon" : "FemaleIcon";
        HeroIcon.spriteName = DataProcessing.GetCardIcon(bp.Icon);
        HeroBorder.spriteName = DataProcessing.GetCardBorderName(bp.Icon);
        Rank.text =bp.ComradeRank.ToString();
        Score.text = bp.ComradeScore.ToString();

        if (bp.InGame)
        {
            SetOnline();
        }
        else
        {
            SetOffline(bp.LeaveTime);
        }
    }

    /// <summary>
    /// The online look uses the online icon, script text 98, and the normal background, border and
    /// line sprites.
    /// </summary>
    public void SetOnline()
    {
        OnlineIcon.spriteName = "OnlineIcon";
        Online.text = ScriptConfig.GetText(98);
        FuncBg.spriteName = "ItemBg";
        Border.spriteName = "Border";
        Line.spriteName = "Line";
    }

    /// <summary>
    /// The offline text is script text 97 followed by UIMain.GetFriendLeftTime for leaveTime, shown
    /// with grey background, border and line sprites.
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
