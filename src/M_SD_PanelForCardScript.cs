/*
 * Fills a card-bag store panel from a C_StoreCardBag. Assigning RelatedStoreCardBag runs
 * ApplyInfo, which sets the name and description, shows a random hero model from the bag, and sets
 * up one or two buy buttons. The layout depends on whether the bag is paid with an item
 * (ConsumeItemID above zero) or with diamonds. Each buy button's M_SD_BuyBtnScript gets type 1,
 * the bag ID and a single or multi flag. A lone first button is centred, and it moves left when
 * the second button is shown.
 */
using UnityEngine;
using System.Linq;

public class M_SD_PanelForCardScript : MonoBehaviour
{
    public int itemID;   
    public UILabel itemNameLabel;
    public UILabel itemDescriptionLabel;
    public UISprite recentCurrencySprite;
    public UILabel recentCurrencyAmountLabel;
    public GameObject buyButton1;
    public UILabel buyButton1AmountLabel;
    public UILabel buyButton1CostLabel;
    public UISprite buyButton1Sprite;
    public GameObject buyButton2;
    public UILabel buyButton2AmountLabel;
    public UILabel buyButton2CostLabel;
    public UISprite buyButton2Sprite;
    private C_StoreCardBag _relatedStoreCardBag;

    /// <summary>
    /// Every assignment redraws the whole panel at once, so the label, sprite and button references
    /// must be wired and the bag must be non-null before it is set.
    /// </summary>
    public C_StoreCardBag RelatedStoreCardBag
    {
        get
        {
            return _relatedStoreCardBag;
        }

        set
        {
            _relatedStoreCardBag = value;
            ApplyInfo();
        }
    }

    /// <summary>
    /// Public, so the panel can be redrawn from the same bag without reassigning it, for example to
    /// update the shown holdings.
    /// </summary>
    public void ApplyInfo()
    {
        C_StoreCardBag targetCardBag = RelatedStoreCardBag;
        itemNameLabel.text = targetCardBag.Name;
        // The configured text 460 is formatted with the bag's Desc, then SalesInfo follows on a
        // new line inside an NGUI colour tag.
        itemDescriptionLabel.text = ScriptConfig.GetText(460, targetCardBag.Desc) + "\n[FD7B06]" + targetCardBag.SalesInfo;
        // Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
        // Count-1; ShowCards must hold at least one entry.
        UIMain.instance.ShowHeroModel(targetCardBag.ShowCards[Random.Range(0,targetCardBag.ShowCards.Count)], 0);
        // Item-paid bag: the currency shown is the consumed item's icon and the player's count of
        // it.
        if (targetCardBag.ConsumeItemID > 0)
        {
            recentCurrencySprite.spriteName = ItemConfig.ItemDict[targetCardBag.ConsumeItemID].Icon;
            // Item icons use a square 28x28 scale, while the diamond icon below uses 24x32.
            recentCurrencySprite.transform.localScale = new Vector3(28, 28, 1);
            recentCurrencyAmountLabel.text = UIMain.instance.GetItemNum(targetCardBag.ConsumeItemID).ToString();
            // A multi-draw button appears only if the bag allows multi-draw, the draws the player
            // can make exceed one, and no guide is running. Holding 5 items with MultiDrawNum 10
            // gives min(max(1,5),10)=5, so two buttons show. Holding 0 or 1 gives 1, so only the
            // single button shows.
            if(targetCardBag.MultiDrawNum > 0 && Mathf.Min(Mathf.Max(1, UIMain.instance.GetItemNum(targetCardBag.ConsumeItemID)), targetCardBag.MultiDrawNum) > 1 && !GuideManager.instance.IsInGuide())
            {
                // Clamped to at least 1, so a player with none still counts as one draw.
                int shouldOpenNum = Mathf.Max(1, UIMain.instance.GetItemNum(targetCardBag.ConsumeItemID));
                buyButton1AmountLabel.text = ScriptConfig.GetText(462);
                // A single draw is always labelled with a cost of 1 of the consumed item.
                buyButton1CostLabel.text = ScriptConfig.GetText(463, 1);
                buyButton1Sprite.spriteName = ItemConfig.ItemDict[targetCardBag.ConsumeItemID].Icon;
                buyButton1Sprite.transform.localScale = new Vector3(28, 28, 1);
                M_SD_BuyBtnScript type1Script1 = buyButton1.GetComponent<M_SD_BuyBtnScript>();
                type1Script1.type = 1;
                type1Script1.Id = targetCardBag.CardBagID;
                type1Script1.isMultiBuy = false;
                // The multi-draw size is capped by both holdings and the bag limit. For example,
                // 15 owned with MultiDrawNum 10 gives 10, and the cost label shows the same count.
                int multiDrawCount = Mathf.Min(shouldOpenNum, targetCardBag.MultiDrawNum);
                buyButton2AmountLabel.text = ScriptConfig.GetText(461, multiDrawCount);
                buyButton2CostLabel.text = ScriptConfig.GetText(463, multiDrawCount);
                buyButton2Sprite.spriteName = ItemConfig.ItemDict[targetCardBag.ConsumeItemID].Icon;
                buyButton2Sprite.transform.localScale = new Vector3(28, 28, 1);
                M_SD_BuyBtnScript type1Script2 = buyButton2.GetComponent<M_SD_BuyBtnScript>();
                type1Script2.type = 1;
                type1Script2.Id = targetCardBag.CardBagID;
                type1Script2.isMultiBuy = true;
                // Moves the first button left so the second button can sit beside it.
                buyButton1.transform.localPosition = new Vector3(-105, -265, 0);
                buyButton2.SetActive(true);
            }
            else
            {
                buyButton1AmountLabel.text = ScriptConfig.GetText(462);
                buyButton1CostLabel.text = ScriptConfig.GetText(463, 1);
                buyButton1Sprite.spriteName = ItemConfig.ItemDict[targetCardBag.ConsumeItemID].Icon;
                buyButton1Sprite.transform.localScale = new Vector3(28, 28, 1);
                M_SD_BuyBtnScript type1Script = buyButton1.GetComponent<M_SD_BuyBtnScript>();
                type1Script.type = 1;
                type1Script.Id = targetCardBag.CardBagID;
                type1Script.isMultiBuy = false;
                // With no multi-draw, the single button is centred at x=0 and the second button is
                // hidden.
                buyButton1.transform.localPosition = new Vector3(0, -265, 0);
                buyButton2.SetActive(false);
            }
            
        }
        else//钻石抽
        {
            recentCurrencySprite.spriteName = "diamond";
            recentCurrencySprite.transform.localScale = new Vector3(24, 32, 1);
            // The diamond amount is copied from the store's diamond label text, not read as a
            // number.
            recentCurrencyAmountLabel.text = UIMain.instance.Store_DiamondNumLabel.text;
            // Unlike the item branch, the diamond multi-draw needs only MultiDrawNum above 1. It
            // is not capped by holdings and is not hidden during a guide, and its cost is the
            // fixed MultiDrawPrice.
            if (targetCardBag.MultiDrawNum > 1)
            {
                buyButton1AmountLabel.text = ScriptConfig.GetText(462);
                buyButton1CostLabel.text = ScriptConfig.GetText(463, targetCardBag.DiamondPrice);
                buyButton1Sprite.spriteName = "diamond";
                buyButton1Sprite.transform.localScale = new Vector3(24, 32, 1);
                M_SD_BuyBtnScript type1Script1 = buyButton1.GetComponent<M_SD_BuyBtnScript>();
                type1Script1.type = 1;
                type1Script1.Id = targetCardBag.CardBagID;
                type1Script1.isMultiBuy = false;
                buyButton2AmountLabel.text = ScriptConfig.GetText(461, targetCardBag.MultiDrawNum);
                buyButton2CostLabel.text = ScriptConfig.GetText(463, targetCardBag.MultiDrawPrice);
                buyButton2Sprite.spriteName = "diamond";
                buyButton2Sprite.transform.localScale = new Vector3(24, 32, 1);
                M_SD_BuyBtnScript type1Script2 = buyButton2.GetComponent<M_SD_BuyBtnScript>();
                type1Script2.type = 1;
                type1Script2.Id = targetCardBag.CardBagID;
                type1Script2.isMultiBuy = true;
                buyButton1.transform.localPosition = new Vector3(-105, -265, 0);
                buyButton2.SetActive(true);
            }
            else
            {
                buyButton1AmountLabel.text = ScriptConfig.GetText(462);
                buyButton1CostLabel.text = ScriptConfig.GetText(463, targetCardBag.DiamondPrice);
                buyButton1Sprite.spriteName = "diamond";
                buyButton1Sprite.transform.localScale = new Vector3(24, 32, 1);
                M_SD_BuyBtnScript type1Script = buyButton1.GetComponent<M_SD_BuyBtnScript>();
                type1Script.type = 1;
                type1Script.Id = targetCardBag.CardBagID;
                type1Script.isMultiBuy = false;
                buyButton1.transform.localPosition = new Vector3(0, -265, 0);
                buyButton2.SetActive(false);
            }
            
        }
        
    }
}
