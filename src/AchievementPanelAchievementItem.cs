/*
 * One achievement row. Init shows the title, description and reward, then picks one of three
 * states (claimed, achieved, not achieved) from the data, unless notInAchievementPanel is set.
 * Each state toggles its own marks and info objects and sets its own description tint. A click
 * sends a claim through the owning panel when the row is claimable, and otherwise pops up the
 * reward item.
 */
using UnityEngine;

public class AchievementPanelAchievementItem : UIBaseBtnScript
{
    public UILabel achievementNameLabel;
    public UILabel achievementDescriptionLabel;
    public UIGeneralItem rewardItem;
    public GameObject claimedMark;
    public GameObject availableMark;
    public GameObject notAchievedMask;
    public GameObject claimedInfo;
    public GameObject availableInfo;
    public GameObject notAchievedInfo;
    public AchievementPanel theAchievementPanel;
    /// <summary>
    /// Sent with the claim request and matched against data item IDs when the reward arrives.
    /// </summary>
    public int achievementIDCache;
    private bool _canClaim;
    public bool notInAchievementPanel;

    /// <summary>
    /// Setting it also shows or hides the available mark and info; availableInfo must be present
    /// whenever availableMark is assigned.
    /// </summary>
    private bool CanClaim
    {
        get
        {
            return this._canClaim;
        }
        set
        {
            this._canClaim = value;
            if (!((Object) this.availableMark != (Object) null))
                return;
            this.availableMark.SetActive(value);
            this.availableInfo.SetActive(value);
        }
    }

    public void Init(C_AchievementItem achievementItem)
    {
        this.achievementIDCache = achievementItem.id;
        this.achievementNameLabel.text = achievementItem.title;
        this.achievementDescriptionLabel.text = achievementItem.description;
        this.rewardItem.SetGeneralItem((REWARD_ITEM_TYPE) achievementItem.rewardType, achievementItem.rewardID, achievementItem.rewardNum);
        // With notInAchievementPanel set, no state is applied, so CanClaim keeps its current value
        // and a click shows the reward.
        if (this.notInAchievementPanel)
            return;
        if (achievementItem.gotten)
            this.SetToClaimed();
        else if (achievementItem.achieved)
            this.SetToAchieved();
        else
            this.SetToNotAchieved();
    }

    /// <summary>
    /// The claimedMark/claimedInfo and notAchievedMask/notAchievedInfo pairs are each toggled only
    /// when the pair's first member is assigned, so a row may leave out a whole pair but not half
    /// of one.
    /// </summary>
    private void SetToNotAchieved()
    {
        if ((Object) this.claimedMark != (Object) null)
        {
            this.claimedMark.SetActive(false);
            this.claimedInfo.SetActive(false);
        }
        this.CanClaim = false;
        this.achievementDescriptionLabel.color = new Color(1f, 0.392f, 0.392f);
        if (!((Object) this.notAchievedMask != (Object) null))
            return;
        this.notAchievedMask.SetActive(true);
        this.notAchievedInfo.SetActive(true);
    }

    private void SetToAchieved()
    {
        if ((Object) this.claimedMark != (Object) null)
        {
            this.claimedMark.SetActive(false);
            this.claimedInfo.SetActive(false);
        }
        this.CanClaim = true;
        this.achievementDescriptionLabel.color = new Color(0.071f, 1f, 0.0f);
        if (!((Object) this.notAchievedMask != (Object) null))
            return;
        this.notAchievedMask.SetActive(false);
        this.notAchievedInfo.SetActive(false);
    }

    /// <summary>
    /// Public so the panel can mark the row after the reward reply without rebuilding it.
    /// </summary>
    public void SetToClaimed()
    {
        if ((Object) this.claimedMark != (Object) null)
        {
            this.claimedMark.SetActive(true);
            this.claimedInfo.SetActive(true);
        }
        this.CanClaim = false;
        this.achievementDescriptionLabel.color = new Color(1f, 0.85f, 0.584f);
        if (!((Object) this.notAchievedMask != (Object) null))
            return;
        this.notAchievedMask.SetActive(false);
        this.notAchievedInfo.SetActive(false);
    }

    protected override void TriggerAction()
    {
        if (this.CanClaim)
            this.theAchievementPanel.AchievementItemPress(this);
        else
            GeneralClickableItem.PopUpItem(this.rewardItem.recentShowingItemType, this.rewardItem.recentShowingItemId);
    }
}
