/*
 * Shows one friend in the friend list. Init copies a C_BriefPlayer's ID, name, level, gender icon,
 * hero icon and honours, then applies online or offline styling from InGame. A click sends the
 * stored ID to UIMain.SF_FriendBtnResponse. SetOnline and SetOffline swap the background, border
 * and line between normal and grey sprites, and can be called again later to restyle the entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_SF_FriendBtnScript : UIBaseBtnScript
{
    private int ID;
    public UILabel PlayerName;
    public UILabel PlayerLevel;
    public UILabel Online;
    public UISprite MaleIcon;
    public UISprite OnlineIcon;
    public UISprite HeroIcon;
    public UISprite HeroBorder;
    public UISprite FuncBg;
    public UISprite Border;
    public UISprite Line;
    public List<UISprite> HonourList;

    protected override void TriggerAction()
    {
        UIMain.instance.SF_FriendBtnResponse(ID);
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

        for (int i = 0; i < bp.Honours.Count; ++i)
        {
            UISprite honourIcon = HonourList[i];
            int honourID = bp.Honours[i];

            // A zero honour ID hides its slot. A non-zero ID uses sprite "Honour" plus the ID at
            // its native size.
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

        // LeaveTime matters only when the friend is not in game.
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
        // Here the online label is the literal "Online" rather than configured text.
        Online.text = "Online";
        FuncBg.spriteName = "ItemBg";
        Border.spriteName = "Border";
        Line.spriteName = "Line";
    }

    /// <summary>
    /// The offline label is text 97 followed by UIMain.GetFriendLeftTime for leaveTime, with grey
    /// frame sprites.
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
