/*
 * Fills the raid-boss score breakdown from a C_RaidbossScoreStatistic handed to SetActivityScore.
 * Init writes the damage, attack and total scores. It then fills three attack rows: the friend or
 * comrade bonus, the combo and the MVP. Last it shows an event score multiplier taken from
 * GameData.instance. Multipliers are stored as integers in hundredths and shown with two decimals.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class S_BS_BossScoreScript : MonoBehaviour
{
	/// <summary>
	/// One row of the attack breakdown: its root object, caption label and multiplier label.
	/// </summary>
	[Serializable]
	public class ATTACK_ITEM
	{
		public GameObject Go;
		public UILabel AttackTip;
		public UILabel AttackPct;
	}

	public GameObject BgPart;
	public GameObject HurtPart;
	public GameObject AttackPart;
	public GameObject TotalPart;

	public GameObject FuncBg;

	public UILabel HurtScore;
	public UILabel AttackScore;
	public UILabel TotalScore;

	/// <summary>
	/// Init reads rows 0, 1 and 2 (bonus, combo, MVP), so the list needs at least three entries.
	/// </summary>
	public List<ATTACK_ITEM> AttackItemList;

	public UILabel ScoreX;

	private C_RaidbossScoreStatistic mStatistic;

	void Start()
	{
	}

	private void Init()
	{
		HurtScore.text = ScriptConfig.GetText(445, mStatistic.DamageScore);
		TotalScore.text = ScriptConfig.GetText(445, mStatistic.TotalScore);
		AttackScore.text = ScriptConfig.GetText(445, mStatistic.AttackScore);

		ATTACK_ITEM attack_item = null;
		if (mStatistic.AttackScore > 0)
		{
			bool need_show_x = false;
			attack_item = AttackItemList[0];
			// The friend bonus takes priority over the comrade bonus when both are set.
			if (mStatistic.FriendX > 0)
			{
				need_show_x = true;
				attack_item.AttackTip.text = ScriptConfig.GetText(472);
			}
			else if (mStatistic.ComradeX > 0)
			{
				need_show_x = true;
				attack_item.AttackTip.text = ScriptConfig.GetText(473);
			}

			if (need_show_x)
			{
				// A stored value of 150 shows as "x 1.50".
				attack_item.AttackPct.text = "x " + ((mStatistic.FriendX > 0 ? mStatistic.FriendX : mStatistic.ComradeX) / 100f).ToString("F2");
			}
			else
			{
				// With neither bonus, row 0 keeps the friend caption and shows a dash.
				attack_item.AttackTip.text = ScriptConfig.GetText(472);
				attack_item.AttackPct.text = "-";
			}

			attack_item = AttackItemList[1];
			attack_item.AttackTip.text = ScriptConfig.GetText(449, mStatistic.ComboNum);
			attack_item.AttackPct.text = "x " + (mStatistic.ComboX / 100f).ToString("F2");

			attack_item = AttackItemList[2];
			// The MVP row is shown only with a positive multiplier. An MvpNum outside 1 to 3
			// leaves the caption it had before.
			if (mStatistic.MvpX > 0)
			{
				attack_item.Go.SetActive(true);
				switch (mStatistic.MvpNum)
				{
					case 1:
						attack_item.AttackTip.text = ScriptConfig.GetText(375);
						break;
					case 2:
						attack_item.AttackTip.text = ScriptConfig.GetText(376);
						break;
					case 3:
						attack_item.AttackTip.text = ScriptConfig.GetText(377);
						break;
				}
				attack_item.AttackPct.text = "x " + (mStatistic.MvpX / 100f).ToString("F2");
			}
			else
			{
				attack_item.Go.SetActive(false);
			}
		}
		else
		{
			// With no attack score, rows 0 and 1 show dashes and the MVP row is hidden.
			attack_item = AttackItemList[0];
			attack_item.AttackTip.text = ScriptConfig.GetText(472);
			attack_item.AttackPct.text = "-";
			attack_item = AttackItemList[1];
			attack_item.AttackTip.text = ScriptConfig.GetText(473);
			attack_item.AttackPct.text = "-";
			attack_item = AttackItemList[2];
			attack_item.Go.SetActive(false);
		}

		C_EventBriefInfo event_info = GameData.instance.EventBriefInfo;
		// The event line is shown only when event info exists and its ScoreX is above 1; otherwise
		// the label is cleared.
		if (event_info != null && event_info.ScoreX > 1)
		{
			ScoreX.text = ScriptConfig.GetText(446, event_info.ScoreX);
		}
		else
		{
			ScoreX.text = string.Empty;
		}
	}

	void Update()
	{
	}

	#region public function

	/// <summary>
	/// Stores the statistic and refreshes every label at once.
	/// </summary>
	public void SetActivityScore(C_RaidbossScoreStatistic statistic)
	{
		mStatistic = statistic;
		Init();
	}

	#endregion
}
