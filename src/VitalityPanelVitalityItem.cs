/*
 * Shows one vitality task row and sends its jump button to the matching screen. SetInfo fills the
 * description, reward and progress texts and the slider, and caches the item type that
 * TriggerAction later branches on. Types 7, 8, 9, 13 and 14 never show a jump button and use only
 * the simple finished mark. Every other type shows either the full finished mark or the jump
 * button, never both.
 */
using UnityEngine;

public class VitalityPanelVitalityItem : MonoBehaviour
{
	//Public variable
	public UILabel descriptionLabel;
	public UILabel vitalityValueLabel;
	public UILabel vitalityProgressLabel;
	
	//Sub-reference
	public GameObject jumpToBtn;
	public GameObject finishedMark;
	public GameObject simpleFinishedMark;
	public UISlider progressSlider;
	
	//Operate variable
	int _operatingIDCache;
	
	//Set info
	public void SetInfo(C_VitalityItem vitalityItem)
	{
		// Cached so that TriggerAction, which takes no arguments, knows which screen to open.
		_operatingIDCache = vitalityItem.type;
		
		descriptionLabel.text = vitalityItem.description;
		vitalityValueLabel.text = ScriptConfig.GetText(221) + vitalityItem.addVitality;
		vitalityProgressLabel.text = vitalityItem.currentNum + "/" + vitalityItem.maxNum;
		// The float cast on currentNum keeps 3 of 5 at 0.6 instead of integer division giving 0.
		progressSlider.sliderValue = (float)vitalityItem.currentNum/vitalityItem.maxNum;
		
		//For special case(7:近3日增加好友, 8:近3日踢除皇帝, 9:近3日成為皇帝, 13:使用物資箱, 14:使用水晶)
		if(vitalityItem.type == 7 || vitalityItem.type == 8 || vitalityItem.type == 9 || vitalityItem.type == 13 || vitalityItem.type == 14)
		{
			jumpToBtn.SetActive(false);
			
			// A finished special item shows only the simple mark, never the full one.
			if(vitalityItem.currentNum >= vitalityItem.maxNum)
			{
				finishedMark.SetActive(false);
				simpleFinishedMark.SetActive(true);
			}
			else
			{
				finishedMark.SetActive(false);
				simpleFinishedMark.SetActive(false);
			}
		}
		//General case
		else
		{
			// For general types, the finished mark and the jump button are mutually exclusive.
			if(vitalityItem.currentNum >= vitalityItem.maxNum)
			{
				finishedMark.SetActive(true);
				simpleFinishedMark.SetActive(false);
				jumpToBtn.SetActive(false);
			}
			else
			{
				finishedMark.SetActive(false);
				simpleFinishedMark.SetActive(false);
				jumpToBtn.SetActive(true);
			}
		}
	}
	
	//Jump to experience
	public void TriggerAction()
	{
		//探索
		if(_operatingIDCache == 1)
			UIMain.instance.ES_ExploreBtnResponseInVitalityPanel();
		else if(_operatingIDCache == 2)
			UIMain.instance.OpenDailyPanel(5);
		else if(_operatingIDCache == 3)
			UIMain.instance.OpenDailyPanel(1);
		else if(_operatingIDCache == 4)
			UIMain.instance.OpenDailyPanel(2);
		else if(_operatingIDCache == 5)
			UIMain.instance.OpenDailyPanel(3);
		else if(_operatingIDCache == 6)
			UIMain.instance.OpenDailyPanel(4);
		//近三天增加好友(無跳轉)
		else if(_operatingIDCache == 7)
		{
		}
		//近三天踢除皇帝(無跳轉)
		else if(_operatingIDCache == 8)
		{
		}
		//近三天成為皇帝(無跳轉)
		else if(_operatingIDCache == 9)
		{
		}
		//英雄升級
		else if(_operatingIDCache == 10)
			UIMain.instance.OpenHeroPanel(3);
		//升級卡片
		else if(_operatingIDCache == 11)
		{
			// Type 11 closes the vitality panel before opening the card bag store.
			UIMain.instance.VitalityPanel_CloseBtnResponse();
			UIMain.instance.Store_GetCardBagBtnResponse();
		}
		//訓練道具
		else if(_operatingIDCache == 12)
			UIMain.instance.OpenEquipPanel(2);
		//使用物資箱(無跳轉)
		else if(_operatingIDCache == 13)
		{
		}
		//使用水晶(無跳轉)
		else if(_operatingIDCache == 14)
		{
		}
	}
	
	/// <summary>
	/// Maps types 1 through 14 to text ids 222 through 235 (type + 221); any other type falls back
	/// to the string "type = n".
	/// </summary>
	private string TranslateIDToDescription(int type)
	{
		if(type == 1)
			return ScriptConfig.GetText(222); //探索Btn
		else if(type == 2)
			return ScriptConfig.GetText(223); //領取手機連動獎勵
		else if(type == 3)
			return ScriptConfig.GetText(224); //好友熱情贈送
		else if(type == 4)
			return ScriptConfig.GetText(225); //回應好友熱情贈送
		else if(type == 5)
			return ScriptConfig.GetText(226); //每日登錄
		else if(type == 6)
			return ScriptConfig.GetText(227); //領取獎勵
		else if(type == 7)
			return ScriptConfig.GetText(228); //近3日增加好友
		else if(type == 8)
			return ScriptConfig.GetText(229); //近3日踢除皇帝
		else if(type == 9)
			return ScriptConfig.GetText(230); //近3日成為皇帝
		else if(type == 10)
			return ScriptConfig.GetText(231); //英雄升級
		else if(type == 11)
			return ScriptConfig.GetText(232); //升級卡片
		else if(type == 12)
			return ScriptConfig.GetText(233); //訓練道具
		else if(type == 13)
			return ScriptConfig.GetText(234); //使用物資箱
		else if(type == 14)
			return ScriptConfig.GetText(235); //使用水晶
		else
			return "type = " + type;
	}
}
