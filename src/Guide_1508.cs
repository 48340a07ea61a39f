/*
 * Aligns the parent with the hero list's first row and this button with the hero from
 * HS_Guide1508GetFirstHero; a trigger passes that id to HS_HeroIconResponse and finishes.
 */
using UnityEngine;

public class Guide_1508 : UIBaseBtnScript {
	public GameObject GuideParent;
	public int itemID;
	
	// Use this for initialization
	void Awake () {
		// Both y values are local, so they are summed to reach the parent's space, e.g. child -40
		// plus panel 200 gives 160.
		float y = UIMain.instance.HS_HeroListPanel.transform.GetChild(0).localPosition.y + 
			UIMain.instance.HS_HeroListPanel.transform.localPosition.y;
		GuideParent.transform.localPosition = new Vector3(0, y, 0);

		Vector3 v = UIMain.instance.HS_Guide1508GetFirstHero(out itemID);
		transform.localPosition = v;
		// A negative id finishes the step right away, without waiting for a press.
		if (itemID < 0) {
			GuideManager.instance.FinishGuide();
		}
	}

	protected override void TriggerAction () {
		UIMain.instance.HS_HeroIconResponse(itemID);
		
		GuideManager.instance.FinishGuide();
	}
}
