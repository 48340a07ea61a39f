/*
 * An equipment slot that tells a tap from a long press. A tap forwards the slot's EquipType. A
 * press held over one second opens the equip detail view when the slot has an item, and otherwise
 * acts like a tap. Unlike the hero icons, dragging does not cancel the long press.
 */
using UnityEngine;
public class M_LD_EquipItemScript : UIBaseBtnScript 
{
	public EQUIP_TYPE EquipType;
	
	private bool triggerClick = false;	
	private bool timing = false;
	private float time = 0f;
	
	// Update is called once per frame
	void Update ()
	{
		if (timing)
		{
			time += Time.deltaTime;	
			if (time > 1.0f)
			{
				timing = false;
				time = 0f;
				triggerClick = false;
				PressTrigger();
			}
		}
	}
	
	protected override void TriggerAction()
	{
		if (triggerClick)
		{
			UIMain.instance.LD_EqiupItemResponse(EquipType);
		}
	}
	
	void PressTrigger()
	{
		// EquippedIDs is indexed by the EquipType value cast to int. Ids of 0 or below mean
		// nothing is equipped.
		int id = GameData.instance.PlayerInfo.Weapons.EquippedIDs[(int)EquipType];
		if (id > 0)
		{
			UIMain.instance.EnterEquipDetailPanel(UIMain.ED_OPEN_REASON.EquipView, GameData.instance.PlayerInfo.Weapons.EquippedIDs[(int)EquipType]);
		}
		else
		{
			// An empty slot has nothing to show in detail, so it falls back to the tap response.
			UIMain.instance.LD_EqiupItemResponse(EquipType);
		}
	}
	
	void OnPress(bool isPressed)
	{	
		if (isPressed)
			triggerClick = true;
		timing = isPressed;		
		time = 0f;
	}
	
	void OnDisable()
	{
		timing = false;
		time = 0f;
	}
}
