/*
 * Sorts, lays out and re-shows the shared hero-picking grid, and runs the formation screen that
 * places 3D hero models on six slots. A sort button or the up/down toggle first writes sort keys
 * and a display value onto every item in the bag, line-up and fight lists, sorts each list, then
 * places the items cell by cell on a grid with snaps or tweens. The formation side builds models
 * under one parent object per opening and tracks them in HL_HeroModelDict by slot index. Panel
 * exits slide out first, and HL_TweenPosInOutOver reads HL_InOutType and HL_Step to decide what
 * happens when the slide ends. Slot changes update the formation data, the battle power and the
 * server in that order.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class UIMain : MonoBehaviour
{
    #region Hero Share

    /// <summary>
    /// Rebuilds the sort keys for all three item lists for the given sort type, sorts each list in
    /// the current direction, and refreshes each icon's property sprite, value text and awake
    /// marker. An unmatched sortType leaves every key as it was and shows an empty sprite name, but
    /// the lists are still re-sorted and relabelled.
    /// </summary>
    void HS_SetHeroListNewSort(int sortType)
    {
        // Stored so the up/down toggle can reapply the same sort without knowing which button was
        // pressed.
        HS_SortType = sortType;

        // Stays empty unless a case below sets it; every icon receives this name after sorting.
        string PropertySpriteName = string.Empty;

        switch (sortType)
        {
            // Level sort: star is the primary key and level the secondary, so heroes of higher
            // star group together with level ordering each group; level is shown on the icon.
            case (int)HS_LIST_SORT.SORT_BYLV:
                {
                    for (int i = 0; i < HS_BagItemList.Count; i++)
                    {
                        HS_BagItemList[i].HeroSortValue1 = HeroConfig.HeroDict[HS_BagItemList[i].HeroInfo.ItemID].Star;
                        HS_BagItemList[i].HeroSortValue2 = HS_BagItemList[i].HeroInfo.Level;
                        HS_BagItemList[i].HeroValue = HS_BagItemList[i].HeroInfo.Level;
                    }
                    for (int i = 0; i < HS_LineUpItemList.Count; i++)
                    {
                        HS_LineUpItemList[i].HeroSortValue1 = HeroConfig.HeroDict[HS_LineUpItemList[i].HeroInfo.ItemID].Star;
                        HS_LineUpItemList[i].HeroSortValue2 = HS_LineUpItemList[i].HeroInfo.Level;
                        HS_LineUpItemList[i].HeroValue = HS_LineUpItemList[i].HeroInfo.Level;
                    }
                    for (int i = 0; i < HS_FightItemList.Count; i++)
                    {
                        HS_FightItemList[i].HeroSortValue1 = HeroConfig.HeroDict[HS_FightItemList[i].HeroInfo.ItemID].Star;
                        HS_FightItemList[i].HeroSortValue2 = HS_FightItemList[i].HeroInfo.Level;
                        HS_FightItemList[i].HeroValue = HS_FightItemList[i].HeroInfo.Level;
                    }
                    PropertySpriteName = "property_lv";
                }
                break;
            case (int)HS_LIST_SORT.SORT_BYSTAR:
                {
                    for (int i = 0; i < HS_BagItemList.Count; i++)
                    {
                        HS_BagItemList[i].HeroValue = HS_BagItemList[i].HeroSortValue1 = HS_BagItemList[i].HeroInfo.Level;
                        HS_BagItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_BagItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_LineUpItemList.Count; i++)
                    {
                        HS_LineUpItemList[i].HeroValue = HS_LineUpItemList[i].HeroSortValue1 = HS_LineUpItemList[i].HeroInfo.Level;
                        HS_LineUpItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_LineUpItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_FightItemList.Count; i++)
                    {
                        HS_FightItemList[i].HeroValue = HS_FightItemList[i].HeroSortValue1 = HS_FightItemList[i].HeroInfo.Level;
                        HS_FightItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_FightItemList[i].HeroInfo.ItemID].Star;
                    }
                    PropertySpriteName = "property_lv";
                }
                break;
            // Only the primary key is set here; the creation-order key is InstanceID, while the
            // icon keeps showing the level.
            case (int)HS_LIST_SORT.SORT_BYTIME:
                {
                    for (int i = 0; i < HS_BagItemList.Count; i++)
                    {
                        HS_BagItemList[i].HeroSortValue1 = HS_BagItemList[i].HeroInfo.InstanceID;
                        HS_BagItemList[i].HeroValue = HS_BagItemList[i].HeroInfo.Level;
                    }
                    for (int i = 0; i < HS_LineUpItemList.Count; i++)
                    {
                        HS_LineUpItemList[i].HeroSortValue1 = HS_LineUpItemList[i].HeroInfo.InstanceID;
                        HS_LineUpItemList[i].HeroValue = HS_LineUpItemList[i].HeroInfo.Level;
                    }
                    for (int i = 0; i < HS_FightItemList.Count; i++)
                    {
                        HS_FightItemList[i].HeroSortValue1 = HS_FightItemList[i].HeroInfo.InstanceID;
                        HS_FightItemList[i].HeroValue = HS_FightItemList[i].HeroInfo.Level;
                    }
                    PropertySpriteName = "property_lv";
                }
                break;
            // The stat sorts (ATK, DEF, AGI, MIG, HP) share one pattern: the chained assignment
            // makes the shown value equal the primary key, with star as the tie-breaker. For
            // example, two heroes with ATK 500 fall back to comparing their stars.
            case (int)HS_LIST_SORT.SORT_BYATK:
                {
                    for (int i = 0; i < HS_BagItemList.Count; i++)
                    {
                        HS_BagItemList[i].HeroValue = HS_BagItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroATK(HS_BagItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_BagItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_BagItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_LineUpItemList.Count; i++)
                    {
                        HS_LineUpItemList[i].HeroValue = HS_LineUpItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroATK(HS_LineUpItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_LineUpItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_LineUpItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_FightItemList.Count; i++)
                    {
                        HS_FightItemList[i].HeroValue = HS_FightItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroATK(HS_FightItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_FightItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_FightItemList[i].HeroInfo.ItemID].Star;
                    }
                    PropertySpriteName = "property_atk";
                }
                break;
            case (int)HS_LIST_SORT.SORT_BYDEF:
                {
                    for (int i = 0; i < HS_BagItemList.Count; i++)
                    {
                        HS_BagItemList[i].HeroValue = HS_BagItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroDEF(HS_BagItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_BagItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_BagItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_LineUpItemList.Count; i++)
                    {
                        HS_LineUpItemList[i].HeroValue = HS_LineUpItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroDEF(HS_LineUpItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_LineUpItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_LineUpItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_FightItemList.Count; i++)
                    {
                        HS_FightItemList[i].HeroValue = HS_FightItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroDEF(HS_FightItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_FightItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_FightItemList[i].HeroInfo.ItemID].Star;
                    }
                    PropertySpriteName = "property_def";
                }
                break;
            case (int)HS_LIST_SORT.SORT_BYAGI:
                {
                    for (int i = 0; i < HS_BagItemList.Count; i++)
                    {
                        HS_BagItemList[i].HeroValue = HS_BagItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroAGI(HS_BagItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_BagItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_BagItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_LineUpItemList.Count; i++)
                    {
                        HS_LineUpItemList[i].HeroValue = HS_LineUpItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroAGI(HS_LineUpItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_LineUpItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_LineUpItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_FightItemList.Count; i++)
                    {
                        HS_FightItemList[i].HeroValue = HS_FightItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroAGI(HS_FightItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_FightItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_FightItemList[i].HeroInfo.ItemID].Star;
                    }
                    PropertySpriteName = "property_agi";
                }
                break;
            case (int)HS_LIST_SORT.SORT_BYMIG:
                {
                    for (int i = 0; i < HS_BagItemList.Count; i++)
                    {
                        HS_BagItemList[i].HeroValue = HS_BagItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroMIG(HS_BagItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_BagItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_BagItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_LineUpItemList.Count; i++)
                    {
                        HS_LineUpItemList[i].HeroValue = HS_LineUpItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroMIG(HS_LineUpItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_LineUpItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_LineUpItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_FightItemList.Count; i++)
                    {
                        HS_FightItemList[i].HeroValue = HS_FightItemList[i].HeroSortValue1 = DataProcessing.GetFinalHeroMIG(HS_FightItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_FightItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_FightItemList[i].HeroInfo.ItemID].Star;
                    }
                    PropertySpriteName = "property_mig";
                }
                break;
            // HP is cast to int so it fits the integer sort keys and display value; any fraction
            // is dropped before comparing and showing.
            case (int)HS_LIST_SORT.SORT_BYHP:
                {
                    for (int i = 0; i < HS_BagItemList.Count; i++)
                    {
                        HS_BagItemList[i].HeroValue = HS_BagItemList[i].HeroSortValue1 = (int)DataProcessing.GetFinalHeroHP(HS_BagItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_BagItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_BagItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_LineUpItemList.Count; i++)
                    {
                        HS_LineUpItemList[i].HeroValue = HS_LineUpItemList[i].HeroSortValue1 = (int)DataProcessing.GetFinalHeroHP(HS_LineUpItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_LineUpItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_LineUpItemList[i].HeroInfo.ItemID].Star;
                    }
                    for (int i = 0; i < HS_FightItemList.Count; i++)
                    {
                        HS_FightItemList[i].HeroValue = HS_FightItemList[i].HeroSortValue1 = (int)DataProcessing.GetFinalHeroHP(HS_FightItemList[i].HeroInfo, GameData.instance.MasterProperty);
                        HS_FightItemList[i].HeroSortValue2 = HeroConfig.HeroDict[HS_FightItemList[i].HeroInfo.ItemID].Star;
                    }
                    PropertySpriteName = "property_hp";
                }
                break;
        }

        // Once a formation has been loaded, the line-up item whose InstanceID matches
        // selectLineUpID has both keys replaced, so its place comes from these fixed values
        // instead of its stats. The values written depend on the direction of the sort that runs
        // next.
        if (HL_CurFormation != null)
        {
            for (int i = 0; i < HS_LineUpItemList.Count; i++)
            {
                // Only the primary and secondary keys change; the item's displayed value keeps the
                // stat written above.
                if (HS_LineUpItemList[i].HeroInfo.InstanceID == selectLineUpID)
                {
                    if (HS_IsListDown)
                    {
                        HS_LineUpItemList[i].HeroSortValue1 = CARD_STRENGTHEN_NORMAL_CRYSTAL_COST;
                        HS_LineUpItemList[i].HeroSortValue2 = CARD_STRENGTHEN_NORMAL_CRYSTAL_COST;
                    }
                    else
                    {
                        HS_LineUpItemList[i].HeroSortValue1 = 0;
                        HS_LineUpItemList[i].HeroSortValue2 = 0;
                    }

                }
            }
            Debug.Log("select item change order:" + selectLineUpID);
        }

        // Each list is sorted on its own; the order in which the lists appear on screen is decided
        // by HS_ReflashHeroSort.
        if (HS_IsListDown)
        {
            HS_BagItemList.Sort(HS_SortDown);
            HS_LineUpItemList.Sort(HS_SortDown);
            HS_FightItemList.Sort(HS_SortDown);
        }
        else 
        {
            HS_BagItemList.Sort(HS_SortUp);
            HS_LineUpItemList.Sort(HS_SortUp);
            HS_FightItemList.Sort(HS_SortUp);
        }

        // The three display loops run after sorting, but they only relabel each icon; positions
        // change only when HS_ReflashHeroSort is called.
        for (int i = 0; i < HS_BagItemList.Count; i++)
        {
            HS_BagItemList[i].HeroIcon.HeroProperty.spriteName = PropertySpriteName;
            HS_BagItemList[i].HeroIcon.HeroValue.text = HS_BagItemList[i].HeroValue.ToString();
            // The awake marker is drawn only for sort types whose enum values lie numerically from
            // SORT_BYLV to SORT_BYTIME and only when the hero has been awakened at least once;
            // every other case hides it, so stat sorts never show it.
            if ((sortType >= (int)HS_LIST_SORT.SORT_BYLV && sortType <= (int)HS_LIST_SORT.SORT_BYTIME) && HS_BagItemList[i].HeroInfo.AwakeTime > 0)
            {
                HS_BagItemList[i].HeroIcon.SetAwakeVisualState(HS_BagItemList[i].HeroInfo);
            }
            else
            {
                HS_BagItemList[i].HeroIcon.HideAwake();
            }
        }
        
        for (int i = 0; i < HS_LineUpItemList.Count; i++)
        {
            HS_LineUpItemList[i].HeroIcon.HeroProperty.spriteName = PropertySpriteName;
            HS_LineUpItemList[i].HeroIcon.HeroValue.text = HS_LineUpItemList[i].HeroValue.ToString();
            if ((sortType >= (int)HS_LIST_SORT.SORT_BYLV && sortType <= (int)HS_LIST_SORT.SORT_BYTIME) && HS_LineUpItemList[i].HeroInfo.AwakeTime > 0)
            {
                HS_LineUpItemList[i].HeroIcon.SetAwakeVisualState(HS_LineUpItemList[i].HeroInfo);
            }
            else
            {
                HS_LineUpItemList[i].HeroIcon.HideAwake();
            }
        }

        for (int i = 0; i < HS_FightItemList.Count; i++)
        {
            HS_FightItemList[i].HeroIcon.HeroProperty.spriteName = PropertySpriteName;
            HS_FightItemList[i].HeroIcon.HeroValue.text = HS_FightItemList[i].HeroValue.ToString();
            if ((sortType >= (int)HS_LIST_SORT.SORT_BYLV && sortType <= (int)HS_LIST_SORT.SORT_BYTIME) && HS_FightItemList[i].HeroInfo.AwakeTime > 0)
            {
                HS_FightItemList[i].HeroIcon.SetAwakeVisualState(HS_FightItemList[i].HeroInfo);
            }
            else
            {
                HS_FightItemList[i].HeroIcon.HideAwake();
            }
        }
    }

    /// <summary>
    /// Only the label text and the flag change here; the lists keep their order until
    /// HS_SetHeroListNewSort runs again, which HS_UpDownBtnFunc does right after this.
    /// </summary>
    void HS_SetHeroListUpDown(bool isDown)
    {
        if (isDown)
        {
            HS_UpDownLabel.text = ScriptConfig.ScriptDict[7].Description;
        }
        else
        {
            HS_UpDownLabel.text = ScriptConfig.ScriptDict[8].Description;
        }

        // Read by HS_SetHeroListNewSort to pick HS_SortDown or HS_SortUp and to choose the pinned
        // line-up item's key value.
        HS_IsListDown = isDown;
    }

    /// <summary>
    /// Places every sorted item on a grid in list order, snapping it when isInit is true and
    /// otherwise tweening it over 0.2 seconds from its current spot. Cells are 141 wide and 135
    /// tall; count wraps to a new row after HERO_ColumnNum cells. With HERO_ColumnNum of 4, items
    /// sit at X = start, +141, +282, +423 on row Y = -105, then the fifth returns to start on Y =
    /// -240.
    /// </summary>
    void HS_ReflashHeroSort(bool isInit)
    {
        // Y grows downward in row terms and is negated when building each position, so rows move
        // down the screen.
        int HERO_CellY = 105;
        int HERO_CellX = HERO_StartX;
        int i = 0;

        int count = 0;

        // For these open reasons the grid shows bag items first and fight items after them; all
        // other reasons show fight, then line-up, then bag items.
        if ((int)HS_OpenReason == (int)HS_OPEN_RESASON.HeroAwakeOblation ||
            (int)HS_OpenReason == (int)HS_OPEN_RESASON.TradeSelectProvide ||
            (int)HS_OpenReason == (int)HS_OPEN_RESASON.CardSearchAcceptSelectProvide||
            (int)HS_OpenReason == (int)HS_OPEN_RESASON.StallOthersAcceptSelectProvide)
        {
            for (i = 0; i < HS_BagItemList.Count; i++)
            {
                HS_SORTITEM selectItem = HS_BagItemList[i];
                Vector3 pos = new Vector3(HERO_CellX, -HERO_CellY, 0);
                // isInit snaps positions for the first layout; later re-sorts animate from each
                // icon's present position so items visibly slide into their new cells.
                if (isInit)
                {
                    selectItem.go.transform.localPosition = pos;
                }
                else
                {
                    selectItem.HeroIcon.HeroItemTween.Begin(selectItem.HeroIcon.transform.localPosition, pos, 0.2f);
                }
                // count and the cell coordinates are not reset between the list loops, so a
                // following list continues on the same row where the previous one ended.
                count++;
                if (count >= HERO_ColumnNum)
                {
                    HERO_CellX = HERO_StartX;
                    HERO_CellY = HERO_CellY + 135;
                    count = 0;
                }
                else
                {
                    HERO_CellX = HERO_CellX + 141;
                }
            }

            for (i = 0; i < HS_FightItemList.Count; i++)
            {
                HS_SORTITEM selectItem = HS_FightItemList[i];
                Vector3 pos = new Vector3(HERO_CellX, -HERO_CellY, 0);
                if (isInit)
                {
                    selectItem.go.transform.localPosition = pos;
                }
                else
                {
                    selectItem.HeroIcon.HeroItemTween.Begin(selectItem.HeroIcon.transform.localPosition, pos, 0.2f);
                }
                count++;
                if (count >= HERO_ColumnNum)
                {
                    HERO_CellX = HERO_StartX;
                    HERO_CellY = HERO_CellY + 135;
                    count = 0;
                }
                else
                {
                    HERO_CellX = HERO_CellX + 141;
                }
            }
        }
        else
        {
            // In the formation flow the first cell is reserved for HS_SelectNullGo, which takes a
            // grid step of its own before any hero is placed.
            if ((int)HS_OpenReason == (int)HS_OPEN_RESASON.HeroLineUp)
            {
                HS_SelectNullGo.transform.localPosition = new Vector3(HERO_CellX, -HERO_CellY, 0);
                HERO_CellX = HERO_CellX + 141;
                i++;
                count++;
            }

            for (; i < HS_FightItemList.Count; i++)
            {
                HS_SORTITEM selectItem = HS_FightItemList[i];
                Vector3 pos = new Vector3(HERO_CellX, -HERO_CellY, 0);
                if (isInit)
                {
                    selectItem.go.transform.localPosition = pos;
                }
                else
                {
                    selectItem.HeroIcon.HeroItemTween.Begin(selectItem.HeroIcon.transform.localPosition, pos, 0.2f);
                }
                count++;
                if (count >= HERO_ColumnNum)
                {
                    HERO_CellX = HERO_StartX;
                    HERO_CellY = HERO_CellY + 135;
                    count = 0;
                }
                else
                {
                    HERO_CellX = HERO_CellX + 141;
                }
            }

            // Line-up items continue the grid right after the fight items, sharing the same
            // running count and coordinates.
            for (i = 0; i < HS_LineUpItemList.Count; i++)
            {
                HS_SORTITEM selectItem = HS_LineUpItemList[i];
                Vector3 pos = new Vector3(HERO_CellX, -HERO_CellY, 0);
                if (isInit)
                {
                    selectItem.go.transform.localPosition = pos;
                }
                else
                {
                    selectItem.HeroIcon.HeroItemTween.Begin(selectItem.HeroIcon.transform.localPosition, pos, 0.2f);
                }
                count++;
                if (count >= HERO_ColumnNum)
                {
                    HERO_CellX = HERO_StartX;
                    HERO_CellY = HERO_CellY + 135;
                    count = 0;
                }
                else
                {
                    HERO_CellX = HERO_CellX + 141;
                }
            }

            // Bag items fill the remaining cells after the line-up items.
            for (i = 0; i < HS_BagItemList.Count; i++)
            {
                HS_SORTITEM selectItem = HS_BagItemList[i];
                Vector3 pos = new Vector3(HERO_CellX, -HERO_CellY, 0);
                if (isInit)
                {
                    selectItem.go.transform.localPosition = pos;
                }
                else
                {
                    selectItem.HeroIcon.HeroItemTween.Begin(selectItem.HeroIcon.transform.localPosition, pos, 0.2f);
                }
                count++;
                if (count >= HERO_ColumnNum)
                {
                    HERO_CellX = HERO_StartX;
                    HERO_CellY = HERO_CellY + 135;
                    count = 0;
                }
                else
                {
                    HERO_CellX = HERO_CellX + 141;
                }
            }
        }
        // The drag panel is reset after every layout so scrolling starts from the new content.
        HS_HeroListDragPanel.DragPanelReset();
    }

    /// <summary>
    /// Hides both halves without any tween; HS_TemporaryReturn shows them again and slides them in.
    /// </summary>
    void HS_TemporaryLeave()
    {
        HS_LeftPart.gameObject.SetActive(false);
        HS_RightPart.gameObject.SetActive(false);
    }

    /// <summary>
    /// Re-activates the halves before starting the slide-in, since the slide would not be seen on
    /// inactive objects.
    /// </summary>
    void HS_TemporaryReturn()
    {
        HS_LeftPart.gameObject.SetActive(true);
        HS_RightPart.gameObject.SetActive(true);

        HS_PanelInOut(true);
    }

    /// <summary>
    /// Descending comparer for List.Sort: keys are compared in the order primary, secondary,
    /// ItemID, AwakeTime, then InstanceID, each returning b minus a. For example, a.HeroSortValue1
    /// = 10 and b.HeroSortValue1 = 20 gives 10, which is positive, so b comes before a.
    /// </summary>
    static int HS_SortDown(UIMain.HS_SORTITEM a, UIMain.HS_SORTITEM b)
    {
        if (b.HeroSortValue1 != a.HeroSortValue1)
            return (b.HeroSortValue1 - a.HeroSortValue1);

        if (b.HeroSortValue2 != a.HeroSortValue2)
            return (b.HeroSortValue2- a.HeroSortValue2);

        if (b.HeroInfo.ItemID != a.HeroInfo.ItemID)
            return (b.HeroInfo.ItemID - a.HeroInfo.ItemID);

        if (b.HeroInfo.AwakeTime != a.HeroInfo.AwakeTime)
            return (b.HeroInfo.AwakeTime - a.HeroInfo.AwakeTime);

        // InstanceID is the last tie-breaker, so two different cards always get a defined order.
        return (b.HeroInfo.InstanceID - a.HeroInfo.InstanceID);
    }

    /// <summary>
    /// Mirror of HS_SortDown with a minus b, giving ascending order over the same key chain.
    /// </summary>
    static int HS_SortUp(UIMain.HS_SORTITEM a, UIMain.HS_SORTITEM b)
    {
        if (a.HeroSortValue1 != b.HeroSortValue1)
            return (a.HeroSortValue1 - b.HeroSortValue1);

        if (a.HeroSortValue2 != b.HeroSortValue2)
            return (a.HeroSortValue2 - b.HeroSortValue2);

        if (a.HeroInfo.ItemID != b.HeroInfo.ItemID)
            return (a.HeroInfo.ItemID - b.HeroInfo.ItemID);

        if (a.HeroInfo.AwakeTime != b.HeroInfo.AwakeTime)
            return (a.HeroInfo.AwakeTime - b.HeroInfo.AwakeTime);

        return (a.HeroInfo.InstanceID - b.HeroInfo.InstanceID);
    }

    #endregion

    #region Hero Share Response

    void HS_RightTweenPosFunc()
    {
        HS_TweenPosInOutOver();
    }

    void HS_BackBtnFunc()
    {
        HS_BackReponse();
    }

    void HS_HeroIconFunc(int instanceID)
    {
        HS_ItemClickResponse(instanceID);
    }

    /// <summary>
    /// The button index is passed straight through as the HS_LIST_SORT value, so button order must
    /// match the enum's numeric values.
    /// </summary>
    void HS_SetSortBtnFunc(int index)
    {
        HS_SetHeroListNewSort(index);
        HS_ReflashHeroSort(false);
    }

    /// <summary>
    /// Flips the direction, re-sorts with the stored sort type, then animates items to their new
    /// cells; the label flip alone would not reorder anything.
    /// </summary>
    void HS_UpDownBtnFunc()
    {
        HS_SetHeroListUpDown(!HS_IsListDown);

        HS_SetHeroListNewSort(HS_SortType);
        HS_ReflashHeroSort(false);
    }

    /// <summary>
    /// Checks for an eligible pair of cards before asking; with none, an alert is shown, otherwise
    /// a confirm dialog runs the request on accept and does nothing on cancel.
    /// </summary>
    void HS_QuickAwakeFunc()
    {
        if (DoContainPerfectAwakeHero() == false)
        {
            EnterGameAlert(ScriptConfig.ScriptDict[Max_Comrade_Num].Description);
        }
        else
        {
            EnterGameConfirm(ScriptConfig.ScriptDict[11].Description,
                delegate()
                {
                    HS_QuickAwakeFuncImpl();
                },
                null);
        }
    }

    #endregion

    #region Private Helper

    /// <summary>
    /// Returns true once two eligible cards with the same ItemID appear one right after the other
    /// in the comparer's order. Cards are eligible when their hero's star is at most 4 and their
    /// AwakeTime has not yet reached the WakeTimes entry for that star. For example, two eligible
    /// cards of ItemID 7 next to each other return true at the second card.
    /// </summary>
    bool DoContainPerfectAwakeHero()
    {
        // The card references are copied into a new list so sorting does not reorder the player's
        // own card list.
        CCardComparer c = new CCardComparer();
        List<C_Card> tempList = new List<C_Card>();
        tempList.AddRange(mPlayerInfo.Cards.Cards);
        tempList.Sort(c);

        int awakeCount = 0;
        int itemId = -1;
        for (int i = 0; i < tempList.Count; ++i)
        {
            // HeroDict and HeroStarDict are indexed directly, so a card whose ItemID or star has
            // no entry throws KeyNotFoundException.
            HeroConfig.HERO hero = HeroConfig.HeroDict[tempList[i].ItemID];
            if (hero.Star > 4)
            {
                continue;
            }
			// A card already at its star's wake limit is skipped, so it neither starts nor
			// completes a pair.
			if(HeroConfig.HeroStarDict[hero.Star].WakeTimes == tempList[i].AwakeTime)
			{
				continue;
			}
            // itemId tracks the ItemID of the last eligible card; a different ItemID starts a new
            // group.
            if (itemId != tempList[i].ItemID)
            {
                itemId = tempList[i].ItemID;
                awakeCount = tempList[i].AwakeTime;
            }
            else
            {
                ++awakeCount;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The wait panel is shown before the request is sent so input is covered while the server
    /// replies.
    /// </summary>
    void HS_QuickAwakeFuncImpl()
    {
        EnterWaitServerPanel();
        NetSender.instance.SEND_CARD_ONE_BUTTON_AWAKE();
    }

    #endregion

    #region Hero LineUp

    /// <summary>
    /// Sets the step before opening so later exits know the panel is in its plain line-up state;
    /// the camera and input managers then switch to their line-up modes.
    /// </summary>
    void EnterHeroLineUpPanel()
    {
        HL_Step = HL_STEP.LineUp_Step;

        HL_OpenPanel();
        HL_PanelInOut(true);

        MainCameraManager.instance.ChangeToLineUp();
        MainInputManager.instance.ChangeToLineUp();
    }

    /// <summary>
    /// From the line-up step the panel only slides out, and the real close runs in
    /// HL_TweenPosInOutOver once the slide ends. From the select step it closes at once and leaves
    /// the hero select panel. In the close step nothing further happens, so a second call is
    /// harmless.
    /// </summary>
    void ExitHeroLineUpPanel()
    {
        switch (HL_Step)
        {
            case HL_STEP.LineUp_Step:
                {
                    HL_Step = HL_STEP.Close_Step;

                    HL_PanelInOut(false);
                }
                break;
            case HL_STEP.Select_Step:
                {
                    HL_Step = HL_STEP.Close_Step;

                    HL_ClosePanel();

                    ExitHeroSelectPanel();
                }
                break;
        }
    }

    /// <summary>
    /// Activates the panel halves and the slot parent, clears the drawn-card display, then builds
    /// the models for the last used formation.
    /// </summary>
    void HL_OpenPanel()
    {
        HL_LeftPart.gameObject.SetActive(true);
        HL_RightPart.gameObject.SetActive(true);
        LineUpPosiParent.SetActive(true);


        this.theCardDrawedAnimManager.ClearCardDrawedDisplay();
        
        HL_PanelInit();
    }

    /// <summary>
    /// Destroying the model parent removes every hero model under it, and the dictionary is cleared
    /// so no stale slot entries survive into the next opening.
    /// </summary>
    void HL_ClosePanel()
    {
        HL_LeftPart.gameObject.SetActive(false);
        HL_RightPart.gameObject.SetActive(false);
        LineUpPosiParent.SetActive(false);

        if (HL_HeroModelParent != null)
        {
            Destroy(HL_HeroModelParent);
        }

        HL_HeroModelDict.Clear();

        MainInputManager.instance.CloseGameInput();
    }

    /// <summary>
    /// Left half slides between X = -450 and 0, and right half between 1100 plus the screen offset
    /// and 0, over 0.35 seconds. HL_InOutType records the direction so HL_TweenPosInOutOver knows
    /// what the finished slide meant.
    /// </summary>
    void HL_PanelInOut(bool isIn)
    {
        Vector3 inLeftStart = new Vector3(-450, 0, 0);
        Vector3 inLeftOver = Vector3.zero;
        Vector3 inRightStart = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        Vector3 inRightOver = Vector3.zero;

        Vector3 outLeftStart = Vector3.zero;
        Vector3 outLeftOver = new Vector3(-450, 0, 0);
        Vector3 outRightStart = Vector3.zero;
        Vector3 outRightOver = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);

        if (isIn)
        {
            HL_InOutType = UI_INOUT_TYPE.In;

            HL_LeftPart.Begin(inLeftStart, inLeftOver, 0.35f);
            HL_RightPart.Begin(inRightStart, inRightOver, 0.35f);
        }
        else
        {
            HL_InOutType = UI_INOUT_TYPE.Out;

            HL_LeftPart.Begin(outLeftStart, outLeftOver, 0.35f);
            HL_RightPart.Begin(outRightStart, outRightOver, 0.35f);
        }
    }

    /// <summary>
    /// A fresh parent object is made on each opening; HL_ClosePanel destroys it, so opening twice
    /// without closing would leave the earlier parent behind.
    /// </summary>
    void HL_PanelInit()
    {
        HL_HeroModelParent = new GameObject("HL_HeroModelParent");

        HL_HeroModelDict.Clear();

        // Formation IDs start at 1 while the selector buttons start at 0, hence the minus one
        // below and the plus one in HL_SetLineUpResponse.
        HL_SelectLineUpID = mPlayerInfo.Formations.LastUsedFormationId;

        HL_ChangeLineUp(HL_SelectLineUpID);

        HL_SetLineUpBtn.SetItemWithOutEvent(HL_SelectLineUpID - 1);
    }

    /// <summary>
    /// Clears all six slots, then fills slots from the formation whose FormationID matches. If none
    /// matches, the slots stay empty and HL_CurFormation keeps its previous value.
    /// </summary>
    void HL_ChangeLineUp(int ID)
    {
        for (int i = 0; i < 6; i++)
        {
            HL_SetLineUpSet(i, -1);
        }

        C_Formations forms = mPlayerInfo.Formations;
        for (int i = 0; i < forms.Formations.Count; i++)
        {
            C_Formation f = forms.Formations[i];
            if (f.FormationID == ID)
            {
                HL_CurFormation = f;
                for (int j = 0; j < f.SlotCards.Count; j++)
                {
                    C_KeyPair kp = f.SlotCards[j];
                    // Each slot pair holds the slot index in ID and the card's InstanceID in
                    // Value.
                    HL_SetLineUpSet(kp.ID, (int)kp.Value);
                }

                break;
            }
        }
    }

    /// <summary>
    /// Sets the model shown in one slot: -2 leaves the slot untouched, -1 empties it, and any other
    /// value spawns the matching card's hero there. The slot's dictionary entry is created on first
    /// use and holds the model's tween component, or null when empty or when no card matches.
    /// </summary>
    void HL_SetLineUpSet(int index, int instanceID)
    {
        if (instanceID == -2)
        {
            return;
        }

        // An existing model in the slot is destroyed before a new one is placed, so a slot never
        // holds two models.
        if (HL_HeroModelDict.ContainsKey(index))
        {
            UIBaseTweenPos tempPos = HL_HeroModelDict[index];
            if (tempPos != null)
            {
                Destroy(tempPos.gameObject);
            }
        }
        else
        {
            HL_HeroModelDict.Add(index, null);
        }

        // The empty-slot case returns only after the old model was removed and the entry ensured.
        if (instanceID == -1)
        {
            return;
        }

        List<C_Card> heroList = mPlayerInfo.Cards.Cards;

        for (int i = 0; i < heroList.Count; i++)
        {
            C_Card card = heroList[i];
            if (card.InstanceID == instanceID)
            {
                HeroConfig.HERO hero = HeroConfig.HeroDict[card.ItemID];

                Actor modelActor = GameMain.instance.NewHero(card.ItemID, card.InstanceID, ACTOR_STATUS.Normal);
                modelActor.transform.parent = HL_HeroModelParent.transform;
                // Rotated 180 degrees around Y and moved to the slot marker's world position.
                modelActor.transform.localEulerAngles = new Vector3(0, 180, 0);
                modelActor.transform.position = LineUpPosi[index].transform.position;

                // Passive skill 95 adds an extra scene object as a child of the model, placed at
                // its local origin.
                for (int j = 0; j < hero.PassiveSkills.Count; j++)
                {
                    if (hero.PassiveSkills[j] == 95)
                    {
                        GameObject skillGo = HelperTools.NewSceneObj("Sarcasm");
                        skillGo.transform.parent = modelActor.transform;
                        skillGo.transform.localPosition = Vector3.zero;
                        skillGo.transform.localEulerAngles = Vector3.zero;
                    }
                }

                // The tween component starts disabled so the model stays put until a Begin call
                // moves it.
                UIBaseTweenPos tweenPos = modelActor.Self_Go.AddComponent<UIBaseTweenPos>();
                tweenPos.enabled = false;

                HL_HeroModelDict[index] = tweenPos;

                break;
            }
        }
    }

    void HL_BackResponse()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }

    /// <summary>
    /// Blocked while the player is in a stage. Otherwise all six slots are emptied in both the
    /// models and the formation data, then the battle power is refreshed and the emptied formation
    /// is sent.
    /// </summary>
    void HL_ResetResponse()
    {
        if (GameData.instance.IsPlayerInStage())
        {
            EnterGameAlert(ScriptConfig.ScriptDict[12].Description);
        }
        else
        {
            for (int i = 0; i < 6; i++)
            {
                HL_SetLineUpSet(i, -1);
                HL_ChangeLineUpData(i, -1);
            }

            UpdateTopRightBattlePower(false);

            NetSender.instance.SEND_CARD_CHANGE_FORMATION_REQUEST(HL_CurFormation);
        }
    }

    /// <summary>
    /// Converts the 0-based button index back to a 1-based formation ID before loading it.
    /// </summary>
    void HL_SetLineUpResponse(int index)
    {
        HL_SelectLineUpID = index + 1;

        HL_ChangeLineUp(HL_SelectLineUpID);
    }

    #region UI Tween In Out Response

    /// <summary>
    /// Runs when a panel slide finishes; only slide-outs act, and the step set before the slide
    /// decides whether to close or move on to hero selection.
    /// </summary>
    void HL_TweenPosInOutOver()
    {
        switch (HL_InOutType)
        {
            case UI_INOUT_TYPE.In:
                {
                   
                }
                break;
            case UI_INOUT_TYPE.Out:
                {
                    switch (HL_Step)
                    {
                        case HL_STEP.Close_Step:
                            {
                                HL_ClosePanel();

                                ReceivePanelOutEvent();
                            }
                            break;
                        case HL_STEP.LineUp_Step:
                            break;
                        // The select step hides the line-up panel and opens hero selection in
                        // line-up mode for the current formation.
                        case HL_STEP.Select_Step:
                            {
                                HL_TemporaryLeave();

                                EnterHeroSelectPanel(HS_OPEN_RESASON.HeroLineUp, HL_CurFormation.FormationID);
                            }
                            break;
                    }
                }
                break;
        }
    }

    #endregion

    #region Hero Move Response

    /// <summary>
    /// Blocked while the player is in a stage. Otherwise the chosen slot is recorded, its model
    /// tweens back to its slot over 0.15 seconds, game input is closed, and the panel slides out;
    /// the Select_Step set here makes the slide's end open hero selection.
    /// </summary>
    void HL_ChangeHero(int posi)
    {
        if (GameData.instance.IsPlayerInStage())
        {
            EnterGameAlert(ScriptConfig.ScriptDict[13].Description);
            return;
        }

        HL_SelectedPos = posi;

        if (HL_HeroModelDict.ContainsKey(HL_SelectedPos))
        {

            UIBaseTweenPos tempPos = HL_HeroModelDict[HL_SelectedPos];
            if (tempPos != null)
            {
                tempPos.Begin(tempPos.transform.position, LineUpPosi[HL_SelectedPos].transform.position, 0.15f);
            }
        }

        HL_Step = HL_STEP.Select_Step;

        MainInputManager.instance.CloseGameInput();

        HL_PanelInOut(false);
    }

    /// <summary>
    /// A slot counts as empty when its hero instance ID is 0.
    /// </summary>
    bool HL_IsNull(int pos)
    {
        return HL_GetLineUpHeroInstanceID(pos) == 0;
    }

    /// <summary>
    /// Swaps two slots: models tween to each other's slot positions over 0.3 seconds, the
    /// dictionary entries are swapped, the formation data is swapped, battle power is refreshed,
    /// and the formation is sent. Nothing happens when both slots are empty.
    /// </summary>
    void HL_ExchangeLineUpPos(int from, int to)
    {
        UIBaseTweenPos tempPosFrom = null;
        UIBaseTweenPos tempPosTo = null;

        int heroInstanceIDFrom = HL_GetLineUpHeroInstanceID(from);
        int heroInstanceIDTo = HL_GetLineUpHeroInstanceID(to);

        if (heroInstanceIDFrom == 0 && heroInstanceIDTo == 0)
        {
            return;
        }
        if (HL_HeroModelDict.ContainsKey(from))
        {
             tempPosFrom = HL_HeroModelDict[from];
             if (tempPosFrom != null)
             {
                 // The dragged model starts from wherever it currently is, so it glides from the
                 // drop point to the target slot.
                 tempPosFrom.Begin(tempPosFrom.transform.position,
                                 LineUpPosi[to].transform.position,
                                 0.3f);
             }
        }
        if (HL_HeroModelDict.ContainsKey(to))
        {
            tempPosTo = HL_HeroModelDict[to];
            if (tempPosTo != null)
            {
                // The displaced model starts from its own slot marker and moves to the source
                // slot.
                tempPosTo.Begin(LineUpPosi[to].transform.position,
                                LineUpPosi[from].transform.position,
                                0.3f);
            }
        }

        // Entries are added when missing so both slots end up tracked after the swap, even if one
        // side was never filled.
        if (HL_HeroModelDict.ContainsKey(to))
        {
            HL_HeroModelDict[to] = tempPosFrom;
        }
        else
        {
            HL_HeroModelDict.Add(to, tempPosFrom);
        }

        if (HL_HeroModelDict.ContainsKey(from))
        {
            HL_HeroModelDict[from] = tempPosTo;
        }
        else
        {
            HL_HeroModelDict.Add(from, tempPosTo);
        }

        // The data swap uses the instance IDs read before any change, so each slot receives the
        // other's original hero.
        HL_ChangeLineUpData(from, heroInstanceIDTo);
        HL_ChangeLineUpData(to, heroInstanceIDFrom);

        UpdateTopRightBattlePower(false);

        NetSender.instance.SEND_CARD_CHANGE_FORMATION_REQUEST(HL_CurFormation);
    }

    void HL_SetSelectHeroPos(int selectPos)
    {
        HL_SelectedPos = selectPos;
    }

    /// <summary>
    /// Moves the selected model directly to the given world position each call, with no tween, so
    /// it follows a drag.
    /// </summary>
    void HL_HeroMove(Vector3 pos)
    {
        if (HL_HeroModelDict.ContainsKey(HL_SelectedPos))
        {
            UIBaseTweenPos tempPos = HL_HeroModelDict[HL_SelectedPos];
            if (tempPos != null)
            {
                tempPos.transform.position = pos;
            }
        }
    }

    /// <summary>
    /// Returns the selected model to its slot over 0.15 seconds; the slot must already have a
    /// non-null entry, since the dictionary is indexed without checks.
    /// </summary>
    void HL_GiveUpMove()
    {
        UIBaseTweenPos tempPos = HL_HeroModelDict[HL_SelectedPos];
        tempPos.Begin(tempPos.transform.position, LineUpPosi[HL_SelectedPos].transform.position, 0.15f);
    }

    #endregion

    #endregion
}
