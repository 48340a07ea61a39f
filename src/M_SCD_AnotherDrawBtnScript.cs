/*
 * Sets up a repeat-draw button in one of two forms. Diamond mode shows the single or multi-draw
 * diamond price. Medal mode shows how many medals a draw uses, along with the medal item's icon.
 */
using UnityEngine;

public class M_SCD_AnotherDrawBtnScript : MonoBehaviour
{
    public GameObject diamondVersionRoot;
    public GameObject medalVersionRoot;

    public UILabel diamondDrawNumLabel;
    public UILabel diamondCostAmountLabel;

    public UILabel medalDrawNumLabel;
    public UILabel medalCostAmountLabel;
    public UISprite medalSprite;

    public void ApplyInfo(C_StoreCardBag targetCardBag, bool isDiamondVersion, bool isMultiBuy)
    {
        if (isDiamondVersion)
        {
            diamondVersionRoot.SetActive(true);
            medalVersionRoot.SetActive(false);
            diamondCostAmountLabel.text = isMultiBuy ? targetCardBag.MultiDrawPrice.ToString() : targetCardBag.DiamondPrice.ToString();
        }
        else
        {
            // The held count is floored at 1, so a player holding no medals still sees 1.
            int medalAmount = Mathf.Max(1, UIMain.instance.GetItemNum(targetCardBag.ConsumeItemID));

            diamondVersionRoot.SetActive(false);
            medalVersionRoot.SetActive(true);

            // This one null check controls both count labels.
            if (medalCostAmountLabel != null)
            {
                if (isMultiBuy)
                {
                    // A multi-draw shows the smaller of the held medals and MultiDrawNum; for
                    // example, 3 held with MultiDrawNum 10 shows 3.
                    medalCostAmountLabel.text = Mathf.Min(medalAmount, targetCardBag.MultiDrawNum).ToString();
                    medalDrawNumLabel.text = Mathf.Min(medalAmount, targetCardBag.MultiDrawNum).ToString();
                }
                else
                {
                    medalCostAmountLabel.text = "1";
                    medalDrawNumLabel.text = "1";
                }
            }

            medalSprite.spriteName = ItemConfig.ItemDict[targetCardBag.ConsumeItemID].Icon;
            medalSprite.MakePixelPerfect();
        }
    }
}
