/*
 * Shows the player's standing in the current activity: score, rank, a second activity-specific
 * rank, and the next reward with the points still needed to reach it. SetInit reads
 * GameData.instance.EventBriefInfo once and fills every part. The Reflash_ methods later update
 * single parts from values passed in, without reading that data again. Score, rank and remaining
 * points go through SetEventScoreRank into SetLeftScore, which decides whether the claim part or
 * the not-yet part is shown. The first item of a reward feeds SetNextReward, which picks the atlas
 * and sprite. The Inspector-assigned fields are used without null checks.
 */
using UnityEngine;

public class ActivityInfoPanel : MonoBehaviour {

    public UILabel AI_Score;          // 积分
    public UILabel AI_Rank;           // 排名
    public UILabel AI_OtherRankTips;  // 积分排名
    public UILabel AI_OtherRank;      // 积分排名
    public UILabel AI_NextScore;      // 下一个奖励需要积分

    /// <summary>
    /// SetGetReward shows this part together with AI_HightLight and keeps it and AI_NoRewardPart
    /// mutually exclusive; the waiting state hides both.
    /// </summary>
    public GameObject AI_GetRewardPart;
    public GameObject AI_NoRewardPart;

    public GameObject AI_RewardBtn;
    public UISprite AI_RewardBorder;
    public UISprite AI_RewardIcon;
    public UILabel AI_RewardNum;

    public GameObject AI_HightLight;


    void Start ()
    {
	    
	}

    void Init()
    {
        C_EventBriefInfo briefInfo = GameData.instance.EventBriefInfo;

        // In the waiting state only score and rank are written. The reward button and both reward
        // parts are hidden, and the other-rank and next-score labels keep whatever text they
        // already had.
        if (briefInfo.EventStatus == ACTIVITY_STATE.StatusWait)
        {
            AI_Score.text = briefInfo.Score.ToString();
            AI_Rank.text = briefInfo.Rank.ToString();
            AI_RewardBtn.SetActive(false);
            AI_GetRewardPart.SetActive(false);
            AI_NoRewardPart.SetActive(false);
            return;
        }

        SetEventScoreRank(briefInfo.Rank, briefInfo.Score, briefInfo.NextRewardScoreLeft);

        AI_OtherRankTips.text = GetOtherRankTips(briefInfo.EventType);

        // A rank of 0 or below is not printed; a configured text is shown in its place.
        if (briefInfo.OtherRank > 0)
        {
            AI_OtherRank.text = briefInfo.OtherRank.ToString();
        }
        else
        {
            AI_OtherRank.text = ScriptConfig.GetText(82);
        }
        
        C_RewardItem item = null;

        // Only the first reward item is displayed; an empty item list passes null, which hides the
        // reward button.
        if(briefInfo.NextReward.Items.Count > 0)
        {
            item = briefInfo.NextReward.Items[0];
        }

        SetNextReward(item);
    }

    // -------------------------------------------------------------- //
    // ------------------- C_RewardItem 显示刷新 -------------------- //
    #region -- C_RewardItem 显示刷新

    void SetNextReward(C_RewardItem item)
    {
        if (item == null)
        {
            AI_RewardBtn.SetActive(false);
            return;
        }

        AI_RewardBtn.SetActive(true);

        // Card rewards take their border and icon from the hero atlas by card ID; every other type
        // uses the item atlas with the fixed "border" sprite.
        if (item.Type == REWARD_ITEM_TYPE.Card)
        {
            AI_RewardBorder.atlas = UIMain.instance.heroIconAtlas;
            AI_RewardIcon.atlas = UIMain.instance.heroIconAtlas;
            AI_RewardBorder.spriteName = DataProcessing.GetCardBorderName(item.ID);
            AI_RewardIcon.spriteName = DataProcessing.GetCardIcon(item.ID);
            AI_RewardIcon.MakePixelPerfect();
        }
        else
        {
            AI_RewardBorder.atlas = UIMain.instance.itemAtlas;
            AI_RewardIcon.atlas = UIMain.instance.itemAtlas;

            string iconName = string.Empty;

            // Only Item looks its icon up by ID in ItemConfig; Gold, Crystal and Diamond use fixed
            // sprite names, and any other type leaves iconName as it was initialised.
            switch(item.Type)
            {
                case REWARD_ITEM_TYPE.Item:
                    iconName = ItemConfig.ItemDict[item.ID].Icon; 
                    break;

                case REWARD_ITEM_TYPE.Gold:
                    iconName = "gold";
                    break;

                case REWARD_ITEM_TYPE.Crystal:
                    iconName = "crystal";
                    break;

                case REWARD_ITEM_TYPE.Diamond:
                    iconName = "diamond";
                    break;
            }

            AI_RewardBorder.spriteName = "border";
            AI_RewardIcon.spriteName = iconName;
            AI_RewardIcon.MakePixelPerfect();
        }

        AI_RewardNum.text = item.Num.ToString();
    }

    void SetGetReward(bool canGet)
    {
        if(canGet)
        {
            AI_HightLight.SetActive(true);
            AI_GetRewardPart.SetActive(true);
            AI_NoRewardPart.SetActive(false);
        }
        else
        {
            AI_HightLight.SetActive(false);
            AI_GetRewardPart.SetActive(false);
            AI_NoRewardPart.SetActive(true);
        }
    }

    void SetEventRank(int rank)
    {
        AI_Rank.text = rank.ToString();
    }

    void SetEventScoreRank(int rank, long score, int leftScore)
    {
        AI_Score.text = score.ToString();
        AI_Rank.text = rank.ToString();

        SetLeftScore(leftScore);
    }

    void SetLeftScore(int leftScore)
    {
        // A positive remainder means the next reward is not reached yet: 150 writes "150" and
        // shows the not-yet part. A remainder of 0 or less shows the claim part and leaves the
        // next-score label unchanged.
        if (leftScore > 0)
        {
            AI_NextScore.text = leftScore.ToString();

            SetGetReward(false);
        }
        else
        {
            SetGetReward(true);
        }
    }

    void SetEventOtherRank(int rank)
    {
        AI_OtherRank.text = rank.ToString();
    }

    #endregion

    // -------------------------------------------------------------- //
    // ------------------------ 积分排名提示 ------------------------- //
    #region  积分 排名 提示

    string GetOtherRankTips(ACTIVITY_TYPE eventType)
    {
        // Maps the activity type to the caption of the second rank line; Raidpvp reuses the
        // Scuffle text, and an unlisted type returns an empty string. ActivityRankPanel uses the
        // same text ids for its tab labels.
        switch(eventType)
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

    #endregion

    // -------------------------------------------------------------- //
    // ------------------- 公 共 接 口 -------------------- //
    #region -- 公 共 接 口

    // 初始化设置
    public void SetInit()
    {
        Init();
    }
  
    // 事件排名
    public void Reflash_EventRank(int rank)
    {
        SetEventRank(rank);
    }

    // 事件积分排名
    public void Reflash_EventScoreRank(int rank, long score, int leftScore)
    {
        SetEventScoreRank(rank, score, leftScore);
    }

    // 事件积分排名
    public void Reflash_EventOtherRank(int rank)
    {
        SetEventOtherRank(rank);
    }

    // 刷新显示奖励
    public void Reflash_EventReward(C_Reward reward, int leftScore)
    {
        // Mirrors the end of Init: the first reward item or null, then the remaining points decide
        // which reward part shows. The score and rank labels are left as they are.
        C_RewardItem item = null;
        if (reward.Items.Count > 0)
        {
            item = reward.Items[0];
        }

        SetNextReward(item);

        SetLeftScore(leftScore);
    }



    #endregion
    // ===============================================================
}
