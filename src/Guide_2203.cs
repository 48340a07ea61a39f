/*
 * Puts the parent at x and z zero with y from the parent of ES_EquipParent, and this button where
 * EI_Guide2203GetFirstPendant says; a trigger passes the returned id to ES_EquipIconResponse.
 */
using UnityEngine;

public class Guide_2203 : UIBaseBtnScript {
	public GameObject GuideParent;
    public int itemID;
	
	// Use this for initialization
	void Awake () {
        GuideParent.transform.localPosition = new Vector3(0, UIMain.instance.ES_EquipParent.transform.parent.localPosition.y, 0);
        Vector3 v = UIMain.instance.EI_Guide2203GetFirstPendant(out itemID);
        transform.localPosition = v;
	}
	
	protected override void TriggerAction () {
		UIMain.instance.ES_EquipIconResponse(itemID);
		
		GuideManager.instance.FinishGuide();
	}
}
