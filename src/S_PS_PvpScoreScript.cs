/*
 * Fills the PVP score result labels from a C_RaidpvpScoreStatistic. SetActivityScore stores the
 * statistic and then runs Init, which reads only the stored copy, so the statistic must be set
 * first.
 */
using UnityEngine;

public class S_PS_PvpScoreScript : MonoBehaviour
{
    public UILabel AttackScore;
    public UILabel AttackTip;
    public UILabel AttackPct;
    public UILabel AttackTip_GroupX;
    public UILabel AttackPct_GroupX;
    public UILabel TotalScore;
    public UILabel ScoreX;

    private C_RaidpvpScoreStatistic mStatistic;

    void Start()
    {
    }

    private void Init()
    {
        Debug.LogWarning("mStatistic CN = " + mStatistic.ComboNum + " CX = " + mStatistic.ComboX + " GX = " + mStatistic.groupX + " TS = " + mStatistic.TotalScore);

        AttackScore.text = ScriptConfig.GetText(445, mStatistic.Score);
        TotalScore.text = ScriptConfig.GetText(445, mStatistic.TotalScore);
        AttackTip.text = ScriptConfig.GetText(449, mStatistic.ComboNum);
        // Multipliers arrive in hundredths and show with two decimals, e.g. ComboX 150 displays x
        // 1.50.
        AttackPct.text = "x " + (mStatistic.ComboX / 100f).ToString("F2");
        AttackTip_GroupX.text = "段位獎勵";
        AttackPct_GroupX.text = "x " + (mStatistic.groupX / 100f).ToString("F2");

        C_EventBriefInfo activityData = GameData.instance.EventBriefInfo;

        // The event multiplier line appears only when event data exists with ScoreX above 1;
        // otherwise it is blanked.
        if (activityData != null && activityData.ScoreX > 1)
        {
            ScoreX.text = ScriptConfig.GetText(446, activityData.ScoreX);
        }
        else
        {
            ScoreX.text = string.Empty;
        }
    }

    void Update()
    {

    }

    public void SetActivityScore(C_RaidpvpScoreStatistic statistic)
    {
        mStatistic = statistic;

        Init();
    }
}
