/*
 * Drives equipment training in two steps. First the player picks an item on the shared equipment
 * select panel; then a training panel shows that item's stats, abilities and strengthen buttons.
 * ET_Step is the shared state that tells each slide-out completion handler what to do next: close
 * everything, go back to selection, or open training. The strengthen buttons carry a precomputed
 * count and a reason code. A click sends a strengthen request to the server when allowed and shows
 * an alert otherwise; the server reply refreshes the buttons and animates the stat changes.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class UIMain : MonoBehaviour
{
    #region 锻炼大步骤

    private void EnterEquipTrainPanel()
    {
        ET_Step = ET_STEP.SelectEquip_Step;
        EnterETSelectEquipPanel();
    }

    private void ExitEquipTrainPanel()
    {
        // Close_Step is set before the slide-out so that the active panel's completion handler
        // closes it and calls ReceivePanelOutEvent instead of moving to the other step; in
        // Close_Step itself nothing happens.
        switch (ET_Step)
        {
            case ET_STEP.SelectEquip_Step:
                ET_Step = ET_STEP.Close_Step;
                ExitETSelectEquipPanel();
                break;
            case ET_STEP.Train_Step:
                ET_Step = ET_STEP.Close_Step;
                ExitETTrainPanel();
                break;
        }
    }

    private void EnterETSelectEquipPanel()
    {
        EnterEquipSelectPanel(ES_OPEN_REASON.EquipTrain);
    }

    private void ExitETSelectEquipPanel()
    {
        ExitEquipSelectPanel();
    }

    private void ET_ES_SETweenPosInOutOver(UI_INOUT_TYPE type)
    {
        switch (type)
        {
            case UI_INOUT_TYPE.In:

                break;
            case UI_INOUT_TYPE.Out:
                // After the select panel slides out, Close_Step ends training altogether, while
                // Train_Step opens the training panel for ES_SelectedID, the item chosen there;
                // other steps do nothing.
                switch (ET_Step)
                {
                    case ET_STEP.Close_Step:
                        ES_ClosePanel();
                        ReceivePanelOutEvent();
                        break;
                    case ET_STEP.Train_Step:
                        ES_ClosePanel();
                        EnterETTrainPnael(ES_SelectedID);
                        break;
                }
                break;
        }
    }

    private void EnterETTrainPnael(int equipID)
    {
        // ET_EquipID must be set first because ET_OpenPanel looks up both the owned weapon and its
        // config by it.
        ET_EquipID = equipID;
        ET_OpenPanel();
        ET_PanelInOut(true);
    }

    private void ExitETTrainPanel()
    {
        ET_PanelInOut(false);
    }
    #endregion

    #region 武器锻炼界面

    private void ET_OpenPanel()
    {
        ET_LeftPart.gameObject.SetActive(true);
        ET_RightPart.gameObject.SetActive(true);

        ET_PanelDataInit();
        ET_PanelInit();
    }

    private void ET_ClosePanel()
    {
        ET_LeftPart.gameObject.SetActive(false);
        ET_RightPart.gameObject.SetActive(false);
    }

    private void ET_PanelInOut(bool isIn)
    {
        // Same slide as the catalogue, but the right part rests at -ScreenOffset/2 instead of zero
        // and the slide takes 0.3 seconds. Example: ScreenOffset 100 puts the right part at x =
        // -50 when shown and 1200 when hidden.
        Vector3 leftFrom = Vector3.zero, leftTo = Vector3.zero, rightFrom = Vector3.zero, rightTo = Vector3.zero;
        if (isIn)
        {
            ET_InOutType = UI_INOUT_TYPE.In;
            leftFrom = new Vector3(-450f, 0f, 0f);
            leftTo = Vector3.zero;
            rightFrom = new Vector3(1100 + GameSysInfo.ScreenOffset, 0f, 0f);
            rightTo = new Vector3(-GameSysInfo.ScreenOffset / 2, 0f, 0f);
        }
        else
        {
            ET_InOutType = UI_INOUT_TYPE.Out;
            leftFrom = Vector3.zero;
            leftTo = new Vector3(-450f, 0f, 0f);
            rightFrom = new Vector3(-GameSysInfo.ScreenOffset / 2, 0f, 0f);
            rightTo = new Vector3(1100 + GameSysInfo.ScreenOffset, 0f, 0f);
        }
        ET_LeftPart.Begin(leftFrom, leftTo, 0.3f);
        ET_RightPart.Begin(rightFrom, rightTo, 0.3f);
    }

    private void ET_PanelDataInit()
    {
        // Finds the player's weapon with the chosen item ID; if none matches, ET_Equip keeps
        // whatever it held before, and every later step reads ET_Equip.
        List<C_Weapon> weaponList = mPlayerInfo.Weapons.Weapons;
        for (int i = 0; i < weaponList.Count; i++)
        {
            C_Weapon info = weaponList[i];
            if (info.ItemID == ET_EquipID)
            {
                ET_Equip = info;
                break;
            }
        }
    }

    private void ET_PanelInit()
    {
        EquipConfig.EQUIP equip = EquipConfig.EquipDict[ET_EquipID];
        ET_NameLabel.text = equip.Name;
        ET_EquipIcon.spriteName = DataProcessing.GetEquipIcon(equip, mPlayerInfo.IsMale);
        // The equipped marker follows ET_Equip.Equipped; the buttons are evaluated before the
        // property labels, which are written directly since isInit is true.
        ET_Equiped.gameObject.SetActive(ET_Equip.Equipped);

        ET_SetStrengthenButton();
        ET_SetEquipProperty(true);
    }

    private void ET_SetStrengthenButton()
    {
        StrengthenBtnUnavailableReason onceReason = StrengthenBtnUnavailableReason.NoIAmAvailable;
        StrengthenBtnUnavailableReason multiReason = StrengthenBtnUnavailableReason.NoIAmAvailable;
        // tempTimes is how many levels the player level allows (player Lv minus equip LV);
        // equipMax is how many EquipExpDict entries remain above the current equip level, so the
        // dictionary count acts as the level cap.
        int tempTimes = mPlayerInfo.Lv - ET_Equip.LV;
        int equipMax = EquipConfig.EquipExpDict.Count - ET_Equip.LV;
        int goldCan = 0;

        #region 计算满级可用次数
        goldCan = 0;
        //可能的次数
        int tMaxTempTimes = Max_Comrade_Num;
        //可以消耗的次数
        int tMaxTimes = EquipConfig.EquipExpDict.Count - ET_Equip.LV;
        int tMaxTempGold = 0;
        // Counts how many consecutive upgrades the player's gold covers, capped by Max_Comrade_Num
        // and by the remaining levels; the cost of level L is EquipExpDict[L].Exp, summed
        // cumulatively, and the break comes before the increment. Example: LV 5, costs 100, 200,
        // 300 and 350 gold give sums 100 and 300 (counted), then 600 (break), so goldCan = 2.
        for (; goldCan < tMaxTempTimes && goldCan < tMaxTimes; goldCan++)
        {
            tMaxTempGold += EquipConfig.EquipExpDict[ET_Equip.LV + goldCan].Exp;

            //金额不够了
            if (tMaxTempGold > GameData.instance.PlayerInfo.Gold)
            {
                break;
            }
        }
        #endregion

        // The strengthen count is the tightest of the three limits. Example: tempTimes 4, equipMax
        // 10 and goldCan 2 give 2.
        int maxAvailableTimes = Mathf.Min(Mathf.Min(tempTimes, equipMax), goldCan);

        #region 满级按钮
        // Both buttons follow one rule: green when at least one upgrade is possible, grey
        // otherwise.
        if (maxAvailableTimes > 0)
        {
            ET_MultiBtnBg.spriteName = "SuperGreenBtn";
            multiReason = StrengthenBtnUnavailableReason.NoIAmAvailable;
        }
        else
        {
            ET_MultiBtnBg.spriteName = "SuperGreyBtn";
        }
        #endregion

        #region 一次按钮
        if (maxAvailableTimes > 0)
        {
            ET_OnceBtnBg.spriteName = "SuperGreenBtn";
            onceReason = StrengthenBtnUnavailableReason.NoIAmAvailable;
        }
        else
        {
            ET_OnceBtnBg.spriteName = "SuperGreyBtn";
        }

        // When the count is exactly zero, the reason is chosen in a fixed priority: player level
        // first, then equip cap, then gold. Example: tempTimes 0 with gold also short still gives
        // LevelRestrict.
        if (maxAvailableTimes == 0)
        {
            if (tempTimes == 0)
            {
                onceReason = StrengthenBtnUnavailableReason.LevelRestrict;
                multiReason = StrengthenBtnUnavailableReason.LevelRestrict;
            }
            else if (equipMax == 0)
            {
                onceReason = StrengthenBtnUnavailableReason.EquipMaxLevelRestrict;
                multiReason = StrengthenBtnUnavailableReason.EquipMaxLevelRestrict;
            }
            else
            {
                onceReason = StrengthenBtnUnavailableReason.GoldRestrict;
                multiReason = StrengthenBtnUnavailableReason.GoldRestrict;
            }
        }
        #endregion
        // The button scripts keep the reason and the multi count; ET_OnceResponse and
        // ET_MultiResponse send a request only when such a reason is NoIAmAvailable.
        ET_onceBtnScript.unavailableReason = onceReason;
        ET_multiBtnScript.unavailableReason = multiReason;
        ET_multiBtnScript.multiTimes = maxAvailableTimes;

        #region 计算次数与金币
        int expSingle = EquipConfig.EquipExpDict[ET_Equip.LV].Exp;
        // times is at least 1, so the labels still show the cost of one upgrade when none is
        // possible; expDouble sums the cost over times levels. Example: LV 5, times 2 and costs
        // 100 and 200 give expDouble 300, while expSingle is 100.
        int times = Mathf.Max(maxAvailableTimes, 1);
        int expDouble = 0;
        for (int i = 0; i < times; i++)
        {
            expDouble += EquipConfig.EquipExpDict[ET_Equip.LV + i].Exp;
        }
        #endregion

        ET_MultiLabel1.text = ScriptConfig.GetText(47, times.ToString());
        ET_OnceLabel2.text = expSingle.ToString();
        ET_MultiLabel2.text = expDouble.ToString();
    }

    private void ET_SetEquipProperty(bool isInit)
    {
        EquipConfig.EQUIP equip = EquipConfig.EquipDict[ET_EquipID];
        // With isInit the stat values are written straight into the labels; otherwise each label's
        // UISelfControlAttributeUp is started with the new value. Luck is computed from the config
        // alone, without ET_Equip.
        if (isInit)
        {
            ET_ATKLabel.text = DataProcessing.CalculateEquipATKNaked(equip, ET_Equip).ToString();
            ET_AGILabel.text = DataProcessing.CalculateEquipAGINaked(equip, ET_Equip).ToString();
            ET_COMLabel.text = DataProcessing.CalculateEquipCOMNaked(equip, ET_Equip).ToString();
            ET_DEFLabel.text = DataProcessing.CalculateEquipDEFNaked(equip, ET_Equip).ToString();
            ET_MIGLabel.text = DataProcessing.CalculateEquipMIGNaked(equip, ET_Equip).ToString();
            ET_LUKLabel.text = DataProcessing.CalculateEquipLUCKNaked(equip).ToString();
        }
        else
        {
            ET_ATKLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateEquipATKNaked(equip, ET_Equip));
            ET_AGILabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateEquipAGINaked(equip, ET_Equip));
            ET_COMLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateEquipCOMNaked(equip, ET_Equip));
            ET_DEFLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateEquipDEFNaked(equip, ET_Equip));
            ET_MIGLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateEquipMIGNaked(equip, ET_Equip));
            ET_LUKLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateEquipLUCKNaked(equip));
        }
        ET_DescLabel.text = equip.Description;

        ET_LevelLabel.text = ET_Equip.LV.ToString();

        // Ability i fills slot i of the ability arrays, and slots from the ability count up to 12
        // are hidden afterwards, so the arrays need at least 12 entries and no equipment may list
        // more than 12 abilities.
        int i = 0;
        for (; i < equip.EquipAbilityList.Count; i++)
        {
            ET_Ability[i].gameObject.SetActive(true);

            EquipConfig.EQUIP_ABILITY ability = equip.EquipAbilityList[i];
            ET_AbilityLevel[i].text = ability.Level.ToString();
            ET_AbilityValue[i].text = "+" + ability.Value.ToString();
            // An ability the equip level has not reached yet is dimmed to alpha 0.5.
            if (ET_Equip.LV < ability.Level)
            {   //消失特效
                ET_AbilityLevel[i].alpha = 0.5f;
                ET_AbilityValue[i].alpha = 0.5f;
                ET_AbilityDesc[i].alpha = 0.5f;
                ET_AbilityIcon[i].alpha = 0.5f;
            }
            else
            {
                // The alpha is read before it is reset to 1: an icon still below 0.8 was dimmed
                // before this refresh, so the ability was just unlocked, and an unlock particle is
                // spawned in its slot and destroyed after 2 seconds; on init no particle plays.
                if (!isInit && ET_AbilityIcon[i].alpha < 0.8f)
                {   //出现特效
                    GameObject effect = HelperTools.NewUIParticle("New_thingsunlock");
                    effect.transform.parent = ET_Ability[i].transform;
                    effect.transform.localPosition = new Vector3(0f, 0f, -30f);
                    Object.Destroy(effect, 2f);
                }

                ET_AbilityLevel[i].alpha = 1f;
                ET_AbilityValue[i].alpha = 1f;
                ET_AbilityDesc[i].alpha = 1f;
                ET_AbilityIcon[i].alpha = 1f;
            }

            // Stat abilities share texts 48 and 49 and differ only by icon; percentage abilities
            // append "%" to the "+value" text set above, so that text must be set before this
            // switch.
            switch (equip.EquipAbilityList[i].Ability)
            {
                case EQUIP_ABILITY_TYPE.ATK:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(48) + "\n" + ScriptConfig.GetText(49);
                    ET_AbilityIcon[i].spriteName = "HeroATK";
                    break;
                case EQUIP_ABILITY_TYPE.MIG:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(48) + "\n" + ScriptConfig.GetText(49);
                    ET_AbilityIcon[i].spriteName = "HeroMIG";
                    break;
                case EQUIP_ABILITY_TYPE.AGI:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(48) + "\n" + ScriptConfig.GetText(49);
                    ET_AbilityIcon[i].spriteName = "HeroAGI";
                    break;
                case EQUIP_ABILITY_TYPE.DEF:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(48) + "\n" + ScriptConfig.GetText(49);
                    ET_AbilityIcon[i].spriteName = "HeroDEF";
                    break;
                case EQUIP_ABILITY_TYPE.COM:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(48) + "\n" + ScriptConfig.GetText(49);
                    ET_AbilityIcon[i].spriteName = "HeroCOM";
                    break;
                case EQUIP_ABILITY_TYPE.Luck:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(48) + "\n" + ScriptConfig.GetText(49);
                    ET_AbilityIcon[i].spriteName = "HeroLUK";
                    break;
                case EQUIP_ABILITY_TYPE.FriendLimit:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(50);
                    ET_AbilityIcon[i].spriteName = "Friend";
                    break;
                case EQUIP_ABILITY_TYPE.BagLimit:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(51);
                    ET_AbilityIcon[i].spriteName = "HeroNum";
                    break;
                case EQUIP_ABILITY_TYPE.StaminaLimit:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(52);
                    ET_AbilityIcon[i].spriteName = "hyaline";
                    break;
                case EQUIP_ABILITY_TYPE.RemoveComradeLimit:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(53) + "\n" + ScriptConfig.GetText(54);
                    ET_AbilityIcon[i].spriteName = "hyaline";
                    break;
                case EQUIP_ABILITY_TYPE.CardExp:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(55);
                    ET_AbilityIcon[i].spriteName = "XPIcon";
                    ET_AbilityValue[i].text += "%";
                    break;
                case EQUIP_ABILITY_TYPE.BoxGold:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(56);
                    ET_AbilityIcon[i].spriteName = "Gold";
                    ET_AbilityValue[i].text += "%";
                    break;
                case EQUIP_ABILITY_TYPE.BoxCrystal:
                    ET_AbilityDesc[i].text = ScriptConfig.GetText(56);
                    ET_AbilityIcon[i].spriteName = "Crystal";
                    ET_AbilityValue[i].text += "%";
                    break;
            }
        }
        for (; i < 12; i++)
        {
            ET_Ability[i].gameObject.SetActive(false);
        }
    }

    private void ET_BackResponse()
    {
        // SelectEquip_Step is set before the slide-out so ET_TweenPosInOutOver reopens equipment
        // selection instead of closing.
        ET_Step = ET_STEP.SelectEquip_Step;
        ET_PanelInOut(false);
    }

    private void ET_OnceResponse(StrengthenBtnUnavailableReason unavailableReason)
    {
        // One level is requested; the wait panel opened first is closed again in
        // ET_Server_Weapon_Strengthen. Each unavailable reason shows text 57 plus a reason line,
        // with the gold text as the fallback for any other reason.
        if (unavailableReason == StrengthenBtnUnavailableReason.NoIAmAvailable)
        {
            EnterWaitServerPanel();
            NetSender.instance.SEND_WEAPON_STRENGTHEN(ET_EquipID, 1);
        }
        else if (unavailableReason == StrengthenBtnUnavailableReason.LevelRestrict)
        {
            EnterGameAlert(ScriptConfig.GetText(57) + "\n" + ScriptConfig.GetText(58));
        }
        else if (unavailableReason == StrengthenBtnUnavailableReason.EquipMaxLevelRestrict)
        {
            EnterGameAlert(ScriptConfig.GetText(57) + "\n" + ScriptConfig.GetText(310));
        }
        else
        {
            EnterGameAlert(ScriptConfig.GetText(57) + "\n" + ScriptConfig.GetText(18));
        }
    }

    private void ET_MultiResponse(int multiTimes, StrengthenBtnUnavailableReason unavailableReason)
    {
        // Same handling as the single button, but the request carries the count received with the
        // click.
        if (unavailableReason == StrengthenBtnUnavailableReason.NoIAmAvailable)
        {
            EnterWaitServerPanel();
            NetSender.instance.SEND_WEAPON_STRENGTHEN(ET_EquipID, multiTimes);
        }
        else if (unavailableReason == StrengthenBtnUnavailableReason.LevelRestrict)
        {
            EnterGameAlert(ScriptConfig.GetText(57) + "\n" + ScriptConfig.GetText(58));
        }
        else if (unavailableReason == StrengthenBtnUnavailableReason.EquipMaxLevelRestrict)
        {
            EnterGameAlert(ScriptConfig.GetText(57) + "\n" + ScriptConfig.GetText(310));
        }
        else
        {
            EnterGameAlert(ScriptConfig.GetText(57) + "\n" + ScriptConfig.GetText(18));
        }
    }

    #region 面板回调
    private void ET_TweenPosInOutOver()
    {
        switch (ET_InOutType)
        {
            case UI_INOUT_TYPE.In:

                break;
            case UI_INOUT_TYPE.Out:
                // After the training panel slides out, ET_Step picks the next move: Close_Step and
                // Train_Step both close and call ReceivePanelOutEvent, while SelectEquip_Step, set
                // by ET_BackResponse, returns to equipment selection.
                switch (ET_Step)
                {
                    case ET_STEP.Close_Step:
                        ET_ClosePanel();
                        ReceivePanelOutEvent();
                        break;
                    case ET_STEP.SelectEquip_Step:
                        ET_ClosePanel();
                        EnterETSelectEquipPanel();
                        break;
                    case ET_STEP.Train_Step:
                        ET_ClosePanel();
                        ReceivePanelOutEvent();
                        break;
                }
                break;
        }
    }
    #endregion

    #region 按钮调用
    private void ET_BackBtnFunc()
    {
        ET_BackResponse();
    }

    private void ET_TweenPosFunc()
    {
        ET_TweenPosInOutOver();
    }

    private void ET_OnceBtnFunc(StrengthenBtnUnavailableReason unavailableReason)
    {
        ET_OnceResponse(unavailableReason);
    }

    private void ET_MultiBtnFunc(int multiTimes, StrengthenBtnUnavailableReason unavailableReason)
    {
        ET_MultiResponse(multiTimes, unavailableReason);
    }
    #endregion

    #region Server数据通知
    private void ET_Server_Weapon_Strengthen(C_WeaponLevelExperience result)
    {
        // The reply object is not read; the refresh reads ET_Equip.LV and the player's gold
        // directly, so those must already hold the new values when this runs.
        ExitWaitServerPanel();
        NGUITools.PlaySound(successAudioClip);

        ET_SetStrengthenButton();
        // isInit false makes changed stats animate and newly reached abilities play the unlock
        // effect.
        ET_SetEquipProperty(false);

        UpdateTopRightBattlePower(true);
    }
    #endregion

    #endregion
}
