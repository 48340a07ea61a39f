/// <summary>
/// When the inherited position tween triggers, calls UIMain.SC_TweenPosResponse.
/// </summary>
public class M_SC_TweenPosScript : UIBaseTweenPos
{
    protected override void TriggerAction()
    {
        UIMain.instance.SC_TweenPosResponse();
    }
}
