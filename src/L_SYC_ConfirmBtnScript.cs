/*
 * Button whose trigger forwards to UILoading's SYC_ConfirmBtnResponse; it holds no state.
 */
using UnityEngine;

public class L_SYC_ConfirmBtnScript : UIBaseBtnScript {
	protected override void TriggerAction ()
	{
		UILoading.instance.SYC_ConfirmBtnResponse();
	}
}
