using UnityEngine;

/// <summary>
/// 1st Time Charge Page claim button
/// </summary>
public class M_FirstCharge_ClaimRewardBtn : UIBaseBtnScript {
	protected override void TriggerAction () {
		// Claim clicks are forwarded to UIMain.
		UIMain.instance.ChargePanelClaimRewardBtnResponse();
	}
}
