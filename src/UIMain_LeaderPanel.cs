/*
 * Drives the leader detail panel: opening and closing its two sliding halves, camera and input
 * switching, equipment stats and the leader model. LeaderPanelInit must run first to create
 * LD_EquipedDict. Both LD_PanelInit and Get_LD_Attribute rebuild it, keyed by equip type, from the
 * equipped weapons. Stats are the sum of equipment, the level table and the weapon ability,
 * written to LD_Attribute. Get_LD_Attribute computes them only until LD_Attribute_Inited is set.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class UIMain : MonoBehaviour {
	/// <summary>
	/// Pins the top-left and top-right groups to the screen-edge positions from GameSysInfo.
	/// </summary>
	void LeaderPanel_ComponentInit()
	{
		LP_LeftTop.transform.localPosition = GameSysInfo.ScreenLeftPos;
		LP_RightTop.transform.localPosition = GameSysInfo.ScreenRightPos;
	}
	void LeaderPanelInit()
	{
		LD_EquipedDict = new Dictionary<EQUIP_TYPE, C_Weapon>();
	}
	
	void EnterLeaderDetailPanel()
	{
		LD_Step = LD_STEP.Detail_Step;
		EnterLDDetailPanel();
	}
	void ExitLeaderDetailPanel()
	{
		// Both paths set Close_Step. From the selection step the equip selection panel is exited;
		// otherwise the detail panel slides out.
		if(LD_Step == LD_STEP.Select_Step)
		{
			LD_Step = LD_STEP.Close_Step;
			ExitEquipSelectPanel();
		}
		else
		{
			LD_Step = LD_STEP.Close_Step;
			ExitLDDetailPanel();
		}
	}
	
	void EnterLDDetailPanel()
	{
		LD_OpenPanel();
		LD_PanelInOut(true);
		// Switches to the single camera and view input while the panel is shown.
		MainCameraManager.instance.ChangeToSingle();
		MainInputManager.instance.ChangeToView();
	}
	
	void ExitLDDetailPanel()
	{
		LD_PanelInOut(false);
	}
	
	void LD_OpenPanel()
	{
		LD_LeftPart.gameObject.SetActive(true);
		LD_RightPart.gameObject.SetActive(true);
		LD_PanelInit();
	}
	
	void LD_ClosePanel()
	{
		LD_LeftPart.gameObject.SetActive(false);
		LD_RightPart.gameObject.SetActive(false);
		// The model is destroyed and the reference cleared, so LD_SetLeaderModel will not destroy
		// it again.
		Destroy(LD_MasterActor.Self_Go);
		LD_MasterActor = null;
		// Battle power and achievements are refreshed only when ChangeToMain returns false.
		if(!MainCameraManager.instance.ChangeToMain())
		{
			UpdateMainSceneBattlePower();
			CheckAchievement();
		}
		MainInputManager.instance.CloseGameInput();
	}
	
	void LD_PanelInOut(bool isIn)
	{
		Vector3 start_left, end_left;
		Vector3 start_right, end_right;
		
		if(isIn)
		{
			LD_InOutType = UI_INOUT_TYPE.In;
			// The left half slides between -450 and 0, and the right half between 1100 +
			// ScreenOffset and 0, both over 0.35 seconds.
			start_left = new Vector3(-450f, 0f, 0f);
			end_left = Vector3.zero;
			
			start_right = new Vector3(1100 + GameSysInfo.ScreenOffset, 0f, 0f);
			end_right = Vector3.zero;
		}
		else
		{
			LD_InOutType = UI_INOUT_TYPE.Out;
			start_left = Vector3.zero;
			end_left = new Vector3(-450, 0f, 0f);
			
			start_right = Vector3.zero;
			end_right = new Vector3(1100 + GameSysInfo.ScreenOffset, 0f, 0f);
		}
		
		LD_LeftPart.Begin(start_left, end_left, 0.35f);
		LD_RightPart.Begin(start_right, end_right, 0.35f);
	}
	
	void LD_PanelInit()
	{
		LD_NameLabel.text = mPlayerInfo.Name;
		LD_LevelLabel.text = mPlayerInfo.Lv.ToString();
		
		// The dictionary is cleared before it is refilled because Add throws on a duplicate key.
		// This also means two equipped weapons of the same type would throw here.
		LD_EquipedDict.Clear();
		List<C_Weapon> tempWeapons = mPlayerInfo.Weapons.Weapons;
		for(int i=0; i<tempWeapons.Count; i++)
		{
			C_Weapon tempWeapon = tempWeapons[i];
			if(tempWeapon.Equipped)
			{
				EquipConfig.EQUIP tempEquip = EquipConfig.EquipDict[tempWeapon.ItemID];
				LD_EquipedDict.Add(tempEquip.Type, tempWeapon);
				LD_SetEquipIcon(tempEquip, tempWeapon);
			}
		}
		LD_ReflashLeaderData();
		LD_SetLeaderModel();
	}
	
	void LD_SetLeaderModel()
	{
		if(LD_MasterActor != null)
		{
			Destroy(LD_MasterActor.Self_Go);
		}
		// Needs an equipped Armour entry and at least one equipped ID; the armour config supplies
		// the model.
		C_Weapon tempWeapon = LD_EquipedDict[EQUIP_TYPE.Armour];
		int weaponID = mPlayerInfo.Weapons.EquippedIDs[0];
		EquipConfig.EQUIP tempEquip = EquipConfig.EquipDict[tempWeapon.ItemID];
		LD_ShowLeaderModel(mPlayerInfo.ID, weaponID, mPlayerInfo.IsMale, tempEquip.Model);
	}
	void LD_ReflashLeaderData()
	{
		PROPERTY_VALUE tempAttribte = LD_GetEquipProperty();
		MasterConfig.MASTER_INFO masterInfo = MasterConfig.MasterInfoDict[mPlayerInfo.Lv];
		C_WeaponAbility weaponAbility = mPlayerInfo.Weapons.WeaponAbility;
		// Each stat is the equipment sum plus the level row plus the weapon ability. For example,
		// an ATK of 120 + 50 + 30 gives 200. Luck has no level-table part.
		LD_Attribute.ATK = tempAttribte.ATK + masterInfo.ATK + weaponAbility.Atk;
		LD_Attribute.DEF = tempAttribte.DEF + masterInfo.DEF + weaponAbility.Def;
		LD_Attribute.MIG = tempAttribte.MIG + masterInfo.MIG + weaponAbility.Mig;
		LD_Attribute.AGI = tempAttribte.AGI + masterInfo.AGI + weaponAbility.Agi;
		LD_Attribute.HPCOM = tempAttribte.HPCOM + masterInfo.COM + weaponAbility.Com;
		LD_Attribute.LUCK = tempAttribte.LUCK + weaponAbility.Luk;
		
		LD_AtkLabel.text = LD_Attribute.ATK.ToString();
		LD_DefLabel.text = LD_Attribute.DEF.ToString();
		LD_MigLabel.text = LD_Attribute.MIG.ToString();
		LD_AgiLabel.text = LD_Attribute.AGI.ToString();
		LD_ComLabel.text = LD_Attribute.HPCOM.ToString();
		LD_LuckLabel.text = LD_Attribute.LUCK.ToString();
	}
	
	public PROPERTY_VALUE Get_LD_Attribute()
	{
		// After the first call sets the flag, LD_Attribute is returned as it is.
		// LD_ReflashLeaderData also writes LD_Attribute.
		if(!LD_Attribute_Inited)
		{		
			LD_EquipedDict.Clear();
			List<C_Weapon> tempWeapons = mPlayerInfo.Weapons.Weapons;
			for(int i=0; i<tempWeapons.Count; i++)
			{
				C_Weapon tempWeapon = tempWeapons[i];
				if(tempWeapon.Equipped)
				{
					EquipConfig.EQUIP tempEquip = EquipConfig.EquipDict[tempWeapon.ItemID];
					LD_EquipedDict.Add(tempEquip.Type, tempWeapon);
				}
			}
			
			PROPERTY_VALUE tempAttribte = LD_GetEquipProperty();
			MasterConfig.MASTER_INFO masterInfo = MasterConfig.MasterInfoDict[mPlayerInfo.Lv];
			C_WeaponAbility weaponAbility = mPlayerInfo.Weapons.WeaponAbility;
			LD_Attribute.ATK = tempAttribte.ATK + masterInfo.ATK + weaponAbility.Atk;
			LD_Attribute.DEF = tempAttribte.DEF + masterInfo.DEF + weaponAbility.Def;
			LD_Attribute.MIG = tempAttribte.MIG + masterInfo.MIG + weaponAbility.Mig;
			LD_Attribute.AGI = tempAttribte.AGI + masterInfo.AGI + weaponAbility.Agi;
			LD_Attribute.HPCOM = tempAttribte.HPCOM + masterInfo.COM + weaponAbility.Com;
			LD_Attribute.LUCK = tempAttribte.LUCK + weaponAbility.Luk;
			LD_Attribute_Inited = true;
		}

		return LD_Attribute;
	}
	
	PROPERTY_VALUE LD_GetEquipProperty()
	{
		PROPERTY_VALUE tempAttribute = new PROPERTY_VALUE();
		foreach(KeyValuePair<EQUIP_TYPE, C_Weapon> kvp in LD_EquipedDict)
		{
			C_Weapon tempWeapon = kvp.Value;
			// Null entries are skipped. Luck is taken straight from the config, while the other
			// stats come from the DataProcessing equipment formulas.
			if(tempWeapon != null)
			{
				EquipConfig.EQUIP tempEquip = EquipConfig.EquipDict[tempWeapon.ItemID];
				tempAttribute.ATK += DataProcessing.CalculateEquipATKNaked(tempEquip, tempWeapon);
				tempAttribute.AGI += DataProcessing.CalculateEquipAGINaked(tempEquip, tempWeapon);
				tempAttribute.DEF += DataProcessing.CalculateEquipDEFNaked(tempEquip, tempWeapon);
				tempAttribute.MIG += DataProcessing.CalculateEquipMIGNaked(tempEquip, tempWeapon);
				tempAttribute.HPCOM += DataProcessing.CalculateEquipCOMNaked(tempEquip, tempWeapon);
				tempAttribute.LUCK += tempEquip.LUCK;
			}
		}
		return tempAttribute;
	}
	
}
