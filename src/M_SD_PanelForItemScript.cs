/*
 * Fills a store item panel from a C_StoreItem. Assigning RelatedStoreItem runs ApplyInfo, which
 * copies the item's ID, name, description and icon onto the panel and sets up its diamond-priced
 * buy buttons. Each button's M_SD_BuyBtnScript gets type 2 and the item ID; the buttons differ
 * only in isMultiBuy. A positive MultiBuyNum shows a second bulk button and moves the first one
 * left; otherwise only the first button shows, centred.
 */
using UnityEngine;

public class M_SD_PanelForItemScript : MonoBehaviour
{
    public int itemID;
    public UILabel itemNameLabel;
    public UILabel itemDescriptionLabel;
    public UISprite itemSprite;
    public UILabel recentCurrencyAmountLabel;
    public GameObject buyButton1;
    public UILabel buyButton1AmountLabel;
    public UILabel buyButton1CostLabel;
    public UISprite buyButton1Sprite;
    public GameObject buyButton2;
    public UILabel buyButton2AmountLabel;
    public UILabel buyButton2CostLabel;
    public UISprite buyButton2Sprite;
    private C_StoreItem _relatedStoreItem;

    /// <summary>
    /// Setting the item redraws the panel at once, so the item must be non-null and the inspector
    /// references must already be wired.
    /// </summary>
    public C_StoreItem RelatedStoreItem
    {
        get
        {
            return _relatedStoreItem;
        }

        set
        {
            _relatedStoreItem = value;
            ApplyInfo();
        }
    }

    void ApplyInfo()
    {
        C_StoreItem targetStoreItem  = RelatedStoreItem;
        // Keeps itemID in step with the item assigned.
        itemID = targetStoreItem.ItemID;
        itemNameLabel.text = targetStoreItem.Name;
        itemDescriptionLabel.text = targetStoreItem.Desc;
        itemSprite.spriteName = targetStoreItem.IconName;
        // The currency label is optional, so panels without one skip it; when present it copies
        // the store's diamond label text.
        if(recentCurrencyAmountLabel != null)
        {
            recentCurrencyAmountLabel.text = UIMain.instance.Store_DiamondNumLabel.text;
        }
        // Any positive MultiBuyNum enables bulk buying, so even 1 shows the second button. The
        // bulk label is text 465 formatted with MultiBuyNum, and its cost is MultiBuyPrice.
        if(targetStoreItem.MultiBuyNum > 0)
        {
            buyButton1AmountLabel.text = ScriptConfig.GetText(464);
            // The single purchase cost is the item's Price, shown through text 463.
            buyButton1CostLabel.text = ScriptConfig.GetText(463, targetStoreItem.Price);
            buyButton1Sprite.spriteName = "diamond";
            buyButton1Sprite.transform.localScale = new Vector3(24, 32, 0);
            M_SD_BuyBtnScript buyBtn1Script = buyButton1.GetComponent<M_SD_BuyBtnScript>();
            buyBtn1Script.type = 2;
            buyBtn1Script.Id = targetStoreItem.ItemID;
            buyBtn1Script.isMultiBuy = false;
            
            buyButton2AmountLabel.text = ScriptConfig.GetText(465,targetStoreItem.MultiBuyNum);
            buyButton2CostLabel.text = ScriptConfig.GetText(463, targetStoreItem.MultiBuyPrice);
            buyButton2Sprite.spriteName = "diamond";
            buyButton2Sprite.transform.localScale = new Vector3(24, 32, 0);
            M_SD_BuyBtnScript buyBtn2Script = buyButton2.GetComponent<M_SD_BuyBtnScript>();
            buyBtn2Script.type = 2;
            buyBtn2Script.Id = targetStoreItem.ItemID;
            buyBtn2Script.isMultiBuy = true;
            // Moves the first button to x=-105 to make room for the shown bulk button; both
            // buttons sit at y=-200.
            buyButton1.gameObject.transform.localPosition = new Vector3(-105,-200,0);
            buyButton2.gameObject.SetActive(true);
        }
        else
        {
            buyButton1AmountLabel.text = ScriptConfig.GetText(464);
            buyButton1CostLabel.text = ScriptConfig.GetText(463, targetStoreItem.Price);
            buyButton1Sprite.spriteName = "diamond";
            buyButton1Sprite.transform.localScale = new Vector3(24, 32, 0);
            M_SD_BuyBtnScript buyBtn1Script = buyButton1.GetComponent<M_SD_BuyBtnScript>();
            buyBtn1Script.type = 2;
            buyBtn1Script.Id = targetStoreItem.ItemID;
            buyBtn1Script.isMultiBuy = false;
            // With no bulk option, the single button is centred and the second is hidden.
            buyButton1.gameObject.transform.localPosition = new Vector3(0, -200, 0);
            buyButton2.gameObject.SetActive(false);
        }
    }
}
