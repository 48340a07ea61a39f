/*
 * Holds inspector references for a store panel: an item ID, a name label, and two buy buttons with
 * labels and sprites. Start does nothing.
 */
using UnityEngine;

public class M_SD_PanelScript : MonoBehaviour
{
    public int ItemID;
    public UILabel ItemName;

    public GameObject BuyBtn1;
    public GameObject BuyBtn2;

    public UILabel BuyBtn1Label;
    public UILabel BuyBtn2Label;

    public UISprite BuyBtn1Sprite;
    public UISprite BuyBtn2Sprite;

	// Use this for initialization
	void Start () {
	
	}
	

}
