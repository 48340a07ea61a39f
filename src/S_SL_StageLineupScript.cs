/*
 * Stage lineup panel that shows six hero slots. The player can drag a hero onto another slot to
 * swap the two, and can spend small blood items to refill the selected hero's HP. PanelInit builds
 * mCurFormation from the player's formation, cards and current HP, and selects the first wounded
 * hero. PanelStart must run before any press, because Update's drag handling uses the GUI camera
 * it stores. Swaps and item use are sent to the server through NetSender and mirrored in local
 * data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class S_SL_StageLineupScript : MonoBehaviour
{
	public List<S_SL_HeroPosScript> HeroPosList;

	public S_SL_SelectedScript SelectHero;

	public GameObject Selected;

	public UILabel PlayerName;

	public UILabel ItemNum;

	public UITexture SL_Model;

	private S_SL_StageLineupScript.SHOW_STATE mShowState;

	private Camera mGuiCamera;

	private Vector3 mLastMousePos;

	private Vector2 mOrginalPos;

	private Vector3 mOffset;

	/// <summary>
	/// Index where SetSelectNextIndex starts searching; SetSelectIndex keeps it one past the last
	/// index it set.
	/// </summary>
	private int mStartIndex;

	/// <summary>
	/// Highlighted slot; -1 or mCurFormation.Count (6) both mean no selection.
	/// </summary>
	private int mSelectIndex;

	private int mMoveIndex;

	private int mEndIndex;

	/// <summary>
	/// Set only once the pointer has moved more than 35 units from the press point; until then a
	/// release counts as a tap and swaps nothing.
	/// </summary>
	private bool mStartMoveFlag;

	private int mItemNum;

	private C_PlayerInfo mPlayerInfo;

	private C_Formation mFormationData;

	/// <summary>
	/// Six entries indexed by slot position, where null marks an empty slot.
	/// </summary>
	private List<S_SL_StageLineupScript.SHOW_HERO_ITEM> mCurFormation;

	public S_SL_StageLineupScript()
	{
	}

	private void ChangeShowState(S_SL_StageLineupScript.SHOW_STATE targetState)
	{
		this.mShowState = targetState;
		S_SL_StageLineupScript.SHOW_STATE showState = targetState;
		// Entering Move clears the flag, so each new press must pass the distance threshold again.
		if (showState == S_SL_StageLineupScript.SHOW_STATE.Move)
		{
			this.mStartMoveFlag = false;
		}
	}

	/// <summary>
	/// Swaps two slot entries (either may be empty) and rewrites the formation's slot IDs by
	/// matching instance IDs. It then refreshes both slot views, keeps the selection on the same
	/// hero, and sends the whole formation to the server.
	/// </summary>
	private void ExchangeHeroPos(int startPos, int endPos)
	{
		S_SL_StageLineupScript.SHOW_HERO_ITEM item = this.mCurFormation[startPos];
		S_SL_StageLineupScript.SHOW_HERO_ITEM sHOWHEROITEM = this.mCurFormation[endPos];
		this.mCurFormation[startPos] = sHOWHEROITEM;
		this.mCurFormation[endPos] = item;
		for (int i = 0; i < this.mFormationData.SlotCards.Count; i++)
		{
			C_KeyPair cKeyPair = this.mFormationData.SlotCards[i];
			// The else-if updates each key pair at most once. For example, swapping slot 1
			// (instance 50) with empty slot 4 changes only the pair whose Value is 50, setting its
			// ID to 4.
			if (item != null && cKeyPair.Value == (long)item.InstanceID)
			{
				cKeyPair.ID = endPos;
			}
			else if (sHOWHEROITEM != null && cKeyPair.Value == (long)sHOWHEROITEM.InstanceID)
			{
				cKeyPair.ID = startPos;
			}
		}
		if (this.mCurFormation[startPos] == null)
		{
			// -1 with zero HP is the empty-slot form, matching what ShowInit passes for empty
			// slots.
			this.HeroPosList[startPos].ChangeHero(-1, (long)0, (long)0);
		}
		else
		{
			S_SL_StageLineupScript.SHOW_HERO_ITEM item1 = this.mCurFormation[startPos];
			this.HeroPosList[startPos].ChangeHero(item1.ItemID, item1.Hp, item1.FullHp);
		}
		if (this.mCurFormation[endPos] == null)
		{
			this.HeroPosList[endPos].ChangeHero(-1, (long)0, (long)0);
		}
		else
		{
			S_SL_StageLineupScript.SHOW_HERO_ITEM sHOWHEROITEM1 = this.mCurFormation[endPos];
			this.HeroPosList[endPos].ChangeHero(sHOWHEROITEM1.ItemID, sHOWHEROITEM1.Hp, sHOWHEROITEM1.FullHp);
		}
		// The selection follows the hero: if slot 2 was selected and its hero moved to slot 5,
		// slot 5 becomes selected.
		if (this.mSelectIndex == startPos)
		{
			this.SetSelectIndex(endPos);
		}
		else if (this.mSelectIndex == endPos)
		{
			this.SetSelectIndex(startPos);
		}
		NetSender.instance.SEND_CARD_CHANGE_FORMATION_REQUEST(this.mFormationData);
	}

	private bool IsHitHeroIconByRaycast(out int pos, UnityEngine.Vector3 mousePos, out UnityEngine.Vector3 offset)
	{
		RaycastHit raycastHit;
		if (GameInput.GetUIHitObjectByRaycast(out raycastHit, mousePos))
		{
			string name = raycastHit.transform.name;
			// Only four-character names starting with "Pos" count, and the digit is 1-based;
			// "Pos3" gives index 2.
			if (name.Length == 4 && name.Substring(0, 3) == "Pos")
			{
				pos = int.Parse(name.Substring(3)) - 1;
				// The hit point relative to the slot's transform; ShowStateUpdate adds it back to
				// the slot position to recover the press point.
				offset = raycastHit.point - raycastHit.transform.position;
				return true;
			}
		}
		pos = 0;
		offset = UnityEngine.Vector3.zero;
		return false;
	}

	/// <summary>
	/// Same test, using the current pointer position.
	/// </summary>
	private bool IsHitHeroIconByRaycast(out int pos, out UnityEngine.Vector3 offset)
	{
		return this.IsHitHeroIconByRaycast(out pos, GameInput.mousePosition, out offset);
	}

	public void PanelInit()
	{
		this.ShowInit();
	}

	public void PanelStart()
	{
		this.StartShow();
	}

	/// <summary>
	/// Only occupied slots can be selected; picking an empty slot leaves the current selection
	/// unchanged.
	/// </summary>
	public void SetSelectHero(int pos)
	{
		if (this.mCurFormation[pos] != null)
		{
			this.SetSelectIndex(pos);
		}
	}

	private void SetSelectIndex(int index)
	{
		// This early return also leaves mStartIndex as it was when the same index is set again.
		if (this.mSelectIndex == index)
		{
			return;
		}
		this.mSelectIndex = index;
		// Any out-of-range index, such as -1 or 6, just hides the highlight.
		if (this.mSelectIndex < 0 || this.mSelectIndex >= this.mCurFormation.Count)
		{
			this.Selected.SetActive(false);
		}
		else
		{
			UnityEngine.Vector3 vector3 = this.HeroPosList[index].transform.localPosition;
			vector3.z = 0f;
			this.Selected.SetActive(true);
			this.Selected.transform.localPosition = vector3;
		}
		// The next search starts after this slot. After "none" (6) it becomes 7, so forward
		// searches find nothing until a slot is set directly or ShowInit resets it.
		this.mStartIndex = index + 1;
	}

	/// <summary>
	/// Searches forward only, from mStartIndex, for the first occupied slot whose HP is below full,
	/// without wrapping. With wounded heroes in slots 1 and 4 and slot 1 selected, it picks 4;
	/// after 4 it picks none (6).
	/// </summary>
	private void SetSelectNextIndex()
	{
		for (int i = this.mStartIndex; i < this.mCurFormation.Count; i++)
		{
			S_SL_StageLineupScript.SHOW_HERO_ITEM item = this.mCurFormation[i];
			if (item != null && item.Hp < item.FullHp)
			{
				this.SetSelectIndex(i);
				return;
			}
		}
		this.SetSelectIndex(this.mCurFormation.Count);
	}

	private void ShowInit()
	{
		this.mStartIndex = 0;
		this.mSelectIndex = -1;
		this.mMoveIndex = -1;
		this.mStartMoveFlag = false;
		this.mShowState = S_SL_StageLineupScript.SHOW_STATE.Nomal;
		this.Selected.SetActive(false);
		this.mPlayerInfo = GameData.instance.PlayerInfo;
		C_Formations formations = this.mPlayerInfo.Formations;
		int num = 0;
		// Picks the formation whose ID matches the stage state's; if none matches, mFormationData
		// keeps whatever it held before.
		while (num < formations.Formations.Count)
		{
			C_Formation item = formations.Formations[num];
			if (item.FormationID != this.mPlayerInfo.StageState.FormationID)
			{
				num++;
			}
			else
			{
				this.mFormationData = item;
				break;
			}
		}
		this.mCurFormation = new List<S_SL_StageLineupScript.SHOW_HERO_ITEM>();
		// The lineup always has six slots, filled below by each key pair's ID.
		for (int i = 0; i < 6; i++)
		{
			this.mCurFormation.Add(null);
		}
		List<C_Card> cards = this.mPlayerInfo.Cards.Cards;
		List<C_KeyPair> curHps = this.mPlayerInfo.StageState.CurHps;
		for (int j = 0; j < this.mFormationData.SlotCards.Count; j++)
		{
			C_KeyPair item1 = this.mFormationData.SlotCards[j];
			int iD = item1.ID;
			S_SL_StageLineupScript.SHOW_HERO_ITEM sHOWHEROITEM = new S_SL_StageLineupScript.SHOW_HERO_ITEM()
			{
				InstanceID = (int)item1.Value
			};
			int num1 = sHOWHEROITEM.InstanceID;
			// The card with this instance ID supplies ItemID and FullHp; with no match both stay
			// 0.
			for (int k = 0; k < cards.Count; k++)
			{
				C_Card cCard = cards[k];
				if (cCard.InstanceID == num1)
				{
					sHOWHEROITEM.ItemID = cCard.ItemID;
					sHOWHEROITEM.FullHp = DataProcessing.GetFinalHeroHP(cCard, GameData.instance.MasterProperty);
					break;
				}
			}
			// Hp stays 0 if CurHps has no entry for this instance.
			for (int l = 0; l < curHps.Count; l++)
			{
				C_KeyPair cKeyPair = curHps[l];
				if (cKeyPair.ID == sHOWHEROITEM.InstanceID)
				{
					sHOWHEROITEM.Hp = cKeyPair.Value;
					break;
				}
			}
			S_SL_HeroPosScript item2 = this.HeroPosList[iD];
			item2.Init(sHOWHEROITEM.ItemID, sHOWHEROITEM.Hp, sHOWHEROITEM.FullHp);
			this.mCurFormation[iD] = sHOWHEROITEM;
		}
		for (int m = 0; m < this.mCurFormation.Count; m++)
		{
			if (this.mCurFormation[m] == null)
			{
				S_SL_HeroPosScript heroPosScript = this.HeroPosList[m];
				heroPosScript.Init(-1, (long)0, (long)0);
			}
		}
		int iD1 = 0;
		int num2 = 0;
		// Skips zero IDs. A later Armour or SecondWeapon entry overwrites an earlier one, and an
		// absent type passes 0 to the model display.
		for (int n = 0; n < this.mPlayerInfo.Weapons.EquippedIDs.Count; n++)
		{
			int item3 = this.mPlayerInfo.Weapons.EquippedIDs[n];
			if (item3 != 0)
			{
				EquipConfig.EQUIP dict = EquipConfig.EquipDict[item3];
				if (dict.Type == EQUIP_TYPE.Armour)
				{
					iD1 = item3;
				}
				else if (dict.Type == EQUIP_TYPE.SecondWeapon)
				{
					num2 = item3;
				}
			}
		}
		UIStage.instance.HMO_DisposeShowMasterModel(this.mPlayerInfo.ID, iD1, num2, this.mPlayerInfo.IsMale);
		this.PlayerName.text = this.mPlayerInfo.Name;
		this.mItemNum = GameData.instance.GetItemNum(ITEM_ID.Small_Blood);
		this.ItemNum.text = this.mItemNum.ToString();
		// Because the selection state was reset above, this selects the first wounded hero, or
		// none if every hero is at full HP.
		this.SetSelectNextIndex();
		// If guide 13 is not yet in the list and at least one occupied slot is below full HP, it
		// triggers guide 13 and reports guide 14 finished.
		if (!GameData.instance.PlayerInfo.GuideList.Contains(13))
		{
			bool item4 = false;
			int num3 = 0;
			while (num3 < this.mCurFormation.Count)
			{
				S_SL_StageLineupScript.SHOW_HERO_ITEM item5 = this.mCurFormation[num3];
				if (item5 == null || item5.Hp >= item5.FullHp)
				{
					num3++;
				}
				else
				{
					item4 = true;
					break;
				}
			}
			if (item4)
			{
				GuideManager.instance.CheckGuide(13, true);
				GuideManager.instance.SendServerGuideFinish(14);
			}
		}
	}

	private void ShowStateUpdate()
	{
		switch (this.mShowState)
		{
		case S_SL_StageLineupScript.SHOW_STATE.Nomal:
		{
			// A press moves to Move only when it hits an occupied slot; the out parameters write
			// straight into mMoveIndex and mOffset.
			if (GameInput.GetMouseButtonDown() && this.IsHitHeroIconByRaycast(out this.mMoveIndex, out this.mOffset) && this.mCurFormation[this.mMoveIndex] != null)
			{
				// The press point in world space, slot position plus hit offset; the conversion to
				// Vector2 drops z.
				this.mOrginalPos = this.HeroPosList[this.mMoveIndex].transform.position + this.mOffset;
				this.ChangeShowState(S_SL_StageLineupScript.SHOW_STATE.Move);
			}
			break;
		}
		case S_SL_StageLineupScript.SHOW_STATE.Move:
		{
			if (!GameInput.GetMouseButtonUp())
			{
				this.mLastMousePos = GameInput.mousePosition;
				if (!this.mStartMoveFlag)
				{
					Vector2 vector2 = this.mGuiCamera.ScreenToWorldPoint(this.mLastMousePos);
					// Once the pointer is more than 35 units from the press point, the source slot
					// turns translucent and the drag icon fades in under the pointer.
					if (Vector2.Distance(this.mOrginalPos, vector2) > 35f)
					{
						this.mStartMoveFlag = true;
						this.HeroPosList[this.mMoveIndex].ChangeToTranslucent();
						this.SelectHero.ChangeToNormal(this.mCurFormation[this.mMoveIndex].ItemID);
						UnityEngine.Vector3 vector3 = (UnityEngine.Vector3)vector2;
						vector3.z = 10087f;
						this.SelectHero.transform.position = vector3;
					}
				}
				else
				{
					UnityEngine.Vector3 vector31 = this.mGuiCamera.ScreenToWorldPoint(this.mLastMousePos);
					vector31.z = 10087f;
					this.SelectHero.transform.position = vector31;
				}
			}
			else
			{
				if (this.mStartMoveFlag)
				{
					// Uses the last pointer position recorded during the drag, not the release
					// frame's. Dropping on the same slot or outside every slot swaps nothing.
					if (this.IsHitHeroIconByRaycast(out this.mEndIndex, this.mLastMousePos, out this.mOffset) && this.mMoveIndex != this.mEndIndex)
					{
						this.ExchangeHeroPos(this.mMoveIndex, this.mEndIndex);
					}
					// The source slot is restored and the drag icon fades out whether or not a
					// swap happened.
					this.HeroPosList[this.mMoveIndex].ChangeToNormal();
					this.SelectHero.ChangeToHyaline();
				}
				// A tap that never passed the threshold returns to Nomal without changing the
				// selection.
				this.ChangeShowState(S_SL_StageLineupScript.SHOW_STATE.Nomal);
			}
			break;
		}
		default:
		{
			return;
		}
		}
	}

	private void Start()
	{
	}

	/// <summary>
	/// mGuiCamera is assigned only here, and Move reads it on every frame of a press.
	/// </summary>
	private void StartShow()
	{
		this.mGuiCamera = UIStage.instance.NGUICamera;
	}

	private void Update()
	{
		this.ShowStateUpdate();
	}

	public void UseItem()
	{
		this.UseSmallBlood();
	}

	/// <summary>
	/// Also used as the diamond-panel callback. It expects mSelectIndex to point at an occupied
	/// slot, sets that hero to full HP locally and in GameData, refreshes the slot, and advances
	/// the selection.
	/// </summary>
	public void UseItemAction()
	{
		Debug.Log(this.mSelectIndex);
		S_SL_StageLineupScript.SHOW_HERO_ITEM item = this.mCurFormation[this.mSelectIndex];
		NetSender.instance.SEND_ITEM_USE(ITEM_ID.Small_Blood, item.InstanceID);
		GameData.instance.ReflashStageHeroBlood(item.InstanceID, item.FullHp);
		item.Hp = item.FullHp;
		this.HeroPosList[this.mSelectIndex].ChangeHeroBlood(item.Hp, item.FullHp);
		this.SetSelectNextIndex();
	}

	private void UseSmallBlood()
	{
		// With no selection, it only shows notice text 0x1e1.
		if (this.mSelectIndex < 0 || this.mSelectIndex >= this.mCurFormation.Count)
		{
			UIStage.instance.EnterNoticeConfirmPanel(ScriptConfig.GetText(0x1e1));
			return;
		}
		S_SL_StageLineupScript.SHOW_HERO_ITEM item = this.mCurFormation[this.mSelectIndex];
		// A hero already at full HP gets notice text 0x1e2, and the selection moves on to the next
		// wounded hero.
		if (item.Hp >= item.FullHp)
		{
			UIStage.instance.EnterNoticeConfirmPanel(ScriptConfig.GetText(0x1e2));
			this.SetSelectNextIndex();
		}
		else if (this.mItemNum <= 0)
		{
			// With no items left, it opens the diamond panel with 5 and UseItemAction as the
			// callback; the local item count is not changed on this path.
			UIStage.instance.EnterUseDiamondPanel(5, new Action(this.UseItemAction));
		}
		else
		{
			// The local count and label drop by one before the use is sent.
			this.mItemNum--;
			this.ItemNum.text = this.mItemNum.ToString();
			this.UseItemAction();
		}
	}

	/// <summary>
	/// Per-slot data: card instance, item ID, and current and full HP.
	/// </summary>
	private class SHOW_HERO_ITEM
	{
		public int InstanceID;

		public int ItemID;

		public long FullHp;

		public long Hp;

		public SHOW_HERO_ITEM()
		{
		}
	}

	/// <summary>
	/// Nomal waits for a press on a slot; Move tracks the drag until release.
	/// </summary>
	private enum SHOW_STATE
	{
		Nomal,
		Move
	}
}
