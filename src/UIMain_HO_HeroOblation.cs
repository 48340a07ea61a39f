/*
 * Lets the player pick heroes to sacrifice and shows the experience gained and gold spent.
 * HO_HeroDataInit splits the player's cards into three display lists: the formation used in the
 * current stage (fight), every other formation slot (lineup), and all remaining cards (bag). Cards
 * already in HO_OblationHeroList are also placed in HO_OblationItemList. HO_PanelInit must run
 * after that, because it builds one icon per list entry and fills go and HeroIcon, which sorting,
 * layout and click handling use later. Clicks toggle a hero in both selection lists, up to 8
 * heroes. The sort handlers re-key and re-order the lists, and HO_ReflashHeroSort lays them out on
 * one continuous grid.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public partial class UIMain : MonoBehaviour
{
	#region HO_FUNC
	
	//初始化英雄们数据
	void HO_HeroDataInit()
	{
		// Holds the instance IDs already placed, so each card lands in only one list. The stage
		// formation is read first, so a hero in it becomes a fight entry instead of a lineup
		// entry.
		List<int> selectedHero = new List<int>();
		HO_FightItemList.Clear();
		HO_LineUpItemList.Clear();
		HO_BagItemList.Clear();
		C_Formations tempFormations = mPlayerInfo.Formations;
		// The fight list is filled only while the player is in a stage. Otherwise the stage
		// formation's heroes go to the lineup list in the next loop.
		if(GameData.instance.IsPlayerInStage())
		{
			for(int i=0; i<tempFormations.Formations.Count; i++)
			{
				C_Formation tempFormation = tempFormations.Formations[i];
				if(tempFormation.FormationID == mPlayerInfo.StageState.FormationID)
				{
					for(int j=0; j<tempFormation.SlotCards.Count; j++)
					{
						C_KeyPair tempKeypair = tempFormation.SlotCards[j];
						// The slot's Value holds the card instance ID, which is then looked up
						// with GetCardByInstanceID.
						int id = (int)tempKeypair.Value;
						
						HO_SORTITEM tempSort = new HO_SORTITEM();
						tempSort.HeroInfo = GetCardByInstanceID(id);
						tempSort.Hero = HeroConfig.HeroDict[tempSort.HeroInfo.ItemID];
						tempSort.HeroStar = HeroConfig.HeroStarDict[tempSort.Hero.Star];
						HO_FightItemList.Add(tempSort);
						selectedHero.Add(id);
						// Cards chosen earlier are still in HO_OblationHeroList, so their rebuilt
						// items rejoin HO_OblationItemList. This lets the panel show a kept
						// selection again.
						if(HO_OblationHeroList.Contains(tempSort.HeroInfo))
						{
							HO_OblationItemList.Add(tempSort);
						}
					}
					// Stops at the first formation whose ID matches the stage formation.
					break;
				}
			}
		}
		
		// Goes through every formation, including the stage one. selectedHero skips heroes already
		// placed and heroes that appear in more than one formation.
		for(int i=0; i<tempFormations.Formations.Count; i++)
		{
			C_Formation tempFormation = tempFormations.Formations[i];
			for(int j=0; j<tempFormation.SlotCards.Count; j++)
			{
				C_KeyPair tempKeypair = tempFormation.SlotCards[j];
				int id = (int)tempKeypair.Value;
				if(!selectedHero.Contains(id))
				{
					HO_SORTITEM tempSort = new HO_SORTITEM();
					tempSort.HeroInfo = GetCardByInstanceID(id);
					tempSort.Hero = HeroConfig.HeroDict[tempSort.HeroInfo.ItemID];
					tempSort.HeroStar = HeroConfig.HeroStarDict[tempSort.Hero.Star];
					HO_LineUpItemList.Add(tempSort);
					selectedHero.Add(id);
					if(HO_OblationHeroList.Contains(tempSort.HeroInfo))
					{
						HO_OblationItemList.Add(tempSort);
					}
				}
			}
		}
		
		// Any card not seated in a formation goes to the bag list. This loop does not add to
		// selectedHero, because each card is visited once.
		for(int i=0; i<mPlayerInfo.Cards.Cards.Count; i++)
		{
			C_Card tempCard = mPlayerInfo.Cards.Cards[i];
			if(!selectedHero.Contains(tempCard.InstanceID))
			{
				HO_SORTITEM tempSort = new HO_SORTITEM();
				tempSort.HeroInfo = tempCard;
				tempSort.Hero = HeroConfig.HeroDict[tempSort.HeroInfo.ItemID];
				tempSort.HeroStar = HeroConfig.HeroStarDict[tempSort.Hero.Star];
				HO_BagItemList.Add(tempSort);
				if(HO_OblationHeroList.Contains(tempSort.HeroInfo))
				{
					HO_OblationItemList.Add(tempSort);
				}
			}
		}
		
		
		// Resets the sort type to 0 and sets the sort button to match it.
		HO_SortType = 0;
		HO_SetSortBtn.SetItemWithOutEvent(HO_SortType);
	}
	
	//初始化英雄Item
	void HO_PanelInit()
	{
		// One parent object holds every hero icon. Its BoxCollider and UIDragPanelContents let
		// drags anywhere on the grid scroll the panel. The layer is copied from HF_HeroParent.
		HO_HeroItemParent = new GameObject("parent");
		HO_HeroItemParent.layer = HF_HeroParent.layer;
		HO_HeroItemParent.transform.parent = HO_HeroParent.transform;
		HO_HeroItemParent.transform.localPosition = Vector3.zero;
		HO_ParentCollider = HO_HeroItemParent.AddComponent<BoxCollider>();
		HO_HeroItemParent.AddComponent<UIDragPanelContents>();
		
		for(int i=0; i<HO_FightItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_FightItemList[i];
			tempItem.go = HelperTools.NewUI("HO_HeroIcon");
			tempItem.go.transform.parent = HO_HeroItemParent.transform;
			tempItem.HeroIcon = tempItem.go.GetComponent<M_HO_HeroIconScript>();
			tempItem.HeroIcon.instanceID = tempItem.HeroInfo.InstanceID;
			tempItem.HeroIcon.HeroIcon.spriteName = DataProcessing.GetCardIcon(tempItem.Hero);
			tempItem.HeroIcon.HeroStar.spriteName = DataProcessing.GetCardBorderName(tempItem.Hero);
			tempItem.HeroIcon.HeroElementIcon.spriteName = DataProcessing.GetCardElementName(tempItem.Hero);
			// LockEndTime is compared with local time in milliseconds. A lock already over shows
			// green, long.MaxValue shows red, and a lock still running shows yellow.
			if(tempItem.HeroInfo.LockEndTime < GameTimeManager.instance.Local_MS)
			{
				tempItem.HeroIcon.HeroCareerIcon.spriteName = "TradeGreen";
			}
			else if(tempItem.HeroInfo.LockEndTime == long.MaxValue)
			{
				tempItem.HeroIcon.HeroCareerIcon.spriteName = "TradeRed";
			}
			else
			{
				tempItem.HeroIcon.HeroCareerIcon.spriteName = "TradeYellow";
			}
			
			// Fight icons show script text 33, lineup icons text 34, and bag icons an empty label.
			tempItem.HeroIcon.HeroFightLabel.text = ScriptConfig.ScriptDict[33].Description;
			// Heroes restored from an earlier selection start tinted red.
			if(HO_OblationItemList.Contains(tempItem))
			{
				tempItem.HeroIcon.HeroIcon.color = Color.red;
			}
		}
		
		for(int i=0; i<HO_LineUpItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			tempItem.go = HelperTools.NewUI("HO_HeroIcon");
			tempItem.go.transform.parent = HO_HeroItemParent.transform;
			tempItem.HeroIcon = tempItem.go.GetComponent<M_HO_HeroIconScript>();
			tempItem.HeroIcon.instanceID = tempItem.HeroInfo.InstanceID;
			tempItem.HeroIcon.HeroIcon.spriteName = DataProcessing.GetCardIcon(tempItem.Hero);
			tempItem.HeroIcon.HeroStar.spriteName = DataProcessing.GetCardBorderName(tempItem.Hero);
			tempItem.HeroIcon.HeroElementIcon.spriteName = DataProcessing.GetCardElementName(tempItem.Hero);
			if(tempItem.HeroInfo.LockEndTime < GameTimeManager.instance.Local_MS)
			{
				tempItem.HeroIcon.HeroCareerIcon.spriteName = "TradeGreen";
			}
			else if(tempItem.HeroInfo.LockEndTime == long.MaxValue)
			{
				tempItem.HeroIcon.HeroCareerIcon.spriteName = "TradeRed";
			}
			else
			{
				tempItem.HeroIcon.HeroCareerIcon.spriteName = "TradeYellow";
			}
			
			tempItem.HeroIcon.HeroFightLabel.text = ScriptConfig.ScriptDict[34].Description;
			if(HO_OblationItemList.Contains(tempItem))
			{
				tempItem.HeroIcon.HeroIcon.color = Color.red;
			}
		}
		
		for(int i=0; i<HO_BagItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			tempItem.go = HelperTools.NewUI("HO_HeroIcon");
			tempItem.go.transform.parent = HO_HeroItemParent.transform;
			tempItem.HeroIcon = tempItem.go.GetComponent<M_HO_HeroIconScript>();
			tempItem.HeroIcon.instanceID = tempItem.HeroInfo.InstanceID;
			tempItem.HeroIcon.HeroIcon.spriteName = DataProcessing.GetCardIcon(tempItem.Hero);
			tempItem.HeroIcon.HeroStar.spriteName = DataProcessing.GetCardBorderName(tempItem.Hero);
			tempItem.HeroIcon.HeroElementIcon.spriteName = DataProcessing.GetCardElementName(tempItem.Hero);
			if(tempItem.HeroInfo.LockEndTime < GameTimeManager.instance.Local_MS)
			{
				tempItem.HeroIcon.HeroCareerIcon.spriteName = "TradeGreen";
			}
			else if(tempItem.HeroInfo.LockEndTime == long.MaxValue)
			{
				tempItem.HeroIcon.HeroCareerIcon.spriteName = "TradeRed";
			}
			else
			{
				tempItem.HeroIcon.HeroCareerIcon.spriteName = "TradeYellow";
			}
			
			tempItem.HeroIcon.HeroFightLabel.text = string.Empty;
			if(HO_OblationItemList.Contains(tempItem))
			{
				tempItem.HeroIcon.HeroIcon.color = Color.red;
			}
		}
		
		// Sizes the drag collider to the grid. For example, 13 heroes with HERO_ColumnNum 5 give 3
		// rows, a height of 420 and a center y of -3*70-70 = -280.
		int count = HO_FightItemList.Count + HO_LineUpItemList.Count + HO_BagItemList.Count;
		int rowCount = Mathf.CeilToInt((float)count / HERO_ColumnNum);
		HO_ParentCollider.center = new Vector3(0f, -rowCount * 70 - 70, 0f);
		HO_ParentCollider.size = new Vector3(950f, rowCount * 140, 0f);
		
		// Stores a cap of 8, or fewer when there are fewer heroes than that.
		HO_MaxOblationNum = System.Math.Min(8, count);
		
		// Fills the exp and gold labels from any selection restored above.
		HO_ReflashOblationInfo();
	}
	
	#endregion
	
	#region HO_INOUT
	
	//处理滑入滑出事件
	void HO_TweenPosInOutOver()
	{
		// Only the end of a slide-out acts. Close_Step closes the panel and also sends
		// ReceivePanelOutEvent, while Train_Step only closes it.
		switch(HO_InOutType)
		{
			case UI_INOUT_TYPE.In:
				break;
			case UI_INOUT_TYPE.Out:
				switch(ET_Step)
				{
					case ET_STEP.Close_Step:
						HO_ClosePanel();
						ReceivePanelOutEvent();
						break;
					case ET_STEP.Train_Step:
						HO_ClosePanel();
						break;
				}
				break;
		}
	}
	#endregion
	
	#region HO_RESPONSE
	
	//处理返回点击
	void HO_BackResponse()
	{
		// Back drops the whole selection, while confirm keeps HO_OblationHeroList. Both set
		// Train_Step, so the slide-out ends in HO_ClosePanel only.
		HO_OblationHeroList.Clear();
		ET_Step = ET_STEP.Train_Step;
		HO_PanelInOut(false);
	}
	
	//处理确定点击
	void HO_ClickConfirmResponse()
	{
		ET_Step = ET_STEP.Train_Step;
		HO_PanelInOut(false);
	}
	
	//处理英雄头像点击
	void HO_ItemClickResponse(int instanceID)
	{
		// Heroes in the current stage cannot be chosen; alert text 45 is shown instead.
		if(isCardInStage(instanceID))
		{
			EnterGameAlert(ScriptConfig.GetText(45));
			return;
		}
		// Clicking a hero that is already selected deselects it. The white tint is restored, the
		// hero is removed from both selection lists, and the totals are recomputed.
		for(int i=0; i<HO_OblationItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_OblationItemList[i];
			if(tempItem.HeroInfo.InstanceID == instanceID)
			{
				tempItem.HeroIcon.HeroIcon.color = new Color(255/255f, 255/255f, 255/255f, 255/255f);
				HO_OblationHeroList.Remove(tempItem.HeroInfo);
				HO_OblationItemList.RemoveAt(i);
				HO_ReflashOblationInfo();
				return;
			}
		}
		
		// Once 8 heroes are selected, further additions are silently ignored, but removals above
		// still work.
		if(HO_OblationItemList.Count >= 8)
		{
			return;
		}
		// Looks for the clicked ID in the fight list, then the lineup list, then the bag list. The
		// ID must belong to one of them, because itemInfo is dereferenced below.
		HO_SORTITEM itemInfo = null;
		for(int i=0; i<HO_FightItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_FightItemList[i];
			if(tempItem.HeroInfo.InstanceID == instanceID)
			{
				itemInfo = tempItem;
				break;
			}
		}
		if(itemInfo == null)
		{
			for(int i=0; i<HO_LineUpItemList.Count; i++)
			{
				HO_SORTITEM tempItem = HO_LineUpItemList[i];
				if(tempItem.HeroInfo.InstanceID == instanceID)
				{
					itemInfo = tempItem;
					break;
				}
			}
		}
		if(itemInfo == null)
		{
			for(int i=0; i<HO_BagItemList.Count; i++)
			{
				HO_SORTITEM tempItem = HO_BagItemList[i];
				if(tempItem.HeroInfo.InstanceID == instanceID)
				{
					itemInfo = tempItem;
					break;
				}
			}
		}
		itemInfo.HeroIcon.HeroIcon.color = Color.red;
		// The card goes into HO_OblationHeroList so the choice survives a rebuild by
		// HO_HeroDataInit. The item goes into HO_OblationItemList for tinting and totals.
		HO_OblationHeroList.Add(itemInfo.HeroInfo);
		HO_OblationItemList.Add(itemInfo);
		HO_ReflashOblationInfo();
	}
	#endregion
	
	#region HO_Other
	
	//刷新祭祀数据
	void HO_ReflashOblationInfo()
	{
		// Sums each selected hero's star config. For example, NeedExp 100 and 250 with Gold 50 and
		// 80 show 350 exp and 130 gold; an empty selection shows 0 and 0.
		int tmpExp = 0;
		int tmpCost = 0;
		for(int i=0; i<HO_OblationItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_OblationItemList[i];
			tmpExp += tempItem.HeroStar.NeedExp;
			tmpCost += tempItem.HeroStar.Gold;
		}
		HO_GetExpLabel.text = tmpExp.ToString();
		HO_CostGoldLabel.text = tmpCost.ToString();
	}
	
	//设置升降序状态
	void HO_SetHeroListUpDown(bool isDown)
	{
		// Picks label text 30 for descending and 31 for ascending. The flag it stores chooses the
		// comparer in HO_SetHeroListNewSort.
		if(isDown)
		{
			HO_UpDownLabel.text = ScriptConfig.ScriptDict[30].Description;
		}
		else
		{
			HO_UpDownLabel.text = ScriptConfig.ScriptDict[31].Description;
		}
		
		HO_IsListDown = isDown;
	}
	//刷新英雄排序
	void HO_ReflashHeroSort(bool isInit)
	{
		//Bag->LineUp->Fight
		int positionY = -105;
		// Position carries on from one list to the next, so the three lists share one grid. After
		// HERO_ColumnNum icons, X returns to HERO_StartX and Y drops by 135; otherwise X grows by
		// 141. With 5 columns, the sixth icon sits at HERO_StartX, -240.
		int positionX = HERO_StartX;
		int currentColumn = 0;
		
		for(int i=0; i<HO_BagItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			Vector3 tempPos = new Vector3(positionX, positionY, 0);
			
			// On init, icons are placed directly. Otherwise each one tweens over 0.2 seconds from
			// where it is now, which animates a re-sort.
			if(isInit)
			{
				tempItem.go.transform.localPosition = tempPos;
			}
			else
			{
				tempItem.HeroIcon.HeroItemTween.Begin(tempItem.HeroIcon.transform.localPosition, tempPos, 0.2f);
			}
			
			++currentColumn;
			if(currentColumn >= HERO_ColumnNum)
			{
				positionX = HERO_StartX;
				positionY -= 135;
				currentColumn = 0;
			}
			else
			{
				positionX += 141;
			}
		}
		
		for(int i=0; i<HO_LineUpItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			Vector3 tempPos = new Vector3(positionX, positionY, 0);
			
			if(isInit)
			{
				tempItem.go.transform.localPosition = tempPos;
			}
			else
			{
				tempItem.HeroIcon.HeroItemTween.Begin(tempItem.HeroIcon.transform.localPosition, tempPos, 0.2f);
			}
			
			++currentColumn;
			if(currentColumn >= HERO_ColumnNum)
			{
				positionX = HERO_StartX;
				positionY -= 135;
				currentColumn = 0;
			}
			else
			{
				positionX += 141;
			}
		}
		
		for(int i=0; i<HO_FightItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_FightItemList[i];
			Vector3 tempPos = new Vector3(positionX, positionY, 0);

			if(isInit)
			{
				tempItem.go.transform.localPosition = tempPos;
			}
			else
			{
				tempItem.HeroIcon.HeroItemTween.Begin(tempItem.HeroIcon.transform.localPosition, tempPos, 0.2f);
			}
			
			++currentColumn;
			if(currentColumn >= HERO_ColumnNum)
			{
				positionX = HERO_StartX;
				positionY -= 135;
				currentColumn = 0;
			}
			else
			{
				positionX += 141;
			}
		}
		
		// Resets the drag panel after the new layout.
		HO_HeroListDragPanel.DragPanelReset();
	}
	
	//设置英雄排序列表
	void HO_SetHeroListNewSort(int sortType)
	{
		// The type is stored so the up/down toggle can re-sort with the same keys.
		HO_SortType = sortType;
		string pIcon = string.Empty;
		
		switch(sortType)
		{
			// Only bag and lineup entries are re-keyed in every case. Type 0 sorts by star, then
			// level; type 1 sorts by level, then star. Both display the level.
			case 0:
			for(int i=0; i<HO_BagItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			tempItem.HeroSortValue1 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			tempItem.HeroSortValue2 = tempItem.HeroInfo.Level;
			
			tempItem.HeroValue = tempItem.HeroInfo.Level;
			}
			for(int i=0; i<HO_LineUpItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			tempItem.HeroSortValue1 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			tempItem.HeroSortValue2 = tempItem.HeroInfo.Level;
			
			tempItem.HeroValue = tempItem.HeroInfo.Level;
			}
			pIcon = "property_lv";
				break;
			case 1:
			for(int i=0; i<HO_BagItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = tempItem.HeroInfo.Level;
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			for(int i=0; i<HO_LineUpItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = tempItem.HeroInfo.Level;
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			pIcon = "property_lv";
				break;
			// Sorts by InstanceID and displays the level. HeroSortValue2 keeps whatever it held
			// before.
			case 2:
			for(int i=0; i<HO_BagItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			tempItem.HeroSortValue1 = tempItem.HeroInfo.InstanceID;
			
			tempItem.HeroValue = tempItem.HeroInfo.Level;
			}
			for(int i=0; i<HO_LineUpItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			tempItem.HeroSortValue1 = tempItem.HeroInfo.InstanceID;
			
			tempItem.HeroValue = tempItem.HeroInfo.Level;
			}
			pIcon = "property_lv";
				break;
			// Types 3 to 7 sort by a computed stat (ATK, DEF, AGI, MIG, then HP cast to int), with
			// star as the tie-breaker, and display that stat.
			case 3:
			for(int i=0; i<HO_BagItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = DataProcessing.CalculateHeroATKNaked(tempItem.HeroInfo);
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			for(int i=0; i<HO_LineUpItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = DataProcessing.CalculateHeroATKNaked(tempItem.HeroInfo);
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			pIcon = "property_atk";
				break;
				case 4:
			for(int i=0; i<HO_BagItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = DataProcessing.CalculateHeroDEFNaked(tempItem.HeroInfo);
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			for(int i=0; i<HO_LineUpItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = DataProcessing.CalculateHeroDEFNaked(tempItem.HeroInfo);
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			pIcon = "property_def";
				break;
			case 5:
			for(int i=0; i<HO_BagItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = DataProcessing.CalculateHeroAGINaked(tempItem.HeroInfo);
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			for(int i=0; i<HO_LineUpItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = DataProcessing.CalculateHeroAGINaked(tempItem.HeroInfo);
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			pIcon = "property_agi";
				break;
			case 6:
			for(int i=0; i<HO_BagItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = DataProcessing.CalculateHeroMIGNaked(tempItem.HeroInfo);
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			for(int i=0; i<HO_LineUpItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = DataProcessing.CalculateHeroMIGNaked(tempItem.HeroInfo);
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			pIcon = "property_mig";
				break;
			case 7:
			for(int i=0; i<HO_BagItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = (int)DataProcessing.CalculateHeroHPNaked(tempItem.HeroInfo);
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			for(int i=0; i<HO_LineUpItemList.Count; i++)
			{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			tempItem.HeroValue = tempItem.HeroSortValue1 = (int)DataProcessing.CalculateHeroHPNaked(tempItem.HeroInfo);
			tempItem.HeroSortValue2 = HeroConfig.HeroDict[tempItem.HeroInfo.ItemID].Star;
			}
			pIcon = "property_hp";
				break;
		}
		
		// The direction flag picks the comparer for bag and lineup.
		if(HO_IsListDown)
		{
			HO_BagItemList.Sort(HO_SortDown);
			HO_LineUpItemList.Sort(HO_SortDown);
			HO_FightItemList.Sort(HO_SortDown);
		}
		else
		{
			HO_BagItemList.Sort(HO_SortUp);
			HO_LineUpItemList.Sort(HO_SortUp);
			HO_FightItemList.Sort(HO_SortDown); // 出战永远都是降序
		}
		
		for(int i=0; i<HO_BagItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_BagItemList[i];
			tempItem.HeroIcon.HeroProperty.spriteName = pIcon;
			tempItem.HeroIcon.HeroValue.text = tempItem.HeroValue.ToString();
			// The awake visuals appear only for sort types 0 to 2 and only for heroes with
			// AwakeTime above 0. Every other case hides them.
			if(sortType >= 0 && sortType <= 2 && tempItem.HeroInfo.AwakeTime > 0)
			{
				tempItem.HeroIcon.SetAwakeVisualState(tempItem.HeroInfo);
			}
			else
			{
				tempItem.HeroIcon.HideAwake();
			}
		}
		
		for(int i=0; i<HO_LineUpItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_LineUpItemList[i];
			tempItem.HeroIcon.HeroProperty.spriteName = pIcon;
			tempItem.HeroIcon.HeroValue.text = tempItem.HeroValue.ToString();
			if(sortType >= 0 && sortType <= 2 && tempItem.HeroInfo.AwakeTime > 0)
			{
				tempItem.HeroIcon.SetAwakeVisualState(tempItem.HeroInfo);
			}
			else
			{
				tempItem.HeroIcon.HideAwake();
			}
		}
		
		for(int i=0; i<HO_FightItemList.Count; i++)
		{
			HO_SORTITEM tempItem = HO_FightItemList[i];
			tempItem.HeroIcon.HeroProperty.spriteName = pIcon;
			tempItem.HeroIcon.HeroValue.text = tempItem.HeroValue.ToString();
			if(sortType >= 0 && sortType <= 2 && tempItem.HeroInfo.AwakeTime > 0)
			{
				tempItem.HeroIcon.SetAwakeVisualState(tempItem.HeroInfo);
			}
			else
			{
				tempItem.HeroIcon.HideAwake();
			}
		}
		
	}
	
	
	/// <summary>
	/// Compares key 1, then key 2, then ItemID, then InstanceID, and the first difference decides.
	/// Returning b minus a puts larger values first: for a=3 and b=5 it returns 2, so a goes after
	/// b.
	/// </summary>
	static int HO_SortDown(HO_SORTITEM a, HO_SORTITEM b)
	{
		if(b.HeroSortValue1 != a.HeroSortValue1)
		{
			return b.HeroSortValue1 - a.HeroSortValue1;
		}
		
		if(b.HeroSortValue2 != a.HeroSortValue2)
		{
			return b.HeroSortValue2 - a.HeroSortValue2;
		}
		
		if(b.HeroInfo.ItemID != a.HeroInfo.ItemID)
		{
			return b.HeroInfo.ItemID - a.HeroInfo.ItemID;
		}
		
		return b.HeroInfo.InstanceID - a.HeroInfo.InstanceID;
	}
	
	/// <summary>
	/// Mirrors HO_SortDown with a minus b, so smaller values come first under the same chain of
	/// keys.
	/// </summary>
	static int HO_SortUp(HO_SORTITEM a, HO_SORTITEM b)
	{
		if(a.HeroSortValue1 != b.HeroSortValue1)
		{
			return a.HeroSortValue1 - b.HeroSortValue1;
		}
		
		if(a.HeroSortValue2 != b.HeroSortValue2)
		{
			return a.HeroSortValue2 - b.HeroSortValue2;
		}
		
		if(a.HeroInfo.ItemID != b.HeroInfo.ItemID)
		{
			return a.HeroInfo.ItemID - b.HeroInfo.ItemID;
		}
		
		return a.HeroInfo.InstanceID - b.HeroInfo.InstanceID;
	}
	
	#endregion
	
	#region HO_UIREG
	
	void HO_BackBtnFunc()
	{
		HO_BackResponse();
	}
	
	void HO_TweenPosFunc()
	{
		HO_TweenPosInOutOver();
	}
	
	void HO_ConfirmBtnFunc()
	{
		HO_ClickConfirmResponse();
	}
	
	void HO_HeroIconFunc(int instanceID)
	{
		HO_ItemClickResponse(instanceID);
	}
	
	/// <summary>
	/// Re-keys and re-orders with the chosen type, then animates the icons to their new places.
	/// </summary>
	void HO_SetSortBtnFunc(int index)
	{
		HO_SetHeroListNewSort(index);
		HO_ReflashHeroSort(false);
	}
	
	/// <summary>
	/// Flips the direction, re-sorts with the stored sort type, then animates.
	/// </summary>
	void HO_UpDownBtnFunc()
	{
		HO_SetHeroListUpDown(!HO_IsListDown);
		HO_SetHeroListNewSort(HO_SortType);
		HO_ReflashHeroSort(false);
	}
	#endregion
}
