/*
 * Fills the endless-mode score breakdown from a type and a C_EndlessScoreStatistic passed to
 * SetActivityScore. Init writes the caption, the base and total scores and the multipliers, which
 * are stored in hundredths. It also writes the event score multiplier taken from
 * GameData.instance.
 */
using UnityEngine;

public class S_ES_EndlessScoreScript : MonoBehaviour
{
	public UILabel AttackTips;
	public UILabel AttackScore;

	public GameObject AttackItem;
	public UILabel AttackPct1;
	public UILabel AttackPct2;
	public UILabel AttackPct3;

	public UILabel TotalScore;

	public UILabel ScoreX;

	private int mType;
	private C_EndlessScoreStatistic mStatistic;

	void Start()
	{
	}

	private void Init()
	{
		// Type 1 selects one caption; any other type selects the other.
		if (mType == 1)
		{
			AttackTips.text = ScriptConfig.GetText(447);
		}
		else
		{
			AttackTips.text = ScriptConfig.GetText(448);
		}

		AttackScore.text = ScriptConfig.GetText(445, mStatistic.BaseScore);
		TotalScore.text = ScriptConfig.GetText(445, mStatistic.TotalScore);
		// A stored value of 125 shows as "x 1.25".
		AttackPct1.text = "x " + (mStatistic.DifficultyX/100f).ToString("F2");
		AttackPct2.text = "x " + (mStatistic.EventX / 100f).ToString("F2");
		// The completion row is hidden at 100 or below, which is a multiplier of at most x 1.00.
		if (mStatistic.CompleteX <= 100)
		{
			AttackItem.SetActive(false);
		}
		else
		{
			AttackItem.SetActive(true);
			AttackPct3.text = "x " + (mStatistic.CompleteX / 100f).ToString("F2");
		}

		C_EventBriefInfo event_info = GameData.instance.EventBriefInfo;
		// The event line is shown only when event info exists and its ScoreX is above 1.
		if (event_info != null && event_info.ScoreX > 1)
		{
			ScoreX.text = ScriptConfig.GetText(446, event_info.ScoreX);
		}
		else
		{
			ScoreX.text = string.Empty;
		}
	}

	public void SetActivityScore(int type, C_EndlessScoreStatistic statistic)
	{
		mType = type;
		mStatistic = statistic;
		Init();
	}
}
