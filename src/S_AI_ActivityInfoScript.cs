/*
 * Fills an event summary panel from GameData's brief event info. It shows the score, your rank, a
 * second rank with a tip chosen by event type, the points left to the next reward, and that
 * reward's icon and count. SetInit reads everything at once and hides the whole panel when there
 * is no info or the event has ended. The Reflash_ methods then update single parts. SetLeftScore
 * decides which of the two reward parts is visible.
 */
using System;
using UnityEngine;

public class S_AI_ActivityInfoScript : MonoBehaviour
{
	public UILabel AI_Score;

	public UILabel AI_Rank;

	public UILabel AI_OtherRankTips;

	public UILabel AI_OtherRank;

	public UILabel AI_NextScore;

	public GameObject AI_GetRewardPart;

	public GameObject AI_NoRewardPart;

	public UISprite AI_RewardBorder;

	public UISprite AI_RewardIcon;

	public UILabel AI_RewardNum;

	public GameObject AI_HightLight;

	private void Start()
	{
	}

	private void Init()
	{
		C_EventBriefInfo eventBriefInfo = GameData.instance.EventBriefInfo;
		// Null info or StatusEnd hides the panel; any other status shows and fills it.
		if (eventBriefInfo != null && eventBriefInfo.EventStatus != ACTIVITY_STATE.StatusEnd)
		{
			base.gameObject.SetActive(true);
			this.SetEventScoreRank(eventBriefInfo.Rank, eventBriefInfo.Score, eventBriefInfo.NextRewardScoreLeft);
			this.AI_OtherRankTips.text = this.GetOtherRankTips(eventBriefInfo.EventType);
			// An OtherRank of 0 or less shows configured text 82 instead of a number.
			if (eventBriefInfo.OtherRank > 0)
			{
				this.AI_OtherRank.text = eventBriefInfo.OtherRank.ToString();
			}
			else
			{
				this.AI_OtherRank.text = ScriptConfig.GetText(82);
			}
			// Only the first item of the next reward is shown, so Items needs at least one entry.
			this.SetNextReward(eventBriefInfo.NextReward.Items[0]);
		}
		else
		{
			base.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Card rewards use the hero icon atlas and a border named from the card ID. Every other type
	/// uses the item atlas with a fixed "border" sprite, and a type outside the switch leaves the
	/// icon name empty.
	/// </summary>
	private void SetNextReward(C_RewardItem item)
	{
		if (item.Type == REWARD_ITEM_TYPE.Card)
		{
			this.AI_RewardBorder.atlas = UIStage.instance.heroIconAtlas;
			this.AI_RewardIcon.atlas = UIStage.instance.heroIconAtlas;
			this.AI_RewardBorder.spriteName = DataProcessing.GetCardBorderName(item.ID);
			this.AI_RewardIcon.spriteName = DataProcessing.GetCardIcon(item.ID);
			this.AI_RewardIcon.MakePixelPerfect();
		}
		else
		{
			this.AI_RewardBorder.atlas = UIStage.instance.itemAtlas;
			this.AI_RewardIcon.atlas = UIStage.instance.itemAtlas;
			string spriteName = string.Empty;
			switch (item.Type)
			{
			case REWARD_ITEM_TYPE.Item:
				spriteName = ItemConfig.ItemDict[item.ID].Icon;
				break;
			case REWARD_ITEM_TYPE.Gold:
				spriteName = "gold";
				break;
			case REWARD_ITEM_TYPE.Crystal:
				spriteName = "crystal";
				break;
			case REWARD_ITEM_TYPE.Diamond:
				spriteName = "diamond";
				break;
			}
			this.AI_RewardBorder.spriteName = "border";
			this.AI_RewardIcon.spriteName = spriteName;
			this.AI_RewardIcon.MakePixelPerfect();
		}
		this.AI_RewardNum.text = item.Num.ToString();
	}

	private void SetGetReward(bool canGet)
	{
		if (canGet)
		{
			this.AI_HightLight.SetActive(true);
			this.AI_GetRewardPart.SetActive(true);
			this.AI_NoRewardPart.SetActive(false);
		}
		else
		{
			this.AI_HightLight.SetActive(false);
			this.AI_GetRewardPart.SetActive(false);
			this.AI_NoRewardPart.SetActive(true);
		}
	}

	private void SetEventRank(int rank)
	{
		this.AI_Rank.text = rank.ToString();
	}

	private void SetEventScoreRank(int rank, long score, int leftScore)
	{
		this.AI_Score.text = score.ToString();
		this.AI_Rank.text = rank.ToString();
		this.SetLeftScore(leftScore);
	}

	/// <summary>
	/// A leftScore of 0 or less means the reward can be claimed. For example, 150 shows "150" with
	/// the no-reward part, while 0 shows the claim part and highlight and leaves AI_NextScore
	/// unchanged.
	/// </summary>
	private void SetLeftScore(int leftScore)
	{
		if (leftScore > 0)
		{
			this.AI_NextScore.text = leftScore.ToString();
			this.SetGetReward(false);
		}
		else
		{
			this.SetGetReward(true);
		}
	}

	private void SetEventOtherRank(int rank)
	{
		this.AI_OtherRank.text = rank.ToString();
	}

	/// <summary>
	/// Raidpvp reuses text 70 with Scuffle; an unlisted type gives an empty tip.
	/// </summary>
	private string GetOtherRankTips(ACTIVITY_TYPE eventType)
	{
		switch (eventType)
		{
		case ACTIVITY_TYPE.Endless:
			return ScriptConfig.GetText(67);
		case ACTIVITY_TYPE.Scuffle:
			return ScriptConfig.GetText(70);
		case ACTIVITY_TYPE.Hegemony:
			return ScriptConfig.GetText(73);
		case ACTIVITY_TYPE.Treasure:
			return ScriptConfig.GetText(76);
		case ACTIVITY_TYPE.Raidboss:
			return ScriptConfig.GetText(79);
		case ACTIVITY_TYPE.Raidpvp:
			return ScriptConfig.GetText(70);
		}
		return string.Empty;
	}

	public void SetInit()
	{
		this.Init();
	}

	public void Reflash_EventRank(int rank)
	{
		this.SetEventRank(rank);
	}

	public void Reflash_EventScoreRank(int rank, long score, int leftScore)
	{
		this.SetEventScoreRank(rank, score, leftScore);
	}

	public void Reflash_EventOtherRank(int rank)
	{
		this.SetEventOtherRank(rank);
	}

	/// <summary>
	/// Swaps in the new reward and re-runs the claim check against the new remaining score.
	/// </summary>
	public void Reflash_EventReward(C_Reward reward, int leftScore)
	{
		this.SetNextReward(reward.Items[0]);
		this.SetLeftScore(leftScore);
	}
}
