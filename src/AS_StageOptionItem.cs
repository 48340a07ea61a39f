/*
 * Stage option button with an id, two labels and an icon; a click only runs the base button
 * action.
 */
using UnityEngine;

public class AS_StageOptionItem : UIBaseBtnScript
{
    public int id;
    public UILabel nameLabel;
    public UILabel descLabel;
    public UISprite levelIcon;

    protected override void TriggerAction()
    {
        base.TriggerAction();
    }

    public void SetInfo()
    {
    }
}
