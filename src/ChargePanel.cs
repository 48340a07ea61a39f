/*
 * Shows a charge panel whose price labels are filled from fixed GameDefine constants each time
 * PopUp runs; Close only hides it.
 */
using UnityEngine;

public class ChargePanel : MonoBehaviour {

    public UIBaseTweenScale tweenScale;

    public UILabel[] priceLabels;

    public void PopUp() {
        SetPriceLabels();
        this.gameObject.SetActive(true);
    }
    public void Close() {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Label index i gets price constant i+1 for indices 0 to 6. Any label past the seventh gets an
    /// empty string, and with fewer labels the later constants go unused.
    /// </summary>
    public void SetPriceLabels() {
        for (int i = 0; i < priceLabels.Length; ++i) {
            string content = string.Empty;
            switch (i) {
                case 0:
                    content = GameDefine.RMB_GOODS_PRICE_1;
                    break;
                case 1:
                    content = GameDefine.RMB_GOODS_PRICE_2;
                    break;
                case 2:
                    content = GameDefine.RMB_GOODS_PRICE_3;
                    break;
                case 3:
                    content = GameDefine.RMB_GOODS_PRICE_4;
                    break;
                case 4:
                    content = GameDefine.RMB_GOODS_PRICE_5;
                    break;
                case 5:
                    content = GameDefine.RMB_GOODS_PRICE_6;
                    break;
                case 6:
                    content = GameDefine.RMB_GOODS_PRICE_7;
                    break;
            }
            priceLabels[i].text = content;
        }
    }
}
