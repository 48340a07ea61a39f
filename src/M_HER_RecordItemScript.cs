/*
 * Fills one row of the hegemony attack record list from a record. It shows the attacker name, an
 * action word chosen by attack type, a line with the loss or a defense-success text, and a coarse
 * elapsed time measured against the game clock.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_HER_RecordItemScript : MonoBehaviour 
{
	public UILabel Name;
	public UILabel Score;
	public UILabel Time;
	public UILabel Tips1;
	// Use this for initialization
	void Start()
	{

	}

	public void Init(C_HegemonyAttackRecord record)
	{

		Name.text = record.AttackerName;
		Tips1.text = GetTips1Str(record.AttackType);
		Score.text = GetScoreStr(record);
		Time.text = GetRecordTime(record.AttackTime);
	}
	
	string GetTips1Str(int type)
	{
		switch (type)
		{
		case 1:
			return ScriptConfig.GetText(437);//掠夺了
		case 2:
			return ScriptConfig.GetText(500);//扣除了
		case 3:
			return ScriptConfig.GetText(438);//占领了
		default:
			// Attack types other than 1 to 3 show no action text.
			return string.Empty;
		}
	}

	string GetScoreStr(C_HegemonyAttackRecord record)
	{
		// A Result of 2 returns the defense-success text whatever the attack type.
		if (record.Result == 2)
			return ScriptConfig.GetText(439);//您防守成功
		string str = string.Empty;
		switch (record.AttackType)
		{
		case 1:
		case 2:
			str = ScriptConfig.GetText(440);
			break;
		case 3:
			str = ScriptConfig.GetText(402);//领地分数
			break;
		}
		// Text 441 is filled with the lost value and a unit chosen by attack type. For unknown
		// types the unit is empty.
		return ScriptConfig.GetText(441, new List<string> {record.LoseValue.ToString(), str});
	}

	string GetRecordTime(long time)
	{
		// Milliseconds since the attack become seconds. 60 s or less gives text 442; 90 s gives 1
		// minute; 7200 s gives 120 minutes, so hour 2.
		int sec = (int)((GameTimeManager.instance.Local_MS - time) / 1000);
		if (sec <= 60)
		{
			return ScriptConfig.GetText(442);
		}
		int min = sec / 60;
		if (min <= 60)
		{
			return ScriptConfig.GetText(443, min);
		}
		int hour = min / 60;
		return ScriptConfig.GetText(444, hour);
	}
}
