/*
 * Shows the current event's card: an icon by event type, the name, rank, score, a status text or
 * countdown, and a score multiplier line. SetInit copies GameData's brief event info into
 * mAcitivtyInfo and enables the component. While that info reports StatusOn, Update recomputes the
 * countdown each frame but rewrites the label only when the whole-minute count changes. Update
 * reads mAcitivtyInfo directly, so SetInit must run before the component's first Update.
 */
using System.Collections.Generic;
using UnityEngine;

public class S_AW_ActivityWarScript : MonoBehaviour
{
	public UISprite AW_ActivityIcon;

	public UILabel AW_ActivityTime;

	public UILabel AW_ActivityName;

	public UILabel AW_ActivityRank;

	public UILabel AW_Score;

	public UILabel AW_ScoreX;

	public UILabel AW_ScoreX_EndTime;

	private C_EventBriefInfo mAcitivtyInfo;

	private long mEndTime;

	/// <summary>
	/// Starts at -1 so the first SetActivityTime call always writes the label, since the computed
	/// minutes are never negative.
	/// </summary>
	private int mLeftMinutes = -1;

	private void Start()
	{
	}

	private void Init()
	{
		base.enabled = true;
		this.mAcitivtyInfo = GameData.instance.EventBriefInfo;
		// The end time is compared with GameTimeManager's Local_MS and divided by 60000 to get
		// minutes, so it is in milliseconds.
		this.mEndTime = this.mAcitivtyInfo.EventEndTime;
		this.SetActivityInfo(this.mAcitivtyInfo.EventType, this.mAcitivtyInfo.EventName);
		this.SetAcitivytState(this.mAcitivtyInfo.EventStatus);
		this.SetActivityScoreRank(this.mAcitivtyInfo.Rank, this.mAcitivtyInfo.Score);
		this.SetActivityScoreX(this.mAcitivtyInfo.ScoreX, this.mAcitivtyInfo.ScoreXEndTime);
	}

	private void Update()
	{
		ACTIVITY_STATE eventStatus = this.mAcitivtyInfo.EventStatus;
		if (eventStatus == ACTIVITY_STATE.StatusOn)
		{
			this.SetActivityTime();
		}
	}

	private void SetAcitivytState(ACTIVITY_STATE state)
	{
		switch (state)
		{
		case ACTIVITY_STATE.StatusEnd:
			this.AW_ActivityTime.text = ScriptConfig.GetText(425);
			break;
		case ACTIVITY_STATE.StatusRewardSent:
			this.AW_ActivityTime.text = ScriptConfig.GetText(426);
			break;
		case ACTIVITY_STATE.StatusOn:
			this.SetActivityTime();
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
		this.AW_ActivityIcon.spriteName = spriteName;
		this.AW_ActivityIcon.MakePixelPerfect();
		this.AW_ActivityName.text = activityName;
	}

	private void SetActivityScoreRank(int rank, long score)
	{
		this.AW_ActivityRank.text = rank.ToString();
		this.AW_Score.text = score.ToString();
	}

	private void SetActivityRank(int rank)
	{
		this.AW_ActivityRank.text = rank.ToString();
	}

	/// <summary>
	/// A multiplier above 1 shows text 446 with the multiplier and a countdown to scoreXEndTime. A
	/// multiplier of 1 or less with end time 0 hides and clears both labels. Otherwise text 533 is
	/// shown with the countdown.
	/// </summary>
	private void SetActivityScoreX(int scoreX, long scoreXEndTime)
	{
		if (scoreX > 1)
		{
			this.AW_ScoreX.gameObject.SetActive(true);
			this.AW_ScoreX_EndTime.gameObject.SetActive(true);
			this.AW_ScoreX.text = ScriptConfig.GetText(446, new object[]
			{
				scoreX
			});
			UIMain.instance.AddSelfUpdateTimeLabel(this.AW_ScoreX_EndTime, scoreXEndTime, SelfUpdateTimeLabel.TimeFormatType.StoreItem);
		}
		else if (scoreXEndTime == 0L)
		{
			this.AW_ScoreX.gameObject.SetActive(false);
			this.AW_ScoreX_EndTime.gameObject.SetActive(false);
			this.AW_ScoreX.text = string.Empty;
			this.AW_ScoreX_EndTime.text = string.Empty;
			// Disables any SelfUpdateTimeLabel already on the label so it stops rewriting the text
			// just cleared.
			SelfUpdateTimeLabel component = this.AW_ScoreX_EndTime.GetComponent<SelfUpdateTimeLabel>();
			if (component != null)
			{
				component.enabled = false;
			}
		}
		else
		{
			this.AW_ScoreX.gameObject.SetActive(true);
			this.AW_ScoreX_EndTime.gameObject.SetActive(true);
			this.AW_ScoreX.text = ScriptConfig.GetText(533);
			UIMain.instance.AddSelfUpdateTimeLabel(this.AW_ScoreX_EndTime, scoreXEndTime, SelfUpdateTimeLabel.TimeFormatType.StoreItem);
		}
	}

	private void SetActivityTime()
	{
		int num = 0;
		if (GameTimeManager.instance.Local_MS < this.mEndTime)
		{
			// Remaining minutes round up: 90,001 ms left gives ceil(1.50002) = 2. Once the end
			// time passes, num stays 0.
			num = Mathf.CeilToInt((float)(this.mEndTime - GameTimeManager.instance.Local_MS) / 60000f);
		}
		if (this.mLeftMinutes != num)
		{
			this.mLeftMinutes = num;
			this.AW_ActivityTime.text = this.SetActivityTime(this.mLeftMinutes);
		}
	}

	/// <summary>
	/// Formats minutes as days and hours (text 212) from 1440 up, hours and minutes (text 213) from
	/// 60 up, and otherwise plain minutes (text 214). For example, 125 minutes gives 2 hours 5
	/// minutes.
	/// </summary>
	private string SetActivityTime(int leftMin)
	{
		string empty = string.Empty;
		int num = leftMin / 1440;
		if (num > 0)
		{
			// Leftover hours round up, so 1441 minutes shows 1 day 1 hour and 2880 shows 2 days 0
			// hours.
			int num2 = Mathf.CeilToInt((float)(leftMin % 1440) / 60f);
			List<string> list = new List<string>();
			list.Add(num.ToString());
			list.Add(num2.ToString());
			List<string> list2 = list;
			empty = ScriptConfig.GetText(212, list2);
		}
		else
		{
			int num3 = leftMin / 60;
			if (num3 > 0)
			{
				int num4 = leftMin % 60;
				List<string> list3 = new List<string>();
				list3.Add(num3.ToString());
				list3.Add(num4.ToString());
				List<string> list4 = list3;
				empty = ScriptConfig.GetText(213, list4);
			}
			else
			{
				int num5 = leftMin;
				if (num5 < 0)
				{
					// Negative input is clamped to 0 minutes.
					num5 = 0;
				}
				empty = ScriptConfig.GetText(214, num5.ToString());
			}
		}
		return empty;
	}

	public void SetInit()
	{
		this.Init();
	}

	public void Reflash_EventRank(int rank)
	{
		this.SetActivityRank(rank);
	}

	public void Reflash_EventScoreRank(int rank, long score)
	{
		this.SetActivityScoreRank(rank, score);
	}
}
