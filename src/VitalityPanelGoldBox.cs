/*
 * One gold reward box on the vitality panel. SetInfo caches its reward and marks it claimable when
 * the given vitality reaches requireValue and the reward is not yet claimed. A click then asks the
 * panel to claim it; otherwise the click shows the reward popup. SetToClaimed is the panel's
 * callback after a claim.
 */
using UnityEngine;

public class VitalityPanelGoldBox : UIBaseBtnScript
{
	//Public variable
	public UILabel vitallityValueLabel;
	public GameObject canClaimMark;
	public GameObject claimedMark;
	public VitalityPanel theRelatedVitalityPanel;
	
	//Operate variable
	private C_VitalityReward _vitalityRewardCache;
	/// <summary>
	/// Read through CanClaimReward, whose setter keeps the claim mark in step with the flag.
	/// </summary>
	private bool _canClaimReward;
	public bool CanClaimReward
	{
		get{return _canClaimReward;}
		set{_canClaimReward = value; canClaimMark.SetActive(value);}
	}
	
	public void SetInfo(C_VitalityReward vitalityReward, int recentVitalityValue)
	{
		_vitalityRewardCache = vitalityReward;
		vitallityValueLabel.text = "活躍度 " + vitalityReward.requireValue;
		claimedMark.SetActive(vitalityReward.isClaimed);
		
		if(recentVitalityValue >= _vitalityRewardCache.requireValue && !_vitalityRewardCache.isClaimed)
			CanClaimReward = true;
		else
			CanClaimReward = false;
	}
	
	protected override void TriggerAction()
	{
		if(CanClaimReward)
		{
			theRelatedVitalityPanel.ClaimGoldBox(_vitalityRewardCache, this);
		}
		else
		{
			theRelatedVitalityPanel.PopUpGoldBoxPopUp(_vitalityRewardCache);
		}
	}
	
	public void SetToClaimed()
	{
		CanClaimReward = false;
		claimedMark.SetActive(true);
	}
}
