/*
 * Shows one hero portrait slot in a lineup preview, with icon, border, element and career sprites
 * taken from the hero config for an item ID. SetInfo(C_Card) fills the slot from an owned card,
 * SetInfo(int) from a bare item ID, and SetInfo(null) hides the slot. Both fill paths go through
 * SetInfoImpl. Each records which source it used, so a later press opens the hero detail panel for
 * the card instance in one case and for the item ID in the other.
 */
using UnityEngine;

public class M_SS_HeroIcon : MonoBehaviour
{
    public UISprite starSprite;
    public UISprite iconSprite;
    public UISprite elementSprite;
    public UISprite careerSprite;

    /// <summary>
    /// Each filling overload sets one of these two fields and clears the other, and PressTrigger
    /// decides by whether _relatedCardCache is null.
    /// </summary>
    C_Card _relatedCardCache = null;
    int _itemIDCache = -1;

    /// <summary>
    /// 设置英雄头像信息 - 用于本方阵容
    /// </summary>
    /// <param name="targetCard"></param>
    public void SetInfo(C_Card targetCard)
    {
        if (targetCard != null)
        {
            _relatedCardCache = targetCard;
            _itemIDCache = -1;

            SetInfoImpl(targetCard.ItemID);
        }
        else
        {
            // An empty slot hides three sprites and disables the collider so it gets no presses;
            // the caches from any earlier call stay unchanged.
            iconSprite.gameObject.SetActive(false);
            elementSprite.gameObject.SetActive(false);
            careerSprite.gameObject.SetActive(false);
            collider.enabled = false;

            starSprite.spriteName = "border0";
        }
    }

    /// <summary>
    /// 设置英雄头像信息 - 用于敌方信息
    /// </summary>
    /// <param name="itemID"></param>
    public void SetInfo(int itemID)
    {
        _relatedCardCache = null;
        _itemIDCache = itemID;

        SetInfoImpl(itemID);
    }

    void SetInfoImpl(int itemID)
    {
        iconSprite.gameObject.SetActive(true);
        elementSprite.gameObject.SetActive(true);
        careerSprite.gameObject.SetActive(true);
        collider.enabled = true;

        HeroConfig.HERO heroInfo = HeroConfig.HeroDict[itemID];
        iconSprite.spriteName = heroInfo.Icon;
        starSprite.spriteName = DataProcessing.GetCardBorderName(heroInfo);
        elementSprite.spriteName = DataProcessing.GetCardElementName(heroInfo);
        careerSprite.spriteName = DataProcessing.GetCardCareerName(heroInfo);
    }

    void PressTrigger()
    {
        if (_relatedCardCache != null)
        {
            UIMain.instance.HD_ID = _relatedCardCache.InstanceID;
            UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroView;
            UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(_relatedCardCache.InstanceID);
        }
        else
        {
            UIMain.instance.HD_ID = _itemIDCache;
            UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroIllustrated;
            UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(_itemIDCache, false);
        }
    }

    void OnPress(bool isPressed)
    {
        // NGUI sends OnPress on both press and release, so acting only on press-down opens the
        // panel once per tap.
        if (isPressed) PressTrigger();
    }
}
