/*
 * Shows one incoming friend request. Init copies a C_BriefPlayer's ID, name, level, gender icon,
 * hero icon and honours into the entry. It also gives the ID to the accept and reject buttons and
 * applies online or offline styling. A click on the entry sends the ID to
 * UIMain.SFM_FriendBtnResponse. SetOnline and SetOffline swap the background, border and line
 * between normal and grey sprites, and can be called again after Init.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_SFM_FriendMessageBtnScript : UIBaseBtnScript
{
    private int ID;
    public UILabel PlayerName;
    public UILabel PlayerLevel;
    public UILabel Online;
    public UISprite OnlineIcon;
    public UISprite MaleIcon;
    public UISprite HeroIcon;
    public UISprite HeroBorder;
    public UISprite FuncBg;
    public UISprite Border;
    public UISprite Line;
    public List<UISprite> HonourList;
    public M_SFM_AcceptReqBtnScript AcceptBtn;
    public M_SFM_RejectReqBtnScript RejectBtn;

    protected override void TriggerAction()
    {
        UIMain.instance.SFM_FriendBtnResponse(ID);
    }


    /// <summary>
    /// HonourList must hold at least bp.Honours.Count sprites, because each index is read directly.
    /// </summary>
    public void Init(C_BriefPlayer bp)
    {
        ID = bp.ID;
        PlayerName.text = bp.Name;
        PlayerLevel.text = bp.Level.ToString();

        MaleIcon.spriteName = bp.IsMale ? "MaleIcon" : "FemaleIcon";

        HeroIcon.spriteName = DataProcessing.GetCardIcon(bp.Icon);
        HeroBorder.spriteName = DataProcessing.GetCardBorderName(bp.Icon);

        // Both child buttons get the same player ID, so accepting or rejecting acts on this
        // request.
        AcceptBtn.requestId = bp.ID;
        RejectBtn.requestId = bp.ID;

        for (int i = 0; i < bp.Honours.Count; ++i)
        {
            UISprite honourIcon = HonourList[i];
            int honourID = bp.Honours[i];

            // A zero honour ID hides its slot. A non-zero ID sets the sprite to "Honour" plus the
            // ID and resizes it to its native size.
            if (0 == honourID)
            {
                honourIcon.gameObject.SetActive(false);
            }
            else
            {
                honourIcon.spriteName = "Honour" + honourID;
                honourIcon.MakePixelPerfect();
            }
        }

        // InGame decides the styling; LeaveTime is used only when the player is not in game.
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
        // The online label uses configured text 98.
        Online.text = ScriptConfig.GetText(98);
        FuncBg.spriteName = "ItemBg";
        Border.spriteName = "Border";
        Line.spriteName = "Line";
    }

    /// <summary>
    /// The offline label is text 97 followed by what UIMain.GetFriendLeftTime builds from
    /// leaveTime, and the frame sprites switch to their Grey versions.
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
