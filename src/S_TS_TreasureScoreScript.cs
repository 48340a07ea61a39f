/*
 * Fills four score labels from a treasure score statistic. Base and total scores are shown as
 * integers and the multiplier as eventX divided by 100 to two decimals. The fourth label has text
 * only while the current event's ScoreX is above 1.
 */
using UnityEngine;

public class S_TS_TreasureScoreScript : MonoBehaviour
{
	[SerializeField]
	public UILabel baseScoreLabel;

	[SerializeField]
	public UILabel multiplierLabel1;

	[SerializeField]
	public UILabel totalScoreLabel;

	[SerializeField]
	public UILabel scoreXLabel;

	public S_TS_TreasureScoreScript()
	{
	}

	public void SetActivityScore(C_TreasureScoreStatistic inputStatistics)
	{
		this.baseScoreLabel.text = inputStatistics.baseScore.ToString();
		this.totalScoreLabel.text = inputStatistics.totalScore.ToString();
		// eventX is in hundredths: 150 gives "x 1.50".
		this.multiplierLabel1.text = string.Concat("x ", ((float)inputStatistics.eventX / 100f).ToString("F2"));
		C_EventBriefInfo eventBriefInfo = GameData.instance.EventBriefInfo;
		// Missing event info, or a ScoreX of 1 or less, leaves the label empty.
		if (eventBriefInfo == null || eventBriefInfo.ScoreX <= 1)
		{
			this.scoreXLabel.text = string.Empty;
		}
		else
		{
			this.scoreXLabel.text = ScriptConfig.GetText(0x1be, new object[] { eventBriefInfo.ScoreX });
		}
	}
}
