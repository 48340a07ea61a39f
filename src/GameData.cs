/*
 * Holds the client's copy of the player's state in one lazily created shared instance, which
 * server messages fill and the rest of the game reads. Login and Receive_ handlers store whole
 * message objects. The other Handle_ methods patch cards, formations, items, bosses, PvP, events
 * and social lists in place, usually by a linear search on an ID followed by a SceneMain
 * notification. Receive_PlayerInfo must run before Dipose_GameData, which catches up energy and
 * stamina and creates EquipProperty, and the property recalculation methods depend on that order.
 * Stage completion is split between Handle_Stage_Complete and ReflashStageInfoByComplete, which
 * are linked through NewOpenStageID.
 */
using lanmetia;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Its fields are public. Most reference fields stay null until the matching login or receive
/// message has been stored, so methods that read them need that message first.
/// </summary>
public class GameData
{
    /// <summary>
    /// Backing field for instance; Reset replaces it with a new object.
    /// </summary>
    private static GameData sInstance;

    /// <summary>
    /// Only MasterProperty, NewOpenStageID and LastEnterStageID get values here. PlayerInfo,
    /// EquipProperty, RelationInfo and the other message fields start null, so any method that
    /// dereferences them throws until they are set.
    /// </summary>
    public GameData()
    {
        this.MasterProperty = new PROPERTY_VALUE();
        this.NewOpenStageID = new List<int>();
        // -1 means no stage has been entered yet; ReflashStageInfoByComplete uses this value
        // directly as a dictionary key.
        this.LastEnterStageID = -1;
    }

    /// <summary>
    /// Creates the object on first read. After Reset, the next read returns the new object, while
    /// references taken earlier still point to the old one.
    /// </summary>
    public static GameData instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new GameData();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Linear search of the friend list by player ID, returning false for an empty list;
    /// RelationInfo must be set by a login or relation message.
    /// </summary>
    public bool IsMyFriend(int playerID)
    {
        for (int i = 0; i < this.RelationInfo.friends.players.Count; i++)
        {
            C_BriefPlayer friend = this.RelationInfo.friends.players[i];
            if (friend.ID == playerID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Handle_Stage_Complete sets StageID to -1, so any value of zero or below counts as not being
    /// in a stage.
    /// </summary>
    public bool IsPlayerInStage()
    {
        return this.PlayerInfo.StageState.StageID > 0;
    }

    /// <summary>
    /// Returns the slot state of the first formation with this ID. An ID that matches no formation
    /// is also reported as empty, so callers cannot tell the two cases apart.
    /// </summary>
    public bool IsLineupEmpty(int formationID)
    {
        List<C_Formation> formations = this.PlayerInfo.Formations.Formations;
        for (int i = 0; i < formations.Count; i++)
        {
            C_Formation formation = formations[i];
            if (formation.FormationID == formationID)
            {
                return formation.SlotCards.Count == 0;
            }
        }
        return true;
    }

    /// <summary>
    /// True when every formation has no slot cards, and also when there are no formations at all.
    /// </summary>
    public bool IsAllLineupEmpty()
    {
        List<C_Formation> formations = this.PlayerInfo.Formations.Formations;
        for (int i = 0; i < formations.Count; i++)
        {
            C_Formation formation = formations[i];
            if (formation.SlotCards.Count > 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Expires the PvP brief lazily on read. Once the local clock reaches FinishTime, the instance
    /// ID becomes -1, the opponents are cleared and the scene is told to refresh. The InstanceID
    /// &gt; 0 test makes this happen at most once per brief.
    /// </summary>
    public C_PvPBrief GetPvpInfo()
    {
        if (this.PvpBrief.InstanceID > 0 && GameTimeManager.instance.Local_MS >= this.PvpBrief.FinishTime)
        {
            this.PvpBrief.InstanceID = -1;
            this.PvpBrief.Opponents.Clear();
            SceneMain.instance.DisposeServerPvpReflash();
        }
        return this.PvpBrief;
    }

    /// <summary>
    /// Capacity is the base card limit plus the BagLimit bonus that Handle_Equip_Ability_Change
    /// accumulates.
    /// </summary>
    public int GetHeroLimit()
    {
        return this.PlayerInfo.Cards.CardNumLimit + this.PlayerInfo.Weapons.WeaponAbility.BagLimit;
    }

    /// <summary>
    /// Returns the count of the first entry with this ID, or 0 when the item is absent;
    /// Handle_Item_Num_Change updates an existing entry rather than adding a second one.
    /// </summary>
    public int GetItemNum(ITEM_ID id)
    {
        int resultNum = 0;
        int givenID = (int)id;
        for (int i = 0; i < this.PlayerInfo.Items.Items.Count; i++)
        {
            C_Item item = this.PlayerInfo.Items.Items[i];
            if (item.ItemID == givenID)
            {
                resultNum = item.Num;
                break;
            }
        }
        return resultNum;
    }

    public ACTIVITY_TYPE GetActivityType()
    {
        return this.EventBriefInfo.EventType;
    }

    /// <summary>
    /// Stores the server object as is; energy, stamina and the derived properties are not brought
    /// up to date until Dipose_GameData runs.
    /// </summary>
    public void Receive_PlayerInfo(C_PlayerInfo pi)
    {
        this.PlayerInfo = pi;
    }

    /// <summary>
    /// Each login handler replaces one field with the received message object and sends no
    /// notification.
    /// </summary>
    public void Handle_Login_Relation(C_Relation msg)
    {
        this.RelationInfo = msg;
    }

    public void Handle_Login_MailNum(C_MailNum msg)
    {
        this.MailNumInfo = msg;
    }

    public void Handle_Login_InvitationNum(int msg)
    {
        this.InvitationNumInfo = msg;
    }

    public void Handle_Login_Notice(C_WorldNotice msg)
    {
        this.WorldNotice = msg;
    }

    public void Handle_Login_Event(C_EventBriefInfo msg)
    {
        this.EventBriefInfo = msg;
    }

    public void Handle_Login_Broadcast(C_WorldBroadcast msg)
    {
        this.WorldBroadcast = msg;
    }

    public void Handle_Login_Boss(C_BossListDetail msg)
    {
        this.BossListDetail = msg;
    }

    public void Handle_Login_Pvp(C_PvPBrief msg)
    {
        this.PvpBrief = msg;
    }

    public void Handle_Login_Extra(C_PlayerExtraInfo msg)
    {
        this.PlayerExtraInfo = msg;
    }

    public void Receive_Boss_Boss_List_Detail(C_BossListDetail listDetail)
    {
        this.BossListDetail = listDetail;
    }

    public void Receive_Pvp_Pvp_Info(C_PvPBrief pvpBrief)
    {
        this.PvpBrief = pvpBrief;
    }

    public void Receive_RelationInfo(C_Relation r)
    {
        this.RelationInfo = r;
    }

    public void Receive_Mail_Num_Change(C_MailNum mn)
    {
        this.MailNumInfo = mn;
    }

    public void Receive_Invitation_Num_Change(int rewardNum)
    {
        this.InvitationNumInfo = rewardNum;
    }

    public void Receive_NoticeInfo(C_WorldNotice notice)
    {
        this.WorldNotice = notice;
    }

    /// <summary>
    /// Appends to the existing notice list, so WorldNotice must already have been set by
    /// Handle_Login_Notice or Receive_NoticeInfo.
    /// </summary>
    public void Add_NoticeInfo(C_Notice noticeInfo)
    {
        this.WorldNotice.Notices.Add(noticeInfo);
    }

    public void Receive_BroadcastInfo(C_WorldBroadcast broadcast)
    {
        this.WorldBroadcast = broadcast;
    }

    public void Receive_SeasonNotice(C_SeasonNotice notice)
    {
        this.SeasonNotice = notice;
    }

    /// <summary>
    /// Called after PlayerInfo is stored; all of its work is in Dispose_PlayerInfo.
    /// </summary>
    public void Dipose_GameData()
    {
        this.Dispose_PlayerInfo();
    }

    private void Dispose_PlayerInfo()
    {
        // The server timestamp is read into a local before the player info is handed to
        // GameTimeManager, and that value serves as "now" for both catch-up calculations below.
        long currentTime = this.PlayerInfo.CurrentTime;
        GameTimeManager.instance.ReceiveTimeData(this.PlayerInfo);

        // Only whole regeneration intervals since the last use are credited. Example, if
        // ENERGY_TIME were 300000: 700000 elapsed gives value 2, so energy rises by 2 and
        // LastEnergyUseTime moves forward 600000, keeping the 100000 remainder toward the next
        // point.
        long timePass = currentTime - this.PlayerInfo.LastEnergyUseTime;
        int value = (int)(timePass / GameDefine.ENERGY_TIME);
        this.PlayerInfo.Energy += value;
        // When the credit passes the cap, energy is clamped and the last-use time is left
        // unchanged.
        if (this.PlayerInfo.Energy > GameDefine.FULL_ENERGY)
        {
            this.PlayerInfo.Energy = GameDefine.FULL_ENERGY;
        }
        else
        {
            this.PlayerInfo.LastEnergyUseTime += value * GameDefine.ENERGY_TIME;
        }

        // Stamina follows the same interval and clamp rule, using its own constants.
        timePass = currentTime - this.PlayerInfo.LastStaminaUseTime;
        value = (int)(timePass / GameDefine.STAMINA_TIME);
        this.PlayerInfo.Stamina += value;
        if (this.PlayerInfo.Stamina > GameDefine.FULL_STAMINA)
        {
            this.PlayerInfo.Stamina = GameDefine.FULL_STAMINA;
        }
        else
        {
            this.PlayerInfo.LastStaminaUseTime += value * GameDefine.STAMINA_TIME;
        }

        // EquipProperty is created here for the first time. ReflashEquipProperty and
        // ReflashMasterBaseProperty both read it, so neither may run before this point.
        this.MasterProperty = new PROPERTY_VALUE();
        this.EquipProperty = new PROPERTY_VALUE();
        this.ReflashEquipProperty();
    }

    /// <summary>
    /// The last-use time is always taken from the server, but the scene is notified only when the
    /// stamina value actually differs.
    /// </summary>
    public void Handle_Human_Stamina_Change(C_StaminaChange value)
    {
        this.PlayerInfo.LastStaminaUseTime = value.LastStaminaUseTime;
        if (this.PlayerInfo.Stamina != value.Stamina)
        {
            this.PlayerInfo.Stamina = value.Stamina;
            SceneMain.instance.DisposeServerStaminaChange(this.PlayerInfo.Stamina);
        }
    }

    /// <summary>
    /// Same rule as the stamina change: the timer is always synced, and the scene is notified only
    /// when the energy value differs.
    /// </summary>
    public void Handle_Human_Energy_Change(C_EnergyChange value)
    {
        this.PlayerInfo.LastEnergyUseTime = value.LastEnergyUseTime;
        if (this.PlayerInfo.Energy != value.Energy)
        {
            this.PlayerInfo.Energy = value.Energy;
            SceneMain.instance.DisposeServerEnergyChange(this.PlayerInfo.Energy);
        }
    }

    /// <summary>
    /// The absolute value replaces the local one, and the scene is notified even when nothing
    /// changed.
    /// </summary>
    public void Handle_Human_Gold_Change(long value)
    {
        this.PlayerInfo.Gold = value;
        SceneMain.instance.DisposeServerGoldChange(this.PlayerInfo.Gold);
    }

    public void Handle_Human_Crystal_Change(int value)
    {
        this.PlayerInfo.Crystal = value;
        SceneMain.instance.DisposeServerCrystalChange(this.PlayerInfo.Crystal);
    }

    public void Handle_Human_Diamond_Change(int value)
    {
        this.PlayerInfo.Diamond = value;
        SceneMain.instance.DisposeServerDiamondChange(this.PlayerInfo.Diamond);
    }

    /// <summary>
    /// Value1 is the level and Value2 the experience. A level change recalculates MasterProperty,
    /// because its base values come from MasterConfig by level.
    /// </summary>
    public void Handle_Human_Level_Experience_Change(C_IntPair value)
    {
        if (this.PlayerInfo.Lv != value.Value1)
        {
            this.PlayerInfo.Lv = value.Value1;
            this.ReflashMasterBaseProperty();
            SceneMain.instance.DisposeServerLevelChange(this.PlayerInfo.Lv);
        }

        if (this.PlayerInfo.Exp != value.Value2)
        {
            this.PlayerInfo.Exp = value.Value2;
            SceneMain.instance.DisposeServerLevelChange(this.PlayerInfo.Exp);
        }
    }

    /// <summary>
    /// Removes the first card with this instance ID, then drops it from the formations.
    /// </summary>
    public void Handle_Card_Remove(int removeID)
    {
        //remove card
        for (int i = 0; i < this.PlayerInfo.Cards.Cards.Count; i++)
        {
            C_Card card = this.PlayerInfo.Cards.Cards[i];
            if (card.InstanceID == removeID)
            {
                this.PlayerInfo.Cards.Cards.RemoveAt(i);
                break;
            }
        }

        //remove from formation
        List<C_Formation> formations = this.PlayerInfo.Formations.Formations;
        // Within each formation, only the first slot holding the card is removed, comparing slot
        // values after a cast to int. This cleanup runs even when no card matched above.
        for (int i = 0; i < formations.Count; i++)
        {
            C_Formation formation = formations[i];
            for (int j = 0; j < formation.SlotCards.Count; j++)
            {
                C_KeyPair pair = formation.SlotCards[j];
                if (removeID == (int)pair.Value)
                {
                    formation.SlotCards.RemoveAt(j);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Updates only the first matching card; an unknown instance ID is ignored.
    /// </summary>
    public void Handle_Card_Awake(C_CardAwakeResult result)
    {
        for (int i = 0; i < this.PlayerInfo.Cards.Cards.Count; i++)
        {
            C_Card card = this.PlayerInfo.Cards.Cards[i];
            if (card.InstanceID == result.CardInstanceID)
            {
                card.AwakeTime = result.AwakeTimes;
                card.LockEndTime = result.LockEndTime;
                break;
            }
        }
    }

    /// <summary>
    /// Copies all five training values from the result onto the first matching card.
    /// </summary>
    public void Handle_Card_Train(C_CardStrengthenResult result)
    {
        for (int i = 0; i < this.PlayerInfo.Cards.Cards.Count; i++)
        {
            C_Card card = this.PlayerInfo.Cards.Cards[i];
            if (card.InstanceID == result.InstanceID)
            {
                card.AGITrain = result.AGITrain;
                card.ATKTrain = result.ATKTrain;
                card.DEFTrain = result.DEFTrain;
                card.HPTrain = result.HPTrain;
                card.MIGTrain = result.MIGTrain;
                break;
            }
        }
    }

    /// <summary>
    /// The card is added before the config lookup. HeroDict is indexed by ItemID, while the
    /// handbook bits are indexed by the hero's RealID.
    /// </summary>
    public void Handle_Card_Add(C_Card card)
    {
        this.PlayerInfo.Cards.Cards.Add(card);

        HeroConfig.HERO heroInfo = HeroConfig.HeroDict[card.ItemID];

        //handbook update
        if (!this.PlayerInfo.Handbook.BitArray1.Get(heroInfo.RealID) && this.PlayerInfo.Handbook.BitArray2.Get(heroInfo.RealID))
        {
            this.PlayerInfo.Handbook.BitArray1.Set(heroInfo.RealID, true);
            this.PlayerInfo.Handbook.BitArray2.Set(heroInfo.RealID, false);
        }
    }

    /// <summary>
    /// Weapons are matched on ItemID against WeaponID, so only the first weapon with that item ID
    /// is updated. The equip totals are then rebuilt, which also rebuilds MasterProperty.
    /// </summary>
    public void Handle_Equip_Strengthen(C_WeaponLevelExperience result)
    {
        for (int i = 0; i < this.PlayerInfo.Weapons.Weapons.Count; i++)
        {
            C_Weapon weapon = this.PlayerInfo.Weapons.Weapons[i];
            if (weapon.ItemID == result.WeaponID)
            {
                weapon.LV = result.Level;
                weapon.Exp = result.Experience;
                break;
            }
        }
        this.ReflashEquipProperty();
    }

    /// <summary>
    /// Nothing is recalculated here, so a new weapon affects EquipProperty only at the next
    /// ReflashEquipProperty.
    /// </summary>
    public void Handle_Weapon_Add(C_Weapon weapon)
    {
        this.PlayerInfo.Weapons.Weapons.Add(weapon);
    }

    /// <summary>
    /// Each pair holds a type and a delta. Value2 is added to the current bonus, not assigned, so
    /// applying the same message twice doubles the gain. Types without a case are skipped.
    /// </summary>
    public void Handle_Equip_Ability_Change(C_WeaponAbilityChange change)
    {
        C_WeaponAbility weaponAbility = this.PlayerInfo.Weapons.WeaponAbility;
        for (int i = 0; i < change.WeaponAbilityChange.Count; i++)
        {
            C_IntPair pair = change.WeaponAbilityChange[i];
            EQUIP_ABILITY_TYPE type = (EQUIP_ABILITY_TYPE)pair.Value1;
            switch (type)
            {
                case EQUIP_ABILITY_TYPE.ATK:
                    weaponAbility.Atk += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.MIG:
                    weaponAbility.Mig += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.AGI:
                    weaponAbility.Agi += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.DEF:
                    weaponAbility.Def += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.COM:
                    weaponAbility.Com += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.Luck:
                    weaponAbility.Luk += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.FriendLimit:
                    weaponAbility.FriendLimit += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.BagLimit:
                    weaponAbility.BagLimit += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.StaminaLimit:
                    weaponAbility.StaminaLimit += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.RemoveComradeLimit:
                    weaponAbility.RemoveComradeLimit += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.CardExp:
                    weaponAbility.CardExp += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.BoxGold:
                    weaponAbility.BoxGold += pair.Value2;
                    break;
                case EQUIP_ABILITY_TYPE.BoxCrystal:
                    weaponAbility.BoxCrystal += pair.Value2;
                    break;
            }
        }
        // Only the master totals are rebuilt, because ability bonuses feed
        // ReflashMasterBaseProperty directly and GetHeroLimit reads BagLimit on demand.
        this.ReflashMasterBaseProperty();
    }

    /// <summary>
    /// Sets the absolute count, updating the first entry with this ID or adding a new one. An entry
    /// with count 0 stays in the list, and the scene is notified in both cases.
    /// </summary>
    public void Handle_Item_Num_Change(int itemID, int num)
    {
        bool contain = false;
        for (int i = 0; i < this.PlayerInfo.Items.Items.Count; i++)
        {
            C_Item item = this.PlayerInfo.Items.Items[i];
            if (item.ItemID == itemID)
            {
                item.Num = num;
                contain = true;
                break;
            }
        }
        if (!contain)
        {
            C_Item newItem = new C_Item();
            newItem.ItemID = itemID;
            newItem.Num = num;
            this.PlayerInfo.Items.Items.Add(newItem);
        }
        SceneMain.instance.DisposeServerItemNumChange(itemID, num);
    }

    /// <summary>
    /// Records the stage's formation as the last one used, then replaces the whole stage state.
    /// </summary>
    public void Handle_Stage_Brief_Change(C_StageStateBrief brief)
    {
        this.PlayerInfo.Formations.LastUsedFormationId = brief.FormationID;
        this.PlayerInfo.StageState = brief;
    }

    /// <summary>
    /// Only the HP list and the stage energy come from the battle result; the rest of the stage
    /// state is kept.
    /// </summary>
    public void Handle_Battle_Pve_Result(C_PveBattleResult result)
    {
        this.PlayerInfo.StageState.CurHps = result.CardCurHps;
        this.PlayerInfo.StageState.Energy = result.Energy;
    }

    /// <summary>
    /// Level and experience are assigned from the server values on the first card with the matching
    /// instance ID.
    /// </summary>
    public void Handle_Card_Level_Experience_Change(C_CardLevelExperience cardinfo)
    {
        for (int i = 0; i < this.PlayerInfo.Cards.Cards.Count; i++)
        {
            C_Card card = this.PlayerInfo.Cards.Cards[i];
            if (card.InstanceID == cardinfo.CardInstanceID)
            {
                card.Level = cardinfo.Level;
                card.Exp = cardinfo.Experience;
                break;
            }
        }
    }

    /// <summary>
    /// Replaces MyBoss and asks the scene to refresh the boss view.
    /// </summary>
    public void Handle_Stage_Block_Boss(C_Boss boss)
    {
        this.BossListDetail.MyBoss = boss;
        SceneMain.instance.DisposeServerBossReflash();
    }

    public void Handle_Stage_Block_Pvp(C_PvPBrief pvp)
    {
        this.PvpBrief = pvp;
        SceneMain.instance.DisposeServerPvpReflash();
    }

    /// <summary>
    /// Only note types 3, 4 and 5 are handled, and any other type is ignored. Types 3 and 4 find
    /// the boss by instance ID, checking MyBoss before the shared list, so MyBoss must be non-null
    /// even when it is not the target.
    /// </summary>
    public void Handle_Boss_Note(C_BossNote bossNote)
    {
        switch (bossNote.Type)
        {
            case 3:
                {
                    C_Boss boss = null;
                    if (this.BossListDetail.MyBoss.InstanceID == bossNote.InstanceID)
                    {
                        boss = this.BossListDetail.MyBoss;
                    }
                    else
                    {
                        for (int i = 0; i < this.BossListDetail.BossList.Count; i++)
                        {
                            C_Boss tmpBoss = this.BossListDetail.BossList[i];
                            if (tmpBoss.InstanceID == bossNote.InstanceID)
                            {
                                boss = tmpBoss;
                                break;
                            }
                        }
                    }
                    if (boss != null)
                    {
                        // HP is taken from the note, while damage is summed per player: an
                        // existing entry gains bossNote.Damage, and a new player gets a fresh
                        // entry. Example: an entry at 200 plus a note of 50 gives 250.
                        boss.CurHP = bossNote.RemainHP;
                        bool finded = false;
                        for (int j = 0; j < boss.DamageList.Count; j++)
                        {
                            C_Damage damage = boss.DamageList[j];
                            if (damage.PlayerID == bossNote.PlayerID)
                            {
                                damage.Damage += bossNote.Damage;
                                finded = true;
                                break;
                            }
                        }
                        if (!finded)
                        {
                            C_Damage damage = new C_Damage();
                            damage.PlayerID = bossNote.PlayerID;
                            damage.PlayerName = bossNote.PlayerName;
                            damage.Damage = bossNote.Damage;
                            boss.DamageList.Add(damage);
                        }
                        // Killer and KillTime are recorded only once the reported HP is zero or
                        // below; KillTime is the local clock plus a fixed 86400000.
                        if (boss.CurHP <= 0L)
                        {
                            boss.KillPlayerID = bossNote.PlayerID;
                            boss.KillPlayerName = bossNote.PlayerName;
                            boss.KillTime = GameTimeManager.instance.Local_MS + 86400000L;
                        }
                    }
                    break;
                }
            // Same lookup and damage merge as type 3, but the killer fields are written without
            // checking HP.
            case 4:
                {
                    C_Boss boss = null;
                    if (this.BossListDetail.MyBoss.InstanceID == bossNote.InstanceID)
                    {
                        boss = this.BossListDetail.MyBoss;
                    }
                    else
                    {
                        for (int i = 0; i < this.BossListDetail.BossList.Count; i++)
                        {
                            C_Boss tmpBoss = this.BossListDetail.BossList[i];
                            if (tmpBoss.InstanceID == bossNote.InstanceID)
                            {
                                boss = tmpBoss;
                                break;
                            }
                        }
                    }
                    if (boss != null)
                    {
                        boss.CurHP = bossNote.RemainHP;
                        bool finded = false;
                        for (int i = 0; i < boss.DamageList.Count; i++)
                        {
                            C_Damage damage = boss.DamageList[i];
                            if (damage.PlayerID == bossNote.PlayerID)
                            {
                                damage.Damage += bossNote.Damage;
                                finded = true;
                                break;
                            }
                        }
                        if (!finded)
                        {
                            C_Damage damage = new C_Damage();
                            damage.PlayerID = bossNote.PlayerID;
                            damage.PlayerName = bossNote.PlayerName;
                            damage.Damage = bossNote.Damage;
                            boss.DamageList.Add(damage);
                        }
                        boss.KillPlayerID = bossNote.PlayerID;
                        boss.KillPlayerName = bossNote.PlayerName;
                        boss.KillTime = GameTimeManager.instance.Local_MS + 86400000L;
                    }
                    break;
                }
            // Appends the note's boss to the shared list and refreshes the scene; types 3 and 4
            // trigger no refresh.
            case 5:
                {
                    this.BossListDetail.BossList.Add(bossNote.BossInfo);
                    SceneMain.instance.DisposeServerBossReflash();
                    break;
                }
        }
    }

    /// <summary>
    /// A rewarded MyBoss is not removed but marked with InstanceID -1, the sentinel that
    /// Handle_Boss_Attack also tests. A listed boss is removed by index. The scene is refreshed
    /// even when nothing matched.
    /// </summary>
    public void Handle_Boss_Reward(C_BossReward bossReward)
    {
        int instanceID = bossReward.InstanceID;
        if (this.BossListDetail.MyBoss.InstanceID == instanceID)
        {
            this.BossListDetail.MyBoss.InstanceID = -1;
        }
        else
        {
            int index = -1;
            for (int i = 0; i < this.BossListDetail.BossList.Count; i++)
            {
                C_Boss boss = this.BossListDetail.BossList[i];
                if (boss.InstanceID == instanceID)
                {
                    index = i;
                    break;
                }
            }
            if (index >= 0)
            {
                this.BossListDetail.BossList.RemoveAt(index);
            }
        }
        SceneMain.instance.DisposeServerBossReflash();
    }

    public void Handle_Item_Use(C_ItemUseResult result)
    {

    }

    /// <summary>
    /// An EvolutionBoss with InstanceID -1 means there is no replacement, so MyBoss is kept.
    /// </summary>
    public void Handle_Boss_Attack(C_BossAttackResult bossAttackResult)
    {
        if (bossAttackResult.EvolutionBoss.InstanceID != -1)
        {
            this.BossListDetail.MyBoss = bossAttackResult.EvolutionBoss;
            SceneMain.instance.DisposeServerBossReflash();
        }
    }

    /// <summary>
    /// The next brief replaces the old one, and its PvPContNum is then overwritten with the
    /// result's ContNum.
    /// </summary>
    public void Handle_Pvp_Attack_Complete(C_PvPAttackCompleteResult PvPAttackCompleteResult)
    {
        this.PvpBrief = PvPAttackCompleteResult.NextPvp;
        this.PvpBrief.PvPContNum = PvPAttackCompleteResult.ContNum;
        SceneMain.instance.DisposeServerPvpReflash();
    }

    /// <summary>
    /// Appends the stage ID without checking for duplicates.
    /// </summary>
    public void Handle_Stage_Explore_Reward(C_StageExploreReward reward)
    {
        this.PlayerInfo.Stages.RewardGottenList.Add(reward.StageID);
    }

    public void Handle_Stage_Update_Daily_Stage(C_DailyStageInfo info)
    {
        this.PlayerInfo.Stages.DailyStageInfo = info;
    }

    /// <summary>
    /// Only Winner 0 is processed; any other result returns without changes. The matching stage
    /// loses one attempt, and its NextAttackTime becomes the local clock plus 600000.
    /// </summary>
    public void Handle_Stage_Daily_Attack_Complete(C_DailyStageAttackCompleteResult result)
    {
        if (result.Winner != 0)
        {
            return;
        }
        List<C_DailyStage> dailyStageInfo = this.PlayerInfo.Stages.DailyStageInfo.DailyStageList;
        for (int i = 0; i < dailyStageInfo.Count; i++)
        {
            C_DailyStage stage = dailyStageInfo[i];
            if (stage.ActivityID == result.ActivityID)
            {
                stage.LeftNum--;
                stage.NextAttackTime = GameTimeManager.instance.Local_MS + 600000L;
                // The next difficulty opens only when the cleared difficulty equals the highest
                // opened one and that is below 4, so this path never raises it past 4. Example:
                // opened 2 and cleared 2 gives 3; cleared 1 keeps 2; opened 4 stays 4.
                if (stage.OpenedDifficulty < 4)
                {
                    if (result.Difficulty == stage.OpenedDifficulty)
                    {
                        stage.OpenedDifficulty++;
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Assigns the difficulty directly, without the cap of 4 applied in
    /// Handle_Stage_Daily_Attack_Complete.
    /// </summary>
    public void Handle_Stage_Daily_Difficluty_Change(int activityID, int difficulty)
    {
        C_DailyStageInfo dailyStageInfo = this.PlayerInfo.Stages.DailyStageInfo;
        for (int i = 0; i < dailyStageInfo.DailyStageList.Count; i++)
        {
            C_DailyStage stage = dailyStageInfo.DailyStageList[i];
            if (stage.ActivityID == activityID)
            {
                stage.OpenedDifficulty = difficulty;
                break;
            }
        }
    }

    /// <summary>
    /// Moves the first matching card from the inventory to CardsInMarket, then clears it from the
    /// formations the same way Handle_Card_Remove does, even if no card matched.
    /// </summary>
    public void Handle_Card_Market_Add(int cardInstId)
    {
        //remove card
        for (int i = 0; i < this.PlayerInfo.Cards.Cards.Count; i++)
        {
            C_Card card = this.PlayerInfo.Cards.Cards[i];
            if (card.InstanceID == cardInstId)
            {
                this.PlayerInfo.Cards.CardsInMarket.Add(card);
                this.PlayerInfo.Cards.Cards.RemoveAt(i);
                break;
            }
        }

        //remove from formation
        List<C_Formation> formations = this.PlayerInfo.Formations.Formations;
        for (int i = 0; i < formations.Count; i++)
        {
            C_Formation formation = formations[i];
            for (int j = 0; j < formation.SlotCards.Count; j++)
            {
                C_KeyPair pair = formation.SlotCards[j];
                if (cardInstId == (int)pair.Value)
                {
                    formation.SlotCards.RemoveAt(j);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// With recover true the card returns to the inventory; otherwise it is simply dropped.
    /// Formations are not restored in either case.
    /// </summary>
    public void Handle_Card_Market_Remove(int cardInstId, bool recover)
    {
        //remove card
        for (int i = 0; i < this.PlayerInfo.Cards.CardsInMarket.Count; i++)
        {
            C_Card card = this.PlayerInfo.Cards.CardsInMarket[i];
            if (card.InstanceID == cardInstId)
            {
                if (recover)
                {
                    this.PlayerInfo.Cards.Cards.Add(card);
                }
                this.PlayerInfo.Cards.CardsInMarket.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Removal goes through Handle_Card_Remove, so formations are cleaned too. The awake updates
    /// run afterwards, so an ID in both lists is no longer found.
    /// </summary>
    public void Handle_Card_One_Button_Awake_Result(List<int> removeCardInstIDList, List<IntIntProto> cardInstIDAwakeTimeList, int goldCost)
    {
        //remove card
        for (int i = 0; i < removeCardInstIDList.Count; i++)
        {
            this.Handle_Card_Remove(removeCardInstIDList[i]);
        }
        //update awake
        for (int i = 0; i < cardInstIDAwakeTimeList.Count; i++)
        {
            // intValue1 is the card instance ID and intValue2 the new awake count.
            int instanceId = cardInstIDAwakeTimeList[i].intValue1;
            int awakeTime = cardInstIDAwakeTimeList[i].intValue2;
            for (int j = 0; j < this.PlayerInfo.Cards.Cards.Count; j++)
            {
                C_Card card = this.PlayerInfo.Cards.Cards[j];
                if (card.InstanceID == instanceId)
                {
                    card.AwakeTime = awakeTime;
                    break;
                }
            }
        }
        //remove gold
        this.PlayerInfo.Gold -= goldCost;
        // Gold was reduced locally by goldCost rather than set from a server total, and the scene
        // is then notified of the result.
        SceneMain.instance.DisposeServerGoldChange(this.PlayerInfo.Gold);
    }

    /// <summary>
    /// For ACTIVITY_TYPE.Null stages, ContinueOptionType becomes 1 and the stages the server opened
    /// wait in NewOpenStageID until ReflashStageInfoByComplete applies them. Every other type sets
    /// 2 and leaves the pending list untouched.
    /// </summary>
    public void Handle_Stage_Complete(C_StageComplete result)
    {
        switch (this.PlayerInfo.StageState.StageType)
        {
            case ACTIVITY_TYPE.Null:
                {
                    this.ContinueOptionType = 1;

                    this.NewOpenStageID.Clear();
                    this.NewOpenStageID.AddRange(result.StageOpenIDs);
                    break;
                }
            default:
                {
                    this.ContinueOptionType = 2;
                    break;
                }
        }
        // Setting StageID to -1 is what makes IsPlayerInStage return false.
        this.PlayerInfo.StageState.StageID = -1;
    }

    /// <summary>
    /// Appends and notifies the scene; WorldBroadcast must already be set.
    /// </summary>
    public void Handle_Broadcast_Add(C_Broadcast broadcast)
    {
        this.WorldBroadcast.Broadcasts.Add(broadcast);
        SceneMain.instance.DisposeBroadcastAdd();
    }

    /// <summary>
    /// Iterates backwards so that every broadcast with this ID is removed without skipping the
    /// element that slides into a removed slot. No scene notification is sent.
    /// </summary>
    public void Handle_Broadcast_Remove(int broadcastId)
    {
        for (int i = this.WorldBroadcast.Broadcasts.Count - 1; i >= 0; i--)
        {
            if (this.WorldBroadcast.Broadcasts[i].BroadcastID == broadcastId)
            {
                this.WorldBroadcast.Broadcasts.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Items are queued in arrival order for later display; nothing is shown here apart from the
    /// log line.
    /// </summary>
    public void Handle_Achievement_Reach(C_AchievementReach achievementReach)
    {
        for (int i = 0; i < achievementReach.achievementItemList.Count; i++)
        {
            Debug.LogWarning("Enqueue achievement achievementReach.achievementItemList[i].title = " + achievementReach.achievementItemList[i].title);
            this.achievementReachedWaitingToShowQueue.Enqueue(achievementReach.achievementItemList[i]);
        }
    }
    #region Social

    /// <summary>
    /// Appends without checking whether the player is already listed.
    /// </summary>
    public void Handle_Scoial_Friend_Added(C_BriefPlayer player)
    {
        this.RelationInfo.friends.players.Add(player);
    }

    /// <summary>
    /// Flags the first friend with this ID as in game; unknown IDs are ignored.
    /// </summary>
    public void Handle_Social_Friend_Entered(int friendId)
    {
        for (int i = 0; i < this.RelationInfo.friends.players.Count; i++)
        {
            if (this.RelationInfo.friends.players[i].ID == friendId)
            {
                this.RelationInfo.friends.players[i].InGame = true;
                break;
            }
        }
    }

    /// <summary>
    /// Marks the friend as out of game and stamps LeaveTime with the local clock, not a server
    /// time.
    /// </summary>
    public void Handle_Social_Friend_Left(int friendId)
    {
        for (int i = 0; i < this.RelationInfo.friends.players.Count; i++)
        {
            if (this.RelationInfo.friends.players[i].ID == friendId)
            {
                this.RelationInfo.friends.players[i].InGame = false;
                this.RelationInfo.friends.players[i].LeaveTime = GameTimeManager.instance.Local_MS;
                break;
            }
        }
    }

    /// <summary>
    /// Comrades follow the same rules as friends, using RelationInfo.comrades.
    /// </summary>
    public void Handle_Social_Comrade_Entered(int comradeId)
    {
        for (int i = 0; i < this.RelationInfo.comrades.players.Count; i++)
        {
            if (this.RelationInfo.comrades.players[i].ID == comradeId)
            {
                this.RelationInfo.comrades.players[i].InGame = true;
                break;
            }
        }
    }

    public void Handle_Social_Comrade_Left(int comradeId)
    {
        for (int i = 0; i < this.RelationInfo.comrades.players.Count; i++)
        {
            if (this.RelationInfo.comrades.players[i].ID == comradeId)
            {
                this.RelationInfo.comrades.players[i].InGame = false;
                this.RelationInfo.comrades.players[i].LeaveTime = GameTimeManager.instance.Local_MS;
                break;
            }
        }
    }
    #endregion
    #region activity

    /// <summary>
    /// Replaces the whole event brief, including score, rank and reward progress.
    /// </summary>
    public void Handle_Event_Brief_Info(C_EventBriefInfo eventBriefInfo)
    {
        this.EventBriefInfo = eventBriefInfo;
    }

    /// <summary>
    /// Copies only the ID, type, status, end time and ScoreX fields, so Score, Rank and reward
    /// progress in the existing brief survive a status change.
    /// </summary>
    public void Handle_Event_Status_Change(C_EventBriefInfo eventBriefInfo)
    {
        this.EventBriefInfo.EventID = eventBriefInfo.EventID;
        this.EventBriefInfo.EventType = eventBriefInfo.EventType;
        this.EventBriefInfo.EventStatus = eventBriefInfo.EventStatus;
        this.EventBriefInfo.EventEndTime = eventBriefInfo.EventEndTime;
        this.EventBriefInfo.ScoreX = eventBriefInfo.ScoreX;
        this.EventBriefInfo.ScoreXEndTime = eventBriefInfo.ScoreXEndTime;
    }

    public void Handle_Event_Reward_Score(C_EventScoreReward reward)
    {
        this.EventBriefInfo.NextRewardScoreLeft = reward.NextRewardScoreLeft;
        this.EventBriefInfo.NextReward = reward.NextReward;
    }

    public void Handle_Event_Rank_Change(int rank)
    {
        this.EventBriefInfo.Rank = rank;
    }

    /// <summary>
    /// Reward progress is reduced by the score gained since the last update. Example: an old score
    /// of 1200 and a new one of 1500 turn a NextRewardScoreLeft of 500 into 200. The difference is
    /// cast to int before subtracting.
    /// </summary>
    public void Handle_Event_Score_Rank_Change(int rank, long score)
    {
        Int64 lastScore = this.EventBriefInfo.Score;
        int addedScore = (int)(score - lastScore);
        this.EventBriefInfo.NextRewardScoreLeft -= addedScore;
        this.EventBriefInfo.Rank = rank;
        this.EventBriefInfo.Score = score;
    }

    public void Handle_Event_OtherRank_Change(int rank)
    {
        this.EventBriefInfo.OtherRank = rank;
    }

    /// <summary>
    /// Both endless handlers store the same four values. The stage list is cleared and refilled, so
    /// the existing list object is kept; C_EndlessOption must already be set.
    /// </summary>
    public void Handle_Event_Endless_Difficulty_Level_Change(C_EndlessDifficultyLevelChange change)
    {
        this.C_EndlessOption.NewDiff = change.Difficulty;
        this.C_EndlessOption.NewLevel = change.Level;
        this.C_EndlessOption.StageList.Clear();
        this.C_EndlessOption.StageList.AddRange(change.StageList);
    }

    public void Handle_Event_Endless_Level_Down(C_EndlessDifficultyLevelChange change)
    {
        this.C_EndlessOption.NewDiff = change.Difficulty;
        this.C_EndlessOption.NewLevel = change.Level;
        this.C_EndlessOption.StageList.Clear();
        this.C_EndlessOption.StageList.AddRange(change.StageList);
    }

    /// <summary>
    /// Stores the received list reference and sets RefreshTime to the local clock plus 15000.
    /// </summary>
    public void Handle_Event_Hegemony_Opponent_List(C_HegemonyOpponentList opponentList)
    {
        this.C_HegemonyStatus.OpponentList = opponentList.List;
        this.C_HegemonyStatus.RefreshTime = GameTimeManager.instance.Local_MS + 15000L;
    }

    public void Handle_Event_Hegemony_Defend_Formation(int formationID)
    {
        this.C_HegemonyStatus.DefendFormationId = formationID;
    }

    /// <summary>
    /// Copies every level-dependent value from the level-up message.
    /// </summary>
    public void Handle_Event_Hegemony_LevelUp(C_HegemonyNobilityLevelUp levelup)
    {
        this.C_HegemonyStatus.Level = levelup.NewLevel;
        this.C_HegemonyStatus.LandGrowValue = levelup.NewLevelLandGrow;
        this.C_HegemonyStatus.TaxRate = levelup.NewLevelTaxRate;
        this.C_HegemonyStatus.NextLevelRequireLandNum = levelup.NextLevelRequireLandNum;
        this.C_HegemonyStatus.MaxTax = levelup.NewLevelMaxTax;
    }

    public void Handle_Event_Hegemony_Tax_change(int newTax)
    {
        this.C_HegemonyStatus.Tax = newTax;
    }

    public void Handle_Event_Hegemony_Land_change(int newLand)
    {
        this.C_HegemonyStatus.Land = newLand;
    }

    /// <summary>
    /// Both the tax value and the next collection time come from the server.
    /// </summary>
    public void Handle_Event_Hegemony_Get_Tax(int tax, long nextGetTaxTime)
    {
        this.C_HegemonyStatus.Tax = tax;
        this.C_HegemonyStatus.NextGetTaxTime = nextGetTaxTime;
    }

    public void Handle_Event_Hegemony_ProtectTime_Change(long protectTime)
    {
        this.C_HegemonyStatus.ProtectEndTime = protectTime;
    }

    #endregion
    /// <summary>
    /// Same as ConsumeDiamondReason with an empty reason.
    /// </summary>
    public bool ConsumeDiamond(int diamondNum)
    {
        return this.ConsumeDiamondReason(diamondNum, string.Empty);
    }

    /// <summary>
    /// Deducts only when the balance covers the amount, and reports whether it did. Example: with
    /// 50 diamonds, spending 50 succeeds and leaves 0, while 51 fails and leaves 50. No scene
    /// notification is sent.
    /// </summary>
    public bool ConsumeDiamondReason(int diamondNum, string reason)
    {
        if (diamondNum <= this.PlayerInfo.Diamond)
        {
            this.PlayerInfo.Diamond -= diamondNum;

            return true;
        }
        return false;
    }

    /// <summary>
    /// Each stat is the level base from MasterConfig plus EquipProperty plus the weapon ability
    /// bonus, so EquipProperty must already be computed. Luck has no level base.
    /// </summary>
    public void ReflashMasterBaseProperty()
    {
        MasterConfig.MASTER_INFO masterInfo = MasterConfig.MasterInfoDict[this.PlayerInfo.Lv];
        this.MasterProperty.ATK = masterInfo.ATK + this.EquipProperty.ATK + this.PlayerInfo.Weapons.WeaponAbility.Atk;
        this.MasterProperty.AGI = masterInfo.AGI + this.EquipProperty.AGI + this.PlayerInfo.Weapons.WeaponAbility.Agi;
        this.MasterProperty.DEF = masterInfo.DEF + this.EquipProperty.DEF + this.PlayerInfo.Weapons.WeaponAbility.Def;
        this.MasterProperty.MIG = masterInfo.MIG + this.EquipProperty.MIG + this.PlayerInfo.Weapons.WeaponAbility.Mig;
        this.MasterProperty.HPCOM = masterInfo.COM + this.EquipProperty.HPCOM + this.PlayerInfo.Weapons.WeaponAbility.Com;
        this.MasterProperty.LUCK = this.EquipProperty.LUCK + this.PlayerInfo.Weapons.WeaponAbility.Luk;
    }

    /// <summary>
    /// Rebuilds the totals from scratch on each call: they are zeroed, summed over equipped weapons
    /// only, and then MasterProperty is recomputed so it sees the new totals.
    /// </summary>
    public void ReflashEquipProperty()
    {
        this.EquipProperty.ATK = 0;
        this.EquipProperty.AGI = 0;
        this.EquipProperty.DEF = 0;
        this.EquipProperty.MIG = 0;
        this.EquipProperty.HPCOM = 0;
        this.EquipProperty.LUCK = 0;
        for (int i = 0; i < this.PlayerInfo.Weapons.Weapons.Count; i++)
        {
            C_Weapon weapon = this.PlayerInfo.Weapons.Weapons[i];
            if (weapon.Equipped)
            {
                EquipConfig.EQUIP equipInfo = EquipConfig.EquipDict[weapon.ItemID];
                // Five stats come from DataProcessing using the config entry and the weapon, while
                // luck is added straight from the config.
                this.EquipProperty.ATK += DataProcessing.CalculateEquipATKNaked(equipInfo, weapon);
                this.EquipProperty.AGI += DataProcessing.CalculateEquipAGINaked(equipInfo, weapon);
                this.EquipProperty.DEF += DataProcessing.CalculateEquipDEFNaked(equipInfo, weapon);
                this.EquipProperty.MIG += DataProcessing.CalculateEquipMIGNaked(equipInfo, weapon);
                this.EquipProperty.HPCOM += DataProcessing.CalculateEquipCOMNaked(equipInfo, weapon);
                this.EquipProperty.LUCK += equipInfo.LUCK;
            }
        }
        this.ReflashMasterBaseProperty();
    }

    /// <summary>
    /// Updates the stored HP of the first entry whose ID matches; unknown IDs are ignored.
    /// </summary>
    public void ReflashStageHeroBlood(int instanceID, long hp)
    {
        C_StageStateBrief stage = this.PlayerInfo.StageState;
        for (int i = 0; i < stage.CurHps.Count; i++)
        {
            C_KeyPair pair = stage.CurHps[i];
            if (pair.ID == instanceID)
            {
                pair.Value = hp;
                break;
            }
        }
    }

    /// <summary>
    /// Adds experience without checking for a level-up; level changes arrive through
    /// ReflashMasterLevelExpChange or Handle_Human_Level_Experience_Change.
    /// </summary>
    public void GainMasterExp(int exp)
    {
        this.PlayerInfo.Exp += exp;
        SceneMain.instance.DisposeServerLevelChange(this.PlayerInfo.Exp);
    }

    /// <summary>
    /// Same checks as Handle_Human_Level_Experience_Change, but it also passes the new level to
    /// TDGAAccount.TheTDGAAcount.SetLevel.
    /// </summary>
    public void ReflashMasterLevelExpChange(C_MasterLevelUp data)
    {
        if (this.PlayerInfo.Lv != data.NewLevel)
        {
            this.PlayerInfo.Lv = data.NewLevel;
            this.ReflashMasterBaseProperty();
            SceneMain.instance.DisposeServerLevelChange(this.PlayerInfo.Lv);
            TDGAAccount.TheTDGAAcount.SetLevel(data.NewLevel);
        }

        if (this.PlayerInfo.Exp != data.NewExp)
        {
            this.PlayerInfo.Exp = data.NewExp;
            SceneMain.instance.DisposeServerLevelChange(this.PlayerInfo.Exp);
        }
    }

    public bool ConsumeEnergy()
    {
        return this.ConsumeEnergy(1);
    }

    /// <summary>
    /// Spends energy only when enough is left. If energy was full, the regeneration timer starts
    /// now, because Dispose_PlayerInfo counts intervals from LastEnergyUseTime and would otherwise
    /// credit time spent at full. Example: a full 10 minus 3 stamps the time and leaves 7.
    /// </summary>
    public bool ConsumeEnergy(int num)
    {
        if (this.PlayerInfo.Energy >= num)
        {
            if (this.PlayerInfo.Energy == GameDefine.FULL_ENERGY)
            {
                this.PlayerInfo.LastEnergyUseTime = GameTimeManager.instance.Local_MS;
            }
            this.PlayerInfo.Energy -= num;
            Debug.Log(this.PlayerInfo.Energy);
            SceneMain.instance.DisposeServerEnergyChange(this.PlayerInfo.Energy);
            return true;
        }
        return false;
    }

    public void RecoverEnergy()
    {
        this.RecoverEnergy(1);
    }

    /// <summary>
    /// Adds energy and clamps it at FULL_ENERGY; the timer is not touched.
    /// </summary>
    public void RecoverEnergy(int num)
    {
        this.PlayerInfo.Energy += num;
        if (this.PlayerInfo.Energy > GameDefine.FULL_ENERGY)
        {
            this.PlayerInfo.Energy = GameDefine.FULL_ENERGY;
        }
        SceneMain.instance.DisposeServerEnergyChange(this.PlayerInfo.Energy);
    }

    public void RecoverFullEnergy()
    {
        this.PlayerInfo.Energy = GameDefine.FULL_ENERGY;
        SceneMain.instance.DisposeServerEnergyChange(this.PlayerInfo.Energy);
    }

    public bool ConsumeStamina()
    {
        return this.ConsumeStamina(1);
    }

    /// <summary>
    /// Applies the same rules as ConsumeEnergy to stamina, including starting the timer when
    /// spending from full.
    /// </summary>
    public bool ConsumeStamina(int num)
    {
        if (this.PlayerInfo.Stamina >= num)
        {
            if (this.PlayerInfo.Stamina == GameDefine.FULL_STAMINA)
            {
                this.PlayerInfo.LastStaminaUseTime = GameTimeManager.instance.Local_MS;
            }
            this.PlayerInfo.Stamina -= num;
            SceneMain.instance.DisposeServerStaminaChange(this.PlayerInfo.Stamina);
            return true;
        }
        return false;
    }

    public void RecoverStamina()
    {
        this.RecoverStamina(1);
    }

    /// <summary>
    /// Adds stamina and clamps it at FULL_STAMINA; the timer is not touched.
    /// </summary>
    public void RecoverStamina(int num)
    {
        this.PlayerInfo.Stamina += num;
        if (this.PlayerInfo.Stamina > GameDefine.FULL_STAMINA)
        {
            this.PlayerInfo.Stamina = GameDefine.FULL_STAMINA;
        }
        SceneMain.instance.DisposeServerStaminaChange(this.PlayerInfo.Stamina);
    }

    public void RecoverFullStamina()
    {
        this.PlayerInfo.Stamina = GameDefine.FULL_STAMINA;
        SceneMain.instance.DisposeServerStaminaChange(this.PlayerInfo.Stamina);
    }

    /// <summary>
    /// Counts one more exploration of LastEnterStageID, adding the key with 1 on the first
    /// completion. This runs before LastEnterStageID moves, so the count goes to the stage just
    /// played.
    /// </summary>
    public void ReflashStageInfoByComplete()
    {
        if (this.PlayerInfo.Stages.SmallStageExploreNum.ContainsKey(this.LastEnterStageID))
        {
            this.PlayerInfo.Stages.SmallStageExploreNum[this.LastEnterStageID]++;
        }
        else
        {
            this.PlayerInfo.Stages.SmallStageExploreNum.Add(this.LastEnterStageID, 1);
        }
        // When Handle_Stage_Complete left new stages pending, the first becomes LastEnterStageID
        // and all are appended to OpenedStageList. The pending list is then emptied, so a second
        // call opens nothing twice.
        if (this.NewOpenStageID.Count > 0)
        {
            this.LastEnterStageID = this.NewOpenStageID[0];
            this.PlayerInfo.Stages.OpenedStageList.AddRange(this.NewOpenStageID);
            this.NewOpenStageID.Clear();
        }
    }

    /// <summary>
    /// Only BattleResult 0 changes anything. The boss is retired as in Handle_Boss_Reward, with
    /// MyBoss marked by the -1 sentinel and a listed boss removed, and the scene is refreshed.
    /// </summary>
    public void DisposeBossAttackFinish(C_BossAttackResult result)
    {
        if (result.BattleResult == 0)
        {
            if (this.BossListDetail.MyBoss.InstanceID == result.BossInstID)
            {
                this.BossListDetail.MyBoss.InstanceID = -1;
            }
            else
            {
                for (int i = 0; i < this.BossListDetail.BossList.Count; i++)
                {
                    C_Boss boss = this.BossListDetail.BossList[i];
                    if (boss.InstanceID == result.BossInstID)
                    {
                        this.BossListDetail.BossList.RemoveAt(i);
                        break;
                    }
                }
            }
            SceneMain.instance.DisposeServerBossReflash();
        }
    }

    /// <summary>
    /// Drops bosses from the shared list: defeated ones the player did no damage to, and living
    /// ones whose LeaveTime has passed. Defeated bosses the player damaged stay, and MyBoss is not
    /// checked.
    /// </summary>
    public void ClearOverdueBoss()
    {
        List<int> removeIndex = new List<int>();
        int myPlayerId = this.PlayerInfo.ID;
        long currentTime = GameTimeManager.instance.Local_MS;
        for (int i = 0; i < this.BossListDetail.BossList.Count; i++)
        {
            C_Boss boss = this.BossListDetail.BossList[i];
            if (boss.CurHP <= 0)
            {
                bool hasDamage = false;
                for (int d = 0; d < boss.DamageList.Count; d++)
                {
                    C_Damage damage = boss.DamageList[d];
                    if (damage.PlayerID == myPlayerId)
                    {
                        hasDamage = true;
                        break;
                    }
                }
                if (!hasDamage)
                {
                    removeIndex.Add(i);
                }
            }
            else if (boss.LeaveTime < currentTime)
            {
                removeIndex.Add(i);
            }
        }
        // Indices are collected in ascending order and removed from the end, so each RemoveAt
        // leaves the remaining indices valid. Example: [1, 3] removes 3 and then 1.
        for (int i = removeIndex.Count - 1; i >= 0; i--)
        {
            this.BossListDetail.BossList.RemoveAt(removeIndex[i]);
        }
        // The scene refresh and the server message go out only when something was removed.
        if (removeIndex.Count > 0)
        {
            SceneMain.instance.DisposeServerBossReflash();
            NetSender.instance.SEND_BOSS_CLEAR_USELESS();
        }
    }

    /// <summary>
    /// Replaces the shared instance with a fresh one; the current object keeps its data.
    /// </summary>
    public void Reset()
    {
        sInstance = new GameData();
    }

    public C_PlayerInfo PlayerInfo;
    public C_PlayerExtraInfo PlayerExtraInfo;
    /// <summary>
    /// Final stats: the level base plus EquipProperty plus the weapon ability bonuses, rebuilt by
    /// ReflashMasterBaseProperty.
    /// </summary>
    public PROPERTY_VALUE MasterProperty;
    /// <summary>
    /// Totals over equipped weapons, rebuilt by ReflashEquipProperty; null until Dipose_GameData
    /// runs.
    /// </summary>
    public PROPERTY_VALUE EquipProperty;

    public STAGE_TYPE EnterStageType;
    public int StageBattleType;
    /// <summary>
    /// The stage whose exploration count ReflashStageInfoByComplete increments; moved to the first
    /// newly opened stage.
    /// </summary>
    public int LastEnterStageID;
    /// <summary>
    /// Stage IDs opened by the last completed story stage, waiting for ReflashStageInfoByComplete.
    /// </summary>
    public List<int> NewOpenStageID;

    //daliy stage
    public C_DailyStageAttackResult DailyAttackResult;

    //Relation
    public C_Relation RelationInfo;
    public C_MailNum MailNumInfo;
    public int InvitationNumInfo;

    public C_EventBriefInfo EventBriefInfo;
    public C_EndlessStageOption C_EndlessOption;
    public C_ScuffleStageOption C_ScuffleOption;
    public C_TreasureStageOption C_TreasureOption;
    public C_HegemonyEventStatus C_HegemonyStatus;
    public C_HegemonyOpponent HegemonyOpponent;
    public C_PvPAttackResult HegemonyResult;

    /// <summary>
    /// Both start at -1 and are not written anywhere in this class.
    /// </summary>
    public int lastEndlessOptionNewDifficulty = -1;
    public int lastEndlessOptionNewLevel = -1;

    //boss
    public C_BossListDetail BossListDetail;

    //pvp
    public C_PvPBrief PvpBrief;

    public C_WorldNotice WorldNotice;
    public C_SeasonNotice SeasonNotice;
    public bool SeasonBegin;

    public C_WorldBroadcast WorldBroadcast;

    /// <summary>
    /// 1 after a completed ACTIVITY_TYPE.Null stage and 2 after any other, as set in
    /// Handle_Stage_Complete.
    /// </summary>
    public int ContinueOptionType;

    public bool everTriggeredNoticePopUp = false;

    public int currentNoticeId;

    public int AchievementAlertNum = 0;

    public C_TLA_Status tlaStatus;

    /// <summary>
    /// Filled by Handle_Achievement_Reach; the second queue is not touched in this class.
    /// </summary>
    public Queue<C_AchievementItem> achievementReachedWaitingToShowQueue = new Queue<C_AchievementItem>();
    public Queue<C_AchievementItem> achievementReachedAlreadyShowingQueue = new Queue<C_AchievementItem>();

    /// <summary>
    /// Both caches start at -1 and are not written in this class.
    /// </summary>
    public int mainMenuBattlePowerCache = -1;
    public int recentUIBattlePowerCache = -1;

    public bool showFBShare = true;
}
