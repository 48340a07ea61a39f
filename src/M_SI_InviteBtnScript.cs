/*
 * Drives one invite-reward entry. A click first passes seriesID to UIMain.SI_InviteBtnResponse,
 * and only if that returns false does it open a detail view of the entry's reward. TriggerTips
 * chooses the view from type: hero detail for cards, and item detail for items. Gold and crystal
 * open item detail with the fixed IDs 6 and 7, and equipment opens equipment detail.
 * inNoticeDetailPanel picks the notice-detail version of the hero and item views.
 * CheckAnimationState shows or hides availableAnimation based on UIMain.CheckInviteComplete.
 */
using UnityEngine;

public class M_SI_InviteBtnScript : UIBaseBtnScript
{
    public int seriesID;
    public UISprite Invite_Bg;
    public UILabel Invite_Desc;
    public UILabel Invite_PlayerNum;
    public UISprite Invite_HeroBorder;
    public UISprite Invite_HeroIcon;
    public UISprite Invite_ItemBorder;
    public UISprite Invite_ItemIcon;
    public UILabel Invite_ItemNumLabel;
    public int itemID;
    /// <summary>
    /// With the default Null, or any type not matched below, TriggerTips opens nothing.
    /// </summary>
    public UIGeneralItem.UIGeneralItemType type = UIGeneralItem.UIGeneralItemType.Null;
    public bool inNoticeDetailPanel = false;
    public GameObject availableAnimation;

    protected override void TriggerAction()
    {
        // A true result means UIMain handled the click, so no detail view opens.
        if (!UIMain.instance.SI_InviteBtnResponse(seriesID))
        {
            TriggerTips();
        }
    }


    void TriggerTips()
    {
        if (type == UIGeneralItem.UIGeneralItemType.Card)
        {
            // UIMain's hero-detail ID and open reason are set before the hero view is filled,
            // whichever panel variant follows.
            UIMain.instance.HD_ID = itemID;
            UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroIllustrated;
            if (inNoticeDetailPanel)
            {
                UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfoInNoticeDetailPanel(itemID, true);
            }
            else
            {
                UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(itemID, true);
            }

        }
        else if (type == UIGeneralItem.UIGeneralItemType.Item)
        {
            if (inNoticeDetailPanel)
            {
                UIMain.instance.ID_OpenPanelFromNoticeDetail(itemID);
            }
            else
            {
                UIMain.instance.ID_OpenPanel(itemID);
            }
        }
        else if (type == UIGeneralItem.UIGeneralItemType.Gold)
        {
            if (inNoticeDetailPanel)
            {
                // Gold passes the fixed ID 6 instead of itemID.
                UIMain.instance.ID_OpenPanelFromNoticeDetail(6);
            }
            else
            {
                UIMain.instance.ID_OpenPanel(6);
            }
        }
        else if (type == UIGeneralItem.UIGeneralItemType.Crystal)
        {
            if (inNoticeDetailPanel)
            {
                // Crystal passes the fixed ID 7 instead of itemID.
                UIMain.instance.ID_OpenPanelFromNoticeDetail(7);
            }
            else
            {
                UIMain.instance.ID_OpenPanel(7);
            }
        }
        else if (type == UIGeneralItem.UIGeneralItemType.Equipmelnt)
        {
            // Equipment opens the same way whatever the value of inNoticeDetailPanel.
            UIMain.instance.EnterEquipDetailPanel(UIMain.ED_OPEN_REASON.EquipIllustrated, itemID);

        }
    }

    /// <summary>
    /// Not called from this class, so the indicator changes only when this method is called.
    /// </summary>
    public void CheckAnimationState()
    {
        if (UIMain.instance.CheckInviteComplete(seriesID))
        {
            availableAnimation.SetActive(true);
        }
        else
        {
            availableAnimation.SetActive(false);
        }
    }
}
