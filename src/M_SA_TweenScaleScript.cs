/// <summary>
/// When the inherited scale tween triggers, calls UIMain.SA_TweenScaleResponse.
/// </summary>
public class M_SA_TweenScaleScript : UIBaseTweenScale
{
    protected override void TriggerAction()
    {
        UIMain.instance.SA_TweenScaleResponse();
    }
}
