/*
 * Shows the hegemony base score, the total score and an event multiplier. SetActivityScore stores
 * the statistic and then runs Init, which reads it.
 */
using UnityEngine;

public class M_HES_HegemonyScoreScript : MonoBehaviour 
{
	public UILabel AttackScore;
	public UILabel TotalScore;
	public UILabel ScoreX;

	C_HegemonyScoreStatistic mStatistic;

	void Start()
	{

	}
	
	void Init()
	{
		AttackScore.text = ScriptConfig.GetText(445, mStatistic.BaseScore);
		TotalScore.text = ScriptConfig.GetText(445, mStatistic.TotalScore);
		C_EventBriefInfo eventBriefInfo = GameData.instance.EventBriefInfo;
		// The multiplier line appears only when event info exists and ScoreX is above 1; otherwise
		// the label is cleared.
		if (eventBriefInfo != null && eventBriefInfo.ScoreX > 1)
		{
			ScoreX.text = ScriptConfig.GetText(446, eventBriefInfo.ScoreX);
		}
		else
		{
			ScoreX.text = string.Empty;
		}
	}

	void Update()
	{
		
	}

	public void SetActivityScore(C_HegemonyScoreStatistic statistic)
	{
		mStatistic = statistic;
		Init();
	}
}
