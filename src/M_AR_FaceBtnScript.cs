/*
 * Button that sends its linked rank row's cached player ID to UIMain.instance.AR_FaceBtnResponse.
 */
using UnityEngine;

public class M_AR_FaceBtnScript : UIBaseBtnScript {
	public M_AR_RankItemScript relatedRankItem;
	protected override void TriggerAction ()
	{
		UIMain.instance.AR_FaceBtnResponse(relatedRankItem.playerIDCache);
	}
	
}
