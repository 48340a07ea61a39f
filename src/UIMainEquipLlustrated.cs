/*
 * Builds and runs the equipment catalogue screen. Every entry in EquipConfig.EquipDict becomes an
 * icon, filed in an all-list plus one list per equipment type. An icon stays grey unless the
 * player owns a weapon with that item ID. Opening fills the lists, creates the icons under a fresh
 * parent object, applies the "all" filter and lays the icons out in a grid; filter buttons then
 * hide icons that don't match and tween the rest into new grid slots. Panels slide in and out, and
 * teardown (destroying icons, clearing lists) happens only when EI_TweenPosInOutOver runs with
 * EI_InOutType set to Out.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class UIMain : MonoBehaviour
{
    #region 装备界面

    private void EnterEquipIllustratedPanel()
    {
        // The panel content is fully built before the slide-in starts, so the sliding parts
        // already carry their icons.
        EI_OpenPanel();
        EI_PanelInOut(true);
    }

    private void ExitEquipIllustratedPanel()
    {
        EI_PanelInOut(false);
    }

    private void EI_OpenPanel()
    {
        EI_LeftPart.gameObject.SetActive(true);
        EI_RightPart.gameObject.SetActive(true);

        // Order matters: data lists first, then icons built from EI_AllList, then the filter
        // (which also sets EI_FilterType), then the layout, which reads EI_FilterType; isInit true
        // places icons directly instead of tweening them.
        EI_PanelDataInit();
        EI_PanelInit();
        EI_SetEquipListNewFilter(EI_FILTER_TYPE.All_Type);
        EI_ReflashEquipSort(true);
    }

    private void EI_ClosePanel()
    {
        EI_LeftPart.gameObject.SetActive(false);
        EI_RightPart.gameObject.SetActive(false);

        #region 清空
        // Destroying the parent removes every icon, since EI_PanelInit parented each one under it;
        // the sort items still reference those objects, so all lists are cleared right after.
        Destroy(EI_EquipItemParent);

        EI_AllList.Clear();
        EI_ArtifactList.Clear();
        EI_NecklaceList.Clear();
        EI_ShoeList.Clear();
        EI_ArmourList.Clear();
        EI_SecondWeaponList.Clear();
        EI_RingList.Clear();
        #endregion
    }

    private void EI_PanelInOut(bool isIn)
    {
        // The left part slides between x = -450 and its rest position, the right part between 1100
        // plus GameSysInfo.ScreenOffset and zero, both over 0.35 seconds; EI_InOutType records the
        // direction for EI_TweenPosInOutOver.
        Vector3 leftFrom = Vector3.zero, leftTo = Vector3.zero, rightFrom = Vector3.zero, rightTo = Vector3.zero;
        if (isIn)
        {
            EI_InOutType = UI_INOUT_TYPE.In;
            leftFrom = new Vector3(-450f, 0f, 0f);
            leftTo = Vector3.zero;
            rightFrom = new Vector3(1100 + GameSysInfo.ScreenOffset, 0f, 0f);
            rightTo = Vector3.zero;
        }
        else
        {
            EI_InOutType = UI_INOUT_TYPE.Out;
            leftFrom = Vector3.zero;
            leftTo = new Vector3(-450f, 0f, 0f);
            rightFrom = Vector3.zero;
            rightTo = new Vector3(1100 + GameSysInfo.ScreenOffset, 0f, 0f);
        }
        EI_LeftPart.Begin(leftFrom, leftTo, 0.35f);
        EI_RightPart.Begin(rightFrom, rightTo, 0.35f);
    }

    private void EI_PanelDataInit()
    {
        EI_AllList.Clear();
        EI_ArtifactList.Clear();
        EI_NecklaceList.Clear();
        EI_ShoeList.Clear();
        EI_ArmourList.Clear();
        EI_SecondWeaponList.Clear();
        EI_RingList.Clear();

        // Each equipment gets one sort item, shared by its type list and EI_AllList, so filters
        // match icons by reference through Contains; types outside the six cases go only into
        // EI_AllList.
        foreach (KeyValuePair<int, EquipConfig.EQUIP> keyAndValue in EquipConfig.EquipDict)
        {
            EquipConfig.EQUIP equip = keyAndValue.Value;
            EI_SORTITME data = new EI_SORTITME();
            data.Equip = equip;
            switch (equip.Type)
            {
                case EQUIP_TYPE.Artifact:
                    EI_ArtifactList.Add(data);
                    break;
                case EQUIP_TYPE.Necklace:
                    EI_NecklaceList.Add(data);
                    break;
                case EQUIP_TYPE.Shoe:
                    EI_ShoeList.Add(data);
                    break;
                case EQUIP_TYPE.Armour:
                    EI_ArmourList.Add(data);
                    break;
                case EQUIP_TYPE.SecondWeapon:
                    EI_SecondWeaponList.Add(data);
                    break;
                case EQUIP_TYPE.Ring:
                    EI_RingList.Add(data);
                    break;
            }
            EI_AllList.Add(data);
        }

        // Resets the filter button to its first entry without firing its event, matching the
        // All_Type filter that EI_OpenPanel applies next.
        EI_SetFilterBtn.SetItemWithOutEvent(0);
    }

    private void EI_PanelInit()
    {
        //parent
        EI_EquipItemParent = new GameObject("parent");
        // A new parent is created on every open; EI_SetEquipListNewFilter resizes its BoxCollider
        // to cover the visible rows, and UIDragPanelContents is added alongside it for dragging
        // the list.
        EI_EquipItemParent.layer = EI_EquipParent.layer;
        EI_EquipItemParent.transform.parent = EI_EquipParent.transform;
        EI_EquipItemParent.transform.localPosition = Vector3.zero;
        EI_ParentCollider = EI_EquipItemParent.AddComponent<BoxCollider>();
        EI_EquipItemParent.AddComponent<UIDragPanelContents>();

        for (int i = 0; i < EI_AllList.Count; i++)
        {
            EI_SORTITME sortItem = EI_AllList[i];
            sortItem.go = HelperTools.NewUI("EI_EquipIcon");
            sortItem.go.transform.parent = EI_EquipItemParent.transform;
            sortItem.EquipIcon = sortItem.go.GetComponent<M_EI_EquipIconScript>();
            sortItem.EquipIcon.itemID = sortItem.Equip.ID;
            sortItem.EquipIcon.EquipIcon.spriteName = DataProcessing.GetEquipIcon(sortItem.Equip, mPlayerInfo.IsMale);

            //判断是否已获得
            for (int j = 0; j < mPlayerInfo.Weapons.Weapons.Count; j++)
            {
                // The grey overlay is hidden only when some owned weapon has this item ID; the
                // scan stops at the first match.
                if (mPlayerInfo.Weapons.Weapons[j].ItemID == sortItem.Equip.ID)
                {
                    sortItem.EquipIcon.EquipGrey.gameObject.SetActive(false);
                    break;
                }
            }
        }
    }

    #region 面板回调
    private void EI_TweenPosInOutOver()
    {
        // Only a finished outward slide does work: the panel is torn down and ReceivePanelOutEvent
        // is called; a finished inward slide does nothing.
        switch (EI_InOutType)
        {
            case UI_INOUT_TYPE.In:

                break;
            case UI_INOUT_TYPE.Out:
                EI_ClosePanel();
                ReceivePanelOutEvent();
                break;
        }
    }
    #endregion

    #region 点击反馈
    private void EI_BackReponse()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }

    private void EI_EquipItemClickResponse(int itemID)
    {
        EnterEquipDetailPanel(ED_OPEN_REASON.EquipIllustrated, itemID);
    }

    private void EI_SetEquipListNewFilter(EI_FILTER_TYPE type)
    {
        List<EI_SORTITME> filterList = null;
        switch (type)
        {
            case EI_FILTER_TYPE.All_Type:
                filterList = EI_AllList;
                break;
            case EI_FILTER_TYPE.Artifact_Type:
                filterList = EI_ArtifactList;
                break;
            case EI_FILTER_TYPE.Necklace_Type:
                filterList = EI_NecklaceList;
                break;
            case EI_FILTER_TYPE.Shoe_Type:
                filterList = EI_ShoeList;
                break;
            case EI_FILTER_TYPE.Armour_Type:
                filterList = EI_ArmourList;
                break;
            case EI_FILTER_TYPE.SecondWeapon_Type:
                filterList = EI_SecondWeaponList;
                break;
            case EI_FILTER_TYPE.Ring_Type:
                filterList = EI_RingList;
                break;
        }

        // Every icon is visited, not just the filtered ones, so icons outside the chosen list are
        // deactivated and those in it are reactivated.
        for (int i = 0; i < EI_AllList.Count; i++)
        {
            EI_SORTITME sortItem = EI_AllList[i];
            sortItem.go.SetActive(filterList.Contains(sortItem));
        }
        EI_FilterType = type;

        int total = filterList.Count;
        // Collider height follows the visible row count. Example: 10 icons with EQUIP_ColumnNum 4
        // give rows = ceil(2.5) = 3, a height of 420 and a centre at y = -280, spanning y = -70
        // down to -490.
        int rows = Mathf.CeilToInt((float)total / EQUIP_ColumnNum);
        EI_ParentCollider.center = new Vector3(0f, -rows * 70 - 70, 0f);
        EI_ParentCollider.size = new Vector3(1024, rows * 140, 0f);
    }

    private void EI_ReflashEquipSort(bool isInit)
    {
        List<EI_SORTITME> filterList = null;
        switch (EI_FilterType)
        {
            case EI_FILTER_TYPE.All_Type:
                filterList = EI_AllList;
                break;
            case EI_FILTER_TYPE.Artifact_Type:
                filterList = EI_ArtifactList;
                break;
            case EI_FILTER_TYPE.Necklace_Type:
                filterList = EI_NecklaceList;
                break;
            case EI_FILTER_TYPE.Shoe_Type:
                filterList = EI_ShoeList;
                break;
            case EI_FILTER_TYPE.Armour_Type:
                filterList = EI_ArmourList;
                break;
            case EI_FILTER_TYPE.SecondWeapon_Type:
                filterList = EI_SecondWeaponList;
                break;
            case EI_FILTER_TYPE.Ring_Type:
                filterList = EI_RingList;
                break;
        }

        // Grid layout: the first row sits at y = -105 and each further row is 135 lower; columns
        // start at EQUIP_StartX, step 141 to the right and wrap after EQUIP_ColumnNum items.
        // Example with 4 columns: index 5 lands in row 1, column 1, at x = EQUIP_StartX + 141, y =
        // -240.
        int i = -105;
        int j = EQUIP_StartX;
        int index = 0;
        int count = 0;
        while (index < filterList.Count)
        {
            EI_SORTITME sortItem = filterList[index];
            Vector3 pos = new Vector3(j, i, 0f);
            // On the first layout icons jump into place; on a filter change they tween from where
            // they are to the new slot over 0.2 seconds.
            if (isInit)
            {
                sortItem.go.transform.localPosition = pos;
            }
            else
            {
                sortItem.EquipIcon.EquipItemTween.Begin(sortItem.EquipIcon.transform.localPosition, pos, 0.2f);
            }
            index++;
            count++;
            if (count >= EQUIP_ColumnNum)
            {
                j = EQUIP_StartX;
                i -= 135;
                count = 0;
            }
            else
            {
                j += 141;
            }
        }
        // Puts the drag panel back at a fixed vertical position of 169 with clip y -234 after each
        // layout, whatever dragging happened before.
        EI_EquipListDragPanel.SetPosition(EI_EquipListDragPanel.transform.localPosition.x, 169f, EI_EquipListDragPanel.panel.clipRange.x, -234f);
    }
    #endregion

    #region 装备图鉴按钮回调
    private void EI_SetFilterBtnFunc(int index)
    {
        // The button index is cast straight to EI_FILTER_TYPE, so button order must follow the
        // enum order, with index 0 as All_Type as EI_PanelDataInit assumes; the grid is then
        // re-laid out with tweening.
        EI_SetEquipListNewFilter((EI_FILTER_TYPE)index);
        EI_ReflashEquipSort(false);
    }

    private void EI_TweenPosFunc()
    {
        EI_TweenPosInOutOver();
    }

    private void EI_BackBtnFunc()
    {
        EI_BackReponse();
    }

    private void EI_EquipItemFunc(int itemID)
    {
        EI_EquipItemClickResponse(itemID);
    }
    #endregion
    #endregion
}
