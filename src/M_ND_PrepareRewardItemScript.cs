/*
 * Holds label and sprite references for one reward row: day, description, number, and hero and
 * item borders and icons.
 */
using UnityEngine;

public class M_ND_PrepareRewardItemScript : MonoBehaviour {
    public UILabel ND_DayLabel;
    public UILabel ND_DescLabel;
    public UILabel ND_NumLabel;
    public UISprite ND_HeroBorder;
    public UISprite ND_HeroIcon;
    public UISprite ND_ItemBorder;
    public UISprite ND_ItemIcon;
	// Use this for initialization
	void Start () {
	
	}
}
