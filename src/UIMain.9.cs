/*
 * Runs a hero dismissal screen (the HF_ members) and opens and closes a hero oblation screen (the
 * HO_ members). For dismissal, one icon is built per hero in the fight, line-up and bag lists
 * under a single draggable parent. The icons are sorted and laid out as one grid. Clicks toggle
 * heroes in and out of HF_FreedomList, which feeds the count and gold labels, the confirm dialog
 * and the server request. When the sold result comes back, the selected heroes are removed, the
 * grid closes up and the merged rewards are shown. A mode switch rebuilds everything in a fixed
 * order: destroy the parent, flip the mode, reload data, create icons, re-sort, then snap
 * positions.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class UIMain : MonoBehaviour {

	#region HeroFreedom - PanelInit
	/// <summary>
	/// Creates a new parent object on HF_HeroParent's layer, with a BoxCollider and drag contents
	/// so the whole grid scrolls as one. It then adds one icon per item in each list. The icons are
	/// not positioned here; HF_ReflashHeroSort does that afterwards.
	/// </summary>
	void HF_PanelInit() {
		this.HF_HeroItemParent = new GameObject("parent");
		this.HF_HeroItemParent.layer = this.HF_HeroParent.layer;
		this.HF_HeroItemParent.transform.parent = this.HF_HeroParent.transform;
		this.HF_HeroItemParent.transform.localPosition = Vector3.zero;
		this.HF_ParentCollider = this.HF_HeroItemParent.AddComponent<BoxCollider>();
		this.HF_HeroItemParent.AddComponent<UIDragPanelContents>();

		for (int i = 0; i < this.HF_FightItemList.Count; i++) {
			var item = this.HF_FightItemList[i];
			item.go = HelperTools.NewUI("HF_HeroIcon");		
			item.go.transform.parent = this.HF_HeroItemParent.transform;
			item.HeroIcon = item.go.GetComponent<M_HF_HeroIconScript>();
			item.HeroIcon.instanceID = item.HeroInfo.InstanceID;
			item.HeroIcon.HeroIcon.spriteName = DataProcessing.GetCardIcon(item.Hero);
			item.HeroIcon.HeroStar.spriteName = DataProcessing.GetCardBorderName(item.Hero);
			// Fight and line-up icons are flagged NotAvailable = true, while bag icons below get
			// false.
			item.HeroIcon.NotAvailable = true;
			item.HeroIcon.HeroElementIcon.spriteName = DataProcessing.GetCardElementName(item.Hero);

			// The lock colour depends on LockEndTime: a time already past the local clock gives
			// green, exactly long.MaxValue gives red, and any other future time gives yellow.
			// long.MaxValue can never be below the clock, so the branch order is safe.
			if (item.HeroInfo.LockEndTime < GameTimeManager.instance.Local_MS) {
				item.HeroIcon.HeroCareerIcon.spriteName = "TradeGreen";
			}else if (item.HeroInfo.LockEndTime == long.MaxValue) {
				item.HeroIcon.HeroCareerIcon.spriteName = "TradeRed";
			}else {	
				item.HeroIcon.HeroCareerIcon.spriteName = "TradeYellow";
			}

			// Fight icons are labelled from script entry 33 and line-up icons from entry 34. Bag
			// icons get an empty label.
			item.HeroIcon.HeroFightLabel.text = ScriptConfig.ScriptDict[33].Description;
		}

		for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
			var item = this.HF_LineUpItemList[i];
			item.go = HelperTools.NewUI("HF_HeroIcon");
			item.go.transform.parent = this.HF_HeroItemParent.transform;
			item.HeroIcon = item.go.GetComponent<M_HF_HeroIconScript>();
			item.HeroIcon.instanceID = item.HeroInfo.InstanceID;
			item.HeroIcon.HeroIcon.spriteName = DataProcessing.GetCardIcon(item.Hero);
			item.HeroIcon.HeroStar.spriteName = DataProcessing.GetCardBorderName(item.Hero);
			item.HeroIcon.NotAvailable = true;
			item.HeroIcon.HeroElementIcon.spriteName = DataProcessing.GetCardElementName(item.Hero);		

			if (item.HeroInfo.LockEndTime < GameTimeManager.instance.Local_MS) {
				item.HeroIcon.HeroCareerIcon.spriteName = "TradeGreen";
			}else if (item.HeroInfo.LockEndTime == long.MaxValue) {
				item.HeroIcon.HeroCareerIcon.spriteName = "TradeRed";
			}else {	
				item.HeroIcon.HeroCareerIcon.spriteName = "TradeYellow";
			}

			item.HeroIcon.HeroFightLabel.text = ScriptConfig.ScriptDict[34].Description;
		}

		for (int i = 0; i < this.HF_BagItemList.Count; i++) {
			var item = this.HF_BagItemList[i];
			item.go = HelperTools.NewUI("HF_HeroIcon");
			item.go.transform.parent = this.HF_HeroItemParent.transform;
			item.HeroIcon = item.go.GetComponent<M_HF_HeroIconScript>();
			item.HeroIcon.instanceID = item.HeroInfo.InstanceID;
			item.HeroIcon.HeroIcon.spriteName = DataProcessing.GetCardIcon(item.Hero);
			item.HeroIcon.HeroStar.spriteName = DataProcessing.GetCardBorderName(item.Hero);
			item.HeroIcon.NotAvailable = false;
			item.HeroIcon.HeroElementIcon.spriteName = DataProcessing.GetCardElementName(item.Hero);

			if (item.HeroInfo.LockEndTime < GameTimeManager.instance.Local_MS) {
				item.HeroIcon.HeroCareerIcon.spriteName = "TradeGreen";
			}else if (item.HeroInfo.LockEndTime == long.MaxValue) {
				item.HeroIcon.HeroCareerIcon.spriteName = "TradeRed";
			}else {	
				item.HeroIcon.HeroCareerIcon.spriteName = "TradeYellow";
			}

			item.HeroIcon.HeroFightLabel.text = string.Empty;
		}

		// The collider is sized from the total icon count. For example, 23 heroes with
		// HERO_ColumnNum = 5 gives CeilToInt(4.6) = 5 rows, a centre y of -5*70-70 = -420 and a
		// height of 5*140 = 700. That spans y -70 to -770 across a width of 950. With zero heroes
		// the height is 0.
		int num = this.HF_FightItemList.Count + this.HF_LineUpItemList.Count + this.HF_BagItemList.Count;
		int row = Mathf.CeilToInt((float)num / this.HERO_ColumnNum);
		this.HF_ParentCollider.center = new Vector3(0, -row * 70 - 70, 0);
		this.HF_ParentCollider.size = new Vector3(950, row * 140, 0);
		
		// Labels start at zero selected, shown as "0/total", because the selection is empty after
		// a rebuild.
		this.HF_FreePerfectAwakeNumLabelInPerfectMode.text = "0";
		this.HF_GetGoldLabelInNormalMode.text = "0";
		this.HF_SelectedNumLabelInPerfectMode.text = "0/" + num.ToString();
		this.HF_SelectedNumLabelInNormalMode.text = "0/" + num.ToString();
	}
	#endregion

	#region HeroFreedom - ReflashHeroSort
	/// <summary>
	/// Lays out bag, then line-up, then fight items as one continuous grid. The column counter num
	/// carries across the three loops, so a group starts mid-row where the previous group ended.
	/// When isInit is true positions are snapped; otherwise each icon tweens from its current
	/// position over 0.2s. Only list order matters here, so sort the lists first.
	/// </summary>
	void HF_ReflashHeroSort(bool isInit) {
		// Cells step 141 in x and rows step 135 downward from y -105. With 5 columns, the sixth
		// item goes back to HERO_StartX at y -240.
		int posY = -105;		
		int posX = this.HERO_StartX;
		var index = 0;
		int num = 0;
		for (index = 0; index < this.HF_BagItemList.Count; index++) {
			var item = this.HF_BagItemList[index];
			var target = new Vector3(posX, posY, 0);

			if (isInit) {
				item.go.transform.localPosition = target;
			}else {
				item.HeroIcon.HeroItemTween.Begin((item.HeroIcon as Component).transform.localPosition, target, 0.2f);
			}

			num += 1;
			if (num >= this.HERO_ColumnNum) {
				posX = this.HERO_StartX;
				posY -= 135;
				num = 0;
			}else {
				posX += 141;				
			}
		}

		for (index = 0; index < this.HF_LineUpItemList.Count; index++) {
			var item = this.HF_LineUpItemList[index];
			var target = new Vector3(posX, posY, 0);

			if (isInit) {
				item.go.transform.localPosition = target;
			}else {
				item.HeroIcon.HeroItemTween.Begin((item.HeroIcon as Component).transform.localPosition, target, 0.2f);
			}

			num += 1;
			if (num >= this.HERO_ColumnNum) {
				posX = this.HERO_StartX;
				posY -= 135;
				num = 0;
			}else {
				posX += 141;				
			}
		}

		for (index = 0; index < this.HF_FightItemList.Count; index++) {
			var item = this.HF_FightItemList[index];
			var target = new Vector3(posX, posY, 0);

			if (isInit) {
				item.go.transform.localPosition = target;
			}else {
				item.HeroIcon.HeroItemTween.Begin((item.HeroIcon as Component).transform.localPosition, target, 0.2f);
			}

			num += 1;
			if (num >= this.HERO_ColumnNum) {
				posX = this.HERO_StartX;
				posY -= 135;
				num = 0;
			}else {
				posX += 141;				
			}
		}

		// The drag panel is reset once every target position has been assigned.
		this.HF_HeroListDragPanel.DragPanelReset();
	}	
	#endregion

	#region HeroFreedom - PanelButton
	void HF_BackResponse() {
		this.EnterFuncUIPanel(UI_FUNC_STATE.MainState);
	}

	/// <summary>
	/// Does nothing when no hero is selected. Otherwise it totals the dismissal cost and counts
	/// high- and low-star heroes to build the confirm text. Both modes confirm through
	/// HF_ClickConfirmResponse with no cancel callback.
	/// </summary>
	void HF_ConfirmResponse(bool isPerfectRelease) {
		if (isPerfectRelease == false) {
			#region HeroFreedom - Normal Confirm
			if (this.HF_FreedomList.Count > 0) {
				int num2 = 0;
				int num3 = 0;
				int num1 = 0;
				for (int i = 0; i < this.HF_FreedomList.Count; i++) {
					var item = this.HF_FreedomList[i];
					num1 += DataProcessing.CalculateHeroFreedomCost(item.HeroInfo);

					// Star >= 4 versus <= 3 covers every integer, so each hero is counted exactly
					// once. For example, stars 5, 4 and 2 give num2 = 2 and num3 = 1.
					if (item.Hero.Star >= 4) {
						num2 += 1;
					}else if (item.Hero.Star <= 3) {
						num3 += 1;
					}
				}

				string text = ScriptConfig.GetText(35) + "：\n";
				if (num2 > 0) {
					text += ScriptConfig.GetText(36, num2) + "\n";
				}
				if (num3 > 0) {
					text += ScriptConfig.GetText(37, num3) + "\n";
				}
				// Only normal mode appends the gold line (texts 38 and 39 plus the summed cost
				// num1).
				text += ScriptConfig.GetText(38) + "：\n" + ScriptConfig.GetText(39) + num1;

				this.EnterGameConfirm(text, this.HF_ClickConfirmResponse, null);
			}
			#endregion
		}else {
			#region HeroFreedom - PerfectMode Confirm
			if (this.HF_FreedomList.Count > 0) {
				int num2 = 0;
				int num3 = 0;
				int num1 = 0;
				for (int i = 0; i < this.HF_FreedomList.Count; i++) {
					var item = this.HF_FreedomList[i];
					num1 += DataProcessing.CalculateHeroFreedomCost(item.HeroInfo);
					
					if (item.Hero.Star >= 4) {
						num2 += 1;
					}else if (item.Hero.Star <= 3) {
						num3 += 1;
					}
				}
				
				// Perfect mode uses heading text 40 and shows only the star counts, with no gold
				// total.
				string text = ScriptConfig.GetText(40) + "：\n";
				if (num2 > 0) {
					text += ScriptConfig.GetText(36, num2) + "\n";
				}
				if (num3 > 0) {
					text += ScriptConfig.GetText(37, num3) + "\n";
				}

				this.EnterGameConfirm(text, this.HF_ClickConfirmResponse, null);
			}
			#endregion
		}
	}

	/// <summary>
	/// Sends the selected instance IDs in selection order and shows the wait panel.
	/// HF_Server_Card_Freedom exits that panel when the C_CardSoldResult is handled.
	/// </summary>
	void HF_ClickConfirmResponse() {
		var list = new List<int>();
		for (int i = 0; i < this.HF_FreedomList.Count; i++) {
			list.Add(this.HF_FreedomList[i].HeroInfo.InstanceID);
		}
		this.EnterWaitServerPanel();
		NetSender.instance.SEND_CARD_SOLD(list);
	}
	#endregion	

	#region HeroFreedom - TweenPos
	/// <summary>
	/// Only the end of an Out tween does work: it closes the panel and then reports the out event.
	/// The end of an In tween is ignored.
	/// </summary>
	void HF_TweenPosInOutOver() {
		if (this.HF_InOutType == UI_INOUT_TYPE.In) {

		} else if (this.HF_InOutType == UI_INOUT_TYPE.Out) {
			this.HF_ClosePanel();
			this.ReceivePanelOutEvent();
		}
	}
	#endregion

	#region HeroFreedom - HeroItemResponse
	/// <summary>
	/// Heroes for which isCardInStage is true only raise alert text 41. Any other hero is toggled:
	/// a selected one is untinted and removed, and an unselected one is found in fight, then
	/// line-up, then bag, appended and tinted red. The red tint is how selection is shown on the
	/// icon.
	/// </summary>
	void HF_ItemClickResponse(int instanceID) {
		if (isCardInStage(instanceID)) {
			this.EnterGameAlert(ScriptConfig.GetText(41));
		}else {
            //在当前已选中的解雇列表中找到该item
            for (int i = 0; i < this.HF_FreedomList.Count; i++) {
                var item = this.HF_FreedomList[i];

                //如果该英雄已经在解雇列表中，将该项从解雇列表中移除
                if (item.HeroInfo.InstanceID == instanceID) {
                    item.HeroIcon.HeroIcon.color = new Color(1f, 1f, 1f, 1f);
                    // The method returns right after RemoveAt, so the shifted indices are never
                    // read. Because a second click removes the hero, the list holds each hero at
                    // most once.
                    this.HF_FreedomList.RemoveAt(i);

                    this.HF_ReflashFreedomInfo();
                    return;
                }
            }

            HF_SORTITEM clickItem = null;
			for (int i = 0; i < this.HF_FightItemList.Count; i++) {
				var item = this.HF_FightItemList[i];

				if (item.HeroInfo.InstanceID == instanceID) {
					clickItem = item;
					break;
				}
			}

			if (clickItem == null) {
				for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
					var item = this.HF_LineUpItemList[i];
					if (item.HeroInfo.InstanceID == instanceID) {
						clickItem = item;
						break;
					}
				}

				if (clickItem == null) {
					for (int i = 0; i < this.HF_BagItemList.Count; i++) {
						var item = this.HF_BagItemList[i];
						if (item.HeroInfo.InstanceID == instanceID) {
							clickItem = item;
							break;
						}
					}
				}
			}			

			HF_FreedomList.Add(clickItem);
			clickItem.HeroIcon.HeroIcon.color = Color.red;

			this.HF_ReflashFreedomInfo();
		}
	}

	/// <summary>
	/// Runs after the server result. Each selected item is removed from whichever list holds it,
	/// checked as fight, then line-up, otherwise bag, and its icon is destroyed. Removal has to
	/// come before the tweened relayout so the grid closes the gaps. The labels are refreshed last.
	/// </summary>
	void HF_FinishFreedom() {
		for (int i = 0; i < HF_FreedomList.Count; i++) {
			var item = HF_FreedomList[i];

			if (HF_FightItemList.Contains(item)) {
				HF_FightItemList.Remove(item);
			}else if (HF_LineUpItemList.Contains(item)) {
				HF_LineUpItemList.Remove(item);
			}else {
				HF_BagItemList.Remove(item);
			}

			GameObject.Destroy(item.go);
		}
		HF_FreedomList.Clear();
		HF_ReflashHeroSort(false);
		HF_ReflashFreedomInfo();
	}

	/// <summary>
	/// Shows the selected count for perfect mode, the summed cost for normal mode, and
	/// "selected/total" for both, e.g. "3/20". The total is recounted from the current lists, so it
	/// drops after a finished dismissal.
	/// </summary>
	void HF_ReflashFreedomInfo() {
		var num = 0;
		for (int i = 0; i < this.HF_FreedomList.Count; i++) {
			num += DataProcessing.CalculateHeroFreedomCost(this.HF_FreedomList[i].HeroInfo);
		}

        this.HF_FreePerfectAwakeNumLabelInPerfectMode.text = this.HF_FreedomList.Count.ToString();
		this.HF_GetGoldLabelInNormalMode.text = num.ToString();
		var val = this.HF_FreedomList.Count.ToString() + "/" + (this.HF_FightItemList.Count + this.HF_BagItemList.Count + this.HF_LineUpItemList.Count);
		this.HF_SelectedNumLabelInNormalMode.text = val;
		this.HF_SelectedNumLabelInPerfectMode.text = val;
	}
	#endregion

	#region HeroFreedom - SortBtnResponse
	/// <summary>
	/// Swaps the mode label and root objects and clears the selection. The clear means a mode
	/// switch starts with nothing selected.
	/// </summary>
	void HF_SetInPerfectMode(bool isInPerfectMode) {
		this.HF_InPerfectMode = isInPerfectMode;
		if (isInPerfectMode) {
			this.HF_InPerfectModeLabel.text = ScriptConfig.GetText(42);
            HF_PerfectModeRoot.SetActive(true);
            HF_NormalModeRoot.SetActive(false);
		}else {
			this.HF_InPerfectModeLabel.text = ScriptConfig.GetText(43);
            HF_NormalModeRoot.SetActive(true);
            HF_PerfectModeRoot.SetActive(false);
		}

		this.HF_FreedomList.Clear();
	}

	/// <summary>
	/// Only sets the label and the flag. Callers re-sort with HF_SetHeroListNewSort afterwards.
	/// </summary>
	void HF_SetHeroListUpDown(bool isDown) {
		if (isDown) {
			this.HF_UpDownLabel.text = ScriptConfig.GetText(30);
		}else {
			this.HF_UpDownLabel.text = ScriptConfig.GetText(31);
		}
		this.HF_IsListDown = isDown;
	}

	/// <summary>
	/// Sets the keys on each item: HeroSortValue1 is the primary key, HeroSortValue2 the tiebreak,
	/// and HeroValue the number drawn on the icon. It then sorts each list and redraws the property
	/// icon, value and awake state. An unmatched sortType leaves the keys as they were and uses an
	/// empty sprite name.
	/// </summary>
	void HF_SetHeroListNewSort(int sortType) {
		this.HF_SortType = sortType;
		var proName = string.Empty;

		switch (sortType) {
		// Sorts by star, then level, and displays level.
		case 0://Star
			for (int i = 0; i < this.HF_FightItemList.Count; i++) {
				var item = this.HF_FightItemList[i];
				item.HeroSortValue1 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
				item.HeroSortValue2 = item.HeroInfo.Level;
				item.HeroValue = item.HeroInfo.Level;
			}
			for (int i = 0; i < this.HF_BagItemList.Count; i++) {
				var item = this.HF_BagItemList[i];
				item.HeroSortValue1 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
				item.HeroSortValue2 = item.HeroInfo.Level;
				item.HeroValue = item.HeroInfo.Level;
			}
			for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
				var item = this.HF_LineUpItemList[i];
				item.HeroSortValue1 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
				item.HeroSortValue2 = item.HeroInfo.Level;
				item.HeroValue = item.HeroInfo.Level;
			}
			proName = "property_lv";
			break;
		// Sorts by level, then star, and displays level.
		case 1://Lv
			for (int i = 0; i < this.HF_FightItemList.Count; i++) {
				var item = this.HF_FightItemList[i];
				item.HeroValue = item.HeroSortValue1 = item.HeroInfo.Level;
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_BagItemList.Count; i++) {
				var item = this.HF_BagItemList[i];
				item.HeroValue = item.HeroSortValue1 = item.HeroInfo.Level;
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
				var item = this.HF_LineUpItemList[i];
				item.HeroValue = item.HeroSortValue1 = item.HeroInfo.Level;
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			proName = "property_lv";
			break;
		// Sorts by instance ID. HeroSortValue2 is not assigned here, so ties fall to whatever an
		// earlier call left in it, then to ItemID.
		case 2://ID
			for (int i = 0; i < this.HF_FightItemList.Count; i++) {
				var item = this.HF_FightItemList[i];
				item.HeroSortValue1 = item.HeroInfo.InstanceID;
				item.HeroValue = item.HeroInfo.Level;
			}
			for (int i = 0; i < this.HF_BagItemList.Count; i++) {
				var item = this.HF_BagItemList[i];
				item.HeroSortValue1 = item.HeroInfo.InstanceID;
				item.HeroValue = item.HeroInfo.Level;
			}
			for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
				var item = this.HF_LineUpItemList[i];
				item.HeroSortValue1 = item.HeroInfo.InstanceID;
				item.HeroValue = item.HeroInfo.Level;
			}
			proName = "property_lv";
			break;
		// Cases 3 to 7 sort by the named stat from DataProcessing, then star, and display that
		// stat.
		case 3://ATK
			for (int i = 0; i < this.HF_FightItemList.Count; i++) {
				var item = this.HF_FightItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroATKNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_BagItemList.Count; i++) {
				var item = this.HF_BagItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroATKNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
				var item = this.HF_LineUpItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroATKNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			proName = "property_atk";
			break;
		case 4://DEF
			for (int i = 0; i < this.HF_FightItemList.Count; i++) {
				var item = this.HF_FightItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroDEFNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_BagItemList.Count; i++) {
				var item = this.HF_BagItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroDEFNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
				var item = this.HF_LineUpItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroDEFNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			proName = "property_def";
			break;
		case 5://AGI
			for (int i = 0; i < this.HF_FightItemList.Count; i++) {
				var item = this.HF_FightItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroAGINaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_BagItemList.Count; i++) {
				var item = this.HF_BagItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroAGINaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
				var item = this.HF_LineUpItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroAGINaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			proName = "property_agi";
			break;
		case 6://MIG
			for (int i = 0; i < this.HF_FightItemList.Count; i++) {
				var item = this.HF_FightItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroMIGNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_BagItemList.Count; i++) {
				var item = this.HF_BagItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroMIGNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
				var item = this.HF_LineUpItemList[i];
				item.HeroValue = item.HeroSortValue1 = DataProcessing.CalculateHeroMIGNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			proName = "property_mig";
			break;
		case 7://HP
			for (int i = 0; i < this.HF_FightItemList.Count; i++) {
				var item = this.HF_FightItemList[i];
				// The HP value is cast to int so it fits the integer keys the comparators
				// subtract.
				item.HeroValue = item.HeroSortValue1 = (int)DataProcessing.CalculateHeroHPNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_BagItemList.Count; i++) {
				var item = this.HF_BagItemList[i];
				item.HeroValue = item.HeroSortValue1 = (int)DataProcessing.CalculateHeroHPNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
				var item = this.HF_LineUpItemList[i];
				item.HeroValue = item.HeroSortValue1 = (int)DataProcessing.CalculateHeroHPNaked(item.HeroInfo);
				item.HeroSortValue2 = HeroConfig.HeroDict[item.HeroInfo.ItemID].Star;
			}
			proName = "property_hp";
			break;
		}

		// Each list is sorted on its own, so the grid keeps bag, line-up, fight grouping and the
		// order applies within each group.
		if (this.HF_IsListDown) {
			this.HF_BagItemList.Sort(HF_SortDown);
			this.HF_LineUpItemList.Sort(HF_SortDown);
			this.HF_FightItemList.Sort(HF_SortDown);
		}else {
			this.HF_BagItemList.Sort(HF_SortUp);
			this.HF_LineUpItemList.Sort(HF_SortUp);
			this.HF_FightItemList.Sort(HF_SortUp);
		}

		for (int i = 0; i < this.HF_FightItemList.Count; i++) {
			var item = this.HF_FightItemList[i];
			item.HeroIcon.HeroProperty.spriteName = proName;
			item.HeroIcon.HeroValue.text = item.HeroValue.ToString();
			// Awake visuals appear only for sort types 0 to 2 and heroes with AwakeTime > 0. Every
			// other icon has them hidden.
			if (sortType >= 0 && sortType <= 2 && item.HeroInfo.AwakeTime > 0) {
				item.HeroIcon.SetAwakeVisualState(item.HeroInfo);
			}else {
				item.HeroIcon.HideAwake();
			}
			
		}
		
		for (int i = 0; i < this.HF_BagItemList.Count; i++) {
			var item = this.HF_BagItemList[i];
			item.HeroIcon.HeroProperty.spriteName = proName;
			item.HeroIcon.HeroValue.text = item.HeroValue.ToString();
			if (sortType >= 0 && sortType <= 2 && item.HeroInfo.AwakeTime > 0) {
				item.HeroIcon.SetAwakeVisualState(item.HeroInfo);
			}else {
				item.HeroIcon.HideAwake();
			}
			
		}

		for (int i = 0; i < this.HF_LineUpItemList.Count; i++) {
			var item = this.HF_LineUpItemList[i];
			item.HeroIcon.HeroProperty.spriteName = proName;
			item.HeroIcon.HeroValue.text = item.HeroValue.ToString();
			if (sortType >= 0 && sortType <= 2 && item.HeroInfo.AwakeTime > 0) {
				item.HeroIcon.SetAwakeVisualState(item.HeroInfo);
			}else {
				item.HeroIcon.HideAwake();
			}
		}
	}
	
	/// <summary>
	/// Descending comparator: primary key, then secondary, then ItemID. For a = 5 and b = 3 on the
	/// primary key it returns 3 - 5 = -2, so a sorts first.
	/// </summary>
	static int HF_SortDown(HF_SORTITEM a, HF_SORTITEM b) {
		if (b.HeroSortValue1 != a.HeroSortValue1) {
			return b.HeroSortValue1 - a.HeroSortValue1;
		}else if (b.HeroSortValue2 != a.HeroSortValue2) {
			return b.HeroSortValue2 - a.HeroSortValue2;
		}else {
			return b.HeroInfo.ItemID - a.HeroInfo.ItemID;
		}
	}
	
	/// <summary>
	/// Ascending mirror of HF_SortDown. For a = 3 and b = 5 it returns -2, so the smaller value
	/// comes first.
	/// </summary>
	static int HF_SortUp(HF_SORTITEM a, HF_SORTITEM b) {
		if (a.HeroSortValue1 != b.HeroSortValue1) {
			return a.HeroSortValue1 - b.HeroSortValue1;
		}else if (a.HeroSortValue2 != b.HeroSortValue2) {
			return a.HeroSortValue2 - b.HeroSortValue2;
		}else {
			return a.HeroInfo.ItemID - b.HeroInfo.ItemID;
		}
	}
	#endregion

	#region 服务器返回的freedom结果
	/// <summary>
	/// Exits the wait panel and applies the dismissal locally before building the reward. A gold
	/// entry is added when Gold &gt; 0, then every box item is merged into the reward list by
	/// matching Type and ID. flag records whether any box item existed; it chooses title 43 over
	/// 44.
	/// </summary>
	void HF_Server_Card_Freedom(C_CardSoldResult result) {
		var flag = false;
		this.ExitWaitServerPanel();		
		this.HF_FinishFreedom();

		var reward = new C_Reward();
		var rewardItems = new List<C_RewardItem>();
		if (result.Gold > 0) {
			var item = new C_RewardItem();
			item.Type = REWARD_ITEM_TYPE.Gold;
			item.Num = (int)result.Gold;
			rewardItems.Add(item);
		}
		for (int i = 0; i < result.Boxes.Count; i++) {
			for (int k = 0; k < result.Boxes[i].Items.Count; k++) {
				flag = true;
				var flag2 = false;
				for (int j = 0; j < rewardItems.Count; j++) {
					// A matching entry has its Num increased. For example, the same item in two
					// boxes with Num 2 and 3 becomes one entry of 5. The first occurrence's own
					// object is added, so later matches add into that object.
					if (rewardItems[j].Type == result.Boxes[i].Items[k].Type && rewardItems[j].ID == result.Boxes[i].Items[k].ID) {
						flag2 = true;
						rewardItems[j].Num += result.Boxes[i].Items[k].Num;
						break;
					}
				}
				if (!flag2) {
					rewardItems.Add(result.Boxes[i].Items[k]);
				}
			}
		}		
		reward.Items.AddRange(rewardItems);
		if (flag) {
			this.EnterReceiveAwardPanel(ScriptConfig.ScriptDict[43].Description, reward, null);
		}else {
			this.EnterReceiveAwardPanel(ScriptConfig.ScriptDict[44].Description, reward, null);
		}
	}
	#endregion



	#region HF - UI的Event注册
	void HF_BackBtnFunc() {
		this.HF_BackResponse();
	}

	void HF_ConfirmBtnFunc(bool isPerfectRelease) {
		this.HF_ConfirmResponse(isPerfectRelease);
	}

	void HF_TweenPosFunc() {
		this.HF_TweenPosInOutOver();
	}

	/// <summary>
	/// Re-sorts with the chosen type, then tweens the icons to their new slots.
	/// </summary>
	void HF_SetSortBtnFunc(int index) {
		this.HF_SetHeroListNewSort(index);
		this.HF_ReflashHeroSort(false);
	}

	void HF_HeroIconFunc(int instanceID) {
		this.HF_ItemClickResponse(instanceID);
	}

	/// <summary>
	/// Destroying the parent also removes every icon under it. The full rebuild then follows the
	/// required order, ending with a snapped layout instead of a tween.
	/// </summary>
	void HF_SwitchFreeModeBtnFunc() {
		GameObject.Destroy(this.HF_HeroItemParent);

		this.HF_SetInPerfectMode(!this.HF_InPerfectMode);
		this.HF_HeroDataInit();
		this.HF_PanelInit();
		this.HF_SetHeroListUpDown(this.HF_IsListDown);
		this.HF_SetHeroListNewSort(this.HF_SortType);
		this.HF_ReflashHeroSort(true);

		this.UpdateHFPerfectFreeAlert();
	}

	/// <summary>
	/// Flips the direction, re-sorts with the current type, and tweens the grid into the new order.
	/// </summary>
	void HF_UpDownBtnFunc() {
		this.HF_SetHeroListUpDown(!this.HF_IsListDown);
		this.HF_SetHeroListNewSort(this.HF_SortType);
		this.HF_ReflashHeroSort(false);
	}
	#endregion

	#region HeroOblation - PanelData
	/// <summary>
	/// Copies the given cards into HO_OblationHeroList after clearing it, so the caller's list
	/// object is not kept. The panel is then built and slid in.
	/// </summary>
	void EnterHeroOblationPanel(List<C_Card> oblationList) {
		this.HO_OblationHeroList.Clear();
		this.HO_OblationHeroList.AddRange(oblationList);

		this.HO_OpenPanel();
		this.HO_PanelInOut(true);
	}

	void ExitHeroOblationPanel() {
		this.HO_PanelInOut(false);
	}

	/// <summary>
	/// Builds in the same order as the HF rebuild. The list direction is reset to false (ascending)
	/// on every open, while HO_SortType is kept.
	/// </summary>
	void HO_OpenPanel() {
		this.HO_LeftPart.gameObject.SetActive(true);
		this.HO_RightPart.gameObject.SetActive(true);

		this.HO_HeroDataInit();
		this.HO_PanelInit();
		this.HO_SetHeroListUpDown(false);
		this.HO_SetHeroListNewSort(this.HO_SortType);
		this.HO_ReflashHeroSort(true);
	}

	/// <summary>
	/// Hides both parts, destroys the icon parent and empties the three item lists so the next open
	/// starts fresh.
	/// </summary>
	void HO_ClosePanel() {
		this.HO_LeftPart.gameObject.SetActive(false);
		this.HO_RightPart.gameObject.SetActive(false);

		GameObject.Destroy(this.HO_HeroItemParent);
		this.HO_LineUpItemList.Clear();
		this.HO_BagItemList.Clear();
		this.HO_OblationItemList.Clear();
	}

	/// <summary>
	/// On entry the left part moves from -450 to 0 and the right part from 1100 + ScreenOffset to
	/// 0, both over 0.3s; exit reverses the pair. HO_InOutType records the direction, the way
	/// HF_TweenPosInOutOver reads HF_InOutType.
	/// </summary>
	void HO_PanelInOut(bool isIn) {
		Vector3 target1, target2, target3, target4;
		if (isIn) {
			this.HO_InOutType = UI_INOUT_TYPE.In;
			
			target1 = new Vector3(-450, 0, 0);
			target3 = Vector3.zero;
			
			target2 = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
			target4 = Vector3.zero;
		} else {
			this.HO_InOutType = UI_INOUT_TYPE.Out;
			
			target1 = Vector3.zero;
			target3 = new Vector3(-450, 0, 0);
			
			target2 = Vector3.zero;
			target4 = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
		}
		this.HO_LeftPart.Begin(target1, target3, 0.3f);
		this.HO_RightPart.Begin(target2, target4, 0.3f);
	}
	#endregion
}
