using UnityEngine;

public class M_ET_MultiBtnScript : UIBaseBtnScript
{
    public UIMain.StrengthenBtnUnavailableReason unavailableReason;
    /// <summary>
    /// Repeat count sent with the click. The default is 10 unless changed in the inspector.
    /// </summary>
    public int multiTimes=10;

    protected override void TriggerAction()
    {
        UIMain.instance.ET_MultiBtnResponse(multiTimes, unavailableReason);
    }

    /// <summary>
    /// This method is called to trigger the action of this class from outside, following the similar procedure of button.
    /// </summary>
    public void TriggerActionForGuide()
    {
        TriggerAction();
    }
}
