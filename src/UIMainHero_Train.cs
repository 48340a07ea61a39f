/*
 * Shows and drives the training panel for the card whose instance ID is HT_HeroID. HT_PanelInit
 * fills in name, awakening, level, experience, each stat's trained and maximum values, the star
 * row, the trade-lock state and a 3D model. Normal training spends crystal and force training
 * spends diamond, 100 per run here. Single presses send one request; held buttons turn press time
 * into a run count, ask for confirmation, and send that count. The chosen counts are kept in
 * normalTrainTimes and forceTrainTimes for the confirm callbacks. A server reply reaches
 * HT_Server_Card_Train, which refreshes stats and effects through HT_FinishTrain.
 */
using UnityEngine;

public partial class UIMain : MonoBehaviour
{
	private void HT_PanelInit()
	{
		C_Card card = GetCardByInstanceID(HT_HeroID);
		// Dictionary indexers throw if the card's item ID or the hero's star count has no config
		// entry.
		HeroConfig.HERO _Hero = HeroConfig.HeroDict[card.ItemID];
		HeroConfig.HERO_STAR _HeroStar = HeroConfig.HeroStarDict[_Hero.Star];
																
		HT_NameLabel.text = _Hero.Name;
		HT_AwakeTimes.text = card.AwakeTime + "/" + _HeroStar.WakeTimes;
		HT_LevelLabel.text = card.Level + "/" + DataProcessing.CalculateHeroMaxLevel(_Hero, card);
		// Experience is measured against the exp table entry for the current level; 300 of 1200
		// gives a bar value of 0.25.
		int totalExp = HeroConfig.HeroExpDist[card.Level].Exp;
		HT_ExpLabel.text = card.Exp + "/" + totalExp;
		HT_ExpBar.sliderValue = ((float)card.Exp / (float)totalExp);

		PROPERTY_VALUE MaxValues = DataProcessing.CalculateHeroTrainMaxValue(_Hero);
		HT_AtkLabel.text = card.ATKTrain + "/" + MaxValues.ATK;
		HT_DefLabel.text = card.DEFTrain + "/" + MaxValues.DEF;
		HT_AgiLabel.text = card.AGITrain + "/" + MaxValues.AGI;
		HT_MigLabel.text = card.MIGTrain + "/" + MaxValues.MIG;
		HT_HpLabel.text = card.HPTrain + "/" + MaxValues.HPCOM;
		// Seeds each stat animator with the current trained value; HT_FinishTrain later calls
		// InitAnim with the new values.
		HT_AtkLabel.GetComponent<UISelfControlAttributeUp>().SetFromValueCache(card.ATKTrain);
		HT_DefLabel.GetComponent<UISelfControlAttributeUp>().SetFromValueCache(card.DEFTrain);
		HT_AgiLabel.GetComponent<UISelfControlAttributeUp>().SetFromValueCache(card.AGITrain);
		HT_MigLabel.GetComponent<UISelfControlAttributeUp>().SetFromValueCache(card.MIGTrain);
		HT_HpLabel.GetComponent<UISelfControlAttributeUp>().SetFromValueCache(card.HPTrain);

		Ht_AtkGrowSlider.sliderValue = (float)card.ATKTrain / (float)MaxValues.ATK;
		Ht_MigGrowSlider.sliderValue = (float)card.MIGTrain / (float)MaxValues.MIG;
		Ht_HPGrowSlider.sliderValue = (float)card.HPTrain / (float)MaxValues.HPCOM;
		Ht_DefGrowSlider.sliderValue = (float)card.DEFTrain / (float)MaxValues.DEF;
		Ht_AgiGrowSlider.sliderValue = (float)card.AGITrain / (float)MaxValues.AGI;

		// The star row has 7 sprites, so Star must be at most 7. A 4-star hero gets star sprites
		// at indices 0 to 3 and transparent ones at 4 to 6.
		for (int i = 0; i < _Hero.Star; i++)
			HT_StarList[i].spriteName = "star";
		for (int i = _Hero.Star; i < 7; i++)
			HT_StarList[i].spriteName = "hyaline";

		HT_ShowHeroModel(card.ItemID, card.InstanceID);

		HT_AtkMax.gameObject.SetActive(card.ATKTrain >= MaxValues.ATK);
		HT_DefMax.gameObject.SetActive(card.DEFTrain >= MaxValues.DEF);
		HT_MigMax.gameObject.SetActive(card.MIGTrain >= MaxValues.MIG);
		HT_AgiMax.gameObject.SetActive(card.AGITrain >= MaxValues.AGI);
		HT_HpMax.gameObject.SetActive(card.HPTrain >= MaxValues.HPCOM);

		// Compares LockEndTime with the local millisecond clock. A past value means tradable,
		// long.MaxValue means never tradable, and anything else shows the remaining wait plus text
		// entry 14.
		if (card.LockEndTime < GameTimeManager.instance.Local_MS)	//可交易
		{
			HT_Trade.spriteName = "TradeGreen";
			HT_TradeYesLabel.gameObject.SetActive(true);
			HT_TradeNoLabel.gameObject.SetActive(false);
			HT_TradeWaitLabel.gameObject.SetActive(false);
			HT_TradeWaitTimeLabel.gameObject.SetActive(false);
		}
		else if (card.LockEndTime == long.MaxValue)	//永久不可交易
		{
			HT_Trade.spriteName = "TradeRed";
			HT_TradeYesLabel.gameObject.SetActive(false);
			HT_TradeNoLabel.gameObject.SetActive(true);
			HT_TradeWaitLabel.gameObject.SetActive(false);
			HT_TradeWaitTimeLabel.gameObject.SetActive(false);
		}
		else	//暂时不可交易
		{
			HT_Trade.spriteName = "TradeYellow";
			HT_TradeYesLabel.gameObject.SetActive(false);
			HT_TradeNoLabel.gameObject.SetActive(false);
			HT_TradeWaitLabel.gameObject.SetActive(true);
			HT_TradeWaitTimeLabel.gameObject.SetActive(true);

			HT_TradeWaitTimeLabel.text = GetTradeWaitTime(card.LockEndTime) + ScriptConfig.ScriptDict[14].Description;
		}
	}

	private void HT_BackResponse()
	{
		// With Select_Step set, HT_TweenPosInOutOver reopens the selection panel once a slide-out
		// ends.
		HT_Step = HT_STEP.Select_Step;
		ExitHTTrainPanel();
	}

	private void HT_ForceTrainResponse()
	{
		// A single force run needs 100 diamonds; the crystal test is always true for non-negative
		// balances.
		if (mPlayerInfo.Crystal >= 0 && mPlayerInfo.Diamond >= 100)
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_CARD_STRENGTHEN(HT_HeroID, (int)CARD_STRENGTHEN.FORCE, 1);
		}
		else
		{
            EnterGameAlert(ScriptConfig.ScriptDict[21].Description);
			// Failure resets the button labels and cost previews to their single-run defaults.
			ClearTrainUIChange();
		}
	}

	private void HT_NormalTrainResponse()
	{
		if (mPlayerInfo.Crystal >= CARD_STRENGTHEN_NORMAL_CRYSTAL_COST && mPlayerInfo.Diamond >= 0)
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_CARD_STRENGTHEN(HT_HeroID, (int)CARD_STRENGTHEN.NORMAL, 1);
		}
		else
		{
            EnterGameAlert(ScriptConfig.ScriptDict[21].Description);
			ClearTrainUIChange();
		}
	}

	private void HT_10ForceTrainResponse()
	{
		EnterGameConfirm(ScriptConfig.ScriptDict[22].Description, HT_10ForceTrain, null);
	}

	private void HT_UpdateContinuousForceTrainBtnPressedTime(float pressedTime)
	{
		int trainTimes = CalculateFinalForceTrainTimes(pressedTime);
		// The preview shows the cost of at least one run even when the count is 0; a count of 3
		// shows 300 diamonds and 0 crystal.
		HT_ForceCrystalCost.text = (Mathf.Max(trainTimes, 1) * 0).ToString();
		HT_ForceDiamondCost.text = (Mathf.Max(trainTimes, 1) * 100).ToString();

		if (trainTimes > 1)
			HT_ForceTrainBtnNameLabel.text = ScriptConfig.ScriptDict[23].Description;
		else
			HT_ForceTrainBtnNameLabel.text = ScriptConfig.ScriptDict[24].Description;
	}

	private void HT_ContinuousForceTrainBtnReleased(float pressedTime)
	{
		// Kept in a field because the confirm callback HT_NForceTrain reads it later.
		forceTrainTimes = CalculateFinalForceTrainTimes(pressedTime);

		if (forceTrainTimes > 0)
			EnterGameConfirm(string.Format(ScriptConfig.ScriptDict[25].Description, forceTrainTimes), HT_NForceTrain, ClearTrainUIChange);
		else
		{
			EnterGameAlert(ScriptConfig.ScriptDict[21].Description);
			ClearTrainUIChange();
		}
	}

	/// <summary>
	/// 根据按钮按下时间计算出要执行的培养次数
	/// </summary>
	/// <returns>执行次数</returns>
	/// <param name="pressedTime">按下时间</param>
	private int CalculateFinalForceTrainTimes(float pressedTime)
	{
		// Holding 0.75 s gives (int)(0.25 / 0.1) + 2 = 4 runs, and short presses floor at 1. The
		// result is then capped by affordable runs: 250 diamonds caps it at 2, and fewer than 100
		// gives 0, which the release handler treats as failure.
		int trainTimes = Mathf.Max((int)((pressedTime - 0.5f) / 0.1f) + 2, 1);		//计算出培养的次数
		int finalTimes = Mathf.Min(trainTimes, mPlayerInfo.Diamond / 100);		//计算出最多可执行的次数
		return finalTimes;
	}

	private void HT_10NormalTrainResponse()
	{
		EnterGameConfirm(ScriptConfig.ScriptDict[26].Description, HT_10NormalTrain, null);
	}

	private void HT_UpdateContinuousTrainBtnPressedTime(float pressedTime)
	{
		int trainTimes = calculateFinalNormalTrainTimes(pressedTime);
		// Shows the crystal cost of at least one run, scaled by the held-press count.
		HT_NormalCrystalCost.text = (Mathf.Max(trainTimes, 1) * CARD_STRENGTHEN_NORMAL_CRYSTAL_COST).ToString();

		if (trainTimes > 1)
			HT_NormalTrainBtnNameLabel.text = ScriptConfig.ScriptDict[27].Description;
		else
			HT_NormalTrainBtnNameLabel.text = ScriptConfig.ScriptDict[28].Description;
	}

	private void HT_ContinuousTrainBtnReleased(float pressedTime)
	{
		normalTrainTimes = calculateFinalNormalTrainTimes(pressedTime);

		if (normalTrainTimes > 0)
			EnterGameConfirm(ScriptConfig.GetText(29, normalTrainTimes), HT_NNormalTrain, ClearTrainUIChange);
		else
		{
			EnterGameAlert(ScriptConfig.GetText(21));
			ClearTrainUIChange();
		}
	}

	private int calculateFinalNormalTrainTimes(float pressedTime)
	{
		int trainTimes = Mathf.Max((int)((pressedTime - 0.5f) / 0.1f) + 2, 1);		//计算出培养的次数
		// Same press-time formula as the force version, but capped by how many normal runs the
		// crystal balance covers.
		int finalTimes = Mathf.Min(trainTimes, mPlayerInfo.Crystal / CARD_STRENGTHEN_NORMAL_CRYSTAL_COST);		//计算出最多可执行的次数
		return finalTimes;
	}

	private void HT_10NormalTrain()
	{
		if (mPlayerInfo.Crystal >= 10000 && mPlayerInfo.Diamond >= 0)
		{
			EnterWaitServerPanel();
			// The ten-run buttons confirm first, then send Max_Comrade_Num as the run count.
			NetSender.instance.SEND_CARD_STRENGTHEN(HT_HeroID, (int)CARD_STRENGTHEN.NORMAL, Max_Comrade_Num);
		}
		else
			EnterGameAlert(ScriptConfig.ScriptDict[21].Description);
	}

	private void HT_NNormalTrain()
	{
		// Balances are checked again when the confirm fires, against the stored count times the
		// per-run cost.
		if (mPlayerInfo.Crystal >= normalTrainTimes * CARD_STRENGTHEN_NORMAL_CRYSTAL_COST && mPlayerInfo.Diamond >= normalTrainTimes * 0)
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_CARD_STRENGTHEN(HT_HeroID, (int)CARD_STRENGTHEN.NORMAL, normalTrainTimes);
		}
		else
			EnterGameAlert(ScriptConfig.ScriptDict[21].Description);
	}

	private void HT_10ForceTrain()
	{
		if (mPlayerInfo.Crystal >= 0 && mPlayerInfo.Diamond >= CARD_STRENGTHEN_NORMAL_CRYSTAL_COST)
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_CARD_STRENGTHEN(HT_HeroID, (int)CARD_STRENGTHEN.FORCE, Max_Comrade_Num);
		}
		else
        {
            EnterGameAlert(ScriptConfig.ScriptDict[21].Description);
        }
	}

	private void HT_NForceTrain()
	{
		if (mPlayerInfo.Crystal >= forceTrainTimes * 0 && mPlayerInfo.Diamond >= forceTrainTimes * 100)
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_CARD_STRENGTHEN(HT_HeroID, (int)CARD_STRENGTHEN.FORCE, forceTrainTimes);
		}
		else
        {
            EnterGameAlert(ScriptConfig.ScriptDict[21].Description);
        }
	}
	
	private void ClearTrainUIChange()
	{
        // Restores the single-run button names and default costs after training or a cancel.
        HT_NormalTrainBtnNameLabel.text = ScriptConfig.ScriptDict[28].Description;
		HT_NormalCrystalCost.text = CARD_STRENGTHEN_NORMAL_CRYSTAL_COST.ToString();

        HT_ForceTrainBtnNameLabel.text = ScriptConfig.ScriptDict[24].Description;
        HT_ForceCrystalCost.text = 0.ToString();
		HT_ForceDiamondCost.text = 100.ToString();
	}

	private void HT_FinishTrain()
	{
		ClearTrainUIChange();
		// The level-up effect is placed at the hero model and removed after 1.5 s.
		GameObject go = HelperTools.NewSceneObj("Level_up");
		go.transform.position = HT_Actor.Self_Tf.position;
		Destroy(go, 1.5f);

		C_Card card = GetCardByInstanceID(HT_HeroID);
		HeroConfig.HERO _Hero = HeroConfig.HeroDict[card.ItemID];
		PROPERTY_VALUE MaxValues = DataProcessing.CalculateHeroTrainMaxValue(_Hero);
		// Each stat animator receives its new trained value and maximum, and the bars and max
		// markers are refreshed below.
		HT_AtkLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(card.ATKTrain, MaxValues.ATK);
		HT_DefLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(card.DEFTrain, MaxValues.DEF);
		HT_AgiLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(card.AGITrain, MaxValues.AGI);
		HT_MigLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(card.MIGTrain, MaxValues.MIG);
		HT_HpLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(card.HPTrain, MaxValues.HPCOM);

		Ht_AtkGrowSlider.sliderValue = (float)card.ATKTrain / (float)MaxValues.ATK;
		Ht_MigGrowSlider.sliderValue = (float)card.MIGTrain / (float)MaxValues.MIG;
		Ht_HPGrowSlider.sliderValue = (float)card.HPTrain / (float)MaxValues.HPCOM;
		Ht_DefGrowSlider.sliderValue = (float)card.DEFTrain / (float)MaxValues.DEF;
		Ht_AgiGrowSlider.sliderValue = (float)card.AGITrain / (float)MaxValues.AGI;
		HT_AtkMax.gameObject.SetActive(card.ATKTrain >= MaxValues.ATK);
		HT_DefMax.gameObject.SetActive(card.DEFTrain >= MaxValues.DEF);
		HT_MigMax.gameObject.SetActive(card.MIGTrain >= MaxValues.MIG);
		HT_AgiMax.gameObject.SetActive(card.AGITrain >= MaxValues.AGI);
		HT_HpMax.gameObject.SetActive(card.HPTrain >= MaxValues.HPCOM);
		UpdateTopRightBattlePower(true);
	}

	private void HT_TweenPosInOutOver()
	{
		switch (HT_InOutType)
		{
			case UI_INOUT_TYPE.In:
				break;
			case UI_INOUT_TYPE.Out:
				// Only slide-outs act: Close_Step closes the panel and reports the exit, and
				// Select_Step returns to hero selection.
				switch (HT_Step)
				{
					case HT_STEP.Close_Step:
						HT_ClosePanel();
						ReceivePanelOutEvent();
						break;
					case HT_STEP.Select_Step:
						HT_ClosePanel();
						EnterHTSelectPanel();
						break;
				}
				break;
		}
	}
	
	private void HT_ShowHeroModel(int itemID, int ID)
	{
		// Replaces HT_Actor on each call and places it at the origin under SinglePosi; the
		// level-up effect and drag rotation both use it.
		HT_Actor = GameMain.instance.NewHero(itemID, ID, ACTOR_STATUS.Normal, (int)SORTINGORDER.Train);
		HT_Actor.transform.parent = SinglePosi.transform;
		HT_Actor.transform.localPosition = Vector3.zero;
		HT_Actor.transform.localEulerAngles = Vector3.zero;
	}

	private void HT_Server_Card_Train(C_CardStrengthenResult result)
	{
		// The wait overlay is closed before the stats refresh and the success sound plays.
		ExitWaitServerPanel();
		NGUITools.PlaySound(successAudioClip);
		HT_FinishTrain();
	}

	private void HT_InputViewStateResponse(float axis)
	{
		// Dragging turns the model about its Y axis by the negated input; the null check covers
		// the case where no model is shown yet.
		if (HT_Actor != null)
			HT_Actor.Self_Tf.Rotate(0, -axis, 0);
	}

	void HT_BackBtnFunc()
	{
		HT_BackResponse();
	}

	void HT_ForceTrainBtnFunc()
	{
		HT_ForceTrainResponse();
	}

	void HT_NormalTrainBtnFunc()
	{
		HT_NormalTrainResponse();
	}

	void HT_10ForceTrainBtnFunc()
	{
		HT_10ForceTrainResponse();
	}

	void HT_10NormalTrainBtnFunc()
	{
		HT_10NormalTrainResponse();
	}

	void HT_TweenPosFunc()
	{
		HT_TweenPosInOutOver();
	}
}
