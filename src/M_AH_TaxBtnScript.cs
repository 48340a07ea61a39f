/*
 * Button whose TriggerAction override calls UIMain.instance.AH_TaxBtnResponse with no arguments.
 */
using UnityEngine;

public class M_AH_TaxBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIMain.instance.AH_TaxBtnResponse();
	}
	
}
