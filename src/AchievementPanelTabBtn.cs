/*
 * Achievement tab button: swaps its background sprite to show selection, reports its tabBtnID to
 * the panel on click, and shows an alert badge.
 */
using UnityEngine;

public class AchievementPanelTabBtn : UIBaseBtnScript
{
    public UISprite tabBtnBackSprite;
    public UILabel tabBtnNameLabel;
    public int tabBtnID;
    public AchievementPanel theAchievementPanel;
    public GameObject alertRoot;
    public GameObject alertIcon;
    public UILabel alertNumLabel;

    public void SetToSelectedMode()
    {
        this.tabBtnBackSprite.spriteName = "TabSelected";
    }

    public void SetToUnSelectedMode()
    {
        this.tabBtnBackSprite.spriteName = "TabUnselect";
    }

    protected override void TriggerAction()
    {
        this.theAchievementPanel.OnTabBtnClicked(this.tabBtnID);
    }

    /// <summary>
    /// Zero or less hides the whole badge; 1 to 9 shows the number; above 9 shows only the icon, so
    /// 12 hides the number label.
    /// </summary>
    public void SetAlertNum(int num)
    {
        Debug.Log("SetAlertNum num = " + num.ToString());
        if (num > 0)
        {
            this.alertRoot.SetActive(true);
            if (num > 9)
            {
                this.alertIcon.SetActive(true);
                this.alertNumLabel.gameObject.SetActive(false);
            }
            else
            {
                this.alertIcon.SetActive(false);
                this.alertNumLabel.gameObject.SetActive(true);
                this.alertNumLabel.text = num.ToString();
            }
        }
        else
            this.alertRoot.SetActive(false);
    }
}
