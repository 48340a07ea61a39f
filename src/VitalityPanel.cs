/*
 * Shows a vitality panel with a total progress slider, gold reward boxes placed along it by their
 * required value, and a grid of vitality task items. PopUp with vitality info activates the panel
 * and rebuilds both lists: it destroys the old children and clones the templates, which are
 * switched on only while cloning. The slider total must be computed before any box is placed,
 * because CalculateGoldBoxPosition divides by it. Claiming a box caches that box, shows a wait
 * panel and sends a request; UpdateUIAfterClaimReward later marks the cached box as claimed.
 */
using UnityEngine;

public class VitalityPanel : MonoBehaviour
{
	//Public variable
	public UISlider totalVitalityProgressSlider;
	public UILabel totalVitalityValueLabel;
	//Gold box UI
	public GameObject goldBoxTemplate;
	public Transform goldBoxRoot;
	//Vital item UI
	public Transform vitalItemTransform;
	public GameObject vitalItemTemplate;
	public GameObject goldBoxPopUp;
	public UISprite rewardSprite;
	public UILabel rewardItemLabel;
	
	//Operate variable
	private int _totalVitalityValue;
	/// <summary>
	/// The player's current vitalityValue, passed to each box to decide whether it can be claimed.
	/// </summary>
	private int _recentGotVitalityValue;
	/// <summary>
	/// Box whose claim request is pending. ClaimGoldBox sets it and UpdateUIAfterClaimReward reads
	/// it, so that call must come after a claim.
	/// </summary>
	private VitalityPanelGoldBox _operatingVitalityPanelGoldBoxCache;
	
	//Pop up
	public void PopUp()
	{
		gameObject.SetActive(true);
	}
	
	public void PopUp(C_VitalityInfo vitalityInfo)
	{
		PopUp();
		InitVitalItem(vitalityInfo);
	}
	
	//Close
	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	//Init
	private void InitVitalItem(C_VitalityInfo vitalityInfo)
	{
		//Set total vitality
		CalculateTotalVitalityValueAndSetSlider(vitalityInfo);
		totalVitalityValueLabel.text = vitalityInfo.vitalityValue.ToString();
		
		//Destroy recent gold box
		for(int i = 0; i < goldBoxRoot.childCount; i++)
		{
			// Object.Destroy takes effect at the end of the frame, so childCount stays fixed
			// during this loop and every old child is removed.
			GameObject.Destroy(goldBoxRoot.GetChild(i).gameObject);
		}
		//Active gold box template
		goldBoxTemplate.SetActive(true);
		//Instantiate gold box
		for(int i = 0; i < vitalityInfo.vitalityRewardList.Count; i++)
		{
			// A clone copies the template's active state, so the template is enabled beforehand to
			// make each clone visible, then disabled again afterwards.
			GameObject newObject = (GameObject)GameObject.Instantiate(goldBoxTemplate);
			newObject.transform.parent = goldBoxRoot;
			// For example, with a total of 200, a box that needs 100 sits at x = 265.
			newObject.transform.localPosition = CalculateGoldBoxPosition(vitalityInfo.vitalityRewardList[i].requireValue);
			newObject.GetComponent<VitalityPanelGoldBox>().SetInfo(vitalityInfo.vitalityRewardList[i], _recentGotVitalityValue);
		}
		//Inactive gold box template
		goldBoxTemplate.SetActive(false);
		
		//Destroy recent vital item
		for(int i = 0; i < vitalItemTransform.childCount; i++)
		{
			GameObject.Destroy(vitalItemTransform.GetChild(i).gameObject);
		}
		//Active vital item template
		vitalItemTemplate.SetActive(true);
		//Instantiate vital item
		for(int i = 0; i < vitalityInfo.vitalityItemList.Count; i++)
		{
			GameObject newObject = (GameObject)GameObject.Instantiate(vitalItemTemplate);
			newObject.transform.parent = vitalItemTransform;
			newObject.transform.localPosition = new Vector3(0,0,0);
			newObject.GetComponent<VitalityPanelVitalityItem>().SetInfo(vitalityInfo.vitalityItemList[i]);
		}
		//Reposition grid
		vitalItemTransform.GetComponent<UIGrid>().repositionNow = true;
		//Inactive vital item template
		vitalItemTemplate.SetActive(false);
	}
	
	//Totalvitality
	private void CalculateTotalVitalityValueAndSetSlider(C_VitalityInfo vitalityInfo)
	{
		// The total is rebuilt on each call as the sum of every item's addVitality and is the
		// denominator for both the slider and the box positions.
		_totalVitalityValue = 0;
		_recentGotVitalityValue = vitalityInfo.vitalityValue;
		for(int i = 0; i < vitalityInfo.vitalityItemList.Count; i++)
		{
			_totalVitalityValue += vitalityInfo.vitalityItemList[i].addVitality;
		}
		
		// For example, 60 gathered of a 150 total gives 0.4. With no items the total is 0, and the
		// float division yields Infinity, or NaN when the value is also 0.
		totalVitalityProgressSlider.sliderValue = (float)_recentGotVitalityValue / (float)_totalVitalityValue;
	}
	
	//Gold box
	private Vector3 CalculateGoldBoxPosition(int requiredVitalityValue)
	{
		// Scales the required value linearly onto x positions from 0 to 530 local units.
		float xPosition = ((float)requiredVitalityValue / (float)_totalVitalityValue) * 530;
		return new Vector3(xPosition, 0, 0);
	}
	
	//GoldBox
	public void ClaimGoldBox(C_VitalityReward relatedVitalityReward, VitalityPanelGoldBox operatingVitalityPanelGoldBox)
	{
		UIMain.instance.EnterWaitServerPanel();
		_operatingVitalityPanelGoldBoxCache = operatingVitalityPanelGoldBox;
		// The server is told which reward is wanted by its requireValue.
		NetSender.instance.SEND_VITALITY_GET_REWARD(relatedVitalityReward.requireValue);
	}
	
	public void PopUpGoldBoxPopUp(C_VitalityReward realtedVitalityReward)
	{
		goldBoxPopUp.SetActive(true);
		Vector3 goldBoxPosition = CalculateGoldBoxPosition(realtedVitalityReward.requireValue);
		Vector3 recentPopUpPosition = goldBoxPopUp.transform.localPosition;
		// The popup sits 64 units left of its box's x and keeps its own z.
		goldBoxPopUp.transform.localPosition = new Vector3(goldBoxPosition.x-64, 0, recentPopUpPosition.z);
		
		// Only the first reward item is shown. Crystal and Gold use ItemConfig entries 7 and 6,
		// matching ITEM_ID.Crystal and ITEM_ID.Gold, and other types leave the sprite and label
		// unchanged.
		C_RewardItem rewardItem = realtedVitalityReward.reward.Items[0];
		if(rewardItem.Type == REWARD_ITEM_TYPE.Item)
		{
			rewardSprite.spriteName = ItemConfig.ItemDict[rewardItem.ID].Icon;
			rewardItemLabel.text = ItemConfig.ItemDict[rewardItem.ID].Name + "x" + rewardItem.Num;
		}
		else if(rewardItem.Type == REWARD_ITEM_TYPE.Crystal)
		{
			rewardSprite.spriteName = ItemConfig.ItemDict[7].Icon;
			rewardItemLabel.text = ItemConfig.ItemDict[7].Name + "x" + rewardItem.Num;
		}
		else if(rewardItem.Type == REWARD_ITEM_TYPE.Gold)
		{
			rewardSprite.spriteName = ItemConfig.ItemDict[6].Icon;
			rewardItemLabel.text = ItemConfig.ItemDict[6].Name + "x" + rewardItem.Num;
		}
	}
	
	public void CloseGoldBoxPopUp()
	{
		goldBoxPopUp.SetActive(false);
	}
	
	//After claim
	public void UpdateUIAfterClaimReward()
	{
		_operatingVitalityPanelGoldBoxCache.SetToClaimed();
	}
}
