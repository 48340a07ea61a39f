/*
 * Shows the current event's score, rank, secondary ranking, remaining time, score multiplier and
 * next-reward progress, all read from GameData.instance.EventBriefInfo each time it refreshes.
 * Init sets the event-specific caption and name, then refreshes once. Freeze pauses refreshing for
 * a set number of seconds. Update watches for that pause to end and then refreshes once, so the
 * labels catch up with whatever the data holds by then.
 */
using UnityEngine;

public class ActivityDetailPanel : MonoBehaviour {
    public UILabel otherRankInfo;
	public UILabel activityNameLabel;
	public UILabel restTimeLabel;
	public UILabel recentRankLabel;
	public GameObject claimRewardHighLight;
	
	//for normal activity
	public GameObject detailPanel;
	public UILabel scoreLabel;
	public UILabel rankLabel;
	public UILabel otherRankLabel;
	
	//for detail activity
	public UILabel activityDetailScoreLabel;
	public GameObject ScoreXRoot;
	public UILabel ScoreXLabel;


	public GameObject canGetRewardRoot;
	public GameObject rewardLeftScoreRoot;
	public UILabel nextRewardScoreLeftLabel;
	public UIGeneralItem nextRewardGeneralItem;
	
	/// <summary>
	/// While true, UpdateInfo leaves every label unchanged. Calls made during this time are
	/// dropped, not queued.
	/// </summary>
	bool isFrozen;
	/// <summary>
	/// Deadline measured on the Time.timeSinceLevelLoad clock, so it is tied to the current scene's
	/// time.
	/// </summary>
	float fozenTillTimeSinceLevelLoad;
	
	public void Init () {
		// Picks the caption for the secondary ranking by event type. Any type without a case
		// leaves the caption as it was.
		switch(GameData.instance.EventBriefInfo.EventType) {
		case ACTIVITY_TYPE.Endless:
			otherRankInfo.text = "登頂排名:";
			break;
		case ACTIVITY_TYPE.Scuffle:
			otherRankInfo.text = "連勝排名:";						
			break;
		case ACTIVITY_TYPE.Hegemony:
            otherRankInfo.text = "領土排名:";
			break;
        case ACTIVITY_TYPE.Treasure:
            otherRankInfo.text = "財寶排名:";
            break;
        case ACTIVITY_TYPE.Raidboss:
            otherRankInfo.text = "斬首排名:"; 
            break;
		}

		if(activityNameLabel != null)
			activityNameLabel.text = GameData.instance.EventBriefInfo.EventName;
		
		// Clears any earlier freeze so the refresh below always runs.
		isFrozen = false;
		UpdateInfo();
	}
	
	void Update () {
		// Example: Freeze(2) called at 10 seconds gives a deadline of 12, so the first frame after
		// 12 seconds ends the freeze and refreshes once.
		if(isFrozen && Time.timeSinceLevelLoad > fozenTillTimeSinceLevelLoad) {
			isFrozen = false;
            Debug.Log("ActivityDetailPanel Melt");
			UpdateInfo();
		}
	}
	
	public void UpdateInfo () {
		if(!isFrozen) {
			scoreLabel.text = GameData.instance.EventBriefInfo.Score.ToString();
			activityDetailScoreLabel.text = GameData.instance.EventBriefInfo.Score.ToString();
			rankLabel.text = GameData.instance.EventBriefInfo.Rank.ToString();
			if(restTimeLabel != null)
				restTimeLabel.text = UIMain.instance.GetTimeDistanceForActivityDetailPanel(GameData.instance.EventBriefInfo.EventEndTime);
			if(recentRankLabel != null)
				recentRankLabel.text = GameData.instance.EventBriefInfo.Rank.ToString();
			// A secondary rank of zero or below counts as unranked and shows a fixed placeholder
			// text instead of a number.
			if(GameData.instance.EventBriefInfo.OtherRank > 0) {
                otherRankLabel.text = GameData.instance.EventBriefInfo.OtherRank.ToString();
            }
            else {
				otherRankLabel.text = "未上榜";
			} 

            // for TrainingGround ScoreX
            if (GameData.instance.EventBriefInfo != null)
            {
                // The multiplier root only appears for values above 1, so a multiplier of 1 hides
                // it, but the label text is still set.
                ScoreXRoot.SetActive(GameData.instance.EventBriefInfo.ScoreX > 1);
                ScoreXLabel.text = GameData.instance.EventBriefInfo.ScoreX.ToString();
            }
            else
            {
                ScoreXRoot.SetActive(false);
            }


			updateNextReward();
		}
        else
        {
			Debug.Log("SkipTheInfo");
		}
	}
	

	/// <summary>
	/// Sets the freeze deadline to now plus time seconds. Calling it again while frozen replaces
	/// the old deadline instead of adding to it.
	/// </summary>
	public void Freeze(float time) {
		isFrozen = true;
		fozenTillTimeSinceLevelLoad = Time.timeSinceLevelLoad + time;
	}
	
	void updateNextReward() {
		// A remaining score of zero or less means the reward can be claimed. In that case the
		// highlight and the can-claim root show and the countdown root hides. Otherwise the two
		// roots swap and the remaining score is shown.
		claimRewardHighLight.SetActive(GameData.instance.EventBriefInfo.NextRewardScoreLeft <= 0);
		if(GameData.instance.EventBriefInfo.NextRewardScoreLeft <= 0) { 
			canGetRewardRoot.SetActive(true);
            rewardLeftScoreRoot.SetActive(false);
		} else {
            canGetRewardRoot.SetActive(false);
			rewardLeftScoreRoot.SetActive(true);
			nextRewardScoreLeftLabel.text = GameData.instance.EventBriefInfo.NextRewardScoreLeft.ToString();
		}
		if(GameData.instance.EventBriefInfo.NextReward != null) {
			// Only the first item of the next reward is shown. A card reward uses the card version
			// of the widget, and every other type uses the item version.
			C_RewardItem item = GameData.instance.EventBriefInfo.NextReward.Items[0];
			if(item.Type == REWARD_ITEM_TYPE.Card)
				nextRewardGeneralItem.SetGeneralItemToCardVersion(item.ID, item.Num);
			else
				nextRewardGeneralItem.SetGeneralItemToItemVersion(item.Type, item.ID, item.Num);
		}
	}
}
