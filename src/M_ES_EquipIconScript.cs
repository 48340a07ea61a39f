/*
 * Equipment icon that tells a tap from a long press. Holding for more than one second opens the
 * equipment detail panel for itemID. A tap forwards itemID to UIMain.ES_EquipIconResponse.
 */
using UnityEngine;

public class M_ES_EquipIconScript : UIBaseBtnScript
{
    /// <summary>
    /// itemID of the card
    /// </summary>
    public int itemID;
    public UISprite EquipIcon;
    public UISprite EquipProperty;
    public UILabel EquipTips;
    public UILabel EquipValue;
    public UIBaseTweenPos EquipItemTween;
    public GameObject equippedMark;

    /// <summary>
    /// triggerClick is set on press-down and cleared when the long press fires, so TriggerAction
    /// after a long press sends nothing. time counts seconds since press-down while timing is true.
    /// </summary>
    bool triggerClick;
    bool timing;
    float time;
    void Update()
    {
        if (timing)
        {
            time += Time.deltaTime;
            // The check is strictly greater than one second, and the detail panel opens once,
            // after which timing stops.
            if (time > 1)
            {
                timing = false;
                time = 0;
                triggerClick = false;
                PressTrigger();
            }
        }
    }
    protected override void TriggerAction()
    {
        if (triggerClick)
            UIMain.instance.ES_EquipIconResponse(itemID);
    }
    void PressTrigger()
    {
        UIMain.instance.EnterEquipDetailPanel(UIMain.ED_OPEN_REASON.EquipView, itemID);
    }
    void OnPress(bool isPressed)
    {
        if (isPressed)
            triggerClick = true;

        timing = isPressed;
        time = 0;
    }
    /// <summary>
    /// Stops and resets timing so that a disabled icon cannot finish a long press.
    /// </summary>
    void OnDisable()
    {
        timing = false;
        time = 0;
    }
}
