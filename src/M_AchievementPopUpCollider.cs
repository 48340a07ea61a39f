/*
 * Button that hands its trigger to the assigned AchievementPopUp's OnColliderClicked.
 */
using UnityEngine;

public class M_AchievementPopUpCollider : UIBaseBtnScript
{
	public AchievementPopUp theAchievementPopUp;
	protected override void TriggerAction()
	{
		theAchievementPopUp.OnColliderClicked ();
	}
}
