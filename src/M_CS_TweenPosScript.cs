/// <summary>
/// Whenever the base tween calls TriggerAction, notifies UIMain through CS_TweenPosResponse.
/// </summary>
public class M_CS_TweenPosScript : UIBaseTweenPos
{
    protected override void TriggerAction()
    {
        UIMain.instance.CS_TweenPosResponse();
    }
}
