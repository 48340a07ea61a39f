/*
 * Tracks fixed hit points for tutorial heroes in two camps, keyed by slot, and applies heals and
 * damage to them. Init must run once before use: it seeds Camp_A slots 0 to 5 and Camp_B slots 1
 * and 4, and a second call would throw on duplicate keys. GetHealInfo and GetDamageInfo change the
 * stored HP, clamped to the range 0 to maxHP, and return a new TutorialHeroHP snapshot that holds
 * the requested, unclamped change, the max and the new HP. An unknown camp or slot gives null.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialHPManager
{
	private Dictionary<int, TutorialHeroHP> campAHeroHPDic= new Dictionary<int, TutorialHeroHP>();
	private Dictionary<int, TutorialHeroHP> campBHeroHPDic= new Dictionary<int, TutorialHeroHP>();

	public TutorialHPManager ()
	{
	}

	public void Init()
	{
		campAHeroHPDic.Add(0, new TutorialHeroHP(150000));
		campAHeroHPDic.Add(1, new TutorialHeroHP(100000));
		campAHeroHPDic.Add(2, new TutorialHeroHP(100000));
		campAHeroHPDic.Add(3, new TutorialHeroHP(100000));
		campAHeroHPDic.Add(4, new TutorialHeroHP(100000));
		campAHeroHPDic.Add(5, new TutorialHeroHP(100000));
		
		campBHeroHPDic.Add(1, new TutorialHeroHP(30000));
		campBHeroHPDic.Add(4, new TutorialHeroHP(300000));
	}
	
	/// <summary>
	/// The heal is capped at the missing HP. For example, Camp_A slot 0 at 140000 of 150000 healed
	/// by 20000 reports affactHP 20000 but gains only 10000 and ends at 150000.
	/// </summary>
	public TutorialHeroHP GetHealInfo(BATTLE_CAMP camp, int set, int healValue)
	{
		if(camp == BATTLE_CAMP.Camp_A)
		{
			if(campAHeroHPDic.ContainsKey(set))
			{
				TutorialHeroHP heroHP = new TutorialHeroHP();
				heroHP.affactHP = healValue;
				
				if(healValue > campAHeroHPDic[set].maxHP - campAHeroHPDic[set].recentHP)
					healValue = campAHeroHPDic[set].maxHP - campAHeroHPDic[set].recentHP;
				
				heroHP.maxHP = campAHeroHPDic[set].maxHP;
				campAHeroHPDic[set].recentHP += healValue;
				heroHP.recentHP = campAHeroHPDic[set].recentHP;
				
				return heroHP;
			}
		}
		else if(camp == BATTLE_CAMP.Camp_B)
		{
			if(campBHeroHPDic.ContainsKey(set))
			{
				TutorialHeroHP heroHP = new TutorialHeroHP();
				heroHP.affactHP = healValue;
				
				if(healValue > campBHeroHPDic[set].maxHP - campBHeroHPDic[set].recentHP)
					healValue = campBHeroHPDic[set].maxHP - campBHeroHPDic[set].recentHP;
				
				heroHP.maxHP = campBHeroHPDic[set].maxHP;
				campBHeroHPDic[set].recentHP += healValue;
				heroHP.recentHP = campBHeroHPDic[set].recentHP;
				
				return heroHP;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Damage is capped at the current HP, so HP never drops below zero. For example, 50000 damage
	/// to Camp_B slot 1 (30000 HP) reports affactHP -50000 and leaves 0.
	/// </summary>
	public TutorialHeroHP GetDamageInfo(BATTLE_CAMP camp, int set, int damage)
	{
		if(camp == BATTLE_CAMP.Camp_A)
		{
			if(campAHeroHPDic.ContainsKey(set))
			{
				TutorialHeroHP heroHP = new TutorialHeroHP();
				heroHP.affactHP = -damage;
				
				if(damage > campAHeroHPDic[set].recentHP)
					damage = campAHeroHPDic[set].recentHP;
				
				heroHP.maxHP = campAHeroHPDic[set].maxHP;
				campAHeroHPDic[set].recentHP -= damage;
				heroHP.recentHP = campAHeroHPDic[set].recentHP;
				
				return heroHP;
			}
		}
		else if(camp == BATTLE_CAMP.Camp_B)
		{
			if(campBHeroHPDic.ContainsKey(set))
			{
				TutorialHeroHP heroHP = new TutorialHeroHP();
				heroHP.affactHP = -damage;
				
				if(damage > campBHeroHPDic[set].recentHP)
					damage = campBHeroHPDic[set].recentHP;
				
				heroHP.maxHP = campBHeroHPDic[set].maxHP;
				campBHeroHPDic[set].recentHP -= damage;
				heroHP.recentHP = campBHeroHPDic[set].recentHP;
				
				return heroHP;
			}
		}
		
		return null;
	}
}

/// <summary>
/// The one-argument constructor starts a hero at full HP; the empty one leaves every field at 0 and
/// is used for result snapshots.
/// </summary>
public class TutorialHeroHP
{
	public int recentHP;
	public int maxHP;
	public int affactHP;

	public TutorialHeroHP (int inputMaxHP)
	{
		recentHP = inputMaxHP;
		maxHP = inputMaxHP;
	}
	public TutorialHeroHP ()
	{
	}
}
