/*
 * Starts the run directly if any current HP entry exceeds 1; otherwise it asks for confirmation
 * first.
 */
using UnityEngine;
using System.Collections.Generic;


public class S_MA_GoBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction()
	{
		List<C_KeyPair> curHps = GameData.instance.PlayerInfo.StageState.CurHps;
		for (int i = 0;i < curHps.Count;++i)
		{
			if (curHps[i].Value > 1)
			{
				PressGoBtn();
				return;
			}
		}
		
		// Also reached for an empty list; confirming calls PressGoBtn.
		UIStage.instance.EnterGameConfirmPanel(ScriptConfig.GetText(477), PressGoBtn, null);

	}
	
	void PressGoBtn()
	{
		UIStage.instance.MA_GoBtnResponse();
	}
}
