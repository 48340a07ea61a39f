/*
 * Walks the client's mail screen through reading, claiming, bulk removal, deletion and reply,
 * checking labels against the server's stored mail IDs. OpenMail is the common entry.
 * ServerMailIds reads the server account, so each removal can be confirmed there as well as in the
 * count label.
 */
using System.Linq;
using Xunit;

public class MailTests
{
    // Social, then its fourth button (mail): the system mails, newest first.
    static void OpenMail()
    {
        Game.Run("click M_FO_SocialBtnScript");
        Game.Run("click M_SO_OperateBtnScript 4");
        Assert.True(Game.WaitFor(() => UIMain.instance.SM_RightPart.gameObject.activeSelf));
    }

    /// <summary>
    /// IDs come back in the server's stored order, so the array comparisons also check order.
    /// </summary>
    static long[] ServerMailIds(string account) =>
        GameServer.Program.State.FindAccount(account).mails.Select(m => m.mailId).ToArray();

    [Fact]
    public void MailsAreReadRewardedRemovedAndAnswered()
    {
        Game.LogInFresh("mail");
        UIMain ui = UIMain.instance;
        OpenMail();
        string screen = Game.Screen();
        Assert.Contains("SM_MailNumLabel: 3/100", screen);
        Assert.Contains("SM_SystemMailNumLabel: 1", screen);
        Assert.Contains("SP_Mail(Clone)/Title: Welcome", screen);

        // Reading the unread mail lowers the count; its reward reaches the player.
        Game.Run("click M_SM_MailBtnScript 1");
        Assert.True(Game.WaitFor(() => ui.SMR_RightPart.gameObject.activeSelf));
        Assert.Contains("SMR_TitleLabel: Welcome", Game.Screen());
        // Opening the mail alone marks it read, and the unread count falls to 0 before any reward
        // is claimed.
        Assert.True(Game.WaitFor(() => GameData.instance.MailNumInfo.UnreadSystemMailNum == 0));
        Game.Run("click M_SMR_GetRewardBtnScript");
        Assert.True(Game.WaitFor(() => GameData.instance.PlayerInfo.Gold == 130000));
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Title: Mail reward")));
        Assert.Equal(7, GameData.instance.PlayerInfo.Items.Items.Find(i => i.ItemID == 1).Num);

        // Back in the list, the read and the rewarded mails go at once.
        Game.Run("click M_SMR_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.SM_RightPart.gameObject.activeSelf));
        // Removing all read mail takes both the read and the rewarded mails, and the server keeps
        // only 2, 5 and 6.
        Game.Run("click M_SM_RemoveAllReadedBtnScript");
        Assert.True(Game.WaitFor(() => ui.SM_MailNumLabel.text == "0/100"));
        Assert.Equal(new long[] { 2, 5, 6 }, ServerMailIds("mail"));

        // The players' mails: one removed, one answered (the reply's banned word is starred).
        Game.Run("click M_SM_UserMailBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("SP_Mail(Clone)/Title: Hello")));
        // Deleting the second player mail removes ID 5 on the server, leaving 2 and 6 and a count
        // of 2.
        Game.Run("click M_SM_DeleteBtnScript 2");
        Assert.True(Game.WaitFor(() => ui.SM_MailNumLabel.text == "2/100"));
        Assert.Equal(new long[] { 2, 6 }, ServerMailIds("mail"));
        Game.Run("click M_SM_MailBtnScript 1");
        Assert.True(Game.WaitFor(() => ui.SMR_RightPart.gameObject.activeSelf));
        Game.Run("click M_SMR_ReplyBtnScript");
        Assert.True(Game.WaitFor(() => ui.SMW_RightPart.gameObject.activeSelf));
        screen = Game.Screen();
        Assert.Contains("SMW_TargetIdNameLabel: Aria", screen);
        Assert.Contains("SMW_TitleLabel: Re: Hello", screen);
        // The reply body carries a banned word, yet the send still goes through. The write panel
        // then closes back to the read panel of the original mail.
        Game.Run("set UIMain.SMW_DescLabel.text Let us go, no cheat codes!");
        Game.Run("click M_SMW_SendBtnScript");
        Assert.True(Game.WaitFor(() => !ui.SMW_RightPart.gameObject.activeSelf && ui.SMR_RightPart.gameObject.activeSelf));
        Assert.Contains("SMR_TitleLabel: Hello", Game.Screen());
    }

    [Fact]
    public void AMailWithARewardStaysUntilTheRewardIsTaken()
    {
        Game.LogInFresh("mail-rules");
        OpenMail();
        // A mail whose reward is unclaimed cannot be deleted on its own, and the alert refuses it.
        Game.Run("click M_SM_DeleteBtnScript 1");
        Assert.Contains("GA_MessageLabel: Claim the mail rewards first.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        // Bulk removal skips that mail as well. One mail stays listed, and the server still holds
        // all four IDs.
        Game.Run("click M_SM_RemoveAllReadedBtnScript");
        Assert.True(Game.WaitFor(() => UIMain.instance.SM_MailNumLabel.text == "1/100"));
        Assert.Contains("SP_Mail(Clone)/Title: Welcome", Game.Screen());
        Assert.Equal(new long[] { 1, 2, 5, 6 }, ServerMailIds("mail-rules"));
    }
}
