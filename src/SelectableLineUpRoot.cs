/*
 * Drives a row of formation slots. InitChild numbers each slot from 1, links it back to this root,
 * and marks it available or unavailable depending on whether the player's formation at that
 * position has cards. It also marks available slots as recently selected or not. Slots beyond the
 * formation count are left untouched. SetRecentSelectedIndex saves the 1-based index as last used
 * and highlights only that slot.
 */
using UnityEngine;

public class SelectableLineUpRoot : MonoBehaviour
{
	public SingleSelectableLineUpItem[] singleSelectableLineUps;
	
	public void InitChild()
	{
		for(int i = 0; i < singleSelectableLineUps.Length; ++i)
		{
			singleSelectableLineUps[i].index = i + 1;
			singleSelectableLineUps[i].theRoot = this;
			
			if(i < GameData.instance.PlayerInfo.Formations.Formations.Count)
			{
				C_Formation theFormation = GameData.instance.PlayerInfo.Formations.Formations[i];
				if(theFormation.SlotCards.Count > 0)
				{
					singleSelectableLineUps[i].SetToAvailable();
					// LastUsedFormationId is 1-based, so it is compared with i + 1.
					if(GameData.instance.PlayerInfo.Formations.LastUsedFormationId == i + 1)
					{
						singleSelectableLineUps[i].SetToRecentSelected();
					}
					else
					{
						singleSelectableLineUps[i].SetToNotRecentSelected();
					}
					
				}
				else
				{
					singleSelectableLineUps[i].SetToUnavailable();
				}
			}
		}
	}
	
	public void SetRecentSelectedIndex(int index)
	{
		// Written before the slots are updated; an index that matches no slot leaves every slot
		// not selected.
		GameData.instance.PlayerInfo.Formations.LastUsedFormationId = index;
		for(int i = 0; i < singleSelectableLineUps.Length; ++i)
		{
			if(i + 1 == index)
			{
				singleSelectableLineUps[i].SetToRecentSelected();
			}
			else
			{
				singleSelectableLineUps[i].SetToNotRecentSelected();
			}
		}
	}
}
