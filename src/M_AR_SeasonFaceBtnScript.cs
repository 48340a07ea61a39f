/*
 * Button that sends its season row's cached player ID to AR_FaceBtnResponse.
 */
using UnityEngine;

public class M_AR_SeasonFaceBtnScript : UIBaseBtnScript {
	public M_AR_SeasonRankItemScript relatedRankItem;
	protected override void TriggerAction ()
	{
		UIMain.instance.AR_FaceBtnResponse(relatedRankItem.playerIDCache);
	}
	
}
