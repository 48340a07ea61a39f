/*
 * One slot in a selectable line-up. It switches between an available and an unavailable look,
 * enabling or disabling its collider to match, and between a recently-selected and a not-selected
 * back mark. On click it reports its index to theRoot. SetToAvailable and SetToUnavailable also
 * clear the recently-selected mark.
 */
using UnityEngine;

public class SingleSelectableLineUpItem : UIBaseBtnScript
{
	public SelectableLineUpRoot theRoot;

	public GameObject frontAvailabelMark;

	public GameObject frontNotAvailableMark;

	public GameObject backRecentSelectedMark;

	public GameObject backNotRecentSelectedMark;

	public int index;

	public void SetToAvailable()
	{
		// The collider is re-enabled here because SetToUnavailable turns it off to stop the slot
		// from taking clicks.
		base.collider.enabled = true;
		this.frontAvailabelMark.SetActive(true);
		this.frontNotAvailableMark.SetActive(false);
		this.backRecentSelectedMark.SetActive(false);
		this.backNotRecentSelectedMark.SetActive(true);
	}

	public void SetToUnavailable()
	{
		base.collider.enabled = false;
		this.frontAvailabelMark.SetActive(false);
		this.frontNotAvailableMark.SetActive(true);
		this.backRecentSelectedMark.SetActive(false);
		this.backNotRecentSelectedMark.SetActive(true);
	}

	/// <summary>
	/// Only the back marks change; the front availability look and collider state stay as they are.
	/// </summary>
	public void SetToRecentSelected()
	{
		this.backRecentSelectedMark.SetActive(true);
		this.backNotRecentSelectedMark.SetActive(false);
	}

	public void SetToNotRecentSelected()
	{
		this.backRecentSelectedMark.SetActive(false);
		this.backNotRecentSelectedMark.SetActive(true);
	}

	protected override void TriggerAction()
	{
		this.theRoot.SetRecentSelectedIndex(this.index);
	}
}
