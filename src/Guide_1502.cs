/*
 * Takes the item id from Guide1501FindCardBagId12, ignoring the returned position; a trigger
 * passes it to SD_BuyBtnResponse, then hides the guide.
 */
using UnityEngine;

public class Guide_1502 : UIBaseBtnScript {
	private int itemID;

	// Use this for initialization
	void Awake () {
		itemID = 2;
		UIMain.instance.Guide1501FindCardBagId12(out itemID);
	}

	protected override void TriggerAction () {
		UIMain.instance.SD_BuyBtnResponse(1, itemID, false);

		GuideManager.instance.HideGuide();
	}
}
