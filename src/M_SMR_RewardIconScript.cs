/*
 * Holds inspector references for a reward icon's hero and item sprites, count label and gotten
 * mark. Start is empty.
 */
using UnityEngine;

public class M_SMR_RewardIconScript : MonoBehaviour
{
    public UISprite RewardHeroBorder;
    public UISprite RewardHeroIcon;
    public UISprite RewardItemBorder;
    public UISprite RewardItemIcon;
    public UILabel RewardItemNumLabel;
    public GameObject rewardGottenMark;

	// Use this for initialization
	void Start () {
	
	}
	
	
}
