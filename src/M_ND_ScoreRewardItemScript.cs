/*
 * Holds a requirement label plus lists of reward objects, hero and item borders and icons, number
 * labels and clickable detail items for one score reward row.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_ND_ScoreRewardItemScript : MonoBehaviour
{
    public UILabel Require;

    public List<GameObject> ScoreReward;
    public List<UISprite> HeroBorder;
    public List<UISprite> HeroIcon;
    public List<UISprite> ItemBorder;
    public List<UISprite> ItemIcon;
    public List<UILabel> NumLabel;
    public List<FirstChargePanelRewardDetailItem> generalClickableItemList;
}
