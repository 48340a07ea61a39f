/*
 * Fills in and runs three detail pop-ups of the main UI: equipment, friend or comrade, and store
 * entry. The equipment panel reads ED_OpenReason and ED_EquipID, which are set before it runs. It
 * writes either stats worked out from the player's owned weapon or config base stats with growth
 * into up to 12 reusable ability rows. The friend panel keeps its target in FD_FriendID and
 * FD_Type, which every button handler reads later, and pairs a return-button push on entry with a
 * pop on exit. Remove and detail actions close the panel, show a wait panel and send a network
 * request. Social_Friend_Remove and Social_Comrade_Remove take the removed id and a numeric result
 * and update the cached relation lists and list items. The store panel picks one of three panel
 * objects by CurrentStore.StoreType and sets up one or two buy buttons for the chosen entry.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class UIMain : MonoBehaviour
{
    #region EquipDetail

	/// <summary>
	/// Both branches write the same M_ED_PanelScript fields. EquipView takes its numbers from the
	/// player's owned weapon record. EquipIllustrated uses config data alone and shows level 1. Any
	/// other open reason leaves the panel as it was.
	/// </summary>
	private void ED_PanelInit()
    {
        switch (ED_OpenReason)
        {
            case ED_OPEN_REASON.EquipView:
                // Stays null unless a weapon with ItemID equal to ED_EquipID is found. The lines
                // below read weapon.LV and weapon.Equipped directly, so an owned match is a
                // precondition of this branch.
                C_Weapon weapon = null;
                // Linear search that stops at the first match, so if the same ItemID appears
                // twice, the earlier entry wins.
                for (int i = 0; i < mPlayerInfo.Weapons.Weapons.Count; i++)
                {
                    C_Weapon temp = mPlayerInfo.Weapons.Weapons[i];
                    if (temp.ItemID == ED_EquipID)
                    {
                        weapon = temp;
                        break;
                    }
                }
                M_ED_PanelScript script = EquipDetail.GetComponent<M_ED_PanelScript>();
                // ED_EquipID must be a key of EquipDict. The same config entry supplies name,
                // icon, description and the ability list.
                EquipConfig.EQUIP equip = EquipConfig.EquipDict[ED_EquipID];

                script.ED_NameLabel.text = equip.Name;
                script.ED_Icon.spriteName = DataProcessing.GetEquipIcon(equip, mPlayerInfo.IsMale);

                script.ED_LevelLabel.text = weapon.LV.ToString();
                // The Naked helpers take both the config entry and the owned weapon, so these
                // numbers follow that copy's state, such as its level.
                script.ED_AtkLabel.text = DataProcessing.CalculateEquipATKNaked(equip, weapon).ToString();
                script.ED_AgiLabel.text = DataProcessing.CalculateEquipAGINaked(equip, weapon).ToString();
                script.ED_ComLabel.text = DataProcessing.CalculateEquipCOMNaked(equip, weapon).ToString();
                script.ED_DefLabel.text = DataProcessing.CalculateEquipDEFNaked(equip, weapon).ToString(); ;
                script.ED_MigLabel.text = DataProcessing.CalculateEquipMIGNaked(equip, weapon).ToString(); ;
                // Unlike the other five stats, luck is worked out from the config entry alone,
                // without the weapon.
                script.ED_LuckLabel.text = DataProcessing.CalculateEquipLUCKNaked(equip).ToString(); ;
                script.ED_DescLabel.text = equip.Description;
                // The owned-and-equipped case shows the equipped marker sprite. Otherwise the row
                // uses the other sprite name that this file applies wherever nothing should be
                // drawn.
                script.ED_Equiped.spriteName = weapon.Equipped ? "equiped" : "hyaline";

                // The index is declared outside the loop so that the hiding loop further down
                // carries on from the first unused row. For example, 3 abilities fill rows 0 to 2
                // and rows 3 to 11 are hidden. The config's ability count must not go beyond the
                // 12 rows the panel script holds.
                int equipAbilityIndex = 0;
                for (; equipAbilityIndex < equip.EquipAbilityList.Count; equipAbilityIndex++)
                {
                    // Rows are reused between openings, so each used row is switched back on
                    // before it is filled.
                    script.ED_Ability[equipAbilityIndex].gameObject.SetActive(true);
                    EquipConfig.EQUIP_ABILITY equipAbility = equip.EquipAbilityList[equipAbilityIndex];
                    script.ED_AbilityLevel[equipAbilityIndex].text = equipAbility.Level.ToString();
                    // Every value starts with "+". Percentage types add '%' in the switch below,
                    // so Value 10 shows "+10" or "+10%".
                    script.ED_AbilityValue[equipAbilityIndex].text = "+" + equipAbility.Value.ToString();
                    // An ability unlocks at its Level. With weapon LV 5, an ability at Level 10 is
                    // dimmed to half alpha, while one at Level 5 is shown at full alpha. Both
                    // branches set alpha on all four widgets because a reused row may still carry
                    // the other state from an earlier opening.
                    if (weapon.LV < equipAbility.Level)
                    {
                        script.ED_AbilityLevel[equipAbilityIndex].alpha = 0.5f;
                        script.ED_AbilityValue[equipAbilityIndex].alpha = 0.5f;
                        script.ED_AbilityDesc[equipAbilityIndex].alpha = 0.5f;
                        script.ED_AbilityIcon[equipAbilityIndex].alpha = 0.5f;
                    }
                    else
                    {
                        script.ED_AbilityLevel[equipAbilityIndex].alpha = 1f;
                        script.ED_AbilityValue[equipAbilityIndex].alpha = 1f;
                        script.ED_AbilityDesc[equipAbilityIndex].alpha = 1f;
                        script.ED_AbilityIcon[equipAbilityIndex].alpha = 1f;
                    }
                    // Picks the description text and icon for each ability type. The six stat
                    // types share one two-line text pair and differ only by icon. FriendLimit,
                    // BagLimit, StaminaLimit and RemoveComradeLimit get their own texts. CardExp,
                    // BoxGold and BoxCrystal also turn the value into a percentage. A type with no
                    // case here keeps the text and icon the row had before.
                    switch (equip.EquipAbilityList[equipAbilityIndex].Ability)
                    {
                        case EQUIP_ABILITY_TYPE.ATK:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroATK";
                            break;
                        case EQUIP_ABILITY_TYPE.MIG:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroMIG";
                            break;
                        case EQUIP_ABILITY_TYPE.AGI:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroAGI";
                            break;
                        case EQUIP_ABILITY_TYPE.DEF:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroDEF";
                            break;
                        case EQUIP_ABILITY_TYPE.COM:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroCOM";
                            break;
                        case EQUIP_ABILITY_TYPE.Luck:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroLUK";
                            break;
                        case EQUIP_ABILITY_TYPE.FriendLimit:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(50);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "Friend";
                            break;
                        case EQUIP_ABILITY_TYPE.BagLimit:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(51);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroNum";
                            break;
                        case EQUIP_ABILITY_TYPE.StaminaLimit:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(52);
                            // StaminaLimit and RemoveComradeLimit use the blank sprite name, so
                            // their rows show no icon.
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "hyaline";
                            break;
                        case EQUIP_ABILITY_TYPE.RemoveComradeLimit:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(53) + '\n' + ScriptConfig.GetText(54);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "hyaline";
                            break;
                        case EQUIP_ABILITY_TYPE.CardExp:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(55);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "XPIcon";
                            script.ED_AbilityValue[equipAbilityIndex].text += '%';
                            break;
                        case EQUIP_ABILITY_TYPE.BoxGold:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(56);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "Gold";
                            script.ED_AbilityValue[equipAbilityIndex].text += '%';
                            break;
                        case EQUIP_ABILITY_TYPE.BoxCrystal:
                            script.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(56);
                            script.ED_AbilityIcon[equipAbilityIndex].spriteName = "Crystal";
                            script.ED_AbilityValue[equipAbilityIndex].text += '%';
                            break;
                    }
                }
                // Hides every row from the first unused index up to 12. If an equip has no
                // abilities, all 12 rows are hidden.
                for (; equipAbilityIndex < 12; equipAbilityIndex++)
                {
                    script.ED_Ability[equipAbilityIndex].gameObject.SetActive(false);
                }
                break;

            // Catalogue view with no owned copy: the level is fixed at "1", there is no equipped
            // marker, and nothing is dimmed.
            case ED_OPEN_REASON.EquipIllustrated:
                M_ED_PanelScript script1 = EquipDetail.GetComponent<M_ED_PanelScript>();
                EquipConfig.EQUIP equip1 = EquipConfig.EquipDict[ED_EquipID];

                script1.ED_NameLabel.text = equip1.Name;
                script1.ED_Icon.spriteName = DataProcessing.GetEquipIcon(equip1, mPlayerInfo.IsMale);

                script1.ED_LevelLabel.text = "1";
                // Text 347 is formatted with two arguments, the base value and its per-level
                // growth, for each of the five growing stats. Luck shows only its base value,
                // since the config gives it no growth field here.
                script1.ED_AtkLabel.text = ScriptConfig.GetText(347, new List<string>() { equip1.ATK.ToString(), equip1.ATKGrow.ToString() });
                script1.ED_AgiLabel.text = ScriptConfig.GetText(347, new List<string>() { equip1.AGI.ToString(), equip1.AGIGrow.ToString() });
                script1.ED_ComLabel.text = ScriptConfig.GetText(347, new List<string>() { equip1.COM.ToString(), equip1.COMGrow.ToString() });
                script1.ED_DefLabel.text = ScriptConfig.GetText(347, new List<string>() { equip1.DEF.ToString(), equip1.DEFGrow.ToString() });
                script1.ED_MigLabel.text = ScriptConfig.GetText(347, new List<string>() { equip1.MIG.ToString(), equip1.MIGGrow.ToString() });
                script1.ED_LuckLabel.text = equip1.LUCK.ToString();
                script1.ED_DescLabel.text = equip1.Description;
                script1.ED_Equiped.spriteName = "hyaline";

                // Reuses the index declared in the EquipView case, since both cases share one
                // switch scope. It is reset to 0 so the fill and hide loops start from the first
                // row.
                equipAbilityIndex = 0;
                for (; equipAbilityIndex < equip1.EquipAbilityList.Count; equipAbilityIndex++)
                {
                    script1.ED_Ability[equipAbilityIndex].gameObject.SetActive(true);
                    EquipConfig.EQUIP_ABILITY equipAbility = equip1.EquipAbilityList[equipAbilityIndex];
                    script1.ED_AbilityLevel[equipAbilityIndex].text = equipAbility.Level.ToString();
                    script1.ED_AbilityValue[equipAbilityIndex].text = "+" + equipAbility.Value.ToString();

                    // Full alpha on every row, because there is no owned level to compare against
                    // the unlock levels.
                    script1.ED_AbilityLevel[equipAbilityIndex].alpha = 1f;
                    script1.ED_AbilityValue[equipAbilityIndex].alpha = 1f;
                    script1.ED_AbilityDesc[equipAbilityIndex].alpha = 1f;
                    script1.ED_AbilityIcon[equipAbilityIndex].alpha = 1f;

                    switch (equip1.EquipAbilityList[equipAbilityIndex].Ability)
                    {
                        case EQUIP_ABILITY_TYPE.ATK:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroATK";
                            break;
                        case EQUIP_ABILITY_TYPE.MIG:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroMIG";
                            break;
                        case EQUIP_ABILITY_TYPE.AGI:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroAGI";
                            break;
                        case EQUIP_ABILITY_TYPE.DEF:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroDEF";
                            break;
                        case EQUIP_ABILITY_TYPE.COM:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroCOM";
                            break;
                        case EQUIP_ABILITY_TYPE.Luck:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(48) + '\n' + ScriptConfig.GetText(49);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroLUK";
                            break;
                        case EQUIP_ABILITY_TYPE.FriendLimit:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(50);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "Friend";
                            break;
                        case EQUIP_ABILITY_TYPE.BagLimit:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(51);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "HeroNum";
                            break;
                        case EQUIP_ABILITY_TYPE.StaminaLimit:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(52);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "hyaline";
                            break;
                        case EQUIP_ABILITY_TYPE.RemoveComradeLimit:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(53) + '\n' + ScriptConfig.GetText(54);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "hyaline";
                            break;
                        case EQUIP_ABILITY_TYPE.CardExp:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(55);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "XPIcon";
                            script1.ED_AbilityValue[equipAbilityIndex].text += '%';
                            break;
                        case EQUIP_ABILITY_TYPE.BoxGold:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(56);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "Gold";
                            script1.ED_AbilityValue[equipAbilityIndex].text += '%';
                            break;
                        case EQUIP_ABILITY_TYPE.BoxCrystal:
                            script1.ED_AbilityDesc[equipAbilityIndex].text = ScriptConfig.GetText(56);
                            script1.ED_AbilityIcon[equipAbilityIndex].spriteName = "Crystal";
                            script1.ED_AbilityValue[equipAbilityIndex].text += '%';
                            break;
                    }
                }
                // Same tail as the EquipView branch: the unused rows up to 12 are hidden so that
                // rows from an earlier opening do not stay visible.
                for (; equipAbilityIndex < 12; equipAbilityIndex++)
                {
                    script1.ED_Ability[equipAbilityIndex].gameObject.SetActive(false);
                }
                break;
        }
    }

    private void ED_CollderBtnFunc()
    {
        ED_ClosePanel();
    }
    #endregion

    #region FriendDetail

    /// <summary>
    /// The id and type are stored before FD_OpenPanel, because FD_PanelInit and all the FD_ button
    /// handlers read them. ExitFriendDetailPanel is pushed as the first return-button action, so
    /// the back action closes this panel. Each entry must be matched by exactly one
    /// ExitFriendDetailPanel to keep that stack in balance.
    /// </summary>
    private void EnterFriendDetailPanel(int friendId, FD_TYPE type)
    {
        FD_FriendID = friendId;
        FD_Type = type;
        FD_OpenPanel();
        instance.PushFirstOfAllReturnBtnAction(ExitFriendDetailPanel);
    }

    private void ExitFriendDetailPanel()
    {
        FD_ClosePanel();
        // Pops without running the action, because the panel has already been closed on the line
        // above. Running it would close it a second time and pop again.
        instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }

    private void FD_OpenPanel()
    {
        FriendDetail.SetActive(true);
        // Activated before init, so the panel's labels and buttons are live when they are filled.
        FD_PanelInit();
    }

    private void FD_ClosePanel()
    {
        FriendDetail.SetActive(false);
    }

    /// <summary>
    /// Only the Friend and Comrade types are handled; any other type leaves the panel unchanged. In
    /// both branches the player is found by FD_FriendID in the matching cached list. If no entry
    /// matches, FD_Player and the name, level and icon widgets keep their values from the previous
    /// opening.
    /// </summary>
    private void FD_PanelInit()
    {
        if (FD_Type == FD_TYPE.Friend)
        {
            FD_RemoveFriendLabel.text = ScriptConfig.ScriptDict[151].Description;
            // In the friend view, the add-comrade button is enabled only when NeedToShowAddComrade
            // is true and the friend is not already a comrade. Otherwise the collider is turned
            // off so the grey button cannot be pressed.
            if (NeedToShowAddComrade() && !IsInComradeList(FD_FriendID))
            {
                FD_AddComradeBtn.collider.enabled = true;
                FD_AddComradeLabel.text = ScriptConfig.GetText(348);
                FD_AddComradeBtnBack.color = new Color(1f, 1f, 1f);
                FD_AddComradeBtnBack.spriteName = "BlueBtnBg";
            }
            else
            {
                FD_AddComradeLabel.text = ScriptConfig.GetText(349);
                FD_AddComradeBtn.collider.enabled = false;
                FD_AddComradeBtnBack.spriteName = "GreyBtnBg";
            }
            for (int i = 0; i < mRelationInfo.friends.players.Count; i++)
            {
                C_BriefPlayer player = mRelationInfo.friends.players[i];
                if (player.ID == FD_FriendID)
                {
                    // Cached so that code acting on this player after the panel is set up has the
                    // full brief record, not just the id.
                    FD_Player = player;
                    FD_NameLabel.text = player.Name;
                    FD_LevelLabel.text = player.Level.ToString();
                    FD_MaleIcon.spriteName = player.IsMale ? "MaleIcon" : "FemaleIcon";
                    if (player.InGame)
                    {
                        FD_OnlineIcon.spriteName = "OnlineIcon";
                        FD_OnlineLabel.text = ScriptConfig.GetText(98);
                    }
                    else
                    {
                        FD_OnlineIcon.spriteName = "OfflineIcon";
                        // An offline player shows text 97 followed by the result of
                        // GetFriendLeftTime on the player's LeaveTime.
                        FD_OnlineLabel.text = ScriptConfig.GetText(97) + GetFriendLeftTime(player.LeaveTime);
                    }
                    FD_Icon.spriteName = DataProcessing.GetCardIcon(player.Icon);
                    FD_IconStar.spriteName = DataProcessing.GetCardBorderName(player.Icon);
                    break;
                }
            }
        }
        else if (FD_Type == FD_TYPE.Comrade)
        {
            FD_RemoveFriendLabel.text = ScriptConfig.GetText(152);
            if (!IsInFriendList(FD_FriendID))
            {
                FD_AddComradeBtn.collider.enabled = true;
                FD_AddComradeBtnBack.spriteName = "BlueBtnBg";
                FD_AddComradeBtnBack.color = new Color(1f, 1f, 1f);
                // These two labels are literal strings in code, not ScriptConfig lookups like the
                // texts around them.
                FD_AddComradeLabel.text = "加为好友";
            }
            else
            {
                FD_AddComradeBtn.collider.enabled = false;
                FD_AddComradeBtnBack.spriteName = "GreyBtnBg";
                FD_AddComradeLabel.text = "已是好友";
            }
            for (int i = 0; i < mRelationInfo.comrades.players.Count; i++)
            {
                C_BriefPlayer player = mRelationInfo.comrades.players[i];
                if (player.ID == FD_FriendID)
                {
                    FD_Player = player;
                    FD_NameLabel.text = player.Name;
                    // The level is prefixed with "Lv" here, while the friend branch shows the bare
                    // number.
                    FD_LevelLabel.text = "Lv"+player.Level;
                    FD_MaleIcon.spriteName = player.IsMale ? "MaleIcon" : "FemaleIcon";
                    if (player.InGame)
                    {
                        FD_OnlineIcon.spriteName = "OnlineIcon";
                        FD_OnlineLabel.text = ScriptConfig.GetText(98);
                    }
                    else
                    {
                        FD_OnlineIcon.spriteName = "OfflineIcon";
                        FD_OnlineLabel.text = ScriptConfig.GetText(97) + GetFriendLeftTime(player.LeaveTime);
                    }
                    FD_Icon.spriteName = DataProcessing.GetCardIcon(player.Icon);
                    FD_IconStar.spriteName = DataProcessing.GetCardBorderName(player.Icon);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// True whenever GameData.instance.EventBriefInfo is non-null, and false otherwise.
    /// </summary>
    private bool NeedToShowAddComrade()
    {
        if (GameData.instance.EventBriefInfo != null)
        { 
            return true; 
        }
        return false;
    }

    /// <summary>
    /// Linear search of the cached comrade list by player ID; an empty list gives false.
    /// </summary>
    private bool IsInComradeList(int targetID)
    {
        for (int i = 0; i < mRelationInfo.comrades.players.Count; i++)
        {
            C_BriefPlayer comrade = mRelationInfo.comrades.players[i];
            if (comrade.ID == targetID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same search over the cached friend list; an empty list gives false.
    /// </summary>
    private bool IsInFriendList(int targetID)
    {
        for (int i = 0; i < mRelationInfo.friends.players.Count; i++)
        {
            C_BriefPlayer friend = mRelationInfo.friends.players[i];
            if (friend.ID == targetID)
            {
                return true;
            }
        }
        return false;
    }

    private void FD_CollderBtnFunc()
    {
        ExitFriendDetailPanel();
    }

    private void FD_BackBtnFunc()
    {
        ExitFriendDetailPanel();
    }

    /// <summary>
    /// A friend is removed at once with no confirmation: the panel closes, the wait panel opens and
    /// the request is sent. A comrade removal is limited. The allowance is the base
    /// removeComradeNumLeft plus the RemoveComradeLimit bonus from weapon abilities, and it must be
    /// above 0 before a confirm dialog is offered. Any other FD_Type does nothing.
    /// </summary>
    private void FD_DelBtnFunc()
    {
        if (FD_Type == FD_TYPE.Friend)
        {
            ExitFriendDetailPanel();
            EnterWaitServerPanel();
            NetSender.instance.SEND_SOCIAL_FRIEND_REMOVE(FD_FriendID);
        }
        else if (FD_Type == FD_TYPE.Comrade)
        {
            // With numLeft 2 and bonus 1, the total is 3 and the dialog shows "2+1", with the
            // bonus coloured green by the [00ff00]...[-] tags. With numLeft 0 and bonus 0 the
            // total is 0, so the alert at the bottom is shown instead.
            if (mRelationInfo.removeComradeNumLeft + mPlayerInfo.Weapons.WeaponAbility.RemoveComradeLimit > 0)
            {
                if (mRelationInfo.removeComradeNumLeft >= 0)
                {
                    EnterGameConfirm(ScriptConfig.GetText(153) + mRelationInfo.removeComradeNumLeft + "+[00ff00]" + mPlayerInfo.Weapons.WeaponAbility.RemoveComradeLimit + "[-]\n" + ScriptConfig.GetText(154), FD_RemoveComrade, null);
                }
                else
                {
                    // A negative base is shown as 0 and taken off the bonus instead. With numLeft
                    // -1 and bonus 3 the total is 2 and the dialog shows "0+2".
                    EnterGameConfirm(ScriptConfig.GetText(153) + "0+[00ff00]" + (mPlayerInfo.Weapons.WeaponAbility.RemoveComradeLimit+mRelationInfo.removeComradeNumLeft) + "[-]\n" + ScriptConfig.GetText(154), FD_RemoveComrade, null);
                }
            }
            else
            {
                EnterGameAlertWithOutError(ScriptConfig.GetText(153) + " 0+[00ff00]0[-]\n" + ScriptConfig.GetText(155));
            }
        }
    }

    /// <summary>
    /// Confirm callback for the comrade dialog. It still sends FD_FriendID because nothing in this
    /// flow changes that field between the dialog opening and the user confirming.
    /// </summary>
    private void FD_RemoveComrade()
    {
        ExitFriendDetailPanel();
        EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_COMRADE_REMOVE(FD_FriendID);
    }

    /// <summary>
    /// Closes the panel before waiting for the server, so the detail response is handled without
    /// this panel on screen.
    /// </summary>
    private void FD_DetailBtnFunc()
    {
        ExitFriendDetailPanel();
        EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_FRIEND_DETAIL(FD_FriendID);
    }

    /// <summary>
    /// The detail panel and the list panel that matches the type are both closed. SMW_Open_Reason
    /// is set before EnterFuncUIPanel so the mail-write state can tell it was opened from this
    /// view. The target id stays in FD_FriendID.
    /// </summary>
    private void FD_SendMsgBtnFunc()
    {
        ExitFriendDetailPanel();
        if (FD_Type == FD_TYPE.Friend)
        {
            ExitSocialFriendPanel();
            SMW_Open_Reason = SMW_OPEN_REASON.FriendDetailView;
            EnterFuncUIPanel(UI_FUNC_STATE.SocialMailWriteState);
        }
        else if(FD_Type == FD_TYPE.Comrade)
        {
            ExitSocialComradePanel();
            SMW_Open_Reason = SMW_OPEN_REASON.FriendDetailView;
            EnterFuncUIPanel(UI_FUNC_STATE.SocialMailWriteState);
        }
    }

    /// <summary>
    /// Allowed only when mPlayerInfo.Lv is at least Max_Comrade_Num; otherwise alert text 96 is
    /// shown. ST_Step is set before the panels change, and the list panel matching FD_Type is slid
    /// out with the PanelInOut call.
    /// </summary>
    private void FD_StallBtnFunc()
    {
        if (mPlayerInfo.Lv >= Max_Comrade_Num)
        {
            ST_Step = ST_STEP.Friend_Detail_Enter_Stall_Find;
            ExitFriendDetailPanel();
            if (FD_Type == FD_TYPE.Friend)
            {
                SF_PanelInOut(false);
            }
            else if (FD_Type == FD_TYPE.Comrade)
            {
                SC_PanelInOut(false);
            }
        }
        else
        {
            EnterGameAlert(ScriptConfig.GetText(96));
        }
    }

    /// <summary>
    /// The wait panel is closed for every result. Result 1 removes the friend locally, 2 shows
    /// alert 350, and any other value does nothing more. On success the matching list item's
    /// GameObject is destroyed, the friend is dropped from the cached relation list and from
    /// SF_FriendList, and the remaining items are laid out again.
    /// </summary>
    private void Social_Friend_Remove(int removeId, int result)
    {
        ExitWaitServerPanel();
        if (result == 1)
        {
            SF_ITEM target = null;
            for (int i = 0; i < SF_FriendList.Count; i++)
            {
                if (SF_FriendList[i].FriendInfo.ID == removeId)
                {
                    target = SF_FriendList[i];
                    break;
                }
            }
            if (target != null)
            {
                Destroy(target.go);
                // Removes by the same C_BriefPlayer reference the list item holds, so the cached
                // friend list and the UI list stay in step.
                mRelationInfo.friends.players.Remove(target.FriendInfo);
                SF_FriendList.Remove(target);
                for (int i = 0; i < SF_FriendList.Count; i++)
                {
                    // Items are packed left to right, 280 apart, starting 164 from the screen's
                    // left edge. Index 2 sits at left+724. With 3 items the parent collider is
                    // centred at left+444 and is 840 wide. That covers left+24 to left+864,
                    // exactly the span of the three 280-wide items.
                    SF_FriendList[i].go.transform.localPosition = new Vector3(GameSysInfo.ScreenLeftPos.x + 24f + 140f + 280 * i, 0f, 0f);

                    SF_ParentCollider.center = new Vector3(GameSysInfo.ScreenLeftPos.x + 24f + 140f + (SF_FriendList.Count - 1) * 140, 0f, 0f);
                    SF_ParentCollider.size = new Vector3(SF_FriendList.Count * 280, 392f, 0f);
                }
                // Shows the current friend count against the base limit plus the weapon
                // FriendLimit bonus. For example, 12 friends with a base of 20 and a bonus of 5
                // shows "12/25".
                SF_FriendNumLabel.text = mRelationInfo.friends.players.Count + "/" + (mRelationInfo.friendNumLimit + mPlayerInfo.Weapons.WeaponAbility.FriendLimit);
            }
        }
        else if (result == 2)
        {
            EnterGameAlert(ScriptConfig.GetText(350));
        }
    }

    /// <summary>
    /// Result 1 is a success: the removal allowance is lowered by one even if no list item matches.
    /// The matching item is then destroyed and removed from both the cached comrade list and
    /// SC_ComradeList. Results 2 and 3 show alerts 350 and 351, and any other result only closes
    /// the wait panel.
    /// </summary>
    private void Social_Comrade_Remove(int removeId, int result)
    {
        ExitWaitServerPanel();
        if (result == 1)
        {
            mRelationInfo.removeComradeNumLeft--;
            SC_ITEM target = null;
            for (int i = 0; i < SC_ComradeList.Count; i++)
            {
                if (SC_ComradeList[i].ComradeInfo.ID == removeId)
                {
                    target = SC_ComradeList[i];
                    break;
                }
            }
            if (target != null)
            {
                Destroy(target.go);
                mRelationInfo.comrades.players.Remove(target.ComradeInfo);
                SC_ComradeList.Remove(target);
                // The comrade count is shown against Max_Comrade_Num, with no weapon bonus added.
                SC_ComradeNumLabel.text = mRelationInfo.comrades.players.Count + "/" + (Max_Comrade_Num);
            }
        }
        else if (result == 2)
        {
            EnterGameAlert(ScriptConfig.GetText(350));
        }
        else if(result == 3)
        {
            EnterGameAlert(ScriptConfig.GetText(351));
        }
    }
    #endregion

    #region StoreDetail

	/// <summary>
	/// SD_ItemID is stored before opening because SD_OpenPanel and SD_PanelInit both search the
	/// current store by it.
	/// </summary>
	private void EnterStoreDetailPanel(int itemID)
    {
        SD_ItemID = itemID;
        SD_OpenPanel();
    }

    private void ExitStoreDetailPanel()
    {
        SD_ClosePanel();
    }

    /// <summary>
    /// StoreType 1 opens the card-bag panel and StoreType 2 the item panel. Each is handed the
    /// matching store entry through its script. Any other type opens the generic panel and fills it
    /// with SD_PanelInit. The search does not stop at a match, so with duplicate ids the last one
    /// wins, and with no match the script keeps its earlier entry. SD_ClosePanel is pushed as the
    /// return action in every case.
    /// </summary>
    private void SD_OpenPanel()
    {
        if (CurrentStore.StoreType == 1)
        {
            StoreDetailForCard.SetActive(true);
            for (int i = 0; i < CurrentStore.CardBags.Count; i++)
            {
                if (CurrentStore.CardBags[i].CardBagID == SD_ItemID)
                {
                    StoreDetailForCard.GetComponent<M_SD_PanelForCardScript>().RelatedStoreCardBag = CurrentStore.CardBags[i];
                }
            }
        }
        else if (CurrentStore.StoreType == 2)
        {
            StoreDetailForItem.SetActive(true);
            for (int i = 0; i < CurrentStore.Items.Count; i++)
            {
                if (CurrentStore.Items[i].ItemID == SD_ItemID)
                {
                    StoreDetailForItem.GetComponent<M_SD_PanelForItemScript>().RelatedStoreItem = CurrentStore.Items[i];
                }
            }
        }
        else
        {
            StoreDetail.SetActive(true);
            SD_PanelInit();
        }
        instance.PushFirstOfAllReturnBtnAction(SD_ClosePanel);
    }

    /// <summary>
    /// All three panel objects are switched off whatever was opened, so one close suits every store
    /// type. Because this same method is the pushed return action, the pop here keeps the stack in
    /// balance whether it is reached by the back action or by the collider button.
    /// </summary>
    private void SD_ClosePanel()
    {
        StoreDetailForCard.SetActive(false);
        StoreDetailForItem.SetActive(false);
        StoreDetail.SetActive(false);
        instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }

    /// <summary>
    /// Fills the generic panel's name and buy buttons for the entry whose id is SD_ItemID. Type 1
    /// stores search card bags and type 2 stores search items; any other type sets only
    /// script.ItemID. Each button's M_SD_BuyBtnScript gets a type (1 for a card bag, 2 for an
    /// item), the entry id and isMultiBuy, which is false for the first button and true for the
    /// second.
    /// </summary>
    private void SD_PanelInit()
    {
        M_SD_PanelScript script = StoreDetail.GetComponent<M_SD_PanelScript>();
        script.ItemID = SD_ItemID;
        if (CurrentStore.StoreType == 1)
        {
            for (int i = 0; i < CurrentStore.CardBags.Count; i++)
            {
                if (CurrentStore.CardBags[i].CardBagID == SD_ItemID)
                {
                    C_StoreCardBag cardbag = CurrentStore.CardBags[i];
                    script.ItemName.text = cardbag.Name;
                    // The card-bag layout is chosen in this order. A bag with a consume item gets
                    // one centred button showing that item's icon at 32x32. Otherwise a positive
                    // MultiDrawNum adds a second, multi-draw button. Otherwise there is a single
                    // diamond-price button.
                    if (cardbag.ConsumeItemID > 0)
                    {
                        script.BuyBtn1Label.text = ScriptConfig.ScriptDict[156].Description;
                        script.BuyBtn1Sprite.spriteName = ItemConfig.ItemDict[cardbag.ConsumeItemID].Icon;
                        script.BuyBtn1Sprite.gameObject.transform.localScale = new Vector3(32f, 32f, 0f);

                        M_SD_BuyBtnScript script0 = script.BuyBtn1.GetComponent<M_SD_BuyBtnScript>();
                        script0.type = 1;
                        script0.Id = cardbag.CardBagID;
                        script0.isMultiBuy = false;

                        script.BuyBtn1.gameObject.transform.localPosition = new Vector3(0f, -235f, 0f);
                        script.BuyBtn2.gameObject.SetActive(false);
                    }
                    else if (cardbag.MultiDrawNum > 0)
                    {
                        script.BuyBtn1Label.text = "1" + ScriptConfig.ScriptDict[157].Description + cardbag.DiamondPrice;
                        script.BuyBtn1Sprite.spriteName = "diamond";
                        script.BuyBtn1Sprite.gameObject.transform.localScale = new Vector3(24f, 32f, 0f);

                        M_SD_BuyBtnScript script0 = script.BuyBtn1.GetComponent<M_SD_BuyBtnScript>();
                        script0.type = 1;
                        script0.Id = cardbag.CardBagID;
                        script0.isMultiBuy = false;

                        // MultiDrawNum above 1 uses text 158 and exactly 1 uses text 157. For
                        // example, 10 draws at price 2500 builds "10", then text 158, then "2500".
                        if (cardbag.MultiDrawNum > 1)
                        {
                            script.BuyBtn2Label.text = cardbag.MultiDrawNum + ScriptConfig.GetText(158) + cardbag.MultiDrawPrice;
                        }
                        else
                        {
                            script.BuyBtn2Label.text = cardbag.MultiDrawNum + ScriptConfig.GetText(157) + cardbag.MultiDrawPrice;
                        }

                        M_SD_BuyBtnScript script1 = script.BuyBtn2.GetComponent<M_SD_BuyBtnScript>();
                        script1.type = 1;
                        script1.Id = cardbag.CardBagID;
                        script1.isMultiBuy = true;

                        // With two buttons, the first is moved left to x -85 and the second is
                        // shown. The single-button layouts centre the first at x 0 and hide the
                        // second.
                        script.BuyBtn1.gameObject.transform.localPosition = new Vector3(-85f, -235f, 0f);
                        script.BuyBtn2.gameObject.SetActive(true);
                    }
                    else
                    {
                        // This branch sets the label but not the sprite or its scale, so the
                        // button shows whichever icon the earlier layout left there.
                        script.BuyBtn1Label.text = "1" + ScriptConfig.GetText(157) + cardbag.DiamondPrice;

                        M_SD_BuyBtnScript script0 = script.BuyBtn1.GetComponent<M_SD_BuyBtnScript>();
                        script0.type = 1;
                        script0.Id = cardbag.CardBagID;
                        script0.isMultiBuy = false;

                        script.BuyBtn1.gameObject.transform.localPosition = new Vector3(0f, -235f, 0f);
                        script.BuyBtn2.gameObject.SetActive(false);
                    }
                    break;
                }
            }
        }
        else if (CurrentStore.StoreType == 2)
        {
            for (int i = 0; i < CurrentStore.Items.Count; i++)
            {
                if (CurrentStore.Items[i].ItemID == SD_ItemID)
                {
                    C_StoreItem storeitem = CurrentStore.Items[i];
                    script.ItemName.text = storeitem.Name;
                    // Items have no consume-item case. A positive MultiBuyNum gives the two-button
                    // layout and anything else gives one centred button; both price in diamonds at
                    // 24x32.
                    if (storeitem.MultiBuyNum > 0)
                    {
                        script.BuyBtn1Label.text = "1" + ScriptConfig.GetText(157) + storeitem.Price;
                        script.BuyBtn1Sprite.spriteName = "diamond";
                        script.BuyBtn1Sprite.gameObject.transform.localScale = new Vector3(24f, 32f, 0f);

                        M_SD_BuyBtnScript script0 = script.BuyBtn1.GetComponent<M_SD_BuyBtnScript>();
                        script0.type = 2;
                        script0.Id = storeitem.ItemID;
                        script0.isMultiBuy = false;

                        // Same wording rule as card bags: text 158 when more than one is bought at
                        // once, text 157 when exactly one.
                        if (storeitem.MultiBuyNum > 1)
                        {
                            script.BuyBtn2Label.text = storeitem.MultiBuyNum + ScriptConfig.GetText(158) + storeitem.MultiBuyPrice;
                        }
                        else
                        {
                            script.BuyBtn2Label.text = storeitem.MultiBuyNum + ScriptConfig.GetText(157) + storeitem.MultiBuyPrice;
                        }

                        M_SD_BuyBtnScript script1 = script.BuyBtn2.GetComponent<M_SD_BuyBtnScript>();
                        script1.type = 2;
                        script1.Id = storeitem.ItemID;
                        script1.isMultiBuy = true;

                        script.BuyBtn1.gameObject.transform.localPosition = new Vector3(-85f, -235f, 0f);
                        script.BuyBtn2.gameObject.SetActive(true);
                    }
                    else
                    {
                        script.BuyBtn1Label.text = "1" + ScriptConfig.GetText(157) + storeitem.Price;
                        script.BuyBtn1Sprite.spriteName = "diamond";
                        script.BuyBtn1Sprite.gameObject.transform.localScale = new Vector3(24f, 32f, 0f);

                        M_SD_BuyBtnScript script0 = script.BuyBtn1.GetComponent<M_SD_BuyBtnScript>();
                        script0.type = 2;
                        script0.Id = storeitem.ItemID;
                        script0.isMultiBuy = false;

                        script.BuyBtn1.gameObject.transform.localPosition = new Vector3(0f, -235f, 0f);
                        script.BuyBtn2.gameObject.SetActive(false);
                    }
                    break;

                }
            }
        }
    }

    /// <summary>
    /// A press on the collider closes the store panel through SD_ClosePanel, which also pops its
    /// return action.
    /// </summary>
    private void SD_ColliderBtnFunc()
    {
        ExitStoreDetailPanel();
    }
    #endregion
}
