/*
 * Fills the hegemony score panel from the statistic passed to SetActivityScore: base and total
 * scores, an optional beat-bonus row and a score multiplier line.
 */
using UnityEngine;

public class S_HS_HegemonyScoreScript : MonoBehaviour {

	public UILabel AttackScore;

	public GameObject BeatItem;

	public UILabel BeatTips;

	public UILabel BeatScore;

	public UILabel TotalScore;

	public UILabel ScoreX;

	private C_HegemonyScoreStatistic mStatistic;

	// Use this for initialization
	void Start () {
	
	}

	private void Init()
	{
		AttackScore.text = ScriptConfig.GetText(445, mStatistic.BaseScore);

		TotalScore.text = ScriptConfig.GetText(445, mStatistic.TotalScore);

		if (mStatistic.BeatScore > 0)
		{
			BeatItem.SetActive(true);
			// Groups beat levels in fives: levels 1–5 give id 1 and levels 6–10 give id 2, so
			// level 7 gives (7-1)/5+1 = 2.
			int nobillityId = (mStatistic.BeatLevel-1)/5 + 1;
			BeatTips.text = ScriptConfig.GetText(458, DataProcessing.GetHegemonyNobilityName(nobillityId));
			BeatScore.text = ScriptConfig.GetText(445, mStatistic.BeatScore);
		}
		else
		{
			BeatItem.SetActive(false);
		}

		C_EventBriefInfo briefInfo = GameData.instance.EventBriefInfo;
		// The multiplier line is shown only when the value is above 1. Otherwise it is blanked,
		// including when there is no event info.
		if (briefInfo != null && briefInfo.ScoreX > 1)
		{
			ScoreX.text = ScriptConfig.GetText(446, briefInfo.ScoreX);
		}
		else
		{
			ScoreX.text = string.Empty;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetActivityScore(C_HegemonyScoreStatistic statistic)
	{
		mStatistic = statistic;
		Init();
	}
}
