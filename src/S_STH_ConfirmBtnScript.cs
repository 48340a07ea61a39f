/*
 * Button that, when triggered, calls UIStage.instance.ExitSkillTipHero with no arguments.
 */
using UnityEngine;

public class S_STH_ConfirmBtnScript : UIBaseBtnScript
{
	public S_STH_ConfirmBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.ExitSkillTipHero();
	}
}
