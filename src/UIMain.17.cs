/*
 * Fills in and animates several popup panels of the main UI from game config tables and the
 * player's data: a reward alert that steps through a list of rewards, leader and hero attribute
 * tips, a skill tip whose background is sized to its text, a system confirm box, a wait box, and
 * thin wrappers for the item and equip detail panels. The confirm, wait and reward panels open
 * with a scale tween in and close with a scale tween out. Each panel records the direction of its
 * last tween in an in/out field so that the tween-finished handler can tell an opening from a
 * closing. The hero tip, skill tip and equip detail panels push their own close method onto the
 * instance's return-button stack when they open, and pop it without running it when they close.
 */
using UnityEngine;
public partial class UIMain : MonoBehaviour
{
    #region RewardAlert
    /// <summary>
    /// Picks a display layout (item, card or equip) and its sprite, border and name for one reward,
    /// then shows the matching sub-panel and writes the name and count. A card bought from the
    /// market takes precedence over the reward's own Type. If Type matches no case, the layout
    /// stays 0, no sub-panel is toggled, and the name label is cleared.
    /// </summary>
    void RA_SetAward(C_RewardItem rewardItem)
    {
        //type == 1 => Item ; 2 => Card ; 3 => Equip;
        int type = 0;
        string icon = string.Empty;
        string borderIcon = string.Empty;
        string name = string.Empty;
        // The count is shown unchanged, so a Num of 5 is displayed as "×5".
        int num = rewardItem.Num;

        // An ItemID of -1 on the market card is treated as "no market card", and the reward's Type
        // is used instead.
        if (rewardItem.CardFromMarket != null && rewardItem.CardFromMarket.ItemID != -1)
        {
            type = 2;
            // The dictionary indexer throws when the key is missing, so every reward ID has to
            // exist in its config table. The same holds for each lookup in the switch below.
            HeroConfig.HERO hero = HeroConfig.HeroDict[rewardItem.CardFromMarket.ItemID];
            name = hero.Name;
            icon = hero.Icon;
            borderIcon = DataProcessing.GetCardBorderName(hero);
        }
        else
        {
            switch (rewardItem.Type)
            {
                case REWARD_ITEM_TYPE.Card:
                    type = 2;
                    HeroConfig.HERO hero1 = HeroConfig.HeroDict[rewardItem.ID];
                    name = hero1.Name;
                    icon = hero1.Icon;
                    borderIcon = DataProcessing.GetCardBorderName(hero1);
                    break;
                case REWARD_ITEM_TYPE.Item:
                    type = 1;
                    ItemConfig.ITEM item = ItemConfig.ItemDict[rewardItem.ID];
                    name = item.Name;
                    icon = item.Icon;
                    break;
                case REWARD_ITEM_TYPE.Gold:
                    type = 1;
                    // Currency rewards have no config entry of their own. Their names come from
                    // fixed script text entries, and their sprites are named directly.
                    name = ScriptConfig.ScriptDict[113].Description;
                    icon = "gold";
                    break;
                case REWARD_ITEM_TYPE.Crystal:
                    type = 1;
                    name = ScriptConfig.ScriptDict[114].Description;
                    icon = "crystal";
                    break;
                case REWARD_ITEM_TYPE.Diamond:
                    type = 1;
                    name = ScriptConfig.ScriptDict[115].Description;
                    icon = "diamond";
                    break;
                case REWARD_ITEM_TYPE.Equip:
                    type = 3;
                    EquipConfig.EQUIP equip = EquipConfig.EquipDict[rewardItem.ID];
                    name = equip.Name;
                    // Equipment icons depend on the player's gender, so the same reward can show a
                    // different sprite to different players.
                    icon = DataProcessing.GetEquipIcon(equip, mPlayerInfo.IsMale);
                    break;
                case REWARD_ITEM_TYPE.HONOUR:
                    type = 1;
                    // The item key is taken by subtracting the reward ID from 23. For example, an
                    // ID of 3 reads item 20.
                    ItemConfig.ITEM honour = ItemConfig.ItemDict[23 - rewardItem.ID];
                    name = honour.Name;
                    icon = honour.Icon;
                    break;
            }
        }

        // Exactly one of the three sub-panels is left active. Only the item layout calls
        // MakePixelPerfect, which resizes its sprite to the sprite's native size. The card and
        // equip icons keep their preset sizes.
        switch (type)
        {
            case 1:
                RA_Hero.SetActive(false);
                RA_Equip.SetActive(false);
                RA_Item.SetActive(true);
                RA_ItemIcon.spriteName = icon;
                RA_ItemIcon.MakePixelPerfect();
                break;
            case 2:
                RA_Hero.SetActive(true);
                RA_Equip.SetActive(false);
                RA_Item.SetActive(false);
                RA_HeroIcon.spriteName = icon;
                RA_HeroBorder.spriteName = borderIcon;
                break;
            case 3:
                RA_Hero.SetActive(false);
                RA_Equip.SetActive(true);
                RA_Item.SetActive(false);
                RA_EquipIcon.spriteName = icon;
                break;
        }

        RA_Name.text = name;
        RA_Num.text = "×" + num;
    }

    /// <summary>
    /// Advances the reward sequence when a tween finishes. Finishing a tween-in does nothing.
    /// Finishing a tween-out moves to the next reward and tweens the panel back in. After the last
    /// reward, it closes the panel and then runs the completion callback.
    /// </summary>
    void RA_TweenScaleInOutOver()
    {
        switch (RA_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                // RA_Index is incremented before the bounds check. For example, with 3 rewards,
                // closing the third one makes the index 3, which fails the check and ends the
                // sequence.
                ++RA_Index;

                if (RA_Index < RA_Reward.Items.Count)
                {
                    RA_SetAward(RA_Reward.Items[RA_Index]);
                    RA_PanelInOut(true);
                }
                else
                {
                    // The panel is closed before RA_Action runs, so the callback can open another
                    // popup without this panel still being shown.
                    RA_ClosePanel();

                    if (RA_Action != null)
                    {
                        RA_Action();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Only starts the tween-out. Moving to the next reward or closing the panel happens
    /// afterwards, in RA_TweenScaleInOutOver, once the Out direction is recorded.
    /// </summary>
    void RA_CloseResponse()
    {
        RA_PanelInOut(false);
    }
    #endregion

    #region RewardAlert TweenAndClickEvent
    /// <summary>
    /// Forwards the scale-tween event to the in/out handler, which does the actual work.
    /// </summary>
    void RA_TweenScaleFunc()
    {
        RA_TweenScaleInOutOver();
    }

    /// <summary>
    /// Closing the alert dismisses the current reward only. Any rewards after it are still shown
    /// one by one by the tween handler.
    /// </summary>
    void RA_CloseBtnFunc()
    {
        RA_CloseResponse();
    }
    #endregion

    #region AttributeTipLeader
    /// <summary>
    /// Shows the leader attribute tip for attribute 1 to 6. For each one it writes the title, the
    /// description, the sprite, the base value taken from the player's level row, the summed bonus
    /// from equipped weapons, and the weapon-ability bonus, then their total. Unlike the hero and
    /// skill tips, this one does not push a return-button action. Any other attribute value
    /// activates the panel but leaves the labels as they were before.
    /// </summary>
    void EnterAttributeTipLeader(int attribute)
    {
        AttributeTip_Leader.SetActive(true);

        // The panel's labels are reached through its attached script component, so the GameObject
        // has to carry an M_ATL_PanelScript.
        M_ATL_PanelScript panelScript = AttributeTip_Leader.GetComponent<M_ATL_PanelScript>();
        //attribute == 1 => ATK ; 2 => MIG ; 3 => DEF ; 4 => AGI ; 5 => COM ; 6 => LUK;
        switch (attribute)
        {
            case 1:
                panelScript.ATL_AttributeLabel.text = ScriptConfig.ScriptDict[116].Description;
                panelScript.ATL_DescLabel.text = ScriptConfig.ScriptDict[117].Description;
                panelScript.ATL_AttributeSpirit.spriteName = "LeaderATK";

                panelScript.ATL_UpCardDescLabel.text = ScriptConfig.ScriptDict[118].Description;
                // The base value is read from the master table by the player's current level. If
                // that level has no row, the lookup throws.
                MasterConfig.MASTER_INFO masterLevelInfo = MasterConfig.MasterInfoDict[mPlayerInfo.Lv];
                panelScript.ATL_BaseValueLabel.text = masterLevelInfo.ATK.ToString();

                int equipValue = 0;
                // Only weapons with Equipped set add to the total. Unequipped weapons in the list
                // are skipped, and an empty list gives an equip value of 0.
                for (int i = 0; i < mPlayerInfo.Weapons.Weapons.Count; i++)
                {
                    C_Weapon weapon = mPlayerInfo.Weapons.Weapons[i];
                    if (weapon.Equipped)
                    {
                        EquipConfig.EQUIP equip = EquipConfig.EquipDict[weapon.ItemID];
                        equipValue += DataProcessing.CalculateEquipATKNaked(equip, weapon);
                    }
                }

                panelScript.ATL_EquipValueLabel.text = equipValue.ToString();
                C_WeaponAbility weaponAbility = mPlayerInfo.Weapons.WeaponAbility;
                panelScript.ATL_EquipAbilityValueLabel.text = weaponAbility.Atk.ToString();
                // The total is the level base plus the equipment sum plus the weapon ability. For
                // example, 100 + 40 + 10 gives 150.
                int finalValue = masterLevelInfo.ATK + equipValue + weaponAbility.Atk;
                panelScript.ATL_FinalValueLabel.text = finalValue.ToString();
                // Float division turns the total into a percentage text. For example, 150 / 20f
                // gives "7.5%".
                panelScript.ATL_UpCardValueLabel.text = finalValue / 20f + "%";
                break;
            case 2:
                panelScript.ATL_AttributeLabel.text = ScriptConfig.ScriptDict[119].Description;
                panelScript.ATL_DescLabel.text = ScriptConfig.ScriptDict[120].Description;
                panelScript.ATL_AttributeSpirit.spriteName = "LeaderMIG";

                panelScript.ATL_UpCardDescLabel.text = ScriptConfig.ScriptDict[121].Description;
                MasterConfig.MASTER_INFO masterLevelInfo1 = MasterConfig.MasterInfoDict[mPlayerInfo.Lv];
                // Same steps as the ATK case, but using the MIG fields and the MIG equipment
                // calculation.
                panelScript.ATL_BaseValueLabel.text = masterLevelInfo1.MIG.ToString();


                int equipValue1 = 0;
                for (int i = 0; i < mPlayerInfo.Weapons.Weapons.Count; i++)
                {
                    C_Weapon weapon = mPlayerInfo.Weapons.Weapons[i];
                    if (weapon.Equipped)
                    {
                        EquipConfig.EQUIP equip = EquipConfig.EquipDict[weapon.ItemID];
                        equipValue1 += DataProcessing.CalculateEquipMIGNaked(equip,weapon);
                    }
                }

                panelScript.ATL_EquipValueLabel.text = equipValue1.ToString();
                C_WeaponAbility weaponAbility1 = mPlayerInfo.Weapons.WeaponAbility;
                panelScript.ATL_EquipAbilityValueLabel.text = weaponAbility1.Mig.ToString();
                int finalValue1 = masterLevelInfo1.MIG + equipValue1 + weaponAbility1.Mig;
                panelScript.ATL_FinalValueLabel.text = finalValue1.ToString();
                panelScript.ATL_UpCardValueLabel.text = finalValue1 / 20f + "%";
                break;
            case 3:
                panelScript.ATL_AttributeLabel.text = ScriptConfig.ScriptDict[122].Description;
                panelScript.ATL_DescLabel.text = ScriptConfig.ScriptDict[123].Description;
                panelScript.ATL_AttributeSpirit.spriteName = "LeaderDEF";

                panelScript.ATL_UpCardDescLabel.text = ScriptConfig.ScriptDict[124].Description;
                MasterConfig.MASTER_INFO masterLevelInfo2 = MasterConfig.MasterInfoDict[mPlayerInfo.Lv];
                panelScript.ATL_BaseValueLabel.text = masterLevelInfo2.DEF.ToString();

                int equipValue2 = 0;
                for (int i = 0; i < mPlayerInfo.Weapons.Weapons.Count; i++)
                {
                    C_Weapon weapon = mPlayerInfo.Weapons.Weapons[i];
                    if (weapon.Equipped)
                    {
                        EquipConfig.EQUIP equip = EquipConfig.EquipDict[weapon.ItemID];
                        equipValue2 += DataProcessing.CalculateEquipDEFNaked(equip, weapon);
                    }
                }

                panelScript.ATL_EquipValueLabel.text = equipValue2.ToString();
                C_WeaponAbility weaponAbility2 = mPlayerInfo.Weapons.WeaponAbility;
                panelScript.ATL_EquipAbilityValueLabel.text = weaponAbility2.Def.ToString();
                int finalValue2 = masterLevelInfo2.DEF + equipValue2 + weaponAbility2.Def;
                panelScript.ATL_FinalValueLabel.text = finalValue2.ToString();
                panelScript.ATL_UpCardValueLabel.text = finalValue2 / 20f + "%";
                break;
            case 4:
                panelScript.ATL_AttributeLabel.text = ScriptConfig.ScriptDict[125].Description;
                panelScript.ATL_DescLabel.text = ScriptConfig.ScriptDict[126].Description;
                panelScript.ATL_AttributeSpirit.spriteName = "LeaderAGI";

                panelScript.ATL_UpCardDescLabel.text = ScriptConfig.ScriptDict[127].Description;
                MasterConfig.MASTER_INFO masterLevelInfo3 = MasterConfig.MasterInfoDict[mPlayerInfo.Lv];
                panelScript.ATL_BaseValueLabel.text = masterLevelInfo3.AGI.ToString();

                int equipValue3 = 0;
                for (int i = 0; i < mPlayerInfo.Weapons.Weapons.Count; i++)
                {
                    C_Weapon weapon = mPlayerInfo.Weapons.Weapons[i];
                    if (weapon.Equipped)
                    {
                        EquipConfig.EQUIP equip = EquipConfig.EquipDict[weapon.ItemID];
                        equipValue3 += DataProcessing.CalculateEquipAGINaked(equip, weapon);
                    }
                }

                panelScript.ATL_EquipValueLabel.text = equipValue3.ToString();
                C_WeaponAbility weaponAbility3 = mPlayerInfo.Weapons.WeaponAbility;
                panelScript.ATL_EquipAbilityValueLabel.text = weaponAbility3.Agi.ToString();
                int finalValue3 = masterLevelInfo3.AGI + equipValue3 + weaponAbility3.Agi;
                panelScript.ATL_FinalValueLabel.text = finalValue3.ToString();
                panelScript.ATL_UpCardValueLabel.text = finalValue3 / 20f + "%";
                break;
            case 5:
                panelScript.ATL_AttributeLabel.text = ScriptConfig.ScriptDict[128].Description;
                panelScript.ATL_DescLabel.text = ScriptConfig.ScriptDict[129].Description;
                panelScript.ATL_AttributeSpirit.spriteName = "LeaderCOM";

                panelScript.ATL_UpCardDescLabel.text = ScriptConfig.ScriptDict[130].Description;
                MasterConfig.MASTER_INFO masterLevelInfo4 = MasterConfig.MasterInfoDict[mPlayerInfo.Lv];
                panelScript.ATL_BaseValueLabel.text = masterLevelInfo4.COM.ToString();

                int equipValue4 = 0;
                for (int i = 0; i < mPlayerInfo.Weapons.Weapons.Count; i++)
                {
                    C_Weapon weapon = mPlayerInfo.Weapons.Weapons[i];
                    if (weapon.Equipped)
                    {
                        EquipConfig.EQUIP equip = EquipConfig.EquipDict[weapon.ItemID];
                        equipValue4 += DataProcessing.CalculateEquipCOMNaked(equip, weapon);
                    }
                }

                panelScript.ATL_EquipValueLabel.text = equipValue4.ToString();
                C_WeaponAbility weaponAbility4 = mPlayerInfo.Weapons.WeaponAbility;
                panelScript.ATL_EquipAbilityValueLabel.text = weaponAbility4.Com.ToString();
                int finalValue4 = masterLevelInfo4.COM + equipValue4 + weaponAbility4.Com;
                panelScript.ATL_FinalValueLabel.text = finalValue4.ToString();
                panelScript.ATL_UpCardValueLabel.text = finalValue4 / 20f + "%";
                break;
            case 6:
                panelScript.ATL_AttributeLabel.text = ScriptConfig.ScriptDict[131].Description;
                panelScript.ATL_DescLabel.text = ScriptConfig.ScriptDict[132].Description;
                panelScript.ATL_AttributeSpirit.spriteName = "LeaderLUK";
                panelScript.ATL_UpCardDescLabel.text = ScriptConfig.ScriptDict[133].Description;
                // Luck has no level-based base value. The base label is fixed at "0", and the
                // master table is not read in this case.
                panelScript.ATL_BaseValueLabel.text = "0";

                int equipValue5 = 0;
                for (int i = 0; i < mPlayerInfo.Weapons.Weapons.Count; i++)
                {
                    C_Weapon weapon = mPlayerInfo.Weapons.Weapons[i];
                    if (weapon.Equipped)
                    {
                        EquipConfig.EQUIP equip = EquipConfig.EquipDict[weapon.ItemID];
                        // Unlike the other attributes, the luck calculation takes only the
                        // equipment config and not the weapon instance.
                        equipValue5 += DataProcessing.CalculateEquipLUCKNaked(equip);
                    }
                }
                panelScript.ATL_EquipValueLabel.text = equipValue5.ToString();
                C_WeaponAbility weaponAbility5 = mPlayerInfo.Weapons.WeaponAbility;
                panelScript.ATL_EquipAbilityValueLabel.text = weaponAbility5.Luk.ToString();
                // The total leaves out any base value, so it is just the equipment sum plus the
                // weapon ability luck.
                int finalValue5 = equipValue5 + weaponAbility5.Luk;
                panelScript.ATL_FinalValueLabel.text = finalValue5.ToString();
                // Integer division with no percent sign. For example, a total of 7 shows "3".
                panelScript.ATL_UpCardValueLabel.text = (finalValue5 / 2).ToString();
                break;
        }
    }

    /// <summary>
    /// Only hides the panel. There is no return-button entry to pop, because
    /// EnterAttributeTipLeader does not push one.
    /// </summary>
    void ExitAttributeTipLeader()
    {
        AttributeTip_Leader.SetActive(false);
    }
    #endregion

    #region AttributeTipLeaderPanel
    /// <summary>
    /// The confirm button simply closes the leader tip.
    /// </summary>
    void ATL_ConfirmBtnFunc()
    {
        ExitAttributeTipLeader();
    }
    #endregion
    
    #region Tips For Hero Details
    /// <summary>
    /// Shows the hero attribute tip using values the caller has already worked out, so nothing is
    /// looked up here apart from the label texts. The leader value is passed through as a raw
    /// number and formatted here.
    /// </summary>
    public void EnterAttributeTipHero(int attribute, long baseValue, long trainValue, long masterPropertyValue, long finalValue)
    {
        AttributeTip_Hero.SetActive(true);
        // This pushes ExitAttributeTipHero onto the return-button stack. ExitAttributeTipHero pops
        // exactly one entry, so each open has to be matched by one close to keep the stack
        // balanced.
        instance.PushFirstOfAllReturnBtnAction(ExitAttributeTipHero);

        M_ATH_PanelScript panelScript = AttributeTip_Hero.GetComponent<M_ATH_PanelScript>();
        //attribute == 1 => ATK ; 2 => MIG ; 3 => DEF ; 4 => AGI ; 5 => HP ; 6 =>LUK;
        switch (attribute)
        {
            case 1:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(134);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(135);
                panelScript.ATH_AttributeSpirit.spriteName = "CardATK";

                panelScript.ATH_BaseValueLabel.text = baseValue.ToString();
                panelScript.ATH_TrainValueLabel.text = trainValue.ToString();
                // masterPropertyValue / 20f is a float division. For example, 130 shows as "6.5%".
                panelScript.ATH_LeaderValueLabel.text = masterPropertyValue / 20f + "%";
                panelScript.ATH_FinalValueLabel.text = finalValue.ToString();
                break;
            case 2:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(136);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(137);
                panelScript.ATH_AttributeSpirit.spriteName = "CardMIG";

                panelScript.ATH_BaseValueLabel.text = baseValue.ToString();
                panelScript.ATH_TrainValueLabel.text = trainValue.ToString();
                panelScript.ATH_LeaderValueLabel.text = masterPropertyValue / 20f + "%";
                panelScript.ATH_FinalValueLabel.text = finalValue.ToString();
                break;
            case 3:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(138);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(139);
                panelScript.ATH_AttributeSpirit.spriteName = "CardDEF";

                panelScript.ATH_BaseValueLabel.text = baseValue.ToString();
                panelScript.ATH_TrainValueLabel.text = trainValue.ToString();
                panelScript.ATH_LeaderValueLabel.text = masterPropertyValue / 20f + "%";
                panelScript.ATH_FinalValueLabel.text = finalValue.ToString();
                break;
            case 4:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(140);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(141);
                panelScript.ATH_AttributeSpirit.spriteName = "CardAGI";

                panelScript.ATH_BaseValueLabel.text = baseValue.ToString();
                panelScript.ATH_TrainValueLabel.text = trainValue.ToString();
                panelScript.ATH_LeaderValueLabel.text = masterPropertyValue / 20f + "%";
                panelScript.ATH_FinalValueLabel.text = finalValue.ToString();
                break;
            case 5:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(142);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(143);
                panelScript.ATH_AttributeSpirit.spriteName = "CardHP";

                panelScript.ATH_BaseValueLabel.text = baseValue.ToString();
                panelScript.ATH_TrainValueLabel.text = trainValue.ToString();
                panelScript.ATH_LeaderValueLabel.text = masterPropertyValue / 20f + "%";
                panelScript.ATH_FinalValueLabel.text = finalValue.ToString();
                break;
            case 6:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(144);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(145);
                panelScript.ATH_AttributeSpirit.spriteName = "CardLUK";

                panelScript.ATH_BaseValueLabel.text = baseValue.ToString();
                panelScript.ATH_TrainValueLabel.text = trainValue.ToString();
                // Luck uses long integer division with no percent sign. For example, 9 shows "4".
                panelScript.ATH_LeaderValueLabel.text = (masterPropertyValue / 2).ToString();
                panelScript.ATH_FinalValueLabel.text = finalValue.ToString();
                break;
        }
    }
    
    /// <summary>
    /// Shows the hero attribute tip for one owned card, found by its instance ID. The base value is
    /// worked out from the hero's config, training is read from the card, the leader bonus is read
    /// from GameData's master property, and the final value is computed by DataProcessing with that
    /// same master property.
    /// </summary>
    void EnterAttributeTipHero(int instanceID, int attribute)
    {
        AttributeTip_Hero.SetActive(true);
        instance.PushFirstOfAllReturnBtnAction(ExitAttributeTipHero);

        M_ATH_PanelScript panelScript = AttributeTip_Hero.GetComponent<M_ATH_PanelScript>();
        // The card is looked up by instance ID, and its ItemID then selects the hero config row.
        C_Card card = GetCardByInstanceID(instanceID);
        HeroConfig.HERO hero = HeroConfig.HeroDict[card.ItemID];
        PROPERTY_VALUE masterProperty = GameData.instance.MasterProperty;

        //attribute == 1 => ATK ; 2 => MIG ; 3 => DEF ; 4 => AGI ; 5 => HP ; 6 =>LUK;
        switch (attribute)
        {
            case 1:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(134);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(135);
                panelScript.ATH_AttributeSpirit.spriteName = "CardATK";

                // The base value grows once per effective level, where the effective level is
                // AwakeTime * 5 + Level. For example, with ATKBase 100, ATKGrow 10, AwakeTime 1
                // and Level 3, the result is 100 + 10 * (5 + 3 - 1) = 170.
                int baseATK = hero.ATKBase + hero.ATKGrow * (((card.AwakeTime * 5) + card.Level) - 1);
                panelScript.ATH_BaseValueLabel.text = baseATK.ToString();
                int trainATK = card.ATKTrain;
                panelScript.ATH_TrainValueLabel.text = trainATK.ToString();
                panelScript.ATH_LeaderValueLabel.text = masterProperty.ATK / 20f + "%";
                int finalATK = DataProcessing.GetFinalHeroATK(card,GameData.instance.MasterProperty);
                panelScript.ATH_FinalValueLabel.text = finalATK.ToString();
                break;
            case 2:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(136);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(137);
                panelScript.ATH_AttributeSpirit.spriteName = "CardMIG";

                int baseMIG = hero.MIGBase + hero.MIGGrow * (((card.AwakeTime * 5) + card.Level) - 1);
                panelScript.ATH_BaseValueLabel.text = baseMIG.ToString();
                int trainMIG = card.MIGTrain;
                panelScript.ATH_TrainValueLabel.text = trainMIG.ToString();
                panelScript.ATH_LeaderValueLabel.text = masterProperty.MIG / 20f + "%";
                int finalMIG = DataProcessing.GetFinalHeroMIG(card,GameData.instance.MasterProperty);
                panelScript.ATH_FinalValueLabel.text = finalMIG.ToString();
                break;
            case 3:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(138);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(139);
                panelScript.ATH_AttributeSpirit.spriteName = "CardDEF";

                int baseDEF = hero.DEFBase + hero.DEFGrow * (((card.AwakeTime * 5) + card.Level) - 1);
                panelScript.ATH_BaseValueLabel.text = baseDEF.ToString();
                int trainDEF = card.DEFTrain;
                panelScript.ATH_TrainValueLabel.text = trainDEF.ToString();
                panelScript.ATH_LeaderValueLabel.text = masterProperty.DEF / 20f + "%";
                int finalDEF = DataProcessing.GetFinalHeroDEF(card,GameData.instance.MasterProperty);
                panelScript.ATH_FinalValueLabel.text = finalDEF.ToString();
                break;
            case 4:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(140);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(141);
                panelScript.ATH_AttributeSpirit.spriteName = "CardAGI";

                int baseAGI = hero.AGIBase + hero.AGIGrow * (((card.AwakeTime * 5) + card.Level) - 1);
                panelScript.ATH_BaseValueLabel.text = baseAGI.ToString();
                int trainAGI = card.AGITrain;
                panelScript.ATH_TrainValueLabel.text = trainAGI.ToString();
                panelScript.ATH_LeaderValueLabel.text = masterProperty.AGI / 20f + "%";
                int finalAGI = DataProcessing.GetFinalHeroAGI(card, GameData.instance.MasterProperty);
                panelScript.ATH_FinalValueLabel.text = finalAGI.ToString();
                break;
            case 5:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(142);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(143);
                panelScript.ATH_AttributeSpirit.spriteName = "CardHP";

                int baseHP = hero.HPBase + hero.HPGrow * (((card.AwakeTime * 5) + card.Level) - 1);
                panelScript.ATH_BaseValueLabel.text = baseHP.ToString();
                int trainHP = card.HPTrain;
                panelScript.ATH_TrainValueLabel.text = trainHP.ToString();
                // The HP leader bonus is read from the HPCOM field of the master property. It is
                // shown as a percentage in the same way as the other attributes.
                panelScript.ATH_LeaderValueLabel.text = masterProperty.HPCOM / 20f + "%";
                long finalHP = DataProcessing.GetFinalHeroHP(card,GameData.instance.MasterProperty);
                panelScript.ATH_FinalValueLabel.text = ((int)finalHP).ToString();
                break;
            case 6:
                panelScript.ATH_AttributeLabel.text = ScriptConfig.GetText(144);
                panelScript.ATH_DescLabel.text = ScriptConfig.GetText(145);
                panelScript.ATH_AttributeSpirit.spriteName = "CardLUK";

                // Luck does not grow with level and has no training value. The base is the hero's
                // fixed LUK, and the training value is shown as 0.
                int baseLUCK = hero.LUK;
                panelScript.ATH_BaseValueLabel.text = baseLUCK.ToString();
                int trainLUCK = 0;
                panelScript.ATH_TrainValueLabel.text = trainLUCK.ToString();
                // Integer halving with no percent sign, matching the luck case in the leader tip.
                panelScript.ATH_LeaderValueLabel.text = (masterProperty.LUCK / 2).ToString();
                int finalLUCK = DataProcessing.GetFinalHeroLUCK(card,GameData.instance.MasterProperty);
                panelScript.ATH_FinalValueLabel.text = finalLUCK.ToString();
                break;
        }
    }

    /// <summary>
    /// Used by both the confirm button and the return-button stack. Either way it hides the tip and
    /// pops the one entry that was pushed when the tip opened.
    /// </summary>
    void ExitAttributeTipHero()
    {
        AttributeTip_Hero.SetActive(false);
        // The pop does not execute the action, because the action is this method. Running it again
        // would hide the tip a second time and pop a second entry.
        instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }
    #endregion

    #region AttributeTipHeroPanel
    void ATH_ConfirmBtnFunc()
    {
        ExitAttributeTipHero();
    }
    #endregion
    
    #region Tips For Skill

    #region SkillTipHeroPanel
    /// <summary>
    /// Uses 0 as the awake count, so the active skill is taken for a hero that has not awakened.
    /// </summary>
    void EnterSkillTipHero(int itemID, int index)
    {
        EnterSkillTipHero(itemID, index, 0);
    }

    /// <summary>
    /// Fills the skill tip for a hero. Index 1 is the active skill for the given awake count, 2 or
    /// 3 is the race and career passives together, 4 is the title passive and 5 is the element
    /// passive. It then sizes the background to the measured description and hands the measured
    /// segment sizes to CreateLineAt. Any other index leaves the texts unchanged and passes an
    /// empty size list.
    /// </summary>
    void EnterSkillTipHero(int itemID,int index,int awakeTimes)
    {
        SkillTip_Hero.SetActive(true);
        instance.PushFirstOfAllReturnBtnAction(ExitSkillTipHero);

        M_STH_PanelScript panelScript = SkillTip_Hero.GetComponent<M_STH_PanelScript>();
        HeroConfig.HERO hero = HeroConfig.HeroDict[itemID];
        // An empty list is the default. If no index branch matches, CreateLineAt receives no
        // segment sizes.
        System.Collections.Generic.List<Vector2> descs = new System.Collections.Generic.List<Vector2>();
        if (index == 1)
        {
            //主动技能
            int SkillID = DataProcessing.GetHeroActiveSkill(hero, awakeTimes);
            SkillConfig.SKILL skill = SkillConfig.SkillDict[SkillID];
            panelScript.STH_SkillLabel.text = ScriptConfig.GetText(146) + skill.Name;

            // ParseDescription writes partial texts into the label while it measures. The full
            // text therefore has to be assigned after it returns, or the label would be left
            // holding only the text before the last separator.
            descs=ParseDescription(panelScript.STH_DescLabel, skill.Description);
            panelScript.STH_DescLabel.text = skill.Description.Replace("<_>", "\r\n");
        }
        else if (index == 2 || index == 3)
        {
            //种族&职业 被动
            PassiveConfig.PASSIVE_DESC RaceDesc = PassiveConfig.PassiveDescDict[hero.Race];
            // Race and career are both looked up in the same passive table. For indexes 2 and 3,
            // both keys must exist in it.
            PassiveConfig.PASSIVE_DESC CareerDesc = PassiveConfig.PassiveDescDict[hero.Career];

            // The two descriptions are joined with a newline. A "<_>" separator inside either one
            // still splits the measured segments.
            string desc = RaceDesc.Description + "\n" + CareerDesc.Description;
            // The title combines both passive names around a middle dot.
            panelScript.STH_SkillLabel.text = RaceDesc.Name + " · " + CareerDesc.Name;
            descs=ParseDescription(panelScript.STH_DescLabel, desc);
            panelScript.STH_DescLabel.text = desc.Replace("<_>","\r\n");
        }
        else if (index == 4)
        {
            //头衔被动
            PassiveConfig.PASSIVE_DESC TitleDesc = PassiveConfig.PassiveDescDict[hero.Title];
            // The title passive is looked up by the hero's Title value in the passive table.
            panelScript.STH_SkillLabel.text = ScriptConfig.GetText(149) + TitleDesc.Name;
            descs = ParseDescription(panelScript.STH_DescLabel, TitleDesc.Description);
            panelScript.STH_DescLabel.text = TitleDesc.Description.Replace("<_>","\r\n");
        }
        else if (index == 5)
        {
            //属性被动
            PassiveConfig.PASSIVE_DESC ElementDesc = PassiveConfig.PassiveDescDict[(int)hero.Element];
            // The element enum is cast to int to use it as a key in the passive table.
            panelScript.STH_SkillLabel.text = ScriptConfig.GetText(150) + ElementDesc.Name;
            descs = ParseDescription(panelScript.STH_DescLabel, ElementDesc.Description);
            panelScript.STH_DescLabel.text = ElementDesc.Description.Replace("<_>","\r\n");
        }

        // relativeSize is scaled by the label's local scale to get the size in the parent's units.
        // The same conversion is used in ParseDescription, so the two sets of sizes can be
        // compared.
        Vector2 boxSize = panelScript.STH_DescLabel.relativeSize;
        boxSize = new Vector2(boxSize.x * panelScript.STH_DescLabel.transform.localScale.x,
                              boxSize.y * panelScript.STH_DescLabel.transform.localScale.y);

        // The background's width scale is fixed at 620. Its height is the text height plus 120, so
        // for example 200 units of text gives a height scale of 320.
        panelScript.STH_Bg.gameObject.transform.localScale = new Vector3(620, boxSize.y + 120, 1);
        // The skill title is placed at half the text height. Its position therefore moves as the
        // description gets longer.
        panelScript.STH_SkillLabel.transform.localPosition = new Vector3(0, boxSize.y / 2, 0);
        panelScript.STH_DescLabel.transform.localPosition = new Vector3(-250, -35, -2);
        // CreateLineAt receives the cumulative segment sizes and the full box size.
        panelScript.CreateLineAt(descs, boxSize);
    }

    /// <summary>
    /// 按<_>分段,逐段累加后记录标签的尺寸
    /// </summary>
    System.Collections.Generic.List<Vector2> ParseDescription(UILabel targetUILabel, string description)
    {
        // Each entry in the returned list is the size of the label text from its start up to one
        // separator. The list is in order and has one entry per separator.
        System.Collections.Generic.List<Vector2> boxSizes = new System.Collections.Generic.List<Vector2>();

        // A line break is added after each separator before splitting, so every later segment
        // starts on a new line, just as it does in the displayed text. For example, "A<_>B<_>C"
        // splits into "A", "\r\nB" and "\r\nC".
        description = description.Replace("<_>", "<_>\r\n");
        string[] targetStrs = description.Split(new string[] { "<_>" }, System.StringSplitOptions.None);
        string str = string.Empty;
        Vector2 scale=new Vector2(targetUILabel.transform.localScale.x,targetUILabel.transform.localScale.y);

        // The last split piece is never measured, so the loop runs once per separator. The example
        // above gives two sizes, for "A" and for "A\r\nB". A description with no separator gives
        // an empty list.
        for (int i = 0; i < targetStrs.Length - 1;++i )
        {
            str += targetStrs[i];
            // The label's text is overwritten on every pass so that relativeSize can be read for
            // the growing prefix. The caller has to restore the full text afterwards.
            targetUILabel.text = str;
            Vector2 boxSize = new Vector2(targetUILabel.relativeSize.x * scale.x, targetUILabel.relativeSize.y * scale.y);
            boxSizes.Add(boxSize);
        }

        // For a description with n separators, the list holds n sizes.
        return boxSizes;
    }

    /// <summary>
    /// Hides the skill tip and pops the return-button entry that EnterSkillTipHero pushed. The
    /// entry is popped without being run.
    /// </summary>
    void ExitSkillTipHero()
    {
        SkillTip_Hero.SetActive(false);
        instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }
    #endregion

    #region SkillTipHeroBtnEvent
    /// <summary>
    /// The confirm button simply closes the skill tip.
    /// </summary>
    void STH_ConfirmBtnFunc()
    {
        ExitSkillTipHero();
    }
    #endregion

    #endregion

    #region SystemConfirmPanel

    /// <summary>
    /// Opens the system confirm box. The type decides the button text and what confirming does: 1
    /// and 2 have their own text and action. For any other type the button keeps its previous text,
    /// and confirming only closes the box.
    /// </summary>
    public void EnterSystemComfirmPanel(string msg, int type)
    {
        // The type is stored first because SYC_PanelInit, which is reached through SYC_OpenPanel,
        // reads SYC_Type.
        SYC_Type = type;
        // The collider is enabled when the box opens and disabled only in SYC_ClosePanel, after
        // the tween-out finishes.
        SYC_Collider.SetActive(true);
        SYC_OpenPanel(msg);
        SYC_PanelInOut(true);
    }

    public void ExitSystemConfirmPanel()
    {
        // Only starts the tween-out. The panel and collider are switched off by
        // SYC_TweenScaleInOutOver once the Out direction is recorded.
        SYC_PanelInOut(false);
    }

    void SYC_OpenPanel(string msg)
    {
        SystemConfirm.gameObject.SetActive(true);
        SYC_PanelInit(msg);
    }

    /// <summary>
    /// The final step of closing: it turns off both the collider and the box. It is called from the
    /// tween-finished handler and not directly by the exit method.
    /// </summary>
    void SYC_ClosePanel()
    {
        SYC_Collider.SetActive(false);
        SystemConfirm.gameObject.SetActive(false);
    }

    void SYC_PanelInit(string msg)
    {
        SYC_Tips.text = msg;

        // Types other than 1 and 2 leave SYC_Btn's text as it was.
        switch (SYC_Type)
        {
            case 1:
                SYC_Btn.text = ScriptConfig.GetText(345);
                break;

            case 2:
                SYC_Btn.text = ScriptConfig.GetText(346);
                break;
        }
    }

    /// <summary>
    /// Records the direction, then starts a 0.25 second scale tween. Opening bounces from 0.9 to
    /// full size, and closing eases from full size down to 0.95. The recorded direction is what
    /// SYC_TweenScaleInOutOver uses to decide whether to close.
    /// </summary>
    void SYC_PanelInOut(bool isIn)
    {
        Vector3 from;
        Vector3 to;
        UIBaseTween.Method method;

        if (isIn)
        {
            SYC_InOutType = UI_INOUT_TYPE.In;
            from = new Vector3(0.9f, 0.9f, 1);
            to = new Vector3(1, 1, 1);
            method = UIBaseTween.Method.BounceIn;
        }
        else
        {
            SYC_InOutType = UI_INOUT_TYPE.Out;
            from = new Vector3(1, 1, 1);
            to = new Vector3(0.95f, 0.95f, 1);
            method = UIBaseTween.Method.EaseOut;
        }

        // Calling this again during a tween overwrites SYC_InOutType. The finish handler acts on
        // whichever direction was recorded last.
        SystemConfirm.Begin(from, to, 0.25f, method);
    }

    /// <summary>
    /// Finishing a tween-in does nothing. Finishing a tween-out hides the box and its collider.
    /// </summary>
    void SYC_TweenScaleInOutOver()
    {
        switch (SYC_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                SYC_ClosePanel();
                break;
        }
    }

    /// <summary>
    /// Starts closing the box, then runs the type's action straight away without waiting for the
    /// tween to finish.
    /// </summary>
    void SYC_ConfirmFunc()
    {
        SYC_PanelInOut(false);
        switch (SYC_Type)
        {
            case 1:
                GameMain.instance.StartRelogin();
                break;

            case 2:
                GameMain.instance.BackToStartScene();
                break;
        }
    }
    #endregion

    #region SystemConfirmEvent

    /// <summary>
    /// Forwards the scale-tween event to the in/out handler.
    /// </summary>
    void SYC_TweenScaleFunc()
    {
        SYC_TweenScaleInOutOver();
    }

    /// <summary>
    /// The button handler delegates to SYC_ConfirmFunc.
    /// </summary>
    void SYC_ConfirmBtnFunc()
    {
        SYC_ConfirmFunc();
    }
    #endregion

    #region SystemWaitPanel

    /// <summary>
    /// Opens the wait box and starts its tween-in. Unlike the confirm box, it has no type and no
    /// button.
    /// </summary>
    public void EnterSystemWaitPanel()
    {
        SW_OpenPanel();
        SW_PanelInOut(true);
    }

    /// <summary>
    /// Only starts the tween-out. SW_TweenInOutOver does the actual hiding once it finishes.
    /// </summary>
    public void ExitSystemWaitPanel()
    {
        SW_PanelInOut(false);
    }

    /// <summary>
    /// The box and its collider are both activated before SW_SystemWait.Init runs.
    /// </summary>
    void SW_OpenPanel()
    {
        SystemWait.gameObject.SetActive(true);
        SW_Collider.SetActive(true);
        SW_PanelInit();
    }

    /// <summary>
    /// The counterpart of SW_OpenPanel: it turns off both the box and the collider.
    /// </summary>
    void SW_ClosePanel()
    {
        SystemWait.gameObject.SetActive(false);
        SW_Collider.SetActive(false);
    }

    void SW_PanelInit()
    {
        SW_SystemWait.Init();
    }

    /// <summary>
    /// Uses the same scales, easing and 0.25 second duration as the confirm box. It records the
    /// direction in SW_InOutType for SW_TweenInOutOver.
    /// </summary>
    void SW_PanelInOut(bool isIn)
    {
        Vector3 from;
        Vector3 to;
        UIBaseTween.Method method;

        if (isIn)
        {
            SW_InOutType = UI_INOUT_TYPE.In;
            from = new Vector3(0.9f, 0.9f, 1);
            to = new Vector3(1, 1, 1);
            method = UIBaseTween.Method.BounceIn;
        }
        else
        {
            SW_InOutType = UI_INOUT_TYPE.Out;
            from = new Vector3(1, 1, 1);
            to = new Vector3(0.95f, 0.95f, 1);
            method = UIBaseTween.Method.EaseOut;
        }

        SystemWait.Begin(from, to, 0.25f, method);
    }

    /// <summary>
    /// Finishing a tween-in does nothing. Finishing a tween-out closes the wait box.
    /// </summary>
    void SW_TweenInOutOver()
    {
        switch (SW_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                SW_ClosePanel();
                break;
        }
    }
    #endregion

    #region SystemWaitEvent

    /// <summary>
    /// Forwards the scale-tween event to the in/out handler.
    /// </summary>
    void SW_TweenScaleFunc()
    {
        SW_TweenInOutOver();
    }
    
    #endregion

    #region ItemDetailPopUpPanel
    /// <summary>
    /// A thin wrapper that passes the item ID to the item detail popup's notice-detail entry point.
    /// </summary>
    public void ID_OpenPanelFromNoticeDetail(int itemID)
    {
        popUpItemDetailPanel.PopUpFromNoticeDetailPanel(itemID);
    }
    public void ID_OpenPanel(int itemID)
    {
        popUpItemDetailPanel.PopUp(itemID);
    }

    /// <summary>
    /// Closing is handed to the popup component, and no return-button entry is popped here.
    /// </summary>
    public void ID_ClosePanel()
    {
        popUpItemDetailPanel.Close();
    }
    #endregion

    #region EquipDetailPanel
    /// <summary>
    /// Opens the equip detail panel. The reason and equip ID are stored in fields before
    /// ED_OpenPanel runs, so they are already set when ED_PanelInit is called.
    /// </summary>
    public void EnterEquipDetailPanel(ED_OPEN_REASON reason, int equipID)
    {
        ED_OpenReason = reason;
        ED_EquipID = equipID;
        ED_OpenPanel();
    }

    void ExitEquipDetailPanel()
    {
        ED_ClosePanel();
    }

    /// <summary>
    /// The panel is filled in before it is activated. It then pushes ED_ClosePanel so that the
    /// return button can close it.
    /// </summary>
    void ED_OpenPanel()
    {
        ED_PanelInit();
        EquipDetail.SetActive(true);
        instance.PushFirstOfAllReturnBtnAction(ED_ClosePanel);
    }

    /// <summary>
    /// Hides the panel and pops the entry that ED_OpenPanel pushed, without running it.
    /// ExitEquipDetailPanel goes through here too, so every path that closes the panel pops exactly
    /// one entry.
    /// </summary>
    void ED_ClosePanel()
    {
        EquipDetail.SetActive(false);
        instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }

    #endregion
}
