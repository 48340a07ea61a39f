/*
 * Builds a recharge-reward panel and the buttons that open item details. PopUp(rechargeInfo) sorts
 * the reward tiers by required amount, instantiates one FirstChargePanelRewardItem per tier and
 * selects the first. A tier's TriggerAction calls back into ApplyRechargeItemSelect through
 * UIMain.instance.theFirstChargePanel, which sets the claim or charge button and fills the detail
 * slots. Claimed state comes from matching a tier's requireRechargeNum against the player's
 * recharge records. Detail slots use FirstChargePanelRewardDetailItem, which passes a type and ID
 * to GeneralClickableItem.PopUpItem to open the hero, item or equipment panel.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class FirstChargePanel : MonoBehaviour {

    public UILabel recentRewardDescriptionLabel;
    public UILabel recentChargeAmountLabel;
    public UIGeneralItem[] rewardsInRewardDetailPanel;
    public FirstChargePanelRewardDetailItem[] rewardsInRewardDetailPanelBtnScript;
    public GameObject[] rewardsClaimedMarkInRewardDetailPanel;

    public Transform firstChargeItemRoot;
    public UIGrid firstChargeItemUIGrid;
    public FirstChargePanelRewardItem rewardItemTemplate;
    private List<FirstChargePanelRewardItem> rewardItemList = new List<FirstChargePanelRewardItem>();
    public GameObject claimRewardBtn;
    public GameObject chargeBtn;

    private C_RechargeItemStaticInfo _operatingStaticInfo;
    public C_RechargeItemStaticInfo OperatingStaticInfo {
        get { return _operatingStaticInfo; }
        set { _operatingStaticInfo = value; }
    }

    /// <summary>
    /// Orders tiers by requireRechargeNum, ascending. List.Sort with this comparer is not stable,
    /// so tiers with equal requirements may change order.
    /// </summary>
    public class C_RechargeItemStaticInfoComparer : IComparer<C_RechargeItemStaticInfo> {
        public int Compare(C_RechargeItemStaticInfo x, C_RechargeItemStaticInfo y) {
            if (x.requireRechargeNum == y.requireRechargeNum) {
                return 0;
            }
            return x.requireRechargeNum.CompareTo(y.requireRechargeNum);
        }
    }

    public UIBaseTweenScale tweenScale;

    public void PopUp() {
        this.gameObject.SetActive(true);
    }
    public void Close() {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// The caller's rechargeItemStaticList is sorted in place.
    /// </summary>
    public void PopUp(C_RechargeStaticInfo rechargeInfo) {
        PopUp();
        recentChargeAmountLabel.text = GameData.instance.PlayerInfo.totalRecharge.ToString();

        //--...先清除前次打開的資訊
        rewardItemList = new List<FirstChargePanelRewardItem>();
        // Destroy is deferred to the end of the frame, so childCount stays fixed while this loop
        // runs.
        for (int i = 0; i < firstChargeItemRoot.childCount; ++i) {
            Destroy(firstChargeItemRoot.GetChild(i).gameObject);
        }

        //--...先將 C_RechargeItemStaticInfo 項目依 requireRechargeNum 從小到大排列
        FirstChargePanel.C_RechargeItemStaticInfoComparer comp = new FirstChargePanel.C_RechargeItemStaticInfoComparer();
        rechargeInfo.rechargeItemStaticList.Sort(comp);

        //--...實體化各項目物件
        rewardItemTemplate.gameObject.SetActive(false);
        for (int i = 0; i < rechargeInfo.rechargeItemStaticList.Count; ++i) {
            bool alreadyClaimed = CheckIfItHasAlreadyClaimed(rechargeInfo.rechargeItemStaticList[i].requireRechargeNum);
            GameObject newItemObj = (GameObject)Instantiate(rewardItemTemplate.gameObject);
            newItemObj.transform.parent = firstChargeItemRoot.transform;
            newItemObj.transform.localPosition = new Vector3(0.0f, 0.0f, -3.0f);
            newItemObj.SetActive(true);
            FirstChargePanelRewardItem newItem = newItemObj.GetComponent<FirstChargePanelRewardItem>();
            newItem.Init(rechargeInfo.rechargeItemStaticList[i], alreadyClaimed);
            rewardItemList.Add(newItem);
        }

        // Selects the first, lowest-requirement tier. With no tiers nothing is selected, and the
        // detail slots keep their previous state.
        if (rewardItemList.Count > 0) {
            ApplyRechargeItemSelect(rewardItemList[0], CheckIfItHasAlreadyClaimed(rechargeInfo.rechargeItemStaticList[0].requireRechargeNum));
        }
        firstChargeItemUIGrid.repositionNow = true;
    }

    /// <summary>
    /// Linear search: a tier counts as claimed when any record equals its requireRechargeNum, so
    /// tiers with equal requirements share one claimed state.
    /// </summary>
    private bool CheckIfItHasAlreadyClaimed(int rechargeValue) {
        for (int i = 0; i < GameData.instance.PlayerInfo.rechargeRecordsList.Count; ++i) {
            if (rechargeValue == GameData.instance.PlayerInfo.rechargeRecordsList[i]) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Makes this tier the operating one and highlights only it. A claimed tier hides both buttons;
    /// otherwise a reached requirement shows the claim button and an unreached one shows the charge
    /// button. Example: with totalRecharge 100, a 60 tier shows claim and a 200 tier shows charge.
    /// </summary>
    public void ApplyRechargeItemSelect(FirstChargePanelRewardItem targetRewardItem, bool alreadyClaimed) {
        OperatingStaticInfo = targetRewardItem.staticInfoCache;
        for (int i = 0; i < rewardItemList.Count; ++i) {
            rewardItemList[i].SetToNormalMode();
        }
        targetRewardItem.SetToSelectedMode();
        if (alreadyClaimed) {
            claimRewardBtn.SetActive(false);
            chargeBtn.SetActive(false);
        } else if (targetRewardItem.staticInfoCache.requireRechargeNum <= GameData.instance.PlayerInfo.totalRecharge) {
            claimRewardBtn.SetActive(true);
            chargeBtn.SetActive(false);
        } else {
            claimRewardBtn.SetActive(false);
            chargeBtn.SetActive(true);
        }

        // The three detail arrays are indexed together and must each be at least as long as
        // rewardsInRewardDetailPanel. Slots past the tier's reward count are hidden and made
        // unclickable.
        for (int i = 0; i < rewardsInRewardDetailPanel.Length; ++i) {
            if (i < targetRewardItem.staticInfoCache.rewardItemList.Count) {
                rewardsInRewardDetailPanel[i].gameObject.SetActive(true);
                rewardsInRewardDetailPanel[i].SetGeneralItem(targetRewardItem.staticInfoCache.rewardItemList[i].Type, targetRewardItem.staticInfoCache.rewardItemList[i].ID, targetRewardItem.staticInfoCache.rewardItemList[i].Num);
                rewardsClaimedMarkInRewardDetailPanel[i].gameObject.SetActive(alreadyClaimed);
                if (targetRewardItem.staticInfoCache.rewardItemList[i].Type == REWARD_ITEM_TYPE.Card) {
                    rewardsInRewardDetailPanelBtnScript[i].itemID = targetRewardItem.staticInfoCache.rewardItemList[i].ID;
                    rewardsInRewardDetailPanelBtnScript[i].type = UIGeneralItem.UIGeneralItemType.Card;
                    rewardsInRewardDetailPanelBtnScript[i].collider.enabled = true;
                } else if (targetRewardItem.staticInfoCache.rewardItemList[i].Type == REWARD_ITEM_TYPE.Item) {
                    rewardsInRewardDetailPanelBtnScript[i].itemID = targetRewardItem.staticInfoCache.rewardItemList[i].ID;
                    rewardsInRewardDetailPanelBtnScript[i].type = UIGeneralItem.UIGeneralItemType.Item;
                    rewardsInRewardDetailPanelBtnScript[i].collider.enabled = true;
                } else if (targetRewardItem.staticInfoCache.rewardItemList[i].Type == REWARD_ITEM_TYPE.Gold) {
                    rewardsInRewardDetailPanelBtnScript[i].itemID = 6;
                    rewardsInRewardDetailPanelBtnScript[i].type = UIGeneralItem.UIGeneralItemType.Item;
                    rewardsInRewardDetailPanelBtnScript[i].collider.enabled = true;
                } else if (targetRewardItem.staticInfoCache.rewardItemList[i].Type == REWARD_ITEM_TYPE.Crystal) {
                    rewardsInRewardDetailPanelBtnScript[i].itemID = 7;
                    rewardsInRewardDetailPanelBtnScript[i].type = UIGeneralItem.UIGeneralItemType.Item;
                    rewardsInRewardDetailPanelBtnScript[i].collider.enabled = true;
                } else {
                    rewardsInRewardDetailPanelBtnScript[i].collider.enabled = false;
                }
            } else {
                rewardsInRewardDetailPanel[i].gameObject.SetActive(false);
                rewardsClaimedMarkInRewardDetailPanel[i].gameObject.SetActive(false);
                rewardsInRewardDetailPanelBtnScript[i].collider.enabled = false;
            }
        }
    }

    /// <summary>
    /// Marks every tier with the given requirement as claimed and reselects it; if several match,
    /// the last one ends up selected.
    /// </summary>
    public void UpdateUI(int claimedRewardChargeNum) {
        for (int i = 0; i < rewardItemList.Count; ++i) {
            if (rewardItemList[i].staticInfoCache.requireRechargeNum == claimedRewardChargeNum) {
                rewardItemList[i].SetToClaimedMode();
                ApplyRechargeItemSelect(rewardItemList[i], true);
            }
        }
    }
}

/// <summary>
/// If uigener is assigned, its current type and ID replace the fields and the notice flag is
/// cleared before the popup opens.
/// </summary>
public class FirstChargePanelRewardDetailItem : UIBaseBtnScript {

    public int itemID;
    public bool inNoticeDetailPanel = false;
    public UIGeneralItem uigener;
    public UIGeneralItem.UIGeneralItemType type = UIGeneralItem.UIGeneralItemType.Null;

    protected override void TriggerAction() {
        if (uigener != null) {
            type = uigener.recentShowingItemType;
            itemID = uigener.recentShowingItemId;
            inNoticeDetailPanel = false;
        }
        GeneralClickableItem.PopUpItem(type, itemID, inNoticeDetailPanel);
    }
}

public static class GeneralClickableItem {
    /// <summary>
    /// Dispatches by type. Card sets the hero-detail ID and open reason before filling the hero
    /// panel, and Item opens the item panel with itemID. Diamond, Gold and Crystal ignore itemID
    /// and use the fixed IDs 16, 6 and 7. Equipmelnt ignores inNoticeDetailPanel, and any other
    /// type, Null included, does nothing.
    /// </summary>
    public static void PopUpItem(UIGeneralItem.UIGeneralItemType type, int itemID, bool inNoticeDetailPanel) {
        if (type == UIGeneralItem.UIGeneralItemType.Card) {
            UIMain.instance.HD_ID = itemID;
            UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroIllustrated;
            if (inNoticeDetailPanel) {
                UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfoInNoticeDetailPanel(itemID, true);
            } else {
                UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(itemID, true);
            }
        } else if (type == UIGeneralItem.UIGeneralItemType.Item) {
            if (inNoticeDetailPanel) {
                UIMain.instance.ID_OpenPanelFromNoticeDetail(itemID);
            } else {
                UIMain.instance.ID_OpenPanel(itemID);
            }
        } else if (type == UIGeneralItem.UIGeneralItemType.Diamond) {
            if (inNoticeDetailPanel) {
                UIMain.instance.ID_OpenPanelFromNoticeDetail(16);
            } else {
                UIMain.instance.ID_OpenPanel(16);
            }
        } else if (type == UIGeneralItem.UIGeneralItemType.Gold) {
            if (inNoticeDetailPanel) {
                UIMain.instance.ID_OpenPanelFromNoticeDetail(6);
            } else {
                UIMain.instance.ID_OpenPanel(6);
            }
        } else if (type == UIGeneralItem.UIGeneralItemType.Crystal) {
            if (inNoticeDetailPanel) {
                UIMain.instance.ID_OpenPanelFromNoticeDetail(7);
            } else {
                UIMain.instance.ID_OpenPanel(7);
            }
        } else if (type == UIGeneralItem.UIGeneralItemType.Equipmelnt) {
            UIMain.instance.EnterEquipDetailPanel(UIMain.ED_OPEN_REASON.EquipIllustrated, itemID);
        }
    }
    /// <summary>
    /// Same as the three-argument call with inNoticeDetailPanel false.
    /// </summary>
    public static void PopUpItem(UIGeneralItem.UIGeneralItemType type, int itemID) {
        PopUpItem(type, itemID, false);
    }
}

public class FirstChargePanelRewardItem : UIBaseBtnScript {

    public UILabel rewardNameLabel;
    public UISprite selectedBack;
    public UISprite normalBack;
    public GameObject availableObject;
    public GameObject claimedMark;
    public C_RechargeItemStaticInfo staticInfoCache;
    private bool alreadyClaimedCache;

    public void SetToSelectedMode() {
        selectedBack.gameObject.SetActive(true);
        normalBack.gameObject.SetActive(false);
    }

    public void SetToNormalMode() {
        selectedBack.gameObject.SetActive(false);
        normalBack.gameObject.SetActive(true);
    }

    /// <summary>
    /// Only the claimed markers change; the selection highlight is left to ApplyRechargeItemSelect.
    /// </summary>
    public void SetToClaimedMode() {
        alreadyClaimedCache = true;
        claimedMark.SetActive(true);
        availableObject.SetActive(false);
    }

    /// <summary>
    /// Requirements above 1 show the number, while 1 or less shows ScriptConfig text 545. An
    /// unclaimed tier shows its available marker only once totalRecharge reaches the requirement.
    /// The item ends in normal mode, so no tier is highlighted until ApplyRechargeItemSelect runs.
    /// </summary>
    public void Init(C_RechargeItemStaticInfo staticInfo, bool alreadyClaimed) {
        staticInfoCache = staticInfo;
        alreadyClaimedCache = alreadyClaimed;
        if (staticInfo.requireRechargeNum > 1) {
            rewardNameLabel.text = staticInfo.requireRechargeNum.ToString();
        } else {
            rewardNameLabel.text = ScriptConfig.GetText(545);
        }
        if (alreadyClaimed) {
            claimedMark.SetActive(true);
            availableObject.SetActive(false);
        } else {
            claimedMark.SetActive(false);
            if (staticInfoCache.requireRechargeNum <= GameData.instance.PlayerInfo.totalRecharge) {
                availableObject.SetActive(true);
            } else {
                availableObject.SetActive(false);
            }
        }

        SetToNormalMode();
    }

    /// <summary>
    /// Passes the cached claimed flag, which SetToClaimedMode updates, so reselecting a tier that
    /// was just claimed hides both buttons.
    /// </summary>
    protected override void TriggerAction() {
        UIMain.instance.theFirstChargePanel.ApplyRechargeItemSelect(this, alreadyClaimedCache);
    }
}
