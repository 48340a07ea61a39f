/// <summary>
/// When the inherited position tween triggers, calls UIMain.SCA_TweenPosResponse.
/// </summary>
public class M_SCA_TweenPosScript : UIBaseTweenPos
{
    protected override void TriggerAction()
    {
        UIMain.instance.SCA_TweenPosResponse();
    }
}
