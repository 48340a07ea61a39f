/*
 * Drains every server message queued on the shared Client connection and routes each one to a
 * matching method on the NetReceiverHandler singleton. Update is the only entry point; it calls
 * DisposeProtoMsg, which pulls messages until Client.Instance.Receive returns null, so one call
 * can process any number of messages in arrival order. For each message the integer Type picks a
 * case that usually deserializes the payload into a protobuf type, often converts it with a
 * ClientClass builder, and passes the result to a typed handler. After the switch, every message,
 * matched or not, is also reported to Handle_SERVER_MSG with its Type. NetReceiver keeps no
 * fields; all state lives in the two singletons it calls.
 */
using System;
using System.Net.Sockets;
using ProtoBuf;
using ProjectL;
using ProjectL.Network;
using UnityEngine;
using lanmetia;

/// <summary>
/// Has no base class, so it is not a MonoBehaviour and Unity will not call Update on its own; the
/// owner must call Update each frame (or whenever it wants queued messages handled). The instance
/// holds no fields, so any number of instances behave the same and share the same singletons.
/// </summary>
public class NetReceiver
{
	/// <summary>
	/// One call handles every message already queued, not just one. If the owner stops calling
	/// Update, messages stay with Client and no handler runs until the next call.
	/// </summary>
	public void Update()
	{
		// 处理受到的消息
		this.DisposeProtoMsg();
	}

	/// <summary>
	/// Runs synchronously on the caller's thread, so every NetReceiverHandler method below runs on
	/// that thread too. If a DeserializeMsg call or a handler throws, the exception leaves the
	/// while loop: the rest of the queue waits for the next Update, Handle_SERVER_MSG is not
	/// reached for that message, and this loop keeps no copy of it to retry.
	/// </summary>
	private void DisposeProtoMsg()
	{
		// 轮训收到的消息
		ProtoMessage protoMsg;
		// The assignment inside the condition fetches the next message and stops on null, so an
		// empty queue ends the loop right away and a long queue is fully drained in this one pass,
		// with no cap per frame.
		while ((protoMsg = Client.Instance.Receive()) != null)
		{
			// Type is a plain int; each case casts a NetDataType member to int to compare. A Type
			// with no matching member falls to default. Each case body sits in its own braces so
			// that the local name protoValue can be declared again, with a different type, in
			// every case.
			switch (protoMsg.Type)
			{
			// Unlike the other cases, this payload is decoded in two stages: the outer
			// EnterGameRetProto carries a nested protobuf blob in its data field.
			case (int)NetDataType.S2C_ENTERGAMERET:
			{
				Debug.Log("S2C_ENTERGAMERET");
				// First stage: DeserializeMsg turns the message into the outer EnterGameRetProto.
				EnterGameRetProto protoEGR = Client.Instance.DeserializeMsg<EnterGameRetProto>(protoMsg);
				// Second stage: the nested bytes in protoEGR.data are decoded with protobuf-net's
				// Serializer directly. The MemoryStream wraps the existing array with writable set
				// to false, so the array is not copied and the stream cannot change it.
				EnterGameCharProto protoEGC = Serializer.Deserialize<EnterGameCharProto>(new System.IO.MemoryStream(protoEGR.data, false));
				// The decoded EnterGameCharProto goes through a ClientClass builder first, so the
				// handler gets a client-side object rather than the raw protobuf type.
				NetReceiverHandler.instance.Handle_ENTER_GAMERET(ClientClass.S2C_Build_EnterGameChar(protoEGC));
				break;
			}
			// The error code is logged with the label and passed on as a bare int; this case does
			// not interpret it.
			case (int)NetDataType.S2C_LOGINERROR:
			{
				// IntValueProto is the shared single-int wrapper; many cases below use it, and
				// each handler reads only its value field.
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				Debug.Log("S2C_LOGINERROR " + protoValue.value);
				NetReceiverHandler.instance.Handle_LOGIN_ERROR(protoValue.value);
				break;
			}
			// Carries no payload: the case calls the handler without deserializing anything, so
			// any bytes the message has are ignored here.
			case (int)NetDataType.S2C_CREATECHARERROR:
			{
				Debug.Log("S2C_CREATECHARERROR");
				NetReceiverHandler.instance.Handle_CREATE_CHAR_ERROR();
				break;
			}
			// Like the create-character error, this is a signal with no payload and no
			// deserialization.
			case (int)NetDataType.S2C_NOCHARRET:
			{
				Debug.Log("S2C_NOCHARRET");
				NetReceiverHandler.instance.Handle_NO_CHAR_RET();
				break;
			}
			case (int)NetDataType.S2C_NOTIFICATION:
			{
				Debug.Log("S2C_NOTIFICATION");
				NoteProto protoValue = Client.Instance.DeserializeMsg<NoteProto>(protoMsg);
				break;
			}
			// Session data is converted by a ClientClass builder before reaching the handler.
			case (int)NetDataType.S2C_SESSION:
			{
				Debug.Log("S2C_SESSION");
				LoginUserInfoProto protoValue = Client.Instance.DeserializeMsg<LoginUserInfoProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SESSION(ClientClass.S2C_Build_LogInUserInfo(protoValue));
				break;
			}
			// The int value is passed to Handle_Disconnect unchanged. Whether the connection is
			// closed is left to that handler; this loop keeps reading until Receive returns null.
			case (int)NetDataType.S2C_DISCONNECT:
			{
				Debug.Log("S2C_DISCONNECT");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_Disconnect(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_REALTIME:
			{
				Debug.Log("S2C_REALTIME");
				break;
			}
			// Passes the server's int code to the handler without mapping it to any enum.
			case (int)NetDataType.S2C_INVALID_OPERATION:
			{
				Debug.Log("S2C_INVALID_OPERATION");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_INVALID_OPERATION(protoValue.value);
				break;
			}
			// The two alert cases carry no payload; the message type alone selects which handler
			// runs.
			case (int)NetDataType.S2C_AA_ALERT_REWARD_HALF:
			{
				Debug.Log("S2C_AA_ALERT_REWARD_HALF");
				NetReceiverHandler.instance.Handle_AA_ALERT_REWARD_HALF();
				break;
			}
			case (int)NetDataType.S2C_AA_ALERT_REWARD_NONE:
			{
				Debug.Log("S2C_AA_ALERT_REWARD_NONE");
				NetReceiverHandler.instance.Handle_AA_ALERT_REWARD_NONE();
				break;
			}			
			case (int)NetDataType.S2C_LOGIN_NEW_CONFIG:
			{
				Debug.Log("S2C_INVALID_OPERATION");
				// The payload is a single string, passed on as it is with no parsing in this
				// method.
				StringValueProto protoValue = Client.Instance.DeserializeMsg<StringValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_LOGIN_NEW_CONFIG(protoValue.value);
				break;
			}
			// S2C_SOCIAL_RELATION further down uses the same RelationProto and the same
			// S2C_Build_Relation builder, but a different handler, so a change to that builder
			// affects both paths.
			case (int)NetDataType.S2C_LOGIN_RELATION:
			{
				Debug.Log("S2C_LOGIN_RELATION");
				RelationProto protoValue = Client.Instance.DeserializeMsg<RelationProto>(protoMsg);
				NetReceiverHandler.instance.Handle_LOGIN_RELATION(ClientClass.S2C_Build_Relation(protoValue));
				break;
			}
			// Same proto and builder as S2C_MAIL_NUM_CHANGE below; only the handler differs.
			case (int)NetDataType.S2C_LOGIN_MAILNUM:
			{
				Debug.Log("S2C_LOGIN_MAILNUM");
				MailNumProto protoValue = Client.Instance.DeserializeMsg<MailNumProto>(protoMsg);
				NetReceiverHandler.instance.Handle_LOGIN_MAILNUM(ClientClass.S2C_Build_MailNum(protoValue));
				break;
			}
			// Only the rewardNum field of InvitationNumProto is passed; S2C_INVITATION_NUM_CHANGE
			// reads the same single field.
			case (int)NetDataType.S2C_LOGIN_INVITATIONNUM:
			{
				Debug.Log("S2C_LOGIN_INVITATIONNUM");
				InvitationNumProto protoValue = Client.Instance.DeserializeMsg<InvitationNumProto>(protoMsg);
				NetReceiverHandler.instance.Handle_LOGIN_INVITATIONNUM(protoValue.rewardNum);
				break;
			}
			// Shares WorldNoticeProto and S2C_Build_WorldNotice with S2C_NOTICE below.
			case (int)NetDataType.S2C_LOGIN_NOTICE:
			{
				Debug.Log("S2C_LOGIN_NOTICE");
				WorldNoticeProto protoValue = Client.Instance.DeserializeMsg<WorldNoticeProto>(protoMsg);
				NetReceiverHandler.instance.Handle_LOGIN_NOTICE(ClientClass.S2C_Build_WorldNotice(protoValue));
				break;
			}
			// EventBriefInfoProto and its builder are also used by S2C_EVENT_RANK_BRIEF_INFO and
			// S2C_EVENT_STATUS_CHANGE, so these three handlers receive objects of the same shape.
			case (int)NetDataType.S2C_LOGIN_EVENT:
			{
				Debug.Log("S2C_LOGIN_EVENT");
				EventBriefInfoProto protoValue = Client.Instance.DeserializeMsg<EventBriefInfoProto>(protoMsg);
				NetReceiverHandler.instance.Handle_LOGIN_EVENT(ClientClass.S2C_Build_EventBriefInfo(protoValue));
				break;
			}
			// Shares WorldBroadcastProto and its builder with S2C_BROADCAST below.
			case (int)NetDataType.S2C_LOGIN_BROADCAST:
			{
				Debug.Log("S2C_LOGIN_BROADCAST");
				WorldBroadcastProto protoValue = Client.Instance.DeserializeMsg<WorldBroadcastProto>(protoMsg);
				NetReceiverHandler.instance.Handle_LOGIN_BROADCAST(ClientClass.S2C_Build_WorldBroadcast(protoValue));
				break;
			}
			// Same proto and builder as S2C_BOSS_BOSS_LIST_DETAIL; each message type goes to its
			// own handler.
			case (int)NetDataType.S2C_LOGIN_BOSS:
			{
				Debug.Log("S2C_LOGIN_BOSS");
				BossListDetailProto protoValue = Client.Instance.DeserializeMsg<BossListDetailProto>(protoMsg);
				NetReceiverHandler.instance.Handle_LOGIN_BOSS(ClientClass.S2C_Build_BossListDetail(protoValue));
				break;
			}
			// Same proto and builder as S2C_PVP_PVP_INFO below.
			case (int)NetDataType.S2C_LOGIN_PVP:
			{
				Debug.Log("S2C_LOGIN_PVP");
				PvPBriefProto protoValue = Client.Instance.DeserializeMsg<PvPBriefProto>(protoMsg);
				NetReceiverHandler.instance.Handle_LOGIN_PVP(ClientClass.S2C_Build_PvPBrief(protoValue));
				break;
			}
			// Decodes the extra character data with its own proto type and builder, separate from
			// the nested decode in S2C_ENTERGAMERET.
			case (int)NetDataType.S2C_LOGIN_EXTRA:
			{
				Debug.Log("S2C_LOGIN_EXTRA");
				EnterGameCharExtraProto protoValue = Client.Instance.DeserializeMsg<EnterGameCharExtraProto>(protoMsg);
				NetReceiverHandler.instance.Handle_LOGIN_EXTRA(ClientClass.S2C_Build_EnterGameCharExtra(protoValue));
				break;
			}
			// Passes the int value straight through, the same way as the other IntValueProto
			// cases.
			case (int)NetDataType.S2C_SERVER_TEST:
			{
				Debug.Log("S2C_SERVER_TEST");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SERVER_TEST(protoValue.value);
				break;
			}
			// No payload is read; the message type alone triggers the handler.
			case (int)NetDataType.S2C_SERVER_DISCONNECTED:
			{
				Debug.Log("SERVER_DISCONNECTED");
				NetReceiverHandler.instance.Handle_SERVER_DISCONNECTED();
				break;
			}
			// This case and the energy case below log nothing, so they leave no entry in the Unity
			// console, unlike most cases.
			case (int)NetDataType.S2C_HUMAN_STAMINA_CHANGE:
			{
				StaminaChangeProto protoValue = Client.Instance.DeserializeMsg<StaminaChangeProto>(protoMsg);
				NetReceiverHandler.instance.Handle_HUMAN_STAMINA_CHANGE(ClientClass.S2C_Build_StaminaChange(protoValue));
				break;
			}
			case (int)NetDataType.S2C_HUMAN_ENERGY_CHANGE:
			{
				EnergyChangeProto protoValue = Client.Instance.DeserializeMsg<EnergyChangeProto>(protoMsg);
				NetReceiverHandler.instance.Handle_HUMAN_ENERGY_CHANGE(ClientClass.S2C_Build_EnergyChange(protoValue));
				break;
			}
			// Gold arrives as LongValueProto, so the handler gets a 64-bit value. Crystal and
			// diamond below use IntValueProto and get int.
			case (int)NetDataType.S2C_HUMAN_GOLD_CHANGE:
			{
				Debug.Log("S2C_HUMAN_GOLD_CHANGE");
				LongValueProto protoValue = Client.Instance.DeserializeMsg<LongValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_HUMAN_GOLD_CHANGE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_HUMAN_CRYSTAL_CHANGE:
			{
				Debug.Log("S2C_HUMAN_CRYSTAL_CHANGE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_HUMAN_CRYSTAL_CHANGE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_HUMAN_DIAMOND_CHANGE:
			{
				Debug.Log("S2C_HUMAN_DIAMOND_CHANGE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_HUMAN_DIAMOND_CHANGE(protoValue.value);
				break;
			}
			// The log text does not repeat the enum name here, so a search of the log for the full
			// enum name will not find this case.
			case (int)NetDataType.S2C_HUMAN_LEVEL_EXPERIENCE_CHANGE:
			{
				Debug.Log("S2C_HUMAN_EXPERIENCE_CHANGE");
				IntIntProto protoValue = Client.Instance.DeserializeMsg<IntIntProto>(protoMsg);
				// IntIntProto is wrapped in a C_IntPair built straight from the proto, not through
				// a ClientClass builder.
				NetReceiverHandler.instance.Handle_HUMAN_LEVEL_EXPERIENCE_CHANGE(new C_IntPair(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ORDER_CREATE:
			{
				Debug.Log("S2C_ORDER_CREATE");
				// The single string value goes to the handler with no parsing in this method.
				StringValueProto protoValue = Client.Instance.DeserializeMsg<StringValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_ORDER_CREATE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_RECEIPT_VALIDATING:
			{
				Debug.Log("S2C_RECEIPT_VALIDATING");
				// The int result is passed to the handler without being checked against any set of
				// values.
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_RECEIPT_VALIDATING(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_CARD_ADD:
			{
				Debug.Log("S2C_CARD_ADD");
				CardProto protoValue = Client.Instance.DeserializeMsg<CardProto>(protoMsg);
				// A card payload goes through S2C_Build_Card; removal below sends only an int
				// value.
				NetReceiverHandler.instance.Handle_CARD_ADD(ClientClass.S2C_Build_Card(protoValue));
				break;
			}
			case (int)NetDataType.S2C_CARD_REMOVE:
			{
				Debug.Log("S2C_CARD_REMOVE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_CARD_REMOVE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_CARD_LEVEL_EXPERIENCE_CHANGE:
			{
				Debug.Log("S2C_CARD_LEVEL_EXPERIENCE_CHANGE");
				CardLevelExperienceProto protoValue = Client.Instance.DeserializeMsg<CardLevelExperienceProto>(protoMsg);
				NetReceiverHandler.instance.Handle_CARD_LEVEL_EXPERIENCE_CHANGE(ClientClass.S2C_Build_CardLevelExperience(protoValue));
				break;
			}
			case (int)NetDataType.S2C_CARD_AWAKE:
			{
				Debug.Log("S2C_CARD_AWAKE");
				CardAwakeResultProto protoValue = Client.Instance.DeserializeMsg<CardAwakeResultProto>(protoMsg);
				NetReceiverHandler.instance.Handle_CARD_AWAKE(ClientClass.S2C_Build_CardAwakeResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_CARD_STRENGTHEN:
			{
				Debug.Log("S2C_CARD_STRENGTHEN");
				CardStrengthenResultProto protoValue = Client.Instance.DeserializeMsg<CardStrengthenResultProto>(protoMsg);
				NetReceiverHandler.instance.Handle_CARD_STRENGTHEN(ClientClass.S2C_Build_CardStrengthenResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_CARD_SOLD:
			{
				Debug.Log("S2C_CARD_SOLD");
				CardSoldResultProto protoValue = Client.Instance.DeserializeMsg<CardSoldResultProto>(protoMsg);
				NetReceiverHandler.instance.Handle_CARD_SOLD(ClientClass.S2C_Build_CardSoldResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_CARD_MARKET_ADD:
			{
				Debug.Log("S2C_CARD_MARKET_ADD");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_CARD_MARKET_ADD(protoValue.value);
				break;
			}
			// IntBoolProto carries an int and a bool, which are passed in that order as two
			// separate arguments.
			case (int)NetDataType.S2C_CARD_MARKET_REMOVE:
			{
				Debug.Log("S2C_CARD_MARKET_REMOVE");
				IntBoolProto protoValue = Client.Instance.DeserializeMsg<IntBoolProto>(protoMsg);
				NetReceiverHandler.instance.Handle_CARD_MARKET_REMOVE(protoValue.intValue, protoValue.boolValue);
				break;
			}
			case (int)NetDataType.S2C_CARD_ONE_BUTTON_AWAKE:
			{
				Debug.Log("S2C_CARD_ONE_BUTTON_AWAKE");
				CardOneButtonAwakeResultProto protoValue = Client.Instance.DeserializeMsg<CardOneButtonAwakeResultProto>(protoMsg);
				// Three fields are passed straight from the proto with no ClientClass builder, so
				// the handler depends on the proto's field types directly.
				NetReceiverHandler.instance.Handle_CARD_ONE_BUTTON_AWAKE_RESULT(protoValue.removeCardInstIdList, protoValue.cardInstIdAwakeTimeList, protoValue.goldCost);
				break;
			}
			case (int)NetDataType.S2C_WEAPON_ADD:
			{
				Debug.Log("S2C_WEAPON_ADD");
				WeaponProto protoValue = Client.Instance.DeserializeMsg<WeaponProto>(protoMsg);
				// A weapon payload goes through S2C_Build_Weapon before it reaches the handler.
				NetReceiverHandler.instance.Handle_WEAPON_ADD(ClientClass.S2C_Build_Weapon(protoValue));
				break;
			}
			case (int)NetDataType.S2C_WEAPON_REMOVE:
			{
				break;
			}
			case (int)NetDataType.S2C_WEAPON_STRENGTHEN:
			{
				Debug.Log("S2C_WEAPON_STRENGTHEN");
				WeaponLevelExperienceProto protoValue = Client.Instance.DeserializeMsg<WeaponLevelExperienceProto>(protoMsg);
				NetReceiverHandler.instance.Handle_WEAPON_STRENGTHEN(ClientClass.S2C_Build_WeaponLevelExperience(protoValue));
				break;
			}
			case (int)NetDataType.S2C_WEAPON_EQUIP:
			{
				Debug.Log("S2C_WEAPON_EQUIP");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Equip and unequip each carry one int; they differ only in which handler runs.
				NetReceiverHandler.instance.Handle_WEAPON_EQUIP(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_WEAPON_UNEQUIP:
			{
				Debug.Log("S2C_WEAPON_UNEQUIP");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_WEAPON_UNEQUIP(protoValue.value);
				break;
			}	
			case (int)NetDataType.S2C_WEAPON_ABILITY_CHANGE:
			{
				Debug.Log("S2C_WEAPON_ABILITY_CHANGE");
				WeaponAbilityChangeProto protoValue = Client.Instance.DeserializeMsg<WeaponAbilityChangeProto>(protoMsg);
				// The change payload is converted by its own builder, separate from the add and
				// strengthen cases.
				NetReceiverHandler.instance.Handle_WEAPON_ABILITY_CHANGE(ClientClass.S2C_Build_WeaponAbilityChange(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STAGE_BLOCK:
			{
				Debug.Log("S2C_STAGE_BLOCK");
				StageBlockProto protoValue = Client.Instance.DeserializeMsg<StageBlockProto>(protoMsg);
				// Stage block data goes through S2C_Build_StageBlock.
				NetReceiverHandler.instance.Handle_STAGE_BLOCK(ClientClass.S2C_Build_StageBlock(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STAGE_STATE:
			{
				Debug.Log("S2C_STAGE_STATE");
				break;
			}
			case (int)NetDataType.S2C_STAGE_BRIEF_STATE:
			{
				Debug.Log("S2C_STAGE_BRIEF_STATE");
				StageStateBriefProto protoValue = Client.Instance.DeserializeMsg<StageStateBriefProto>(protoMsg);
				// Brief stage state goes through its own builder before reaching the handler.
				NetReceiverHandler.instance.Handle_STAGE_BRIEF_STATE(ClientClass.S2C_Build_StageStateBrief(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STAGE_LEAVE:
			{
				Debug.Log("S2C_STAGE_LEAVE");
				StageLeaveProto protoValue = Client.Instance.DeserializeMsg<StageLeaveProto>(protoMsg);
				// Two proto fields, stageId and stageType, are passed as separate arguments with
				// no builder.
				NetReceiverHandler.instance.Handle_STAGE_LEAVE(protoValue.stageId, protoValue.stageType);
				break;
			}
			case (int)NetDataType.S2C_STAGE_SKIP:
			{
				break;
			}
			case (int)NetDataType.S2C_STAGE_COMPLETE:
			{
				Debug.Log("S2C_STAGE_COMPLETE");
				StageCompleteProto protoValue = Client.Instance.DeserializeMsg<StageCompleteProto>(protoMsg);
				// Completion data goes through S2C_Build_StageComplete.
				NetReceiverHandler.instance.Handle_STAGE_COMPLETE(ClientClass.S2C_Build_StageComplete(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STAGE_CURHPS:
			{
				Debug.Log("S2C_STAGE_CURHPS");
				VariableValuesProto protoValue = Client.Instance.DeserializeMsg<VariableValuesProto>(protoMsg);
				break;
			}
			case (int)NetDataType.S2C_BATTLE_PVE_RESULT:
			{
				Debug.Log("S2C_BATTLE_PVE_RESULT");
				PveBattleResultProto protoValue = Client.Instance.DeserializeMsg<PveBattleResultProto>(protoMsg);
				// The PvE result goes through its builder before reaching the handler.
				NetReceiverHandler.instance.Handle_BATTLE_PVE_RESULT(ClientClass.S2C_Build_PveBattleResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BATTLE_CATCH_CARD_RESULT:
			{
				Debug.Log("S2C_BATTLE_CATCH_CARD_RESULT");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// The catch result is passed as a bare int.
				NetReceiverHandler.instance.Handle_BATTLE_CATCH_CARD_RESULT(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_BATTLE_REVIVE_RESULT:
			{
				Debug.Log("S2C_BATTLE_REVIVE_RESULT");
				StageReviveResultProto protoValue = Client.Instance.DeserializeMsg<StageReviveResultProto>(protoMsg);
				// Revive result data goes through its builder.
				NetReceiverHandler.instance.Handle_BATTLE_REVIVE_RESULT(ClientClass.S2C_Build_StageReviveResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STAGE_EXPLORE_REWARD:
			{
				Debug.Log("S2C_STAGE_EXPLORE_REWARD");
				StageExploreRewardProto protoValue = Client.Instance.DeserializeMsg<StageExploreRewardProto>(protoMsg);
				// Explore reward data goes through its builder.
				NetReceiverHandler.instance.Handle_STAGE_EXPLORE_REWARD(ClientClass.S2C_Build_StageExploreReward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STAGE_UPDATE_DAILY_STAGE:
			{
				Debug.Log("S2C_STAGE_UPDATE_DAILY_STAGE");
				DailyStageInfoProto protoValue = Client.Instance.DeserializeMsg<DailyStageInfoProto>(protoMsg);
				// The daily stage info, attack, and attack-complete cases each have their own
				// proto type and builder.
				NetReceiverHandler.instance.Handle_STAGE_UPDATE_DAILY_STAGE(ClientClass.S2C_Build_DailyStageInfo(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STAGE_DAILY_ATTACK:
			{
				Debug.Log("S2C_STAGE_DAILY_ATTACK");
				DailyStageAttackResultProto protoValue = Client.Instance.DeserializeMsg<DailyStageAttackResultProto>(protoMsg);
				NetReceiverHandler.instance.Handle_STAGE_DAILY_ATTACK(ClientClass.S2C_Build_DailyStageAttackResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STAGE_DAILY_ATTACK_COMPLETE:
			{
				Debug.Log("S2C_STAGE_DAILY_ATTACK_COMPLETE");
				DailyStageAttackCompleteResultProto protoValue = Client.Instance.DeserializeMsg<DailyStageAttackCompleteResultProto>(protoMsg);
				NetReceiverHandler.instance.Handle_STAGE_DAILY_ATTACK_COMPLETE(ClientClass.S2C_Build_DailyStageAttackCompleteResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STAGE_DAILY_CATCH:
			{
				Debug.Log("S2C_STAGE_DAILY_CATCH");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// The daily catch result is passed as a bare int.
				NetReceiverHandler.instance.Handle_STAGE_DAILY_CATCH(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_STAGE_DAILY_DIFFICULTY_CHANGE:
			{
				Debug.Log("S2C_STAGE_DAILY_DIFFICULTY_CHANGE");
				IntIntProto protoValue = Client.Instance.DeserializeMsg<IntIntProto>(protoMsg);
				// intValue1 and intValue2 are passed by position, so swapping the handler's
				// parameters would mix the two values with no error from the compiler.
				NetReceiverHandler.instance.Handle_STAGE_DAILY_DIFFICULTY_CHANGE(protoValue.intValue1, protoValue.intValue2);
				break;
			}
			case (int)NetDataType.S2C_FORMATION_INFO:
			{
				Debug.Log("S2C_FORMATION_INFO");
				FormationProto protoValue = Client.Instance.DeserializeMsg<FormationProto>(protoMsg);
				NetReceiverHandler.instance.Handle_FORMATION_INFO(ClientClass.S2C_Build_Formation(protoValue));
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_RELATION:
			{
				Debug.Log("S2C_SOCIAL_RELATION");
				RelationProto protoValue = Client.Instance.DeserializeMsg<RelationProto>(protoMsg);
				// Same proto and builder as S2C_LOGIN_RELATION above, sent to the social handler
				// instead.
				NetReceiverHandler.instance.Handle_SOCIAL_RELATION(ClientClass.S2C_Build_Relation(protoValue));
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_OTHER_PLAYER_DETAIL:
			{
				Debug.Log("S2C_SOCIAL_OTHER_PLAYER_DETAIL");
				PvPOpponentProto protoValue = Client.Instance.DeserializeMsg<PvPOpponentProto>(protoMsg);
				// PvPOpponentProto is converted by S2C_Build_PvPOpponent for the player detail
				// handler.
				NetReceiverHandler.instance.Handle_OTHER_PLAYER_DETAIL(ClientClass.S2C_Build_PvPOpponent(protoValue));
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_BRIEF_PLAYER:
			{
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_ADDED:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_ADDED");
				BriefPlayerProto protoValue = Client.Instance.DeserializeMsg<BriefPlayerProto>(protoMsg);
				// BriefPlayerProto with S2C_Build_BriefPlayer is shared by the friend-added,
				// friend-request, comrade-added and comrade-request cases.
				NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_ADDED(ClientClass.S2C_Build_BriefPlayer(protoValue));
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_SEND_REQ:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_SEND_REQ");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// The int is cast to the FRIEND_REQUEST_RESULT_TYPE enum. A C# enum cast does not
				// check that the number is a defined member, so an unknown number from the server
				// passes through as an undefined enum value.
				NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_SEND_REQ((FRIEND_REQUEST_RESULT_TYPE)protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_ACCEPT:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_ACCEPT");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				// VariableValueProto supplies an id and a value; value is explicitly cast to int
				// here and in the other friend and comrade cases. If value's declared type is
				// wider than int, the default unchecked context would wrap an out-of-range number
				// instead of throwing.
				NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_ACCEPT(protoValue.id, (int)protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_REJECT:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_REJECT");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_REJECT(protoValue.id, (int)protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_REMOVE:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_REMOVE");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_REMOVE(protoValue.id, (int)protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_ENTERED:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_ENTERED");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Entered and left each carry one int and go to separate handlers.
				NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_ENTERED(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_LEFT:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_LEFT");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_LEFT(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_LEVEL_CHANGE:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_LEVEL_CHANGE");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				// Level change follows the same id plus int-cast value pattern as accept, reject
				// and remove.
				NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_LEVEL_CHANGE(protoValue.id, (int)protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_RECOMMEND_LIST:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_RECOMMEND_LIST");
				// Only this case and the two like it below check Data before deserializing. When
				// there is no payload the handler is still called, with null, so
				// Handle_SOCIAL_FRIEND_RECOMMEND_LIST must accept null.
				if (protoMsg.Data != null)
				{
					BriefPlayersProto protoValue = Client.Instance.DeserializeMsg<BriefPlayersProto>(protoMsg);
					NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_RECOMMEND_LIST(ClientClass.S2C_Build_BriefPlayers(protoValue));
				}
				else
				{
					// Null here stands for the case where the message carries no data; the handler
					// is called either way, so it always learns that the reply arrived.
					NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_RECOMMEND_LIST(null);
				}
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_GET_REQ:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_GET_REQ");
				BriefPlayerProto protoValue = Client.Instance.DeserializeMsg<BriefPlayerProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_GET_REQ(ClientClass.S2C_Build_BriefPlayer(protoValue));
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_FRIEND_REJECT_ALL:
			{
				Debug.Log("S2C_SOCIAL_FRIEND_REJECT_ALL");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Reject-all returns one int, passed straight on.
				NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_REJECT_ALL(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_EVENT_INFOS:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_EVENT_INFOS");
				// The same null check as the friend recommend list: with no Data the handler gets
				// null instead of a built list.
				if (protoMsg.Data != null)
				{
					BriefPlayerEventInfosProto protoValue = Client.Instance.DeserializeMsg<BriefPlayerEventInfosProto>(protoMsg);
					NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_EVENT_INFOS(ClientClass.S2C_Build_BriefPlayerEventInfos(protoValue));
				}
				else
				{
					// Handle_SOCIAL_COMRADE_EVENT_INFOS must treat null as the case where the
					// message carries no data.
					NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_EVENT_INFOS(null);
				}
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_ADDED:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_ADDED");
				BriefPlayerProto protoValue = Client.Instance.DeserializeMsg<BriefPlayerProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_ADDED(ClientClass.S2C_Build_BriefPlayer(protoValue));
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_SEND_REQ:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_SEND_REQ");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Unlike the friend send-request case, this int is passed without an enum cast.
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_SEND_REQ(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_ACCEPT:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_ACCEPT");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				// The comrade cases mirror the friend cases: an id plus value cast to int.
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_ACCEPT(protoValue.id, (int)protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_REJECT:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_REJECT");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_REJECT(protoValue.id, (int)protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_REMOVE:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_REMOVE");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_REMOVE(protoValue.id, (int)protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_ENTERED:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_ENTERED");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_ENTERED(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_LEFT:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_LEFT");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_LEFT(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_LEVEL_CHANGE:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_LEVEL_CHANGE");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_LEVEL_CHANGE(protoValue.id, (int)protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_RECOMMEND_LIST:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_RECOMMEND_LIST");
				// Third Data null check, with the same rule: the handler is called with null when
				// the message has no payload.
				if (protoMsg.Data != null)
				{
					BriefPlayersProto protoValue = Client.Instance.DeserializeMsg<BriefPlayersProto>(protoMsg);
					NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_RECOMMEND_LIST(ClientClass.S2C_Build_BriefPlayers(protoValue));
				}
				else
				{
					// Handle_SOCIAL_COMRADE_RECOMMEND_LIST must accept null, like the friend
					// version.
					NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_RECOMMEND_LIST(null);
				}
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_GET_REQ:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_GET_REQ");
				BriefPlayerProto protoValue = Client.Instance.DeserializeMsg<BriefPlayerProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_GET_REQ(ClientClass.S2C_Build_BriefPlayer(protoValue));
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_REJECT_ALL:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_REJECT_ALL");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_REJECT_ALL(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_SOCIAL_COMRADE_RESET_EVENT_INFO:
			{
				Debug.Log("S2C_SOCIAL_COMRADE_RESET_EVENT_INFO");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// The reset case passes one int value straight through.
				NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_RESET_EVENT_INFO(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_MAIL_NUM_CHANGE:
			{
				Debug.Log("S2C_MAIL_NUM_CHANGE");
				MailNumProto protoValue = Client.Instance.DeserializeMsg<MailNumProto>(protoMsg);
				// Same proto and builder as S2C_LOGIN_MAILNUM above.
				NetReceiverHandler.instance.Handle_MAIL_NUM_CHANGE(ClientClass.S2C_Build_MailNum(protoValue));
				break;
			}
			case (int)NetDataType.S2C_MAIL_LIST:
			{
				Debug.Log("S2C_MAIL_LIST");
				MailListProto protoValue = Client.Instance.DeserializeMsg<MailListProto>(protoMsg);
				// The mail list and single mail have separate protos and builders.
				NetReceiverHandler.instance.Handle_MAIL_LIST(ClientClass.S2C_Build_MailList(protoValue));
				break;
			}
			case (int)NetDataType.S2C_MAIL_INFO:
			{
				Debug.Log("S2C_MAIL_INFO");
				MailProto protoValue = Client.Instance.DeserializeMsg<MailProto>(protoMsg);
				NetReceiverHandler.instance.Handle_MAIL_INFO(ClientClass.S2C_Build_Mail(protoValue));
				break;
			}
			case (int)NetDataType.S2C_MAIL_GOTTEN:
			{
				Debug.Log("S2C_MAIL_GOTTEN");
				MailGottenProto protoValue = Client.Instance.DeserializeMsg<MailGottenProto>(protoMsg);
				// The builder name here has no underscore after Build, unlike most ClientClass
				// builders used in this switch.
				NetReceiverHandler.instance.Handle_MAIL_GOTTEN(ClientClass.S2C_BuildMailGottenResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_MAIL_REMOVE:
			{
				Debug.Log("S2C_MAIL_REMOVE");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				// Unlike the friend and comrade cases, value is passed without an int cast, so
				// this handler takes value in the proto's own type.
				NetReceiverHandler.instance.Handle_MAIL_REMOVE(protoValue.id, protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_MAIL_SEND:
			{
				Debug.Log("S2C_MAIL_SEND");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// The send result is passed as a bare int.
				NetReceiverHandler.instance.Handle_MAIL_SEND(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_MAIL_REMOVE_ALL_READED:
			{
				Debug.Log("S2C_MAIL_REMOVE_ALL_READED");
				IntIntProto protoValue = Client.Instance.DeserializeMsg<IntIntProto>(protoMsg);
				// Two ints are passed by position; their order must match the handler's
				// parameters.
				NetReceiverHandler.instance.Handle_MAIL_REMOVE_ALL_READED(protoValue.intValue1, protoValue.intValue2);
				break;
			}
			case (int)NetDataType.S2C_STORE_CARDBAG:
			{
				Debug.Log("S2C_STORE_CARDBAG");
				StoreProto protoValue = Client.Instance.DeserializeMsg<StoreProto>(protoMsg);
				// The card bag and item store cases share StoreProto and S2C_Build_Store and
				// differ only in the handler they call.
				NetReceiverHandler.instance.Handle_STORE_CARDBAG(ClientClass.S2C_Build_Store(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STORE_ITEM:
			{
				Debug.Log("S2C_STORE_ITEM");
				StoreProto protoValue = Client.Instance.DeserializeMsg<StoreProto>(protoMsg);
				NetReceiverHandler.instance.Handle_STORE_ITEM(ClientClass.S2C_Build_Store(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STORE_CARDBAG_DRAWED:
			{
				Debug.Log("S2C_STORE_CARDBAG_DRAWED");
				StoreBuyCardBagResultProto protoValue = Client.Instance.DeserializeMsg<StoreBuyCardBagResultProto>(protoMsg);
				// Draw results use their own result proto and builder.
				NetReceiverHandler.instance.Handle_STORE_CARDBAG_DRAWED(ClientClass.S2C_Build_StoreCardDrawed(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STORE_BUY_ITEM:
			{
				Debug.Log("S2C_STORE_BUY_ITEM");
				StoreBuyItemResultProto protoValue = Client.Instance.DeserializeMsg<StoreBuyItemResultProto>(protoMsg);
				// Item purchase results use their own result proto and builder.
				NetReceiverHandler.instance.Handle_STORE_BUY_ITEM(ClientClass.S2C_Build_StoreItemResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STORE_EXCHANGE:
			{
				Debug.Log("S2C_STORE_EXCHANGE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// The exchange result is a single int.
				NetReceiverHandler.instance.Handle_STORE_EXCHANGE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_STORE_REFRESH:
			{
				Debug.Log("S2C_STORE_REFRESH");
				StoreProductRefreshProto protoValue = Client.Instance.DeserializeMsg<StoreProductRefreshProto>(protoMsg);
				// Refresh data goes through its own builder.
				NetReceiverHandler.instance.Handle_STORE_REFRESH(ClientClass.S2C_Build_StoreProductRefresh(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STORE_MYSTERY_INFO:
			{
				Debug.Log("S2C_STORE_MYSTERY_INFO");
				MysteryStoreProto protoValue = Client.Instance.DeserializeMsg<MysteryStoreProto>(protoMsg);
				// The mystery store info, buy and refresh cases each use their own proto and
				// builder.
				NetReceiverHandler.instance.Handle_MYSTERY_INFO(ClientClass.S2C_Build_MysteryStore(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STORE_MYSTERY_BUY:
			{
				Debug.Log("S2C_STORE_MYSTERY_BUY");
				MysteryStoreBuyResultProto protoValue = Client.Instance.DeserializeMsg<MysteryStoreBuyResultProto>(protoMsg);
				NetReceiverHandler.instance.Handle_MYSTERY_BUY_RESULT(ClientClass.S2C_Build_MysteryStoreBuyResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_STORE_MYSTERY_REFRESH:
			{
				Debug.Log("S2C_STORE_MYSTERY_REFRESH");
				MysteryStoreRefreshResultProto protoValue = Client.Instance.DeserializeMsg<MysteryStoreRefreshResultProto>(protoMsg);
				NetReceiverHandler.instance.Handle_MYSTERY_REFRESH_RESULT(ClientClass.S2C_Build_MysteryRefreshResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ITEM_NUM_CHANGE:
			{
				Debug.Log("S2C_ITEM_NUM_CHANGE");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				// The item id comes from id, and value is narrowed to int by the explicit cast, as
				// in the social cases.
				NetReceiverHandler.instance.Handle_ITEM_NUM_CHANGE(protoValue.id, (int)protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_ITEM_USE:
			{
				Debug.Log("S2C_ITEM_USE");
				ItemUseResultProto protoValue = Client.Instance.DeserializeMsg<ItemUseResultProto>(protoMsg);
				// Item use results go through their builder.
				NetReceiverHandler.instance.Handle_ITEM_USE(ClientClass.S2C_Build_ItemUseResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_CONTSIGN:
			{
				Debug.Log("S2C_CONTSIGN");
				ContSignProto protoValue = Client.Instance.DeserializeMsg<ContSignProto>(protoMsg);
				// Sign-in state goes through S2C_Build_ContSign.
				NetReceiverHandler.instance.Handle_CONTSIGN(ClientClass.S2C_Build_ContSign(protoValue));
				break;
			}
			case (int)NetDataType.S2C_CONTSIGN_SIGN:
			{
				Debug.Log("S2C_CONTSIGN_SIGN");
				RewardProto protoValue = Client.Instance.DeserializeMsg<RewardProto>(protoMsg);
				// RewardProto with S2C_Build_Reward is shared with S2C_INVITATION_REWARD below.
				NetReceiverHandler.instance.Handle_CONTSIGN_SIGN(ClientClass.S2C_Build_Reward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_INVITATION:
			{
				Debug.Log("S2C_INVITATION");
				InvitationProto protoValue = Client.Instance.DeserializeMsg<InvitationProto>(protoMsg);
				// Invitation data goes through its builder.
				NetReceiverHandler.instance.Handle_INVITATION(ClientClass.S2C_Build_Invitation(protoValue));
				break;
			}
			case (int)NetDataType.S2C_INVITATION_SET_REFEREE:
			{
				Debug.Log("S2C_INVITATION_SET_REFEREE");
				InvitationSetRefereeResultProto protoValue = Client.Instance.DeserializeMsg<InvitationSetRefereeResultProto>(protoMsg);
				// The builder name is spelled S2C_Build_InvitationSetRefree, which differs from
				// the enum's REFEREE spelling; searches must use the exact name.
				NetReceiverHandler.instance.Handle_INVITATION_SET_REFEREE(ClientClass.S2C_Build_InvitationSetRefree(protoValue));
				break;
			}
			case (int)NetDataType.S2C_INVITATION_REWARD:
			{
				Debug.Log("S2C_INVITATION_REWARD");
				RewardProto protoValue = Client.Instance.DeserializeMsg<RewardProto>(protoMsg);
				NetReceiverHandler.instance.Handle_INVITATION_REWARD(ClientClass.S2C_Build_Reward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_INVITATION_NUM_CHANGE:
			{
				Debug.Log("S2C_INVITATION_NUM_CHANGE");
				InvitationNumProto protoValue = Client.Instance.DeserializeMsg<InvitationNumProto>(protoMsg);
				// Reads only rewardNum, as the login invitation case does.
				NetReceiverHandler.instance.Handle_INVITATION_NUM_CHANGE(protoValue.rewardNum);
				break;
			}
			case (int)NetDataType.S2C_COUPON_REWARD:
			{
				Debug.Log("S2C_COUPON_REWARD");
				CouponRewardProto protoValue = Client.Instance.DeserializeMsg<CouponRewardProto>(protoMsg);
				// Coupon rewards go through their builder.
				NetReceiverHandler.instance.Handle_COUPON_REWARD(ClientClass.S2C_Build_CouponReward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_RECHARGE_INFO:
			{
				Debug.Log("S2C_RECHARGE_INFO");
				RechargeStaticInfoProto protoValue = Client.Instance.DeserializeMsg<RechargeStaticInfoProto>(protoMsg);
				// The case is RECHARGE_INFO but the handler is Handle_RECHARGE_STATIC, matching
				// the proto name RechargeStaticInfoProto.
				NetReceiverHandler.instance.Handle_RECHARGE_STATIC(ClientClass.S2C_Build_RechargeStaticInfo(protoValue));
				break;
			}
			case (int)NetDataType.S2C_RECHARGE_REWARD:
			{
				Debug.Log("S2C_RECHARGE_REWARD");
				RechargeRewardProto protoValue = Client.Instance.DeserializeMsg<RechargeRewardProto>(protoMsg);
				// Recharge rewards go through their builder.
				NetReceiverHandler.instance.Handle_RECHARGE_REWARD(ClientClass.S2C_Build_RechargeReward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_RECHARGE_TOTALRECHARGE_CHANGE:
			{
				Debug.Log("S2C_RECHARGE_TOTALRECHARGE_CHANGE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// The enum says TOTALRECHARGE and the handler says TOTALCHARGE; both names refer
				// to this one path.
				NetReceiverHandler.instance.Handle_RECHARGE_TOTALCHARGE_CHANGE(protoValue.value);
				break;
			}

			case (int)NetDataType.S2C_NOTICE:
			{
				Debug.Log("S2C_NOTICE");
				WorldNoticeProto protoValue = Client.Instance.DeserializeMsg<WorldNoticeProto>(protoMsg);
				// Same proto and builder as S2C_LOGIN_NOTICE.
				NetReceiverHandler.instance.Handle_NOTICE(ClientClass.S2C_Build_WorldNotice(protoValue));
				break;
			}
			case (int)NetDataType.S2C_NOTICE_ADD:
			{
				Debug.Log("S2C_NOTICE_ADD");
				NoticeProto protoValue = Client.Instance.DeserializeMsg<NoticeProto>(protoMsg);
				// A single added notice uses NoticeProto, not the WorldNoticeProto of the full
				// notice case.
				NetReceiverHandler.instance.Handle_NOTICE_ADD(ClientClass.S2C_Build_Notice(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BROADCAST:
			{
				Debug.Log("S2C_BROADCAST");
				WorldBroadcastProto protoValue = Client.Instance.DeserializeMsg<WorldBroadcastProto>(protoMsg);
				// Same proto and builder as S2C_LOGIN_BROADCAST.
				NetReceiverHandler.instance.Handle_BROADCAST(ClientClass.S2C_Build_WorldBroadcast(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BROADCAST_ADD:
			{
				Debug.Log("S2C_BROADCAST_ADD");
				BroadcastProto protoValue = Client.Instance.DeserializeMsg<BroadcastProto>(protoMsg);
				NetReceiverHandler.instance.Handle_BROADCAST_ADD(ClientClass.S2C_Build_Broadcast(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BROADCAST_REMOVE:
			{
				Debug.Log("S2C_BROADCAST_REMOVE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Removal identifies the broadcast with one int.
				NetReceiverHandler.instance.Handle_BROADCAST_REMOVE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_MARKET_STALL_LIST:
			{
				Debug.Log("S2C_MARKET_STALL_LIST");
				StallsProto protoValue = Client.Instance.DeserializeMsg<StallsProto>(protoMsg);
				// Own stalls and others' stalls share StallsProto and S2C_Build_Stalls and differ
				// only in the handler.
				NetReceiverHandler.instance.Handle_MARKET_STALL_LIST(ClientClass.S2C_Build_Stalls(protoValue));
				break;
			}
			case (int)NetDataType.S2C_MARKET_STALL_ADD:
			{
				Debug.Log("S2C_MARKET_STALL_ADD");
				IntIntProto protoValue = Client.Instance.DeserializeMsg<IntIntProto>(protoMsg);
				// Two ints are passed by position.
				NetReceiverHandler.instance.Handle_MARKET_STALL_ADD(protoValue.intValue1, protoValue.intValue2);
				break;
			}
			case (int)NetDataType.S2C_MARKET_STALL_REMOVE:
			{
				Debug.Log("S2C_MARKET_STALL_REMOVE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Stall removal passes one int.
				NetReceiverHandler.instance.Handle_MARKET_STALL_REMOVE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_MARKET_OTHERS_STALL_LIST:
			{
				Debug.Log("S2C_MARKET_OTHERS_STALL_LIST");
				StallsProto protoValue = Client.Instance.DeserializeMsg<StallsProto>(protoMsg);
				NetReceiverHandler.instance.Handle_MARKET_OTHERS_STALL_LIST(ClientClass.S2C_Build_Stalls(protoValue));
				break;
			}
			case (int)NetDataType.S2C_MARKET_SEARCH_USER:
			{
				Debug.Log("S2C_MARKET_SEARCH_USER");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// The search result is a bare int.
				NetReceiverHandler.instance.Handle_MARKET_SEARCH_USER(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_MARKET_SEARCH_CARD_RESULT:
			{
				Debug.Log("S2C_MARKET_SEARCH_CARD_RESULT");
				SearchCardResultProto protoValue = Client.Instance.DeserializeMsg<SearchCardResultProto>(protoMsg);
				// The card search and new stall search cases share SearchCardResultProto and its
				// builder.
				NetReceiverHandler.instance.Handle_MARKET_SEARCH_CARD_RESULT(ClientClass.S2C_Build_SearchCardResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_MARKET_ACCEPT_ORDER:
			{
				Debug.Log("S2C_MARKET_ACCEPT_ORDER");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				// value is passed uncast, as in S2C_MAIL_REMOVE.
				NetReceiverHandler.instance.Handle_MARKET_ACCEPT_ORDER(protoValue.id, protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_MARKET_SEARCH_STALL_NEW:
			{
				Debug.Log("S2C_MARKET_SEARCH_STALL_NEW");
				SearchCardResultProto protoValue = Client.Instance.DeserializeMsg<SearchCardResultProto>(protoMsg);
				NetReceiverHandler.instance.Handle_MARKET_SEARCH_STALL_NEW(ClientClass.S2C_Build_SearchCardResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BOSS_BOSS_INFO:
			{
				Debug.Log("S2C_BOSS_BOSS_INFO");
				BossProto protoValue = Client.Instance.DeserializeMsg<BossProto>(protoMsg);
				// A single boss goes through S2C_Build_Boss; the brief and detail lists have their
				// own builders.
				NetReceiverHandler.instance.Handle_BOSS_BOSS_INFO(ClientClass.S2C_Build_Boss(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BOSS_BOSS_LIST_BRIEF:
			{
				Debug.Log("S2C_BOSS_BOSS_LIST_BRIEF");
				BossListBriefProto protoValue = Client.Instance.DeserializeMsg<BossListBriefProto>(protoMsg);
				NetReceiverHandler.instance.Handle_BOSS_BOSS_LIST_BRIEF(ClientClass.S2C_Build_BossListBrief(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BOSS_NOTE:
			{
				Debug.Log("S2C_BOSS_NOTE");
				BossNoteProto protoValue = Client.Instance.DeserializeMsg<BossNoteProto>(protoMsg);
				// Boss notes go through their builder.
				NetReceiverHandler.instance.Handle_BOSS_NOTE(ClientClass.S2C_Build_BossNote(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BOSS_ATTACK:
			{
				Debug.Log("S2C_BOSS_ATTACK");
				BossAttackResultProto protoValue = Client.Instance.DeserializeMsg<BossAttackResultProto>(protoMsg);
				// Boss attack results go through their builder.
				NetReceiverHandler.instance.Handle_BOSS_ATTACK(ClientClass.S2C_Build_BossAttackResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BOSS_REWARD:
			{
				Debug.Log("S2C_BOSS_REWARD");
				BossRewardProto protoValue = Client.Instance.DeserializeMsg<BossRewardProto>(protoMsg);
				// Boss rewards go through their builder.
				NetReceiverHandler.instance.Handle_BOSS_REWARD(ClientClass.S2C_Build_BossReward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BOSS_BOSS_LIST_DETAIL:
			{
				Debug.Log("S2C_BOSS_BOSS_LIST_DETAIL");
				BossListDetailProto protoValue = Client.Instance.DeserializeMsg<BossListDetailProto>(protoMsg);
				// Same proto and builder as S2C_LOGIN_BOSS.
				NetReceiverHandler.instance.Handle_BOSS_BOSS_LIST_DETAIL(ClientClass.S2C_Build_BossListDetail(protoValue));
				break;
			}
			case (int)NetDataType.S2C_BOSS_CLEAR_USELESS:
			{
				Debug.Log("S2C_BOSS_CLEAR_USELESS");
				break;
			}
			case (int)NetDataType.S2C_PVP_PVP_INFO:
			{
				Debug.Log("S2C_PVP_PVP_INFO");
				PvPBriefProto protoValue = Client.Instance.DeserializeMsg<PvPBriefProto>(protoMsg);
				// Same proto and builder as S2C_LOGIN_PVP.
				NetReceiverHandler.instance.Handle_PVP_PVP_INFO(ClientClass.S2C_Build_PvPBrief(protoValue));
				break;
			}
			case (int)NetDataType.S2C_PVP_ATTACK:
			{
				Debug.Log("S2C_PVP_ATTACK");
				PvPAttackResultProto protoValue = Client.Instance.DeserializeMsg<PvPAttackResultProto>(protoMsg);
				// PvPAttackResultProto and S2C_Build_PvPAttackResult are shared by the PvP,
				// scuffle and hegemony attack cases, so the builder's output feeds three handlers.
				NetReceiverHandler.instance.Handle_PVP_ATTACK(ClientClass.S2C_Build_PvPAttackResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_PVP_ATTACK_COMPLETE:
			{
				Debug.Log("S2C_PVP_ATTACK_COMPLETE");
				PvPAttackCompleteResultProto protoValue = Client.Instance.DeserializeMsg<PvPAttackCompleteResultProto>(protoMsg);
				// The attack-complete proto and builder are likewise shared by the PvP, scuffle
				// and hegemony paths.
				NetReceiverHandler.instance.Handle_PVP_ATTACK_COMPLETE(ClientClass.S2C_Build_PvPAttackCompleteResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_PVP_REWARD:
			{
				Debug.Log("S2C_PVP_REWARD");
				PvPRewardProto protoValue = Client.Instance.DeserializeMsg<PvPRewardProto>(protoMsg);
				// PvP rewards go through their builder.
				NetReceiverHandler.instance.Handle_PVP_REWARD(ClientClass.S2C_Build_PvPReward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_RANK_BRIEF_INFO:
			{
				Debug.Log("S2C_EVENT_RANK_BRIEF_INFO");
				EventBriefInfoProto protoValue = Client.Instance.DeserializeMsg<EventBriefInfoProto>(protoMsg);
				// Shares EventBriefInfoProto and its builder with S2C_LOGIN_EVENT.
				NetReceiverHandler.instance.Handle_EVENT_RANK_BRIEF_INFO(ClientClass.S2C_Build_EventBriefInfo(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_RANK_LIST:
			{
				Debug.Log("S2C_EVENT_RANK_LIST");
				RankListProto protoValue = Client.Instance.DeserializeMsg<RankListProto>(protoMsg);
				// Reads UIMain.instance.AP_Step only to log it, so UIMain.instance must be set
				// whenever this message arrives or the log line throws before the handler runs.
				Debug.Log("return event rank step:" + UIMain.instance.AP_Step);
				// RankListProto and S2C_Build_RankList are shared with S2C_SEASON_RANK_LIST.
				NetReceiverHandler.instance.Handle_EVENT_RANK_LIST(ClientClass.S2C_Build_RankList(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_RANK_CHANGE:
			{
				Debug.Log("S2C_EVENT_RANK_CHANGE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Own rank change passes one int.
				NetReceiverHandler.instance.Handle_EVENT_RANK_CHANGE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_EVENT_SCORE_RANK_CHANGE:
			{
				Debug.Log("S2C_EVENT_SCORE_RANK_CHANGE");
				VariableValueProto protoValue = Client.Instance.DeserializeMsg<VariableValueProto>(protoMsg);
				// id and value pass without an int cast, so the handler takes value in the proto's
				// own type.
				NetReceiverHandler.instance.Handle_EVENT_SCORE_RANK_CHANGE(protoValue.id, protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_EVENT_OTHERRANK_CHANGE:
			{
				Debug.Log("S2C_EVENT_OTHERRANK_CHANGE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Other rank change passes one int.
				NetReceiverHandler.instance.Handle_EVENT_OTHERRANK_CHANGE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_EVENT_REWARD_SCORE:
			{
				Debug.Log("S2C_EVENT_REWARD_SCORE");
				EventScoreRewardProto protoValue = Client.Instance.DeserializeMsg<EventScoreRewardProto>(protoMsg);
				NetReceiverHandler.instance.Handle_EVENT_REWARD_SCORE(ClientClass.S2C_Build_EventScoreReward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_STATUS_CHANGE:
			{
				Debug.Log("S2C_EVENT_STATUS_CHANGE");
				EventBriefInfoProto protoValue = Client.Instance.DeserializeMsg<EventBriefInfoProto>(protoMsg);
				// Status change uses the same brief-info builder as the login and rank-brief
				// cases.
				NetReceiverHandler.instance.Handle_EVENT_STATUS_CHANGE(ClientClass.S2C_Build_EventBriefInfo(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_ENDLESS_STAGE_OPTIONS:
			{
				Debug.Log("S2C_EVENT_ENDLESS_STAGE_OPTIONS");
				EndlessStageOptionProto protoValue = Client.Instance.DeserializeMsg<EndlessStageOptionProto>(protoMsg);
				// Endless stage options go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_ENDLESS_STAGE_OPTIONS(ClientClass.S2C_Build_EndlessStageOption(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_ENDLESS_DIFFICULTY_LEVEL_CHANGE:
			{
				Debug.Log("S2C_EVENT_ENDLESS_DIFFICULTY_LEVEL_CHANGE");
				EndlessDifficultyLevelChangeProto protoValue = Client.Instance.DeserializeMsg<EndlessDifficultyLevelChangeProto>(protoMsg);
				// EndlessDifficultyLevelChangeProto and its builder are shared with
				// S2C_EVENT_ENDLESS_LEVEL_DOWN; only the handler differs.
				NetReceiverHandler.instance.Handle_EVENT_ENDLESS_DIFFICULTY_LEVEL_CHANGE(ClientClass.S2C_Build_EndlessDifficultyLevelChange(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_ENDLESS_DIFFICULTY_RANK_LIST:
			{
				Debug.Log("S2C_EVENT_ENDLESS_DIFFICULTY_RANK_LIST");
				EndlessDifficultyRankListProto protoValue = Client.Instance.DeserializeMsg<EndlessDifficultyRankListProto>(protoMsg);
				// Endless rank lists go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_ENDLESS_DIFFICULTY_RANK_LIST(ClientClass.S2C_Build_EndlessDifficultyRankList(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_ENDLESS_REWARD_COMPLETE_STAGE:
			{
				Debug.Log("S2C_EVENT_ENDLESS_REWARD_COMPLETE_STAGE");
				EndlessCompleteStageRewardProto protoValue = Client.Instance.DeserializeMsg<EndlessCompleteStageRewardProto>(protoMsg);
				// Endless stage rewards go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_ENDLESS_REWARD_COMPLETE_STAGE(ClientClass.S2C_Build_EndlessCompleteStageReward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_ENDLESS_ADD_SCORE_STATISTIC:
			{
				Debug.Log("S2C_EVENT_ENDLESS_ADD_SCORE_STATISTIC");
				EndlessScoreStatisticProto protoValue = Client.Instance.DeserializeMsg<EndlessScoreStatisticProto>(protoMsg);
				// Endless score statistics go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_ENDLESS_ADD_SCORE_STATISTIC(ClientClass.S2C_Build_EndlessScoreStatistic(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_ENDLESS_LEVEL_DOWN:
			{
				Debug.Log("S2C_EVENT_ENDLESS_LEVEL_DOWN");
				EndlessDifficultyLevelChangeProto protoValue = Client.Instance.DeserializeMsg<EndlessDifficultyLevelChangeProto>(protoMsg);
				// Reuses the difficulty level change proto and builder for a separate handler.
				NetReceiverHandler.instance.Handle_EVENT_ENDLESS_LEVEL_DOWN(ClientClass.S2C_Build_EndlessDifficultyLevelChange(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_SCUFFLE_STAGE_OPTIONS:
			{
				Debug.Log("S2C_EVENT_SCUFFLE_STAGE_OPTIONS");
				ScuffleStageOptionProto protoValue = Client.Instance.DeserializeMsg<ScuffleStageOptionProto>(protoMsg);
				// Scuffle options go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_STAGE_OPTIONS(ClientClass.S2C_Build_ScuffleStageOption(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_SCUFFLE_CONTWIN_RANK_LIST:
			{
				Debug.Log("S2C_EVENT_SCUFFLE_CONTWIN_RANK_LIST");
				ScuffleContWinRankListProto protoValue = Client.Instance.DeserializeMsg<ScuffleContWinRankListProto>(protoMsg);
				// Scuffle win-streak rank lists go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_CONTWIN_RANK_LIST(ClientClass.S2C_Build_ScuffleContWinRankList(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_SCUFFLE_ATTACK:
			{
				Debug.Log("S2C_EVENT_SCUFFLE_ATTACK");
				PvPAttackResultProto protoValue = Client.Instance.DeserializeMsg<PvPAttackResultProto>(protoMsg);
				// Uses the shared PvP attack proto and builder.
				NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_ATTACK(ClientClass.S2C_Build_PvPAttackResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_SCUFFLE_ATTACK_COMPLETE:
			{
				Debug.Log("S2C_EVENT_SCUFFLE_ATTACK_COMPLETE");
				PvPAttackCompleteResultProto protoValue = Client.Instance.DeserializeMsg<PvPAttackCompleteResultProto>(protoMsg);
				// Uses the shared PvP attack-complete proto and builder.
				NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_ATTACK_COMPLETE(ClientClass.S2C_Build_PvPAttackCompleteResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_SCUFFLE_GROUP_LEVEL_UP:
			{
				Debug.Log("S2C_EVENT_SCUFFLE_GROUP_LEVEL_UP");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Group level-up passes one int.
				NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_GROUP_LEVEL_UP(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_EVENT_SCUFFLE_CONTWIN_CHANGE:
			{
				Debug.Log("S2C_EVENT_SCUFFLE_CONTWIN_CHANGE");
				ScuffleContWinChangeProto protoValue = Client.Instance.DeserializeMsg<ScuffleContWinChangeProto>(protoMsg);
				// Win-streak change goes through its builder.
				NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_CONTWIN_CHANGE(ClientClass.S2C_Build_ScuffleContWinChange(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_SCUFFLE_CONTWIN_REWARD:
			{
				Debug.Log("S2C_EVENT_SCUFFLE_CONTWIN_REWARD");
				ScuffleContWinRewardProto protoValue = Client.Instance.DeserializeMsg<ScuffleContWinRewardProto>(protoMsg);
				// Win-streak reward goes through its builder.
				NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_CONTWIN_REWARD(ClientClass.S2C_Build_ScuffleContWinReward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_SCUFFLE_OPPONENT_INFO:
			{
				Debug.Log("S2C_EVENT_SCUFFLE_OPPONENT_INFO");
				PvPOpponentBriefProto protoValue = Client.Instance.DeserializeMsg<PvPOpponentBriefProto>(protoMsg);
				// Opponent info uses the brief opponent builder, not the full
				// S2C_Build_PvPOpponent.
				NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_OPPONENT_INFO(ClientClass.S2C_Build_PvPOpponentBrief(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_EVENT_STATUS:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_EVENT_STATUS");
				HegemonyEventStatusProto protoValue = Client.Instance.DeserializeMsg<HegemonyEventStatusProto>(protoMsg);
				// Hegemony status goes through its builder.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_EVENT_STATUS(ClientClass.S2C_Build_HegemonyEventStatus(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_KINGDOM_RANK_LIST:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_KINGDOM_RANK_LIST");
				HegemonyKingdomRankListProto protoValue = Client.Instance.DeserializeMsg<HegemonyKingdomRankListProto>(protoMsg);
				// Kingdom rank lists go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_KINGDOM_RANK_LIST(ClientClass.S2C_Build_HegemonyKingdomRankList(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_OPPONENT_LIST:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_OPPONENT_LIST");
				HegemonyOpponentListProto protoValue = Client.Instance.DeserializeMsg<HegemonyOpponentListProto>(protoMsg);
				// Opponent lists go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_OPPONENT_LIST(ClientClass.S2C_Build_HegemonyOpponentList(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_ATTACK:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_ATTACK");
				PvPAttackResultProto protoValue = Client.Instance.DeserializeMsg<PvPAttackResultProto>(protoMsg);
				// Uses the shared PvP attack proto and builder.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_ATTACK(ClientClass.S2C_Build_PvPAttackResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_ATTACK_COMPLETE:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_ATTACK_COMPLETE");
				PvPAttackCompleteResultProto protoValue = Client.Instance.DeserializeMsg<PvPAttackCompleteResultProto>(protoMsg);
				// Uses the shared PvP attack-complete proto and builder.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_ATTACK_COMPLETE(ClientClass.S2C_Build_PvPAttackCompleteResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_LEVEL_UP:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_LEVEL_UP");
				HegemonyNobilityLevelUpProto protoValue = Client.Instance.DeserializeMsg<HegemonyNobilityLevelUpProto>(protoMsg);
				// Nobility level-up goes through its builder.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_LEVEL_UP(ClientClass.S2C_Build_HegemonyNobilityLevelUp(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_LAND_CHANGE:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_LAND_CHANGE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Land change and tax change each pass one int.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_LAND_CHANGE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_TAX_CHANGE:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_TAX_CHANGE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_TAX_CHANGE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_ATTACK_HISTORY:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_ATTACK_HISTORY");
				HegemonyAttackHistoryProto protoValue = Client.Instance.DeserializeMsg<HegemonyAttackHistoryProto>(protoMsg);
				// Attack history goes through its builder.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_ATTACK_HISTORY(ClientClass.S2C_Build_HegemonyAttackHistory(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_GET_TAX:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_GET_TAX");
				HegemonyGetTaxProto protoValue = Client.Instance.DeserializeMsg<HegemonyGetTaxProto>(protoMsg);
				// tax and nextPermitGetTaxTime are passed straight from the proto with no builder,
				// in that order.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_GET_TAX(protoValue.tax, protoValue.nextPermitGetTaxTime);
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// The defend formation change passes one int.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_PROTECTTIME_CHANGE:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_PROTECTTIME_CHANGE");
				LongValueProto protoValue = Client.Instance.DeserializeMsg<LongValueProto>(protoMsg);
				// Protect time arrives as LongValueProto, so the handler gets a 64-bit value.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_PROTECTTIME_CHANGE(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_EVENT_HEGEMONY_ADD_SCORE_STATISTIC:
			{
				Debug.Log("S2C_EVENT_HEGEMONY_ADD_SCORE_STATISTIC");
				HegemonyScoreStatisticProto protoValue = Client.Instance.DeserializeMsg<HegemonyScoreStatisticProto>(protoMsg);
				// Hegemony score statistics go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_ADD_SCORE_STATISTIC(ClientClass.S2C_Build_HegemonyScoreStatistic(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_TREASURE_STAGE_OPTIONS:
			{
				Debug.Log("S2C_EVENT_TREASURE_STAGE_OPTIONS");
				TreasureStageOptionProto protoValue = Client.Instance.DeserializeMsg<TreasureStageOptionProto>(protoMsg);
				// Treasure stage options go through S2C_Build_TreasureStageOption.
				NetReceiverHandler.instance.Handle_EVENT_TREASURE_STAGE_OPTIONS(ClientClass.S2C_Build_TreasureStageOption(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_TREASURE_LEVEL_RANK_LIST:
			{
				Debug.Log("S2C_EVENT_TREASURE_LEVEL_RANK_LIST");
				TreasureTotalLevelRankListProto protoValue = Client.Instance.DeserializeMsg<TreasureTotalLevelRankListProto>(protoMsg);
				// Level rank lists go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_TREASURE_LEVEL_RANK_LIST(ClientClass.S2C_Build_TreasureTotalLevelRankList(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_TREASURE_TREASURE_LEVEL_PIECE_NUM_CHANGE:
			{
				Debug.Log("S2C_EVENT_TREASURE_TREASURE_LEVEL_PIECE_NUM_CHANGE");
				TreasureTreasureLevelPieceNumChangeProto protoValue = Client.Instance.DeserializeMsg<TreasureTreasureLevelPieceNumChangeProto>(protoMsg);
				// Piece count changes go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_TREASURE_TREASURE_LEVEL_PIECE_NUM_CHANGE(ClientClass.S2C_Build_TreasureTreasureLevelPieceNumChange(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_TREASURE_HUNTER_LEVEL_CHANGE:
			{
				Debug.Log("S2C_EVENT_TREASURE_HUNTER_LEVEL_CHANGE");
				TreasureHunterLevelChangeProto protoValue = Client.Instance.DeserializeMsg<TreasureHunterLevelChangeProto>(protoMsg);
				// Hunter level changes go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_TREASURE_HUNTER_LEVEL_CHANGE(ClientClass.S2C_Build_TreasureHunterLevelChange(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_TREASURE_REFRESH:
			{
				Debug.Log("S2C_EVENT_TREASURE_REFRESH");
				TreasureStageOptionProto protoValue = Client.Instance.DeserializeMsg<TreasureStageOptionProto>(protoMsg);
				// Same proto and builder as S2C_EVENT_TREASURE_STAGE_OPTIONS, sent to the refresh
				// handler instead.
				NetReceiverHandler.instance.Handle_EVENT_TREASURE_STAGE_OPTIONS_REFRESH(ClientClass.S2C_Build_TreasureStageOption(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_TREASURE_ADD_SCORE_STATISTIC:
			{
				Debug.Log("S2C_EVENT_TREASURE_ADD_SCORE_STATISTIC");
				TreasureScoreStatisticProto protoValue = Client.Instance.DeserializeMsg<TreasureScoreStatisticProto>(protoMsg);
				// Treasure score statistics go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_TREASURE_ADD_SCORE_STATISTIC(ClientClass.S2C_Build_TreasureScoreStatistic(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_RAIDBOSS_KILL_RANK_LIST:
			{
				Debug.Log("S2C_EVENT_RAIDBOSS_KILL_RANK_LIST");
				RaidbossKillRankListProto protoValue = Client.Instance.DeserializeMsg<RaidbossKillRankListProto>(protoMsg);
				// Raid boss kill rank lists go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_RAIDBOSS_KILL_RANK_LIST(ClientClass.S2C_Build_RaidbossKillRankList(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_RAIDBOSS_KILL_SCORE_CHANGE:
			{
				Debug.Log("S2C_EVENT_RAIDBOSS_KILL_SCORE_CHANGE");
				break;
			}
			case (int)NetDataType.S2C_EVENT_RAIDBOSS_ADD_SCORE_STATISTIC:
			{
				Debug.Log("S2C_EVENT_RAIDBOSS_ADD_SCORE_STATISTIC");
				RaidbossScoreStatisticProto protoValue = Client.Instance.DeserializeMsg<RaidbossScoreStatisticProto>(protoMsg);
				// Raid boss score statistics go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_RAIDBOSS_ADD_SCORE_STATISTIC(ClientClass.S2C_Build_RaidbossScoreStatistic(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST:
			{
				Debug.Log("S2C_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST");
				RaidpvpMaxContWinRankListProto protoValue = Client.Instance.DeserializeMsg<RaidpvpMaxContWinRankListProto>(protoMsg);
				// Raid PvP win-streak rank lists go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST(ClientClass.S2C_Build_RaidpvpMaxContWinRankList(protoValue));
				break;
			}
			case (int)NetDataType.S2C_EVENT_RAIDPVP_MAXCONTWIN_CHANGE:
			{
				Debug.Log("S2C_EVENT_RAIDPVP_MAXCONTWIN_CHANGE");
				break;
			}
			case (int)NetDataType.S2C_EVENT_RAIDPVP_ADD_SCORE_STATISTIC:
			{
				Debug.Log("S2C_EVENT_RAIDPVP_ADD_SCORE_STATISTIC");
				RaidpvpScoreStatisticProto protoValue = Client.Instance.DeserializeMsg<RaidpvpScoreStatisticProto>(protoMsg);
				// Raid PvP score statistics go through their builder.
				NetReceiverHandler.instance.Handle_EVENT_RAIDPVP_ADD_SCORE_STATISTIC(ClientClass.S2C_Build_RaidpvpScoreStatistic(protoValue));
				break;
			}
			case (int)NetDataType.S2C_VITALITY_GET_INFO:
			{
				Debug.Log("S2C_VITALITY_GET_INFO");
				VitalityProto protoValue = Client.Instance.DeserializeMsg<VitalityProto>(protoMsg);
				// Vitality info goes through its builder.
				NetReceiverHandler.instance.Handle_VITALITY_INFO(ClientClass.S2C_Build_VitalityInfo(protoValue));
				break;
			}
			case (int)NetDataType.S2C_VITALITY_GET_REWARD:
			{
				Debug.Log("S2C_VITALITY_GET_REWARD");
				VitalityGetRewardProto protoValue = Client.Instance.DeserializeMsg<VitalityGetRewardProto>(protoMsg);
				// Vitality rewards go through their builder.
				NetReceiverHandler.instance.Handle_VITALITY_REWARD(ClientClass.S2C_Build_VitalityGetReward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ACHIEVEMENT_GET_INFO:
			{
				Debug.Log("S2C_ACHIEVEMENT_GET_INFO");
				AchievementProto protoValue = Client.Instance.DeserializeMsg<AchievementProto>(protoMsg);
				// Achievement info goes through its builder.
				NetReceiverHandler.instance.Handle_Achievement_Info(ClientClass.S2C_Build_AchievementInfo(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ACHIEVEMENT_REACH:
			{
				Debug.Log("S2C_ACHIEVEMENT_REACH");
				AchievementReachProto protoValue = Client.Instance.DeserializeMsg<AchievementReachProto>(protoMsg);
				// Achievement reach data goes through its builder.
				NetReceiverHandler.instance.Handle_Achievement_Reach(ClientClass.S2C_Build_AchievementReach(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ACHIEVEMENT_GET_REWARD:
			{
				Debug.Log("S2C_ACHIEVEMENT_GET_REWARD");
				AchievementGetRewardProto protoValue = Client.Instance.DeserializeMsg<AchievementGetRewardProto>(protoMsg);
				// The builder here is named S2C_AchiementGetRewardResult, with no Build in the
				// name and that spelling; it must be referred to exactly as written.
				NetReceiverHandler.instance.Handle_Achievement_Get_Reward(ClientClass.S2C_AchiementGetRewardResult(protoValue));              
				break;
			}
			case (int)NetDataType.S2C_ACHIEVEMENT_POWER_CHANGE:
			{
				Debug.Log("S2C_ACHIEVEMENT_POWER_CHANGE");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// Power change passes one int.
				NetReceiverHandler.instance.Handle_Achievement_Power_Change(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_ACHIEVEMENT_ALERT_NUM:
			{
				Debug.Log("S2C_ACHIEVEMENT_ALERT_NUM");
				IntValueProto protoValue = Client.Instance.DeserializeMsg<IntValueProto>(protoMsg);
				// The alert count passes one int.
				NetReceiverHandler.instance.Handle_Achievement_Alert_Num(protoValue.value);
				break;
			}
			case (int)NetDataType.S2C_ACTIVITY_EXCHANGE_INFO:
			{
				Debug.Log("S2C_ACTIVITY_EXCHANGE_INFO");
				ActivityExchangeProto protoValue = Client.Instance.DeserializeMsg<ActivityExchangeProto>(protoMsg);
				// The ACTIVITY_* cases call handlers with the TLA prefix; each uses its own proto
				// and builder.
				NetReceiverHandler.instance.Handle_TLA_Exchange_Info(ClientClass.S2C_Build_ActivityExchangeInfo(protoValue));         
				break;
			}
			case (int)NetDataType.S2C_ACTIVITY_RECHARGE_INFO:
			{
				Debug.Log("S2C_ACTIVITY_RECHARGE_INFO");
				ActivityRechargeProto protoValue = Client.Instance.DeserializeMsg<ActivityRechargeProto>(protoMsg);
				// Recharge activity info goes through its builder.
				NetReceiverHandler.instance.Handle_TLA_Recharge_Info(ClientClass.S2C_Build_ActivityRechargeInfo(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ACTIVITY_SECKILL_INFO:
			{
				Debug.Log("S2C_ACTIVITY_SECKILL_INFO");
				ActivitySeckillProto protoValue = Client.Instance.DeserializeMsg<ActivitySeckillProto>(protoMsg);
				// Seckill activity info goes through its builder.
				NetReceiverHandler.instance.Handle_TLA_SecKill_Info(ClientClass.S2C_Build_ActivitySecKillInfo(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ACTIVITY_EXCHANGE_EXCHANGE:
			{
				Debug.Log("S2C_ACTIVITY_EXCHANGE_EXCHANGE");
				ActivityExchangeExchangeResultProto protoValue = Client.Instance.DeserializeMsg<ActivityExchangeExchangeResultProto>(protoMsg);
				// Exchange results go through their builder.
				NetReceiverHandler.instance.Handle_TLA_Exchange_ExchangeResult(ClientClass.S2C_Build_ActivityExchangeExchangeResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ACTIVITY_RECHARGE_GET_REWARD:
			{
				Debug.Log("S2C_ACTIVITY_RECHARGE_GET_REWARD");
				ActivityRechargeGetRewardResultProto protoValue = Client.Instance.DeserializeMsg<ActivityRechargeGetRewardResultProto>(protoMsg);
				// The builder name is spelled S2C_BuildAcvitiyRechargeGetRewardResult and must be
				// called exactly as written.
				NetReceiverHandler.instance.Handle_TLA_RechargeResult(ClientClass.S2C_BuildAcvitiyRechargeGetRewardResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ACTIVITY_SECKILL_BUY:
			{
				Debug.Log("S2C_ACTIVITY_SECKILL_BUY");
				ActivitySeckillBuyResultProto protoValue = Client.Instance.DeserializeMsg<ActivitySeckillBuyResultProto>(protoMsg);
				// Seckill purchase results go through their builder.
				NetReceiverHandler.instance.Handle_TLA_SecKill_BuyResult(ClientClass.S2C_BuildSecKillBuyResult(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ACTIVITY_SECKILL_NUM_CHANGE:
			{
				Debug.Log("S2C_ACTIVITY_SECKILL_NUM_CHANGE");
				ActivitySeckillNumChangeProto protoValue = Client.Instance.DeserializeMsg<ActivitySeckillNumChangeProto>(protoMsg);
				// Seckill count changes go through their builder.
				NetReceiverHandler.instance.Handle_TLA_SecKill_NumChange(ClientClass.S2C_BuildSecKillNumChange(protoValue));
				break;
			}
			case (int)NetDataType.S2C_ACTIVITY_STATUS:
			{
				Debug.Log("S2C_ACTIVITY_STATUS");
				ActivityStatusProto protoValue = Client.Instance.DeserializeMsg<ActivityStatusProto>(protoMsg);
				// Activity status goes through S2C_BuildTLAStatus.
				NetReceiverHandler.instance.Handle_TLA_Status(ClientClass.S2C_BuildTLAStatus(protoValue));
				break;
			}
			case (int)NetDataType.S2C_SEASON_SEASON_NOTICE:
			{
				Debug.Log("S2C_SEASON_SEASON_NOTICE");
				SeasonNoticeProto protoValue = Client.Instance.DeserializeMsg<SeasonNoticeProto>(protoMsg);
				// Season notices go through their builder.
				NetReceiverHandler.instance.Handle_SeasonNotice(ClientClass.S2C_Build_SeasonNotice(protoValue));
				break;
			}
			case (int)NetDataType.S2C_SEASON_RANK_LIST:
			{
				Debug.Log("S2C_SEASON_RANK_LIST");
				RankListProto protoValue = Client.Instance.DeserializeMsg<RankListProto>(protoMsg);
				// Same as the event rank list: UIMain.instance must be set when this arrives,
				// since AP_Step is read for the log before the handler runs.
				Debug.Log("return season rank step:" + UIMain.instance.AP_Step);
				NetReceiverHandler.instance.Handle_SEASON_RANK_LIST(ClientClass.S2C_Build_RankList(protoValue));
				break;
			}
			case (int)NetDataType.S2C_TALKING_DATA_ON_REWARD:
			{
				// The four TALKING_DATA cases log with Debug.LogWarning instead of Debug.Log, so
				// they appear at warning level and stay visible when only warnings are shown.
				Debug.LogWarning("S2C_TALKING_DATA_ON_REWARD");
				TalkingDataOnRewardProto protoValue = Client.Instance.DeserializeMsg<TalkingDataOnRewardProto>(protoMsg);
				NetReceiverHandler.instance.Handle_TalkingData_Reward(ClientClass.S2C_Build_TalkingDataOnReward(protoValue));
				break;
			}
			case (int)NetDataType.S2C_TALKING_DATA_ON_PURCHASE:
			{
				Debug.LogWarning("S2C_TALKING_DATA_ON_PURCHASE");
				TalkingDataOnPurchaseProto protoValue = Client.Instance.DeserializeMsg<TalkingDataOnPurchaseProto>(protoMsg);
				// Purchase, charge success and event data each have their own proto and builder.
				NetReceiverHandler.instance.Handle_TalkingData_OnPurchase(ClientClass.S2C_BuildTalkingDataOnPurchase(protoValue));
				break;
			}
			case (int)NetDataType.S2C_TALKING_DATA_CHARGE_SUCCESS:
			{
				Debug.LogWarning("S2C_TALKING_DATA_CHARGE_SUCCESS");
				TalkingDataChargeSuccessProto protoValue = Client.Instance.DeserializeMsg<TalkingDataChargeSuccessProto>(protoMsg);
				NetReceiverHandler.instance.Handle_TalkingData_OnChargeSuccess(ClientClass.S2C_BuildTalkingDataChargeSuccess(protoValue));
				break;
			}
			case (int)NetDataType.S2C_TALKING_DATA_ON_EVENT:
			{
				Debug.LogWarning("S2C_TALKING_DATA_ON_EVENT");
				TalkingDataOnEventProto protoValue = Client.Instance.DeserializeMsg<TalkingDataOnEventProto>(protoMsg);
				NetReceiverHandler.instance.Handle_TalkingData_OnEvent(ClientClass.S2C_BuildTalkingDataOnEvent(protoValue));
				break;
			}
			// An unknown Type does nothing here but still reaches Handle_SERVER_MSG below, so that
			// handler sees every message type, including new ones this switch does not know.
			default:
				break;
			}
            // Runs after the switch for every message that did not throw, so the typed handler
            // always runs first and Handle_SERVER_MSG sees the state it left. Only the Type is
            // passed; the payload is not.
            NetReceiverHandler.instance.Handle_SERVER_MSG(protoMsg.Type);
		}
	}
}
