/*
 * Shows the current event's summary card: type icon and name, a state text or live countdown, rank
 * and score, a highlight when no score is left to the next reward, and any score multiplier with
 * its expiry label. SetInit copies everything once from GameData.instance.EventBriefInfo; the
 * Reflash_ methods later patch rank, score or highlight without rereading it. Update redraws the
 * countdown only while the event is on.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_AW_ActivityWarScript : MonoBehaviour
{
	public UISprite AW_ActivityIcon;
	public UILabel AW_ActivityTime;
	public UILabel AW_ActivityName;
	public UILabel AW_ActivityRank;
	public UILabel AW_Score;
	public UILabel AW_ScoreX;
	public UILabel AW_ScoreX_EndTime;
	public GameObject AW_HightLight;

	/// <summary>
	/// Update reads this snapshot's EventStatus every frame, so SetInit must run before the first
	/// Update.
	/// </summary>
	private C_EventBriefInfo mAcitivtyInfo;
	private long mEndTime; 
	/// <summary>
	/// Last minute count written to the label; starting at -1, below any computed value, forces the
	/// first write.
	/// </summary>
	private int mLeftMinutes = -1;

	void Start()
	{

	}
	
    private void Init()
    {
        mAcitivtyInfo = GameData.instance.EventBriefInfo;

        mEndTime = mAcitivtyInfo.EventEndTime;
        SetActivityInfo(mAcitivtyInfo.EventType, mAcitivtyInfo.EventName);
        SetAcitivytState(mAcitivtyInfo.EventStatus);
        SetActivityScoreRank(mAcitivtyInfo.Rank, mAcitivtyInfo.Score, mAcitivtyInfo.NextRewardScoreLeft);

        SetActivityScoreX(mAcitivtyInfo.ScoreX, mAcitivtyInfo.ScoreXEndTime);
    }

	void Update()
	{
		switch (mAcitivtyInfo.EventStatus)
		{
			case ACTIVITY_STATE.StatusOn:
				SetActivityTime();
				break;
		}
	}

	/// <summary>
	/// Ended and reward-sent states show fixed texts 425 and 426; any other state besides StatusOn
	/// leaves the label as it was.
	/// </summary>
	private void SetAcitivytState(ACTIVITY_STATE state)
	{
		switch (state)
		{
		case ACTIVITY_STATE.StatusEnd:
			AW_ActivityTime.text = ScriptConfig.GetText(425);
			break;
		case ACTIVITY_STATE.StatusRewardSent:
			AW_ActivityTime.text = ScriptConfig.GetText(426);
			break;
		case ACTIVITY_STATE.StatusOn:
			SetActivityTime();
			break;
		}
	}

    private void SetActivityInfo(ACTIVITY_TYPE activityType, string activityName)
    {
        string spriteName = string.Empty;

        switch (activityType)
        {
            case ACTIVITY_TYPE.Endless:

                spriteName = "endless_icon";
                break;
            case ACTIVITY_TYPE.Scuffle:

                spriteName = "scuffle_icon";
                break;
            case ACTIVITY_TYPE.Hegemony:

                spriteName = "hegemony_icon";
                break;
			case ACTIVITY_TYPE.Treasure:
				
				spriteName = "treasure_icon";
				break;
			case ACTIVITY_TYPE.Raidboss:
				
				spriteName = "boss_icon";
				break;
			case ACTIVITY_TYPE.Raidpvp:
				
				spriteName = "pvp_icon";
				break;
        }

        // An event type not matched above leaves the sprite name empty.
        AW_ActivityIcon.spriteName = spriteName;
        AW_ActivityIcon.MakePixelPerfect();
        AW_ActivityName.text = activityName;
    }

    private void SetActivityScoreRank(int rank, long score,int leftScore)
    {
        AW_ActivityRank.text = rank.ToString();
        AW_Score.text = score.ToString();
        SetLeftScore(leftScore);
    }

    private void SetActivityRank(int rank)
    {
        AW_ActivityRank.text = rank.ToString();
    }

	private void SetLeftScore(int leftScore)
	{
		// The highlight shows once the score still needed for the next reward is zero or less.
		AW_HightLight.SetActive(leftScore <= 0);
	}
	
	/// <summary>
	/// A multiplier above 1 shows text 427 with the factor and registers the end-time label with
	/// UIMain as a self-updating countdown. Otherwise an end time of 0 hides and clears both labels
	/// and disables any SelfUpdateTimeLabel on the end-time label, while a nonzero end time shows
	/// text 533 and still counts down.
	/// </summary>
	private void SetActivityScoreX(int scoreX, long scoreXEndTime)
	{
		if (scoreX > 1)
		{
			AW_ScoreX.gameObject.SetActive(true);
			AW_ScoreX_EndTime.gameObject.SetActive(true);
			
			AW_ScoreX.text = ScriptConfig.GetText(427,scoreX);
			UIMain.instance.AddSelfUpdateTimeLabel(AW_ScoreX_EndTime, scoreXEndTime, SelfUpdateTimeLabel.TimeFormatType.StoreItem);
		}
		else
		{
			if (scoreXEndTime == 0)
			{
				AW_ScoreX.gameObject.SetActive(false);
				AW_ScoreX_EndTime.gameObject.SetActive(false);
				
				AW_ScoreX.text = string.Empty;
				AW_ScoreX_EndTime.text = string.Empty;
				SelfUpdateTimeLabel selfUpdateLabel = AW_ScoreX_EndTime.GetComponent<SelfUpdateTimeLabel>();
				if (selfUpdateLabel != null)
				{
					selfUpdateLabel.enabled = false;
				}
			}
			else
			{
				AW_ScoreX.gameObject.SetActive(true);
				AW_ScoreX_EndTime.gameObject.SetActive(true);
				
				AW_ScoreX.text = ScriptConfig.GetText(533);
				UIMain.instance.AddSelfUpdateTimeLabel(AW_ScoreX_EndTime, scoreXEndTime, SelfUpdateTimeLabel.TimeFormatType.StoreItem);
			}
		}
	}

	/// <summary>
	/// Minutes left are rounded up, e.g. 90,500 ms gives ceil(1.508) = 2, and become 0 once local
	/// time reaches the end; the label is rewritten only when that count changes.
	/// </summary>
	private void SetActivityTime()
	{
		int leftMin = 0;
		if (GameTimeManager.instance.Local_MS < mEndTime)
		{
			leftMin = Mathf.CeilToInt((mEndTime - GameTimeManager.instance.Local_MS) / (1000.0f*60));
		}

		if (mLeftMinutes != leftMin)
		{
			mLeftMinutes = leftMin;
			AW_ActivityTime.text = SetActivityTime(mLeftMinutes);
		}
	}

	/// <summary>
	/// A day or more shows days plus the rest in hours rounded up, e.g. 1,500 minutes gives 1 and 1
	/// via text 212; under a day but at least an hour, 125 gives 2 hours and 5 minutes via 213;
	/// below an hour the minutes go through 214.
	/// </summary>
	private string SetActivityTime(int leftMin)
	{
		string activityTime = string.Empty;

		int day = leftMin / (60*24);

		if ( day > 0)
		{

			int hour = Mathf.CeilToInt((leftMin % (60*24)) / 60.0f);
			List<string> stringList = new List<string>(){day.ToString(), hour.ToString()};
			activityTime = ScriptConfig.GetText(212, stringList);
		}
		else
		{
			int hour = leftMin / 60;
			if (hour > 0)
			{
				int m = leftMin % 60;
				List<string> stringList = new List<string>(){hour.ToString(), m.ToString()};
				activityTime = ScriptConfig.GetText(213, stringList);
			}
			else
			{
				if (leftMin < 0)
				{
					leftMin = 0;
				}
				activityTime = ScriptConfig.GetText(214, leftMin.ToString());
			}
		}

		return activityTime;
	}

    public void SetInit()
    {
        Init();
    }

    public void Reflash_EventRank(int rank)
    {
        SetActivityRank(rank);
    }

    public void Reflash_EventScoreRank(int rank, long score, int leftScore)
    {
        SetActivityScoreRank(rank, score, leftScore);
    }

    public void Reflash_EventLeftScore(int leftScore)
    {
        SetLeftScore(leftScore);
    }
}
