/*
 * Equipment icon button that sends its itemID to UIMain.EI_EquipIconResponse. It also holds icon,
 * grey overlay and tween references.
 */
using UnityEngine;

public class M_EI_EquipIconScript : UIBaseBtnScript
{

    /// <summary>
    /// itemID of the card
    /// </summary>
    public int itemID;
    public UISprite EquipIcon;
    public UISprite EquipGrey;
    public UIBaseTweenPos EquipItemTween;

    protected override void TriggerAction()
    {
        UIMain.instance.EI_EquipIconResponse(itemID);
    }
}
