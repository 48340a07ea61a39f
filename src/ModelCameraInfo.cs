/*
 * Describes which model to show. SetToHeroInfo sets the type with itemID and id, and
 * SetToMasterInfo sets the type with player, armour, equip and gender. Neither setter clears the
 * other kind's fields, so only theInfoType tells which group is current.
 */
using UnityEngine;

public class ModelCameraInfo 
{
	public enum ModelCameraInfoType
	{
		Hero,
		Master,
	}
	
	public ModelCameraInfoType theInfoType;
	
	public int itemID;
	
	public int id;
	
	public int playerID;
	
	public int armourID;

	public int equipID;

	public bool isMale;

	public void SetToHeroInfo(int inputItemID, int inputID)
	{
		theInfoType = ModelCameraInfoType.Hero;
		itemID = inputItemID;
		id = inputID;
	}
	
	public void SetToMasterInfo(int inputPlayerID, int inputArmourID, int inputEquipID, bool inputIsMale)
	{
		theInfoType = ModelCameraInfoType.Master;
		playerID = inputPlayerID;
		armourID = inputArmourID;
		equipID = inputEquipID;
		isMale = inputIsMale;
	}
}
