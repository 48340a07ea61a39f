/*
 * Places this button at the position returned by Guide1501FindCardBagId12 and keeps the item id it
 * returns; a trigger passes that id to Store_ItemBtnResponse and finishes the step.
 */
using UnityEngine;

public class Guide_1501 : UIBaseBtnScript {
	private int itemID;
	
	// Use this for initialization
	void Awake () {
		itemID = 2;
		transform.localPosition = UIMain.instance.Guide1501FindCardBagId12(out itemID);
	}

	protected override void TriggerAction () {
		UIMain.instance.Store_ItemBtnResponse(itemID);

		FinishCurGuide();
	}
	
	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
