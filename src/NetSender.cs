/*
 * Turns each client-side game action into a numbered protocol message and passes it to
 * Client.Instance.Send. Each public SEND_ or Send_ method chooses the ProtoID and the payload. The
 * private Build_ helpers fill a proto object, sometimes through a ClientClass.C2S_Build_ factory,
 * and serialize it with Client.Instance.SerializeMsg under that id. Requests that carry no data
 * skip serialization and wrap an empty MemoryStream, so only the id is sent. A few generic shapes
 * (single int, two ints, int list, bool, string, id plus long) are reused under many ids, so the
 * id alone tells the receiver how to read the value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using lanmetia;
using ProjectL;
using UnityEngine;
using ProjectL.Network;
using LitJson;

/// <summary>
/// Stateless apart from its singleton, so its methods can be called in any order. Each call builds
/// and sends exactly one message and returns without waiting for a reply.
/// </summary>
public class NetSender
{
    /// <summary>
    /// Holds the single shared sender. It stays null until the first read of instance.
    /// </summary>
    private static NetSender sInstance;

    /// <summary>
    /// Private, so code outside the class can only reach the sender through the instance property.
    /// </summary>
    private NetSender()
    {
        
    }

    /// <summary>
    /// Creates the sender on the first read and returns that same object on every later read.
    /// </summary>
    public static NetSender instance
    {
        get
        {
            // The null check is the only thing that keeps a second NetSender from being created.
            // Removing it would build a fresh, equivalent object on every access.
            if (sInstance == null)
            {
                sInstance = new NetSender();
            }

            return sInstance;
        }
    }

    /// <summary>
    /// Every argument is forwarded unchanged into a LoginProto sent under C2S_LOGIN. extraStr ends
    /// up in the generic stringValue1 field, not in a named field.
    /// </summary>
    public void SEND_LOGIN(string sessionID, string userID, string userType, 
                           int serverID, int thirdPartyID,
                           string extraStr)
    {
        // Build_LoignProto is the helper's name as declared. Renaming one side without the other
        // breaks compilation.
        Client.Instance.Send(Build_LoignProto(sessionID, userID, userType, serverID, thirdPartyID, extraStr));
    }

    public void SEND_CREATECHAR(string name, bool isMale)
    {
        Client.Instance.Send(Build_CreateCharProto(name, isMale));
    }

    /// <summary>
    /// Uses the raw literal 15 as the message id instead of a ProtoID member. Renumbering ProtoID
    /// will not update this message.
    /// </summary>
    public void SEND_SERVER_TEST(int key)
    {
        // key travels as the single value of an IntValueProto.
        Client.Instance.Send(Build_IntValueProto(15, key));
    }

    /// <summary>
    /// Like SEND_SERVER_TEST, this passes a raw literal id, here 30, and wraps the flag in a
    /// BoolValueProto.
    /// </summary>
    public void SEND_ISADULT(bool isADULT)
    {
        Client.Instance.Send(Build_BoolValueProto(30, isADULT));
    }

    public void SEND_ORDER_CREATE(int itemID, int num)
    {
        // The third-party id comes from GameDefine.THIRD_PARTY_ID, not from the caller. All orders
        // built here carry that constant, whatever platform the caller is on.
        Client.Instance.Send(Build_OrderCreateProto(itemID, num, GameDefine.THIRD_PARTY_ID));
    }

    /// <summary>
    /// All nine values are strings, including Amount, and they are forwarded without parsing or
    /// checks.
    /// </summary>
    public void SEND_YYB_PAY_M(
        string OpenID, string AccessToken, string PayToken, string Pf, string PfKey,
        string Amount, string ZoneID, string Platform, string OrderNo)
    {
        // Build_YYBPayM renames some fields on the way: AccessToken becomes openkey and Amount
        // becomes amt.
        Client.Instance.Send(
            Build_YYBPayM(
                OpenID, AccessToken, PayToken, Pf, PfKey, 
                Amount, ZoneID, Platform, OrderNo));
    }

    /// <summary>
    /// friendOpenIDs is appended into the proto's repeated field. Pass an empty list, not null,
    /// when there are no friends to report.
    /// </summary>
    public void SEND_YYB_LOGIN_INFO(
        string OpenID, string AccessToken, string PayToken, string Pf, string PfKey, 
        string ZoneID, List<string> friendOpenIDs, string Platform)
    {
        Client.Instance.Send(
            Build_YYBLoginInfo(OpenID, AccessToken, PayToken, Pf, PfKey, ZoneID, friendOpenIDs, Platform));
    }

    public void SEND_RECEIPT_VALIDATING(int type, string receipt, string signature, string key)
    {
        // The caller's key string is stored in the publicKey_base64 field. No encoding is done
        // here.
        Client.Instance.Send(Build_ReceiptValidating(type, receipt, signature, key));
    }

    public void SEND_GUIDE_DONE(int guideID)
    {
        // The guide id is sent as a single int under C2S_PLAYER_GUIDE_DONE.
        Client.Instance.Send(Build_IntValueProto((int)ProtoID.C2S_PLAYER_GUIDE_DONE, guideID));
    }

	public void SEND_CARD_CHANGE_FORMATION_REQUEST(C_Formation formation)
	{
		// The C_Formation is turned into its proto by ClientClass, so the field mapping is not
		// done in this class.
		Client.Instance.Send(Build_CardChangeFormationRequestProto(formation));        
	}

    public void SEND_CARD_ONE_BUTTON_AWAKE()
    {
        // An empty MemoryStream is the body for messages that have no payload. The server acts on
        // the id alone.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_CARD_ONE_BUTTON_CARD_AWAKE_REQUEST, new MemoryStream())); 
    }



    /// <summary>
    /// The stage request always goes out with isBigStage set to true. See Build_EnterStageProto.
    /// </summary>
    public void SEND_STAGE_ENTER(int stageID, int formationID)
    {
        Client.Instance.Send(Build_EnterStageProto(stageID, formationID));        
    }

    public void SEND_STAGE_CONTINUE()
    {
        // Sent with no body. The server must already know which stage is being continued.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_STAGE_CONTINUE_REQUEST, new MemoryStream())); 
    }

    public void SEND_STAGE_LEAVE(int stageID)
    {
        // Only the stage id is sent, inside a StageLeaveProto.
        Client.Instance.Send(Build_LeaveStage(stageID));
    }

    public void SEND_STAGE_REVIVE(bool isRevive)
    {
        // true and false both use the same revive id. The flag alone separates accepting a revive
        // from declining it.
        Client.Instance.Send(Build_BoolValueProto((int)ProtoID.C2S_STAGE_REVIVE_REQUEST, isRevive));
    }



    /// <summary>
    /// ClientClass converts the request object into its proto, which is sent under
    /// C2S_STAGE_BATTLE_REQUEST.
    /// </summary>
    public void SEND_PVE_BATTLE_REQUEST(C_PveBattleRequest request)
    {
        Client.Instance.Send(Build_PveBattleRequest(request));
    }

    public void SEND_STAGE_BATTLE_AUTO(int stageID,int blockIndex)
    {
        // Writes both arguments to the Unity console on every call. It runs before the send, so
        // the log also appears when sending fails.
        Debug.Log("SEND_STAGE_BATTLE_AUTO  "+stageID+"  "+blockIndex);
        // Order matters: stageID goes into intValue1 and blockIndex into intValue2. Swapping the
        // arguments changes what the server reads.
        Client.Instance.Send(Build_IntIntProto((int)ProtoID.C2S_STAGE_GET_BATTLE_AUTO_REWARD, stageID, blockIndex));
    }

    public void SEND_STAGE_COMPLETE()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_STAGE_COMPLETE_REQUEST, new MemoryStream())); 
    }

    public void SEND_STAGE_EXPLORE_REWARD(int stageID)
    {
        Client.Instance.Send(Build_IntValueProto((int)ProtoID.C2S_STAGE_EXPLORE_REWARD_REQUEST, stageID));
    }



    public void SEND_STAGE_DAILY_ATTACK(int activityID, int difficulty, int formationID, 
                                        int attackType, int useItemID)
    {
        // All five ints are copied field by field into DailyStageAttackRequestProto by the builder
        // below.
        Client.Instance.Send(Build_DailyStageAttackRequest(activityID, difficulty, formationID,
                                                           attackType, useItemID));
    }

    public void SEND_STAGE_DAILY_ATTACK_COMPLETE(C_DailyStageAttackCompleteRequest request)
    {
        // The completion payload is built by ClientClass and sent under
        // C2S_STAGE_DAILY_ATTACK_COMPLETE_REQUEST.
        Client.Instance.Send(Build_DailyStageAttackCompleteRequest(request));
    }

    //捕获活动 活动 难度 捕获方式（逐一/一键）
    public void SEND_STAGE_DAILY_ATTACK_CATCH(int activityID, int difficulty, int type)
    {
        // The receiver reads the list by position. For example, activity 3, difficulty 2, type 1
        // sends the values [3, 2, 1], and adding items in another order would shift their meaning.
        List<int> dailyList = new List<int>();
        dailyList.Add(activityID);
        dailyList.Add(difficulty);
        dailyList.Add(type);
        // Uses the generic int-list shape, so nothing but the position of each value identifies
        // it.
        Client.Instance.Send(Build_IntValuesProto((int)ProtoID.C2S_STAGE_DAILY_ATTACK_CATCH, dailyList));
    }

    public void SEND_CATCH_CARD(int catchType)
    {
        // The catch type is sent as a single int under C2S_STAGE_BATTLE_CARD_DROP_REQUEST.
        Client.Instance.Send(Build_CatchDropCard(catchType));
    }






    public void SEND_CARD_AWAKE(int cardID, int foodID)
    {
        // foodID becomes the proto's materialInstId and cardID becomes cardInstId.
        Client.Instance.Send(Build_CardAwakeRequest(cardID, foodID));
    }

    public void SEND_CARD_STRENGTHEN(int cardID, int Type, int num)
    {
        // Type and num are forwarded as strengthenType and strengthenNum.
        Client.Instance.Send(Build_CardStrengthenRequest(cardID, Type, num));
    }

    public void SEND_CARD_SOLD(List<int> soldList)
    {
        // The whole list of card instance ids goes through ClientClass in one request.
        Client.Instance.Send(Build_CardSoldRequest(soldList));
    }



    public void SEND_STORE_CARD_LIST()
    {
        // The card list and item list requests below have no body. Each one differs only in its
        // id.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_STORE_CARD_LIST, new MemoryStream()));
    }

    public void SEND_STORE_ITEM_LIST()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_STORE_ITEM_LIST, new MemoryStream()));
    }

    public void SEND_STORE_BUY(int productType, int productId, bool isMultiBuy)
    {
        // The isMultiBuy flag is passed straight through to StoreBuyRequestProto.
        Client.Instance.Send(Build_StoreBuyRequest(productType, productId, isMultiBuy));
    }

    public void SEND_STORE_EXCHANGE(int itemID, int num)
    {
        // itemID goes into intValue1 and num into intValue2, under C2S_STORE_ITEM_EXCHANGE.
        Client.Instance.Send(Build_IntIntProto((int)ProtoID.C2S_STORE_ITEM_EXCHANGE, itemID, num));
    }

    public void SEND_STORE_MYSTERY_INFO()
    {
        // Asks for the mystery store state with an empty body.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_STORE_MYSTERY_INFO, new MemoryStream()));
    }

    public void SEND_STORE_MYSTERY_BUY(int targetID)
    {
        // The target id is the only payload of the mystery buy.
        Client.Instance.Send(Build_IntValueProto((int)ProtoID.C2S_STORE_MYSTERY_BUY, targetID));
    }

    public void SEND_STORE_MYSTRY_REFRESH()
    {
        // Sent with no body. The server decides what the refresh changes.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_STORE_MYSTERY_REFRESH, new MemoryStream()));
    }





    public void SEND_WEAPON_EQUIP(int weaponID)
    {
        // Equip and unequip use the same single-int shape. They differ only in message id.
        Client.Instance.Send(Build_IntValueProto((int)ProtoID.C2S_WEAPON_EQUIP, weaponID));
    }

    public void SEND_WEAPON_UNEQUIP(int weaponID)
    {
        Client.Instance.Send(Build_IntValueProto((int)ProtoID.C2S_WEAPON_UNEQUIP, weaponID));
    }

    public void SEND_WEAPON_STRENGTHEN(int equipID, int levelupTime)
    {
        // ClientClass builds the strengthen proto from the equip id and levelupTime.
        Client.Instance.Send(Build_WeaponStrengthenRequest(equipID, levelupTime));
    }

    public void SEND_ITEM_USE(ITEM_ID itemID)
    {
        // With no hero given, 0 fills the second int. A receiver that treats 0 as "no hero" relies
        // on this default.
        Client.Instance.Send(Build_IntIntProto((int)ProtoID.C2S_ITEM_USE, (int)itemID, 0));
    }

    public void SEND_ITEM_USE(ITEM_ID itemID, int heroInstanceID)
    {
        // The item id enum is cast to int for intValue1, and the hero instance id becomes
        // intValue2.
        Client.Instance.Send(Build_IntIntProto((int)ProtoID.C2S_ITEM_USE, (int)itemID, heroInstanceID));
    }

    // event
    public void SEND_EVENT_RANK_LIST_FRIEND()
    {
        // The friend and top rank-list requests below all have empty bodies. The id alone selects
        // which board is returned.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_FRIEND_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_RANK_LIST_TOP()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_TOP_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_ENDLESS_DIFFICULTY_RANK_LIST_FRIEND()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_ENDLESS_DIFFICULTY_FRIEND_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_ENDLESS_DIFFICULTY_RANK_LIST_TOP()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_ENDLESS_DIFFICULTY_TOP_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_ENDLESS_LEVEL_DOWN()
    {
        // Sent with no body under C2S_EVENT_ENDLESS_DOWN.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_ENDLESS_DOWN, new MemoryStream()));
    }

    public void SEND_EVENT_SCUFFLE_CONTWIN_RANK_LIST_FRIEND()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_SCUFFLE_CONTWIN_FRIEND_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_SCUFFLE_CONTWIN_RANK_LIST_TOP()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_SCUFFLE_CONTWIN_TOP_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_HEGEMONY_ATTACK(int battleType, int attackType, int playerID, int formationID, int useItemID)
    {
        // Builds the same PvPAttackRequestProto as SEND_PVP_ATTACK. Only the message id makes it a
        // hegemony attack.
        Client.Instance.Send(Build_EventHegemonyAttack(battleType, attackType, playerID, formationID, useItemID));
    }

    public void SEND_EVENT_HEGEMONY_ATTACK_COMPLETE(C_PvPAttackCompleteRequest request)
    {
        // Reuses the PvP completion proto under the hegemony completion id.
        Client.Instance.Send(Build_EventHegemonyAttackComplete(request));
    }

    public void SEND_EVENT_HEGEMONY_KINGDOM_RANK_LIST_FRIEND()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_HEGEMONY_KINGDOM_FRIEND_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_HEGEMONY_KINGDOM_RANK_LIST_TOP()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_HEGEMONY_KINGDOM_TOP_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_HEGEMONY_GET_TAX(int type)
    {
        // type is sent as a single int.
        Client.Instance.Send(Build_IntValueProto((int)ProtoID.C2S_EVENT_HEGEMONY_GET_TAX, type));
    }

    public void SEND_EVENT_HEGEMONY_REFRESH_NEIBOURS()
    {
        // Empty body. The server picks the new neighbours.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_HEGEMONY_REFRESH_NEIBOURS, new MemoryStream()));
    }


    public void SEND_EVENT_HEGEMONY_GET_HISTORY()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_HEGEMONY_GET_HISTORY, new MemoryStream()));
    }


    public void SEND_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION(int formationID)
    {
        // The defending formation id is the only payload.
        Client.Instance.Send(Build_IntValueProto((int)ProtoID.C2S_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION, formationID));
    }

    public void SEND_EVENT_TREASURE_TREASURE_RANK_LIST_FRIEND()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_TREASURE_FRIEND_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_TREASURE_TREASURE_RANK_LIST_TOP()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_TREASURE_TOP_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_TREASURE_REFRESH_LIST()
    {
        // Asks for a new treasure list with an empty body.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_TREASURE_REFRESH_TREASURE_LIST, new MemoryStream()));
    }


    public void SEND_EVENT_RAIDBOSS_KILL_RANK_LIST_FRIEND()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_RAID_BOSS_KILL_FRIEND_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_RAIDBOSS_KILL_RANK_LIST_TOP()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_RAID_BOSS_KILL_TOP_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST_FRIEND()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_RAID_PVP_MAX_CONTWIN_FRIEND_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST_TOP()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_RAID_PVP_MAX_CONTWIN_TOP_RANK_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_STAGE_LIST()
    {
        // Fetches the event stage list without parameters.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_STAGE_LIST, new MemoryStream()));
    }

    public void SEND_EVENT_STAGE_ENTER(int stageIndex, int formationID)
    {
        // stageIndex becomes eventStageIndex in EventEnterStageProto, which is different from the
        // plain stage-enter proto.
        Client.Instance.Send(Build_EventEnterStage(stageIndex, formationID));
    }

    public void SEND_EVENT_GET_SCORE_REWARD()
    {
        // Empty body. The server works out which score reward applies.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_EVENT_GET_SCORE_REWARD, new MemoryStream()));
    }


	public void SEND_SOCIAL_FRIEND_RECOMMEND_LIST()
	{
		// Recommendation lists need no input, so the body is empty.
		Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_SOCIAL_FRIEND_RECOMMEND_LIST, new MemoryStream()));
	}

    public void SEND_SOCIAL_FRIEND_DETAIL(int targetId)
    {
        // Uses C2S_SOCIAL_PLAYERINFO_FULL, so this fetches a player's full info by id under a
        // generic player-info message.
        Client.Instance.Send(Build_SocialFriendDetail(targetId));
    }

	public void SEND_SOCIAL_FRIEND_REMOVE(int friendId)
	{
		Client.Instance.Send(Build_SocialFriendRemove(friendId));
	}

	public void SEND_SOCIAL_FRIEND_SEND_REQ(int decideId)
	{
		// This int overload sends the id as text, so both overloads produce the same string
		// message.
		Client.Instance.Send(Build_SocialFriendSendReq(decideId));
	}

	public void SEND_SOCIAL_FRIEND_SEND_REQ(string inputIdOrName)
	{
		// Passes the raw input, which may be an id or a name. The server decides which it is.
		Client.Instance.Send(Build_SocialFriendSendReq(inputIdOrName));
	}

	public void SEND_SOCIAL_FRIEND_ACCEPT(int requestId)
	{
		// Accept and reject each send the request id as a single int under their own ids.
		Client.Instance.Send(Build_SocialFriendAccept(requestId));
	}

	public void SEND_SOCIAL_FRIEND_REJECT(int requestId)
	{
		Client.Instance.Send(Build_SocialFriendReject(requestId));
	}

	public void SEND_SOCIAL_FRIEND_REJECT_ALL()
	{
		// Empty body. It applies to every pending friend request.
		Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_SOCIAL_FRIEND_REJECT_ALL, new MemoryStream()));
	}




	public void SEND_SOCIAL_COMRADE_EVENT_INFOS()
	{
		// Fetches comrade event infos with no parameters.
		Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_SOCIAL_COMRADE_EVENT_INFOS, new MemoryStream()));
	}

    public void SEND_SOCIAL_COMRADE_RECOMMEND_LIST()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_SOCIAL_COMRADE_RECOMMEND_LIST, new MemoryStream()));
    }

    public void SEND_SOCIAL_COMRADE_REMOVE(int comradeId)
    {
        // The comrade methods mirror the friend methods but use the comrade message ids.
        Client.Instance.Send(Build_SocialComradeRemove(comradeId));
    }

    public void SEND_SOCIAL_COMRADE_SEND_REQ(int decideId)
    {
        // Like the friend version, the int is sent as a decimal string.
        Client.Instance.Send(Build_SocialComradeSendReq(decideId));
    }

    public void SEND_SOCIAL_COMRADE_SEND_REQ(string inputIdOrName)
    {
        // The comrade search string is forwarded unchanged.
        Client.Instance.Send(Build_SocialComradeSendReq(inputIdOrName));
    }

    public void SEND_SOCIAL_COMRADE_ACCEPT(int requestId)
    {
        Client.Instance.Send(Build_SocialComradeAccept(requestId));
    }

    public void SEND_SOCIAL_COMRADE_REJECT(int requestId)
    {
        Client.Instance.Send(Build_SocialComradeReject(requestId));
    }

    public void SEND_SOCIAL_COMRADE_REJECT_ALL()
    {
        // Empty body, so it rejects all pending comrade requests at once.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_SOCIAL_COMRADE_REJECT_ALL, new MemoryStream()));
    }

    public void SEND_MAIL_GET_LIST(int typeGroup)
    {
        // The mail group type is the only value sent.
        Client.Instance.Send(Build_MailGetList(typeGroup));
    }

    public void SEND_MAIL_INFO(int groupType, long mailId)
    {
        // Pairs the int group type with the 64-bit mail id in a VariableValueProto, so mail ids
        // above the int range are kept.
        Client.Instance.Send(Build_MailGetInfo(groupType, mailId));
    }

    public void SEND_MAIL_GET_REWARD(int groupType, long mailId)
    {
        // Uses the same id-plus-long shape as mail info, but under the reward message id.
        Client.Instance.Send(Build_MailGetReward(groupType, mailId));
    }

    public void SEND_MAIL_REMOVE(int groupType, long mailId)
    {
        // Same shape again, under the personal-mail remove id.
        Client.Instance.Send(Build_MailRemove(groupType, mailId));
    }

    public void SEND_MAIL_REMOVE_ALL_READED(int groupType)
    {
        // Only the group is sent. The server chooses which read mails to delete.
        Client.Instance.Send(Build_MailRemoveAllReaded(groupType));
    }

    public void SEND_FRIEND_SEND_MSG(int friendId, string title, string content)
    {
        // Friend and comrade messages share ClientClass's mail builder. They differ only in the
        // outer message id.
        Client.Instance.Send(Build_FriendSendMsg(friendId, title, content));
    }

    public void SEND_COMRADE_SEND_MSG(int comradeId, string title, string content)
    {
        Client.Instance.Send(Build_ComradeSendMsg(comradeId, title, content));
    }

    //---------------------------------
    // market
    //---------------------------------
    public void SEND_MARKET_GET_STALLS()
    {
        // Fetches the player's stalls with an empty body.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_MARKET_GET_STALLS, new MemoryStream()));
    }


    // boss
    public void SEND_BOSS_GET_REWARD(int instanceID)
    {
        // The boss instance id is the single int payload.
        Client.Instance.Send(Build_IntValueProto((int)ProtoID.C2S_BOSS_GET_REWARD, instanceID));
    }

    public void SEND_BOSS_GET_BOSS_LIST_DETAIL()
    {
        // The detailed boss list is requested with no parameters.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_BOSS_GET_BOSS_LIST_DETAIL, new MemoryStream()));
    }

    public void SEND_BOSS_CLEAR_USELESS()
    {
        // Empty body. The server decides which bosses count as useless.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_BOSS_CLEAR_USELESS_BOSS, new MemoryStream()));
    }

    // pvp

    public void SEND_PVP_GET_PVP_INFO()
    {
        // Asks for the attack list with no parameters, under C2S_PVP_GET_ATTACK_LIST.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_PVP_GET_ATTACK_LIST, new MemoryStream()));
    }

    public void SEND_MARKET_ADD_STALL(int stallId, int cardInstId, STALL_ITEM_TYPE requireType, int requireId, int requireNum)
    {
        // STALL_ITEM_TYPE is cast to int here, because the builder and ClientClass take plain
        // ints.
        Client.Instance.Send(Build_MarketAddStall(stallId, cardInstId, (int)requireType, requireId, requireNum));
    }

    public void SEND_MARKET_REMOVE_STALL(int stallId)
    {
        // The stall id is wrapped as a single int.
        Client.Instance.Send(Build_MarketRemoveStall(stallId));
    }


    public void SEND_MARKET_STALL_FIND_REQ(string inputIdOrName)
    {
        // The search text is forwarded unchanged as a string.
        Client.Instance.Send(Build_MarketStallFindReq(inputIdOrName));
    }

    public void SEND_MARKET_CARD_SEARCH(int type, int cardId, int pageNum, int numEachPage)
    {
        // The four ints are handed to ClientClass in the order type, cardId, pageNum, numEachPage.
        Client.Instance.Send(Build_MarketCardSearch(type, cardId, pageNum, numEachPage));
    }

    public void SEND_MARKET_ACCEPT_ORDER(long orderId, int cardInstId)
    {
        // orderId is a long, so the order id is passed through as 64 bits.
        Client.Instance.Send(Build_MarketAcceptOrder(orderId, cardInstId));
    }

    public void SEND_MARKET_SEARCH_STALL_NEW(int pageNum, int numEachPage)
    {
        // pageNum goes into intValue1 and numEachPage into intValue2. For example, page 2 with 20
        // per page sends (2, 20).
        Client.Instance.Send(Build_IntIntProto((int)ProtoID.C2S_MARKET_GET_ALL_STALL_ORDER_LIST, pageNum, numEachPage));
    }


	// invitation
	public void SEND_INVITATION_GET_INFO()
	{
		// Requests invitation info with an empty body.
		Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_INVITATION_GET_INFO, new MemoryStream()));
	}

	public void SEND_INVITATION_SET_REFEREE(string inputIdOrName)
	{
		// The referee is given as a raw id-or-name string.
		Client.Instance.Send(Build_InvitationSetReferee(inputIdOrName));
	}

    public void SEND_INVITATION_GET_REWARD(int seriesId)
    {
        // The series id is the single int payload.
        Client.Instance.Send(Build_InvitationGetReward(seriesId));
    }

    public void SEND_INVITATION_FB_SHARE()
    {
        // Empty body. It only reports that a share happened.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_INVITATION_FB_SHARE, new MemoryStream()));
    }

    public void SEND_VITALITY_GET_INFO()
    {
        // Vitality info is requested without parameters.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_VITALITY_REWARD_INFO_REQUEST, new MemoryStream()));
    }

    public void SEND_VITALITY_GET_REWARD(int rewardRequiredValue)
    {
        // The required value is passed to a builder whose parameter is named rewardID. The number
        // sent is exactly the value given here.
        Client.Instance.Send(Build_VitalityGetReward(rewardRequiredValue));
    }

    public void SEND_ACHIEVEMENT_GET_INFO()
    {
        // Achievement info is requested with an empty body.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_ACHIEVEMENT_INFO_REQUEST, new MemoryStream()));
    }

    public void SEND_ACHIEVEMENT_GET_REWARD(int achievementID)
    {
        // The achievement id is sent as one int.
        Client.Instance.Send(Build_IntValueProto((int)ProtoID.C2S_ACHIEVEMENT_GET_REWARD_REQUEST, achievementID));
    }

    public void SEND_ACHIEVEMENT_POWER_CHANGE(int formationID, int reachBattlePowerValue)
    {
        // formationID goes into intValue1 and reachBattlePowerValue into intValue2.
        Client.Instance.Send(Build_IntIntProto((int)ProtoID.C2S_ACHIEVEMENT_BATTLE_POWER_CHANGE, formationID, reachBattlePowerValue));
    }

    public void SEND_CONTSIGN_SIGN()
    {
        // Signing sends no data, only the message id.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_CONTSIGN_INFO_SIGN_REQUEST, new MemoryStream()));
    }

    public void SEND_ACTIVITY_EXCHANGE_INFO()
    {
        // The three time-limited activity info requests below all have empty bodies.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_TIME_LIMIT_ACTIVITY_EXCHANGE_INFORMATION_GET_REQUEST, new MemoryStream()));
    }

    public void SEND_ACTIVITY_RECHARGE_INFO()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_TIME_LIMIT_ACTIVITY_RECHARGE_INFORMATION_GET_REQUEST, new MemoryStream()));
    }

    public void SEND_ACTIVITY_SECKILL_INFO()
    {
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_TIME_LIMIT_ACTIVITY_SECKILL_INFORMATION_GET_REQUEST, new MemoryStream()));
    }

    public void SEND_ACTIVITY_EXCHANGE_EXCHANGE(int inputActivityID,List<int> inputProvideCardInstIDList)
    {
        // The activity id and the card instance ids offered go into one exchange request.
        Client.Instance.Send(Build_TLA_Exchange_Exchange(inputActivityID, inputProvideCardInstIDList));
    }

    public void SEND_ACTIVITY_RECHARGE_GET_REWARD(int inputActivityID)
    {
        // The activity id is the single int payload.
        Client.Instance.Send(Build_IntValueProto((int)ProtoID.C2S_TIME_LIMIT_ACTIVITY_RECHARGE_REWARD_REQUEST, inputActivityID));
    }

    public void SEND_ACTIVITY_SECKILL(int inputActivityID,List<int> inputProvideCardInstIDList)
    {
        // Has the same parameter shape as the exchange request, but builds an
        // ActivitySeckillBuyRequestProto.
        Client.Instance.Send(Build_TLA_SecKill_BuyRequest(inputActivityID, inputProvideCardInstIDList));
    }

    public void SEND_COUPON_GET_REWARD(string couponCode)
    {
        // The coupon code is sent as a plain string.
        Client.Instance.Send(Build_CouponGetReward(couponCode));
    }

    public void SEND_RECHARGE_GET_INFO()
    {
        // Recharge series info is requested without parameters.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_RECHARGE_REWARD_SERIES_INFO, new MemoryStream()));
    }

    public void SEND_RECHARGE_GET_REWARD(int rewardNeedValue)
    {
        // The reward threshold value is sent as a single int.
        Client.Instance.Send(Build_RechargeGetReward(rewardNeedValue));
    }

    //赛季制
    //获取赛季信息
    public void Send_SeasonNoticeRequest()
    {
        // Logs the message name before each season request. The same pattern is used in the three
        // methods below.
        Debug.Log("C2S_SEASON_GET_SEASON_NOTICE:");
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_SEASON_GET_SEASON_NOTICE, new MemoryStream()));
    }
    public void Send_SeasonRankTopRequest()
    {
        Debug.Log("C2S_SEASON_GET_SEASON_RANK_TOP:");
        // Sent with an empty body.
        Client.Instance.Send(new ProtoMessage((int)ProtoID.C2S_SEASON_GET_SEASON_RANK_TOP, new MemoryStream()));
    }
    //获取相关排行榜信息
    public void Send_EventRankTopRequest(int requestId)
    {
        Debug.Log("C2S_SEASON_GET_EVENT_RANK_TOP:");
        // requestId is wrapped as one int under C2S_EVENT_GET_TOP_RANK_LIST_REQUEST.
        Client.Instance.Send(Build_EventRankTopRequest(requestId));
    }
    public void Send_EventAnotherRankTopRequest( int requestId)
    {
        Debug.Log("C2S_SEASON_GET_EVENT_ANOTHER_RANK_TOP:");
        // Same shape as above, but under C2S_EVENT_GET_ANOTHER_RANK_LIST_REQUEST.
        Client.Instance.Send(Build_EventAnotherRankTopRequest(requestId));
    }
    //~赛季制

    // raidboss
    public void SEND_BOSS_ATTACK(int battleType, int attackType, int bossInstanceID, int formationID, int useItemID)
    {
        // The five ints go to ClientClass in the order battleType, attackType, bossInstanceID,
        // formationID, useItemID.
        Client.Instance.Send(Build_BossAttack(battleType, attackType, bossInstanceID, formationID, useItemID));
    }

    // pvp
    public void SEND_PVP_ATTACK(int battleType, int attackType, int playerID, int formationID, int useItemID)
    {
        // Same argument order as the boss attack, with playerID as the target.
        Client.Instance.Send(Build_PvpAttack(battleType, attackType, playerID, formationID, useItemID));
    }

    public void SEND_PVP_COMPLETE(C_PvPAttackCompleteRequest request)
    {
        // The completion proto is built by ClientClass and sent under
        // C2S_PVP_ATTACK_COMPLETE_REQUEST.
        Client.Instance.Send(Build_PvPAttackCompleteRequest(request));
    }


    /// <summary>
    /// Shared single-int builder. The MsgID chosen by the caller is the only thing that gives the
    /// value its meaning.
    /// </summary>
    private ProtoMessage Build_IntValueProto(int MsgID, int msg)
    {

        IntValueProto vProto = new IntValueProto()
        {
            value = msg
        };

        // SerializeMsg pairs the id with the serialized proto into the ProtoMessage that Send
        // accepts.
        return Client.Instance.SerializeMsg<IntValueProto>(MsgID, vProto);
    }
    
    /// <summary>
    /// Appends msgList in order, so the receiver can read each value by position.
    /// </summary>
    private ProtoMessage Build_IntValuesProto(int MsgID, List<int> msgList)
    {
        IntValuesProto vProto = new IntValuesProto();    
        vProto.values.AddRange(msgList);

        return Client.Instance.SerializeMsg<IntValuesProto>(MsgID, vProto);
    }
    
    /// <summary>
    /// msg1 always fills intValue1 and msg2 fills intValue2, and every caller depends on that
    /// order.
    /// </summary>
    private ProtoMessage Build_IntIntProto(int MsgID, int msg1, int msg2)
    {
        IntIntProto iiProto = new IntIntProto()
        {
            intValue1 = msg1,
            intValue2 = msg2,
        };

        return Client.Instance.SerializeMsg<IntIntProto>(MsgID, iiProto);
    }


    /// <summary>
    /// Same idea as the int helper, for one bool.
    /// </summary>
    private ProtoMessage Build_BoolValueProto(int MsgID, bool msg)
    {
        BoolValueProto vProto = new BoolValueProto()
        {
                value = msg
        };

        return Client.Instance.SerializeMsg<BoolValueProto>(MsgID, vProto);
    }

    /// <summary>
    /// Maps the login arguments onto LoginProto field names. For example, sessionID goes into
    /// loginsession and extraStr into stringValue1.
    /// </summary>
    private ProtoMessage Build_LoignProto(string sessionID, string userID, string userType, 
                                          int serverID, int thirdPartyID, string extraStr)
    {
        LoginProto lProto = new LoginProto()
        {
            loginsession = sessionID,
            userid = userID,
            usertype = userType,
            serverid = serverID,
            thirdpartyid = thirdPartyID,
            stringValue1 = extraStr,
        };

        return Client.Instance.SerializeMsg<LoginProto>((int)ProtoID.C2S_LOGIN, lProto);
    }

    /// <summary>
    /// The third-party id is the last parameter, and the sender fills it from GameDefine.
    /// </summary>
    private ProtoMessage Build_OrderCreateProto(int itemID, int num, int thirdPartID)
    {
        OrderCreateProto oProto = new OrderCreateProto()
        {
                thirdpartyid = thirdPartID,            
                itemId = itemID,
                itemNum = num,
        };

        return Client.Instance.SerializeMsg<OrderCreateProto>((int)ProtoID.C2S_T_ORDER_CREATE, oProto);
    }

    /// <summary>
    /// Copies the name and gender flag into CreateCharProto under C2S_CREATE_CHAR.
    /// </summary>
    private ProtoMessage Build_CreateCharProto(string charName, bool charIsMale)
    {
        CreateCharProto cProto = new CreateCharProto()
        {
            name = charName,
            isMale = charIsMale,
        };

        return Client.Instance.SerializeMsg<CreateCharProto>((int)ProtoID.C2S_CREATE_CHAR, cProto);
    }

	/// <summary>
	/// Serialized under the id C2S_CARD_CHANGE_FIGHTING_LINE_UP_REQUEST, whose name differs from
	/// this method's.
	/// </summary>
	private ProtoMessage Build_CardChangeFormationRequestProto(C_Formation formation)
	{
		CardChangeFormationRequestProto cProto = ClientClass.C2S_Build_CardChangeFormationRequestProto(formation);
		
		return Client.Instance.SerializeMsg<CardChangeFormationRequestProto>((int)ProtoID.C2S_CARD_CHANGE_FIGHTING_LINE_UP_REQUEST, cProto);
	}

    /// <summary>
    /// Unlike the other builders, this one sets the fields with statements after construction. The
    /// result is the same.
    /// </summary>
    private ProtoMessage Build_EnterStageProto(int stageID, int formationID)
    {
        EnterStageProto eProto = new EnterStageProto();
        eProto.stageId = stageID;
        eProto.formationId = formationID;
        // Hard-coded, so no caller of SEND_STAGE_ENTER can send isBigStage as false.
        eProto.isBigStage = true;

        return Client.Instance.SerializeMsg<EnterStageProto>((int)ProtoID.C2S_STAGE_ENTER_REQUEST, eProto);
    }

    /// <summary>
    /// Only stageId is set. Any other StageLeaveProto fields keep their defaults.
    /// </summary>
    private ProtoMessage Build_LeaveStage(int stageID)
    {
        StageLeaveProto lProto = new StageLeaveProto()
        {
            stageId = stageID,
        };

        return Client.Instance.SerializeMsg<StageLeaveProto>((int)ProtoID.C2S_STAGE_LEAVE_REQUEST, lProto);
    }

    /// <summary>
    /// Renames the fields on the way: difficultyID becomes difficulty and useItemID becomes
    /// useItemId.
    /// </summary>
    private ProtoMessage Build_DailyStageAttackRequest(int activityID, 
                                                      int difficultyID, 
                                                      int formationID, 
                                                      int AttackType, 
                                                      int useItemID)
    {
        DailyStageAttackRequestProto dProto = new DailyStageAttackRequestProto()
        {
                activityId = activityID,
                difficulty = difficultyID,
                formationId = formationID,
                attackType = AttackType,
                useItemId = useItemID
        };

        return Client.Instance.SerializeMsg<DailyStageAttackRequestProto>((int)ProtoID.C2S_STAGE_DAILY_ATTACK_REQUEST, dProto);
    }


    /// <summary>
    /// Delegates building to ClientClass and only adds the message id.
    /// </summary>
    private ProtoMessage Build_DailyStageAttackCompleteRequest(C_DailyStageAttackCompleteRequest request)
    {
        DailyStageAttackCompleteRequestProto dProto = ClientClass.C2S_Build_DailyStageAttackCompleteRequest(request);

        return Client.Instance.SerializeMsg<DailyStageAttackCompleteRequestProto>((int)ProtoID.C2S_STAGE_DAILY_ATTACK_COMPLETE_REQUEST, dProto);
    }

    /// <summary>
    /// The request is serialized under C2S_STAGE_BATTLE_REQUEST.
    /// </summary>
    private ProtoMessage Build_PveBattleRequest(C_PveBattleRequest request)
    {
        PveBattleRequestProto pProto = ClientClass.C2S_Build_PveBattleRequest(request);

        return Client.Instance.SerializeMsg<PveBattleRequestProto>((int)ProtoID.C2S_STAGE_BATTLE_REQUEST, pProto);
    }

    //战斗捕获
    private ProtoMessage Build_CatchDropCard(int catchType)
    {
        // Writes the catch type into an IntValueProto, the same as Build_IntValueProto but with a
        // fixed id.
        IntValueProto iProto = new IntValueProto()
        {
            value = catchType
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_STAGE_BATTLE_CARD_DROP_REQUEST, iProto);
    }

	//武将觉醒
    private ProtoMessage Build_CardAwakeRequest(int cardID, int foodID)
    {
        // cardInstId is the card being awakened and materialInstId the card used as material.
        CardAwakeRequestProto cProto = new CardAwakeRequestProto()
        {
            cardInstId = cardID,
            materialInstId = foodID
        };

		return Client.Instance.SerializeMsg<CardAwakeRequestProto>((int)ProtoID.C2S_CARD_CARD_AWAKE_REQUEST, cProto);
    }

    private ProtoMessage Build_CardStrengthenRequest(int cardID, int type, int num)
    {
        // The three ints fill cardInstId, strengthenType and strengthenNum.
        CardStrengthenRequestProto cProto = new CardStrengthenRequestProto()
        {
            cardInstId = cardID,
            strengthenType = type,
			strengthenNum = num
        };

        return Client.Instance.SerializeMsg<CardStrengthenRequestProto>((int)ProtoID.C2S_CARD_STRENGTHENING_REQUEST, cProto);
    }

    /// <summary>
    /// ClientClass turns the list of ids into a CardSoldRequestProto.
    /// </summary>
    private ProtoMessage Build_CardSoldRequest(List<int> soldList)
    {
        CardSoldRequestProto cProto = ClientClass.C2S_Build_CardSoldRequest(soldList);

        return Client.Instance.SerializeMsg<CardSoldRequestProto>((int)ProtoID.C2S_CARD_SOLD_REQUEST, cProto);
    }

    /// <summary>
    /// Copies the type, id and multi-buy flag into StoreBuyRequestProto.
    /// </summary>
    private ProtoMessage Build_StoreBuyRequest(int type, int id, bool isMulti)
    {
        StoreBuyRequestProto bProto = new StoreBuyRequestProto()
        {
            productType = type,
            productId = id,
            isMultiBuy = isMulti
        };

        return Client.Instance.SerializeMsg<StoreBuyRequestProto>((int)ProtoID.C2S_STORE_BUY, bProto);
    }

	/// <summary>
	/// The ClientClass factory does the building. This method only attaches
	/// C2S_WEAPON_STRENGTHEN_REQUEST.
	/// </summary>
	private ProtoMessage Build_WeaponStrengthenRequest(int equipID, int levelupTime)
	{
		WeaponStrengthenRequestProto wProto = ClientClass.C2S_Build_WeaponStrengthenRequest(equipID, levelupTime);

		return Client.Instance.SerializeMsg<WeaponStrengthenRequestProto>((int)ProtoID.C2S_WEAPON_STRENGTHEN_REQUEST, wProto);
	}

	/// <summary>
	/// Builds a single-int payload under C2S_SOCIAL_FRIEND_REMOVE.
	/// </summary>
	private ProtoMessage Build_SocialFriendRemove(int friendId)
	{
		IntValueProto iProto = new IntValueProto()
		{
			value = friendId
		};

		return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_SOCIAL_FRIEND_REMOVE, iProto);
	}

    /// <summary>
    /// Sends the target id under the full player-info id, not a friend-specific one.
    /// </summary>
    private ProtoMessage Build_SocialFriendDetail(int targetID)
    {
        IntValueProto iProto = new IntValueProto()
        {
            value = targetID
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_SOCIAL_PLAYERINFO_FULL, iProto);
    }

    /// <summary>
    /// decideId.ToString() turns, for example, 1234 into "1234", so the receiver gets the same
    /// string shape as with the text overload.
    /// </summary>
    private ProtoMessage Build_SocialFriendSendReq(int decideId)
    {
        StringValueProto sProto = new StringValueProto()
        {
            value = decideId.ToString()
        };

        return Client.Instance.SerializeMsg<StringValueProto>((int)ProtoID.C2S_SOCIAL_FRIEND_SEND_REQ, sProto);
    }

	/// <summary>
	/// The input string is stored as given, whether it is an id or a name.
	/// </summary>
	private ProtoMessage Build_SocialFriendSendReq(string inputIdOrName)
	{
		StringValueProto sProto = new StringValueProto()
		{
			value = inputIdOrName
		};
		
		return Client.Instance.SerializeMsg<StringValueProto>((int)ProtoID.C2S_SOCIAL_FRIEND_SEND_REQ, sProto);
	}

	/// <summary>
	/// Accept and reject build the same shape and differ only in message id.
	/// </summary>
	private ProtoMessage Build_SocialFriendAccept(int requestId)
	{
		IntValueProto iProto = new IntValueProto()
		{
			value = requestId
		};

		return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_SOCIAL_FRIEND_ACCEPT, iProto);
	}

	private ProtoMessage Build_SocialFriendReject(int requestId)
	{
		IntValueProto iProto = new IntValueProto()
		{
			value = requestId
		};
		
		return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_SOCIAL_FRIEND_REJECT, iProto);
	}

    // 发送邮件
    private ProtoMessage Build_FriendSendMsg(int targetId, string title, string content)
    {
        // ClientClass packs the target, title and content into the MailSendProto used for friend
        // messages.
        MailSendProto mProto = ClientClass.C2S_Build_MailSendRequest(targetId, title, content);

        return Client.Instance.SerializeMsg<MailSendProto>((int)ProtoID.C2S_SOCIAL_FRIEND_SEND_MSG, mProto);
    }

    /// <summary>
    /// The comrade builders below match the friend builders field for field and use the comrade
    /// ids.
    /// </summary>
    private ProtoMessage Build_SocialComradeRemove(int comradeId)
    {
        IntValueProto iProto = new IntValueProto()
        {
            value = comradeId
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_SOCIAL_COMRADE_REMOVE, iProto);
    }

    /// <summary>
    /// Converts the id to a decimal string, the same as the friend version.
    /// </summary>
    private ProtoMessage Build_SocialComradeSendReq(int decideId)
    {
        StringValueProto sProto = new StringValueProto()
        {
            value = decideId.ToString()
        };

        return Client.Instance.SerializeMsg<StringValueProto>((int)ProtoID.C2S_SOCIAL_COMRADE_SEND_REQ, sProto);
    }

    private ProtoMessage Build_SocialComradeSendReq(string inputIdOrName)
    {
        StringValueProto sProto = new StringValueProto()
        {
            value = inputIdOrName
        };
		
        return Client.Instance.SerializeMsg<StringValueProto>((int)ProtoID.C2S_SOCIAL_COMRADE_SEND_REQ, sProto);
    }

    private ProtoMessage Build_SocialComradeAccept(int requestId)
    {
        IntValueProto iProto = new IntValueProto()
        {
            value = requestId
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_SOCIAL_COMRADE_ACCEPT, iProto);
    }

    private ProtoMessage Build_SocialComradeReject(int requestId)
    {
        IntValueProto iProto = new IntValueProto()
        {
            value = requestId
        };
		
        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_SOCIAL_COMRADE_REJECT, iProto);
    }


    private ProtoMessage Build_ComradeSendMsg(int targetId, string title, string content)
    {
        // Uses the same MailSendProto as friend messages, under C2S_SOCIAL_COMRADE_SEND_MSG.
        MailSendProto mProto = ClientClass.C2S_Build_MailSendRequest(targetId, title, content);

        return Client.Instance.SerializeMsg<MailSendProto>((int)ProtoID.C2S_SOCIAL_COMRADE_SEND_MSG, mProto);
    }

    /// <summary>
    /// The group type is the only payload of the list request.
    /// </summary>
    private ProtoMessage Build_MailGetList(int groupType)
    {
        IntValueProto vProto = new IntValueProto()
        {
            value = groupType
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_MAIL_GET_MAIL_LIST, vProto);
    }

    /// <summary>
    /// id holds the group type and value holds the 64-bit mail id. The reward and remove builders
    /// below share this layout.
    /// </summary>
    private ProtoMessage Build_MailGetInfo(int groupType, long mailId)
    {
        VariableValueProto vProto = new VariableValueProto()
        {
            id = groupType,
            value = mailId
        };

        return Client.Instance.SerializeMsg<VariableValueProto>((int)ProtoID.C2S_MAIL_GET_MAIL_INFO, vProto);
    }

    private ProtoMessage Build_MailGetReward(int groupType, long mailId)
    {
        VariableValueProto vProto = new VariableValueProto()
        {
            id = groupType,
            value = mailId
        };

        return Client.Instance.SerializeMsg<VariableValueProto>((int)ProtoID.C2S_MAIL_GET_MAIL_REWARD, vProto);
    }

    private ProtoMessage Build_MailRemove(int groupType, long mailId)
    {
        VariableValueProto vProto = new VariableValueProto()
        {
            id = groupType,
            value = mailId
        };

        return Client.Instance.SerializeMsg<VariableValueProto>((int)ProtoID.C2S_MAIL_REMOVE_PERSONAL_MAIL, vProto);
    }

    /// <summary>
    /// Only the group is sent. There is no mail id.
    /// </summary>
    private ProtoMessage Build_MailRemoveAllReaded(int groupType)
    {
        IntValueProto vProto = new IntValueProto()
        {
            value = groupType
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_MAIL_REMOVE_ALL_READED, vProto);
    }

    /// <summary>
    /// Delegates to ClientClass and attaches C2S_BOSS_ATTACK_REQUEST.
    /// </summary>
    private ProtoMessage Build_BossAttack(int battleType, int attackType, int bossInstanceID, int formationID, int useItemID)
    {
        BossAttackRequestProto bProto = ClientClass.C2S_Build_BossAttackRequestProto(battleType, attackType, bossInstanceID, formationID, useItemID);

        return Client.Instance.SerializeMsg<BossAttackRequestProto>((int)ProtoID.C2S_BOSS_ATTACK_REQUEST, bProto);
    }

    /// <summary>
    /// Shares its factory with Build_EventHegemonyAttack. Only the id differs.
    /// </summary>
    private ProtoMessage Build_PvpAttack(int battleType, int attackType, int playerID, int formationID, int useItemID)
    {
        PvPAttackRequestProto pProto = ClientClass.C2S_Build_PvPAttackRequestProto(battleType, attackType, playerID, formationID, useItemID);

        return Client.Instance.SerializeMsg<PvPAttackRequestProto>((int)ProtoID.C2S_PVP_ATTACK_REQUEST, pProto);
    }

    /// <summary>
    /// Shares its factory with Build_EventHegemonyAttackComplete.
    /// </summary>
    private ProtoMessage Build_PvPAttackCompleteRequest(C_PvPAttackCompleteRequest request)
    {
        PvPAttackCompleteRequestProto pProto = ClientClass.C2S_Build_PvPAttackCompleteRequestProto(request);

        return Client.Instance.SerializeMsg<PvPAttackCompleteRequestProto>((int)ProtoID.C2S_PVP_ATTACK_COMPLETE_REQUEST, pProto);
    }



    /// <summary>
    /// requireType arrives already cast from STALL_ITEM_TYPE by SEND_MARKET_ADD_STALL.
    /// </summary>
    private ProtoMessage Build_MarketAddStall(int stallId, int cardInstId, int requireType, int requireId, int requireNum)
    {
        StallAddProto mProto = ClientClass.C2S_Build_AddStallProto(stallId, cardInstId, requireType, requireId, requireNum);

        return Client.Instance.SerializeMsg<StallAddProto>((int)ProtoID.C2S_MARKET_ADD_STALL, mProto);
    }

    /// <summary>
    /// Builds a single-int payload under C2S_MARKET_REMOVE_STALL.
    /// </summary>
    private ProtoMessage Build_MarketRemoveStall(int stallId)
    {
        IntValueProto iProto = new IntValueProto()
        {
            value = stallId
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_MARKET_REMOVE_STALL, iProto);
    }

    /// <summary>
    /// The search text is sent as a string under C2S_MARKET_STALL_FIND_REQ.
    /// </summary>
    private ProtoMessage Build_MarketStallFindReq(string inputIdOrName)
    {
        StringValueProto sProto = new StringValueProto()
        {
            value = inputIdOrName
        };

        return Client.Instance.SerializeMsg<StringValueProto>((int)ProtoID.C2S_MARKET_STALL_FIND_REQ, sProto);
    }

    /// <summary>
    /// The paging values are passed to ClientClass unchanged.
    /// </summary>
    private ProtoMessage Build_MarketCardSearch(int type, int cardId, int pageNum, int numEachPage)
    {
        SearchCardRequestProto sProto = ClientClass.C2S_Build_SearchCardRequestProto(type, cardId, pageNum, numEachPage);

        return Client.Instance.SerializeMsg<SearchCardRequestProto>((int)ProtoID.C2S_MARKET_SEARCH_CARD_REQ, sProto);
    }

    /// <summary>
    /// ClientClass receives the long order id and the card instance id.
    /// </summary>
    private ProtoMessage Build_MarketAcceptOrder(long orderId, int cardInstId)
    {
        AcceptOrderRequestProto aProto = ClientClass.C2S_Build_AcceptOrderRequestProto(orderId, cardInstId);

        return Client.Instance.SerializeMsg<AcceptOrderRequestProto>((int)ProtoID.C2S_MARKET_ACCEPT_ORDER_REQ, aProto);
    }

    /// <summary>
    /// The raw input is sent as a string under C2S_INVITATION_SET_REFEREE_REQ.
    /// </summary>
    private ProtoMessage Build_InvitationSetReferee(string inputIdOrName)
	{
		StringValueProto sProto = new StringValueProto()
		{
			value = inputIdOrName
		};
		
		return Client.Instance.SerializeMsg<StringValueProto>((int)ProtoID.C2S_INVITATION_SET_REFEREE_REQ, sProto);
	}

	/// <summary>
	/// The series id becomes the single value.
	/// </summary>
	private ProtoMessage Build_InvitationGetReward(int seriesId)
    {
        IntValueProto vProto = new IntValueProto()
        {
                value = seriesId
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_INVITATION_GET_REWARD, vProto);
    }

    /// <summary>
    /// The rewardID parameter receives the caller's required value, and it is sent unchanged.
    /// </summary>
    private ProtoMessage Build_VitalityGetReward(int rewardID)
    {
        IntValueProto vProto = new IntValueProto()
        {
            value = rewardID
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_VITALITY_GET_REWARD_REQUEST, vProto);
    }

    /// <summary>
    /// The coupon code is sent as text.
    /// </summary>
    private ProtoMessage Build_CouponGetReward(string couponCode)
    {
        StringValueProto sProto = new StringValueProto()
        {
            value = couponCode
        };

        return Client.Instance.SerializeMsg<StringValueProto>((int)ProtoID.C2S_COUPON_GET_REWARD, sProto);
    }

    /// <summary>
    /// The threshold becomes the single int value.
    /// </summary>
    private ProtoMessage Build_RechargeGetReward(int rewardNeedValue)
    {
        IntValueProto vProto = new IntValueProto()
        {
            value = rewardNeedValue
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_RECHARGE_GET_REWARD, vProto);
    }

    /// <summary>
    /// Fills eventStageIndex and formationId.
    /// </summary>
    private ProtoMessage Build_EventEnterStage(int stageIndex, int formationID)
    {
        EventEnterStageProto eProto = new EventEnterStageProto()
        {
            eventStageIndex = stageIndex,
            formationId = formationID
        };

        return Client.Instance.SerializeMsg<EventEnterStageProto>((int)ProtoID.C2S_EVENT_STAGE_ENTER, eProto);
    }

    /// <summary>
    /// Builds the same proto as Build_PvpAttack, under the hegemony attack id.
    /// </summary>
    private ProtoMessage Build_EventHegemonyAttack(int battleType, int attackType, int playerID, int formationID, int useItemID)
    {
        PvPAttackRequestProto pProto = ClientClass.C2S_Build_PvPAttackRequestProto(battleType, attackType, playerID, formationID, useItemID);

        return Client.Instance.SerializeMsg<PvPAttackRequestProto>((int)ProtoID.C2S_EVENT_HEGEMONY_ATTACK_REQUEST, pProto);
    }

    /// <summary>
    /// Builds the same proto as Build_PvPAttackCompleteRequest, under the hegemony completion id.
    /// </summary>
    private ProtoMessage Build_EventHegemonyAttackComplete(C_PvPAttackCompleteRequest request)
    {
        PvPAttackCompleteRequestProto pProto = ClientClass.C2S_Build_PvPAttackCompleteRequestProto(request);

        return Client.Instance.SerializeMsg<PvPAttackCompleteRequestProto>((int)ProtoID.C2S_EVENT_HEGEMONY_ATTACK_COMPLETE_REQUEST, pProto);
    }

    /// <summary>
    /// Sets activityId, then appends the offered card instance ids in order.
    /// </summary>
    private ProtoMessage Build_TLA_Exchange_Exchange(int inputActivityID, List<int> inputProvideCardInstIDList)
    {
        ActivityExchangeExchangeRequestProto request = new ActivityExchangeExchangeRequestProto();
        request.activityId = inputActivityID;
        request.provideCardInstIds.AddRange(inputProvideCardInstIDList);

        return Client.Instance.SerializeMsg<ActivityExchangeExchangeRequestProto>((int)ProtoID.C2S_TIME_LIMIT_ACTIVITY_EXCHANGE_REQUEST, request);
    }

    /// <summary>
    /// Same layout as the exchange builder, with the seckill proto and id.
    /// </summary>
    private ProtoMessage Build_TLA_SecKill_BuyRequest(int inputActivityID, List<int> inputProvideCardInstIDList)
    {
        ActivitySeckillBuyRequestProto request = new ActivitySeckillBuyRequestProto();
        request.activityId = inputActivityID;
        request.provideCardInstIds.AddRange(inputProvideCardInstIDList);

        return Client.Instance.SerializeMsg<ActivitySeckillBuyRequestProto>((int)ProtoID.C2S_TIME_LIMIT_ACTIVITY_SECKILL_BUY_REQUEST, request);
    }

    /// <summary>
    /// The season rank-list helpers differ only in message id.
    /// </summary>
    private ProtoMessage Build_EventRankTopRequest(int requestId)
    {
        IntValueProto vProto = new IntValueProto()
        {
                value = requestId
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_EVENT_GET_TOP_RANK_LIST_REQUEST, vProto);
    }
    private ProtoMessage Build_EventAnotherRankTopRequest( int requestId)
    {
        IntValueProto vProto = new IntValueProto()
        {
            value = requestId
        };

        return Client.Instance.SerializeMsg<IntValueProto>((int)ProtoID.C2S_EVENT_GET_ANOTHER_RANK_LIST_REQUEST, vProto);
    }
    /// <summary>
    /// Maps Key onto publicKey_base64. The string is sent as given.
    /// </summary>
    private ProtoMessage Build_ReceiptValidating(int Type, string Receipt, string Signature, string Key)
    {
        ReceiptValidatingProto request = new ReceiptValidatingProto()
        {
            type = Type,
            receipt = Receipt,
            signature = Signature,
            publicKey_base64 = Key,
        };

        return Client.Instance.SerializeMsg<ReceiptValidatingProto>((int)ProtoID.C2S_RECEIPT_VALIDATING_REQUEST, request);
    }

    /// <summary>
    /// Stores AccessToken as openkey and Amount as amt, keeping both as strings.
    /// </summary>
    private ProtoMessage Build_YYBPayM(string OpenID, string AccessToken, string PayToken, string Pf, string PfKey, 
                                      string Amount, string ZoneID, string Platform, string OrderNo)
    {

		YYBPayRequestProto request = new YYBPayRequestProto {
			openid = OpenID,
			openkey = AccessToken,
			paytoken = PayToken,
			pf = Pf,
			pfkey = PfKey,
            amt = Amount,
            zoneid = ZoneID,
            platform = Platform,
            orderNo = OrderNo,
		};

        return Client.Instance.SerializeMsg<YYBPayRequestProto>((int)ProtoID.C2S_YYB_PAY_REQUEST, request);
    }

    /// <summary>
    /// Sets the scalar fields in the initializer and fills the friend list afterwards, because a
    /// repeated field is appended to rather than assigned.
    /// </summary>
    private ProtoMessage Build_YYBLoginInfo(string OpenID, string AccessToken, string PayToken, string Pf, string PfKey,
                                           string ZoneID, List<string> friendOpenIDs, string Platform)
    {   
        YYBLoginInfoProto request = new YYBLoginInfoProto()
        {
            platform = Platform,
            openid = OpenID, 
            openkey = AccessToken, 
            paytoken = PayToken, 
            pf = Pf, 
            pfkey = PfKey, 
            zoneid = ZoneID,
        };

        // Appends every friend open id in the order given.
        request.friendOpenIds.AddRange(friendOpenIDs);

        return Client.Instance.SerializeMsg<YYBLoginInfoProto>((int)ProtoID.C2S_YYB_LOGIN_INFO, request);
    }
}
