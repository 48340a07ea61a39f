/*
 * Button that passes its index field to UIMain.instance.AH_OptionBtnResponse when triggered.
 */
using UnityEngine;

public class M_AH_OptionBtnScript : UIBaseBtnScript {
	public int index;
	protected override void TriggerAction ()
	{
        UIMain.instance.AH_OptionBtnResponse(index);
	}
	
}
