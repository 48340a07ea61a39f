using UnityEngine;

/// <summary>
/// Base of the button scripts. NGUI sends OnClick to the tapped object, and that runs the
/// subclass's TriggerAction.
/// </summary>
public class UIBaseBtnScript : MonoBehaviour
{
	protected void OnClick()
	{
		TriggerAction();
	}

	protected virtual void TriggerAction()
	{
	}
}
