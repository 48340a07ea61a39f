/*
 * Shows one mail entry. Init copies a C_MailBrief's ID, title, summary, sender and formatted send
 * time into labels, greys the entry unless it is unread, and gives the ID to the delete button. A
 * click on the entry sends the ID to UIMain.SM_MailBtnResponse.
 */
using UnityEngine;

public class M_SM_MailBtnScript : UIBaseBtnScript
{
    private long MailID;   
    public UILabel Title;
    public UILabel ShortMsg;
    public UILabel PlayerName;
    public UILabel Time;
    public GameObject AttachmentIcon;
    public GameObject GetIcon;
    public UISprite FuncBg;
    public UISprite Border;
    public UISprite MailIcon;
    public M_SM_DeleteBtnScript DeleteBtn;




    protected override void TriggerAction()
    {
        UIMain.instance.SM_MailBtnResponse(MailID);
    }


    public void Init(C_MailBrief mail)
    {
        MailID = mail.MailID;
        Title.text = mail.Title;
        ShortMsg.text = mail.ShortDesc;
        PlayerName.text = mail.SenderName;
        // UIMain.GetTimeString formats the raw SendTime for display.
        Time.text = UIMain.instance.GetTimeString(mail.SendTime);
        // Only Unread uses the normal sprites; every other status, including Gotten, gets the grey
        // set.
        if (mail.Status == MAIL_STATUS_TYPE.Unread)
        {
            FuncBg.spriteName = "ItemBg";
            Border.spriteName = "Border";
            MailIcon.spriteName = "MailIcon";
        }
        else
        {
            FuncBg.spriteName = "ItemBgGrey";
            Border.spriteName = "BorderGrey";
            MailIcon.spriteName = "MailIconGrey";
        }

        // The attachment icon follows HasReward whatever the status, and the gotten mark shows
        // only for Gotten, so an entry can show both.
        AttachmentIcon.SetActive(mail.HasReward);
        GetIcon.SetActive(mail.Status == MAIL_STATUS_TYPE.Gotten);
        DeleteBtn.mailId = mail.MailID;
    }
}
