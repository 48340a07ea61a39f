/*
 * Fills an attack panel for one hegemony opponent and sends the attack request to the server.
 * SetInit stores the opponent and runs Init, which shows the opponent's name, level, card icon,
 * nobility rank and rewards, draws the player's energy pips, marks the three formation slots
 * usable or not, and selects one of them. The lineup and attack buttons reach SetSelectedLineup
 * and SetAttackType. An attack goes out at once when energy covers its cost; otherwise the horn
 * panel opens and later calls UseHornAction with an item id. SetInit must run before any button,
 * since the attack path reads mOpponent and mPlayerInfo.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_HEA_HegemonyAttackScript : MonoBehaviour 
{
	public UILabel HEA_Name;
	public UILabel HEA_Level;
	public UILabel HEA_NoLevel;
	public UISprite HEA_Icon;
	public UISprite HEA_Broder;
	public UISprite HEA_Nobility;
	public UILabel HEA_GetValue1;
	public UILabel HEA_GetValue2;
	public UILabel HEA_GetValue3;
	public List<UISprite> HEA_Energy1;
	public List<UISprite> HEA_Energy2;
	public List<UISprite> HEA_Energy3;
	/// <summary>
	/// Indexed by formation ID minus one, so Init needs at least three entries when formations 1 to
	/// 3 exist.
	/// </summary>
	public List<LINEUP_ITEM> LineupItemList;

	private C_PlayerInfo mPlayerInfo;
	private C_HegemonyOpponent mOpponent;
	/// <summary>
	/// 0 means nothing is selected. Init resets it to 0 so that the SetSelectedLineup call at its
	/// end is not skipped by that method's same-ID check.
	/// </summary>
	private int mSelectedFormationID;
	private int mAttackType;
	/// <summary>
	/// Energy costs for attack types 1, 2 and 3, checked in SetAttackType.
	/// </summary>
	private int ATTACK_1_ENERGY = 1;
	private int ATTACK_2_ENERGY = 3;
	private int ATTACK_3_ENERGY = 3;

	[System.Serializable]
	public class LINEUP_ITEM
	{
		[HideInInspector]
		public bool isEffective;
		public Collider Collider;
		public UISprite Lineup;
		public UISprite LineupBg;
	}

	void Start()
	{

	}

	void Init()
	{
		HEA_Name.text = mOpponent.PlayerName;
		HEA_Level.text = mOpponent.PlayerLevel.ToString();
		
		HeroConfig.HERO hegemonyOpponentCardTableRow = HeroConfig.HeroDict[mOpponent.PlayerIcon];
		HEA_Icon.spriteName = hegemonyOpponentCardTableRow.Icon;
		HEA_Broder.spriteName = DataProcessing.GetCardBorderName(hegemonyOpponentCardTableRow);
		
		//贵族图标通过贵族等级取不同的图标
		int hegemonyOpponentNobilityIconNumber = (mOpponent.NobilityLevel - 1) / 5 + 1;
		int hegemonyOpponentNobilityDanNumber = (mOpponent.NobilityLevel - 1) % 5 + 1;
		HEA_Nobility.spriteName = "nobility" + hegemonyOpponentNobilityIconNumber;
		HEA_NoLevel.text = DataProcessing.GetHegemonyNobilityName(hegemonyOpponentNobilityIconNumber);
		
		// The first two reward labels both show Tax.
		HEA_GetValue1.text = mOpponent.Tax + " " + ScriptConfig.GetText(401);//金币
		HEA_GetValue2.text = mOpponent.Tax + " " + ScriptConfig.GetText(401);
		HEA_GetValue3.text = mOpponent.Land + " " + ScriptConfig.GetText(402);//领地分数
		 // Cached here, before SetEnergy and before any SetAttackType call reads Energy from it.
		 mPlayerInfo = GameData.instance.PlayerInfo;
		SetEnergy(mPlayerInfo.Energy);

		mSelectedFormationID = 0;
		C_Formations formations = mPlayerInfo.Formations;
		int lastUsedFormationId = formations.LastUsedFormationId;

		// For each formation ID from 1 to 3, every formation in the list is scanned. An ID that
		// has no matching formation leaves its LINEUP_ITEM as it was.
		for (int i = 1; i <= 3; ++i)
		{
			for (int j = 0; j < formations.Formations.Count; ++j)
			{
				C_Formation cFormation = formations.Formations[j];
				if (cFormation.FormationID == i)
				{
					LINEUP_ITEM item = LineupItemList[i-1];
					item.isEffective = cFormation.SlotCards.Count > 0; 
					if (item.isEffective)
					{
						item.Collider.enabled = true;
						item.Lineup.spriteName = "lineup_1";
						item.LineupBg.spriteName = "select_1";
					}
					else
					{
						item.Collider.enabled = false;
						item.Lineup.spriteName = "lineup_2";
						item.LineupBg.spriteName = "select_3";
					}

					// If the last-used formation has no cards, it is cleared so that a fallback is
					// chosen below.
					if (!item.isEffective && lastUsedFormationId == i)
					{
						lastUsedFormationId = 0;
					}
				}
			}
		}

		// The fallback is the first effective slot in list order. With slot 1 empty and slot 2
		// filled, it picks 2. If no slot is effective, it picks 1 even though that slot's collider
		// is off.
		if (lastUsedFormationId == 0)
		{
			for (int i = 0; i < LineupItemList.Count; ++i)
			{
				if (LineupItemList[i].isEffective)
				{
					lastUsedFormationId = 1+i;
					break;
				}
			}

			if (lastUsedFormationId == 0)
				lastUsedFormationId = 1;
		}

		SetSelectedLineup(lastUsedFormationId);
	}

	void Update () 
	{

	}

	void SetEnergy(int energy)
	{
		// Draws three pips per row, and all three rows show the same energy. With energy 2, pips 0
		// and 1 get "energy_1" and pip 2 gets "energy_2". The count checks allow rows with fewer
		// than three sprites.
		for (int i = 0; i < 3; ++i)
		{
			string energySpriteName = i < energy ? "energy_1" : "energy_2";
			if (i < HEA_Energy1.Count)
				HEA_Energy1[i].spriteName = energySpriteName;
			if (i < HEA_Energy2.Count)
				HEA_Energy2[i].spriteName = energySpriteName;
			if (i < HEA_Energy3.Count)
				HEA_Energy3[i].spriteName = energySpriteName;
		}
	}

	void SetSelectedLineup(int formationID)
	{
		// Choosing the formation that is already selected does nothing.
		if (mSelectedFormationID == formationID)
			return;
		mSelectedFormationID = formationID;
		// Converts to a zero-based index. Non-effective items keep the "select_3" background that
		// Init gave them.
		int idx = formationID - 1;
		for (int i = 0; i < LineupItemList.Count; ++i)
		{
			LINEUP_ITEM item = LineupItemList[i];
			if (item.isEffective)
			{
				if (i == idx)
				{
					item.LineupBg.spriteName = "select_2";
				}
				else
				{
					item.LineupBg.spriteName = "select_1";
				}
			}
		}
	}

	void SetAttackType(int attackType)
	{
		// Stored before branching because UseHornAction reads it, including when the horn panel
		// calls back later. Types other than 1 to 3 store the value but send nothing.
		mAttackType = attackType;
		switch (attackType)
		{
		case 1://1能量
			if (mPlayerInfo.Energy >= ATTACK_1_ENERGY)
			{
				UseHornAction(0);
			}
			else
			{
				// Type 1 passes its full cost of 1, while types 2 and 3 pass only the shortfall.
				UIMain.instance.EnterUseHornPanel(UseHornAction, ATTACK_1_ENERGY);
			}
			break;
		case 2://3能量
			if (mPlayerInfo.Energy >= ATTACK_2_ENERGY)
			{
				UseHornAction(0);
			}
			else
			{
				// Passes the shortfall. For example, with energy 1 the shortfall is 3 - 1 = 2.
				UIMain.instance.EnterUseHornPanel(UseHornAction, ATTACK_2_ENERGY - mPlayerInfo.Energy);
			}
			break;
		case 3://3能量
			if (mPlayerInfo.Energy >= ATTACK_3_ENERGY)
			{
				UseHornAction(0);
			}
			else
			{
				UIMain.instance.EnterUseHornPanel(UseHornAction, ATTACK_3_ENERGY - mPlayerInfo.Energy);
			}
			break;
		}
	}

	//使用号角后的响应函数
	public void UseHornAction(int itemID)
	{
		// The wait panel opens before sending. The itemID is 0 when energy was already enough and
		// no horn panel was involved.
		UIMain.instance.EnterWaitServerPanel();
		NetSender.instance.SEND_EVENT_HEGEMONY_ATTACK(1, mAttackType, mOpponent.PlayerId, mSelectedFormationID, itemID);
	}

	//外部调用初始化函数
	public void SetInit(C_HegemonyOpponent opponent)
	{
		mOpponent = opponent;
		Init();
	}

	public void LineupBtnFunc(int index)
	{
		// The button index is zero-based; formation IDs start at 1.
		SetSelectedLineup(index + 1);
	}

	public void AttackBtnFunc(int attackType)
	{
		SetAttackType(attackType);
	}

}
