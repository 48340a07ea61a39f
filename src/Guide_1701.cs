/*
 * Aligns the parent with the hero list's first row and puts this button at the hero from
 * HS_Guide1701GetLevelHigherFateAndConfirmThereAreTwo; a trigger passes that id to
 * HS_HeroIconResponse and finishes the step.
 */
using UnityEngine;
using System.Collections;

public class Guide_1701 : UIBaseBtnScript {
	public GameObject GuideParent;
	public int itemID;
	
	// Use this for initialization
	void Awake () {
		float y = UIMain.instance.HS_HeroListPanel.transform.GetChild(0).localPosition.y + 
			UIMain.instance.HS_HeroListPanel.transform.localPosition.y;
		GuideParent.transform.localPosition = new Vector3(0, y, 0);
		
		Vector3 v = UIMain.instance.HS_Guide1701GetLevelHigherFateAndConfirmThereAreTwo(out itemID);
		transform.localPosition = v;
		// A negative id hides the first child and ends the guide completely 0.1 s later instead of
		// waiting for a press.
		if (itemID < 0) {
			transform.GetChild(0).gameObject.SetActive(false);
			StartCoroutine(DelayedFinishGuide());
		}
	}

	protected override void TriggerAction () {
		UIMain.instance.HS_HeroIconResponse(itemID);
		
		GuideManager.instance.FinishGuide();
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so a timeScale of zero stalls it, and deactivating this
	/// object stops the coroutine first.
	/// </summary>
	private IEnumerator DelayedFinishGuide() {
		yield return new WaitForSeconds(0.1f);
		GuideManager.instance.FinishGuideCompletely();
	}
}
