/*
 * Shows one hero slot icon. Init with a positive item ID shows the hero's icon, border, element
 * and class sprites from HeroConfig and turns the collider on. Zero or less hides those parts,
 * turns the collider off and sets the "border0" border. Pressing a filled icon opens the hero
 * detail panel, either as the player's own card by instance ID or as an illustrated entry by item
 * ID.
 */
using UnityEngine;

public class M_DS_HeroIconScript : MonoBehaviour
{
    public UISprite Icon;
    public UISprite Border;
    public UISprite Element;
    public UISprite Career;

    /// <summary>
    /// ID holds the instance ID for own heroes and the item ID otherwise. IsMy decides which detail
    /// mode PressTrigger uses.
    /// </summary>
    int ID;
    bool IsMy;
    public void Init(int itemID, int instanceID, bool isMy)
    {
        if (itemID > 0)
        {
            base.enabled = true;

            collider.enabled = true;
            Icon.gameObject.SetActive(true);
            Element.gameObject.SetActive(true);
            Career.gameObject.SetActive(true);

            ID = isMy ? instanceID : itemID;
            IsMy = isMy;

            HeroConfig.HERO hero = HeroConfig.HeroDict[itemID];
            Icon.spriteName = hero.Icon;
            Border.spriteName = DataProcessing.GetCardBorderName(hero);
            Element.spriteName = DataProcessing.GetCardElementName(hero);
            Career.spriteName = DataProcessing.GetCardCareerName(hero);
        }
        else
        {
            base.enabled = false;

            // With the collider off, an empty slot receives no presses.
            collider.enabled = false;
            Icon.gameObject.SetActive(false);
            Element.gameObject.SetActive(false);
            Career.gameObject.SetActive(false);
            Border.spriteName = "border0";
        }
    }
    void PressTrigger()
    {
        if (IsMy)
        {
            UIMain.instance.HD_ID = ID;
            UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroView;
            UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(ID);
        }
        else
        {
            UIMain.instance.HD_ID = ID;
            UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroIllustrated;
            UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(ID, false);
        }
    }
    void OnPress(bool isPressed)
    {
        // Acts on press-down only; the release is ignored.
        if (!isPressed)
            return;

        PressTrigger();
    }


   
}
