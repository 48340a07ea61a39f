/*
 * A trigger deactivates UIMain's GameConfirm, sends SEND_STORE_BUY(1, 12, false) directly, then
 * hides the guide instead of finishing it.
 */
using UnityEngine;

public class Guide_1503 : UIBaseBtnScript {
	
	// Use this for initialization
	void Awake () {
	}

	protected override void TriggerAction () {
		UIMain.instance.GameConfirm.SetActive(false);
		NetSender.instance.SEND_STORE_BUY(1, 12, false);

		GuideManager.instance.HideGuide();
	}

}
