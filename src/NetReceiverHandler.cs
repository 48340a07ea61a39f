/*
 * Receives server messages that arrive already parsed into typed objects, and routes each one to
 * the game's shared singletons. GameData holds stored player state, GameMain drives login and
 * session flow, UIMain and UIStage update panels, StageManager runs in-stage play, and SceneMain
 * handles scene-dependent presentation. Most handlers write to GameData first and then notify a
 * controller or UI, so the receiver sees state that is already updated. Many handlers check
 * SceneMain.instance.SceneType and forward only in the main scene, dropping the message in any
 * other scene. The class holds no state apart from its own singleton reference.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 网络回调处理类
/// </summary>
public class NetReceiverHandler {
    /// <summary>
    /// Holds the single shared handler. It stays null until the instance getter first runs; after
    /// that, every caller gets this same object.
    /// </summary>
    private static NetReceiverHandler sInstance = null;

    /// <summary>
    /// Private, so the instance getter is the only place a handler can be created.
    /// </summary>
    private NetReceiverHandler() { }

    /// <summary>
    /// Creates the handler on the first read and returns the same object on every later read. The
    /// class has no other fields, so this one object carries no state between messages.
    /// </summary>
    public static NetReceiverHandler instance {
        get {
            if ( sInstance == null ) {
                sInstance = new NetReceiverHandler();
            }
            return sInstance;
        }
    }

    #region 账户类消息处理 ******************************************************************

    /// <summary> 进入游戏 </summary>
    public void Handle_ENTER_GAMERET ( C_PlayerInfo playerInfo ) {
        // Player info is stored in GameData before GameMain is told that game entry succeeded.
        // Anything GameMain does in response therefore runs after the new player data is in place.
        GameData.instance.Receive_PlayerInfo(playerInfo);
        GameMain.instance.Handle_EnterGameRet();
    }

    /// <summary> 返回没有角色 </summary>
    public void Handle_NO_CHAR_RET () {
        // No payload is carried. Only GameMain is notified, and nothing is stored here.
        GameMain.instance.Handle_NoCharRet();
    }

    /// <summary> 登录错误 </summary>
    public void Handle_LOGIN_ERROR(int errorID) {
        // The error ID goes to GameMain unchanged. This handler neither interprets nor filters it.
        GameMain.instance.Handle_LoginError(errorID);
    }

    /// <summary> 获得用户名和密码 </summary>
    public void Handle_SESSION(C_LogInUserInfo usrInfo) {
        // The login user info object is forwarded exactly as received, and this handler keeps no
        // copy of it.
        GameMain.instance.Handle_Session(usrInfo);
    }

    /// <summary> 处理服务器断开连接 </summary>
    public void Handle_Disconnect(int reason) {
        // The reason code goes to GameMain unchanged. Compare Handle_SERVER_DISCONNECTED, which
        // has no reason code and calls a different GameMain method.
        GameMain.instance.ReceiveDisconnectReason(reason);
    }

    /// <summary> 处理创建角色名字错误 </summary>
    public void Handle_CREATE_CHAR_ERROR() {
        // Goes straight to the main UI rather than to GameMain. No error detail is passed along.
        UIMain.instance.Handle_CreateCharError();
    }

    /// <summary> 登录配置 </summary>
    public void Handle_LOGIN_NEW_CONFIG(string msg) {
        // The raw config string goes to GameMain first, and then login progress is reported with
        // the value 1. The login handlers below each report a distinct power of two (1, 2, 4 …
        // 512), so each message type has its own bit. A new login message type would follow the
        // pattern by taking the next free bit, 1024.
        GameMain.instance.DisposeNewConfig(msg);
        GameMain.instance.Handle_ReceiveLoginData(1);
    }

    /// <summary> 登录关系 </summary>
    public void Handle_LOGIN_RELATION(C_Relation msg) {
        // Follows the login pattern: the relation data is stored in GameData, then bit 2 is
        // reported. This means the data exists before the progress report reaches GameMain.
        GameData.instance.Handle_Login_Relation(msg);
        GameMain.instance.Handle_ReceiveLoginData(2);
    }

    /// <summary> 登录邮件数目 </summary>
    public void Handle_LOGIN_MAILNUM(C_MailNum msg) {
        // Stores the mail count, then reports bit 4.
        GameData.instance.Handle_Login_MailNum(msg);
        GameMain.instance.Handle_ReceiveLoginData(4);
    }

    /// <summary> 登录邀请数目 </summary>
    public void Handle_LOGIN_INVITATIONNUM(int msg) {
        // The invitation count arrives as a plain int. It is stored, then bit 8 is reported.
        GameData.instance.Handle_Login_InvitationNum(msg);
        GameMain.instance.Handle_ReceiveLoginData(8);
    }

    /// <summary> 登录通知 </summary>
    public void Handle_LOGIN_NOTICE(C_WorldNotice msg) {
        // Stores the notice list, then reports bit 16.
        GameData.instance.Handle_Login_Notice(msg);
        GameMain.instance.Handle_ReceiveLoginData(16);
    }

    /// <summary> 登录活动 </summary>
    public void Handle_LOGIN_EVENT(C_EventBriefInfo msg) {
        // Reports bit 32. The same C_EventBriefInfo type also arrives later through
        // Handle_EVENT_RANK_BRIEF_INFO and Handle_EVENT_STATUS_CHANGE. Those handlers store it
        // through different GameData methods.
        GameData.instance.Handle_Login_Event(msg);
        GameMain.instance.Handle_ReceiveLoginData(32);
    }

    /// <summary> 登录广播（跑马灯） </summary>
    public void Handle_LOGIN_BROADCAST(C_WorldBroadcast msg) {
        // Stores the broadcast data, then reports bit 64.
        GameData.instance.Handle_Login_Broadcast(msg);
        GameMain.instance.Handle_ReceiveLoginData(64);
    }

    /// <summary> 登录世界BOSS </summary>
    public void Handle_LOGIN_BOSS(C_BossListDetail msg) {
        // Receives the same C_BossListDetail type as Handle_BOSS_BOSS_LIST_DETAIL, but stores it
        // through a login-specific GameData method. Reports bit 128.
        GameData.instance.Handle_Login_Boss(msg);
        GameMain.instance.Handle_ReceiveLoginData(128);
    }

    /// <summary> 登录攻占要塞 </summary>
    public void Handle_LOGIN_PVP(C_PvPBrief msg) {
        // Reports bit 256. Handle_PVP_PVP_INFO receives the same C_PvPBrief type outside login and
        // stores it through another method.
        GameData.instance.Handle_Login_Pvp(msg);
        GameMain.instance.Handle_ReceiveLoginData(256);
    }

    /// <summary>
    /// Stores the extra player info, then reports bit 512, the highest bit used here. If all ten
    /// login bits from 1 to 512 are combined, the value is 1023.
    /// </summary>
    public void Handle_LOGIN_EXTRA(C_PlayerExtraInfo msg) {
        GameData.instance.Handle_Login_Extra(msg);
        GameMain.instance.Handle_ReceiveLoginData(512);
    }

    /// <summary> 发生非法操作 </summary>
    public void Handle_INVALID_OPERATION(int errorcode) {
        // Routed to SceneMain rather than GameMain, with the error code unchanged.
        SceneMain.instance.Handle_Invalid_Operation(errorcode);
    }

    /// <summary> 节能奖励只有一半 </summary>
    public void Handle_AA_ALERT_REWARD_HALF() {
        // No payload is carried. Only GameMain is notified.
        GameMain.instance.Handle_AAAlertRewardHalf();
    }

    /// <summary> 节能奖励为零 </summary>
    public void Handle_AA_ALERT_REWARD_NONE() {
        // Like the half-reward case, this carries no payload and reaches GameMain only.
        GameMain.instance.Handle_AAAlertRewardNone();
    }

    /// <summary> 服务器警告信息 </summary>
    public void Handle_SERVER_MSG(int msg) {
        // The warning arrives as an int code and is passed through unchanged. The text shown for
        // it is chosen inside GameMain.
        GameMain.instance.ReceiveServerMsg(msg);
    }

    /// <summary> 服务器断开 </summary>
    public void Handle_SERVER_DISCONNECTED() {
        // Unlike Handle_Disconnect, no reason code is supplied, and a separate GameMain method
        // handles it.
        GameMain.instance.ReceiveServerDisconnected();
    }

    /// <summary>
    /// Accepts the key and does nothing with it. Nothing is stored and nothing is forwarded.
    /// </summary>
    public void Handle_SERVER_TEST(int key) {
    }

    #endregion

    #region 玩家属性消息处理 ******************************************************************

    /// <summary> 玩家体力变化 </summary>
    public void Handle_HUMAN_STAMINA_CHANGE(C_StaminaChange value) {
        // The player attribute handlers in this region update GameData only. None of them calls a
        // UI directly.
        GameData.instance.Handle_Human_Stamina_Change(value);
    }

    /// <summary> 玩家精力变化 </summary>
    public void Handle_HUMAN_ENERGY_CHANGE(C_EnergyChange value) {
        GameData.instance.Handle_Human_Energy_Change(value);
    }

    /// <summary> 玩家金币变化 </summary>
    public void Handle_HUMAN_GOLD_CHANGE(long value) {
        // Gold arrives as a long, while crystal and diamond below arrive as int.
        GameData.instance.Handle_Human_Gold_Change(value);
    }

    /// <summary> 玩家水晶变化 </summary>
    public void Handle_HUMAN_CRYSTAL_CHANGE(int value) {
        GameData.instance.Handle_Human_Crystal_Change(value);
    }

    /// <summary> 玩家钻石变化 </summary>
    public void Handle_HUMAN_DIAMOND_CHANGE(int value) {
        GameData.instance.Handle_Human_Diamond_Change(value);
    }

    /// <summary> 玩家等级经验变化 </summary>
    public void Handle_HUMAN_LEVEL_EXPERIENCE_CHANGE(C_IntPair value) {
    }

    #endregion

    #region 渠道类消息处理 ******************************************************************

    /// <summary>
    /// Passes the channel's order string to GameMain without parsing or checking it.
    /// </summary>
    public void Handle_ORDER_CREATE(string order) {
        GameMain.instance.ReceiveChannelPayOrder(order);
    }

    /// <summary>
    /// The good ID from receipt validation is handed to GameMain's consume method exactly as
    /// received.
    /// </summary>
    public void Handle_RECEIPT_VALIDATING(int goodID) {
        GameMain.instance.ChannelConsumeGoods(goodID);
    }

    #endregion

    #region 关卡交互逻辑 ******************************************************************

    /// <summary>
    /// Stores the stage brief, closes the panel shown while waiting for the server, and then starts
    /// loading the stage scene. Loading is the last step, so it begins only after the brief is in
    /// GameData.
    /// </summary>
    public void Handle_STAGE_BRIEF_STATE(C_StageStateBrief brief) {
        GameData.instance.Handle_Stage_Brief_Change(brief);

        UIMain.instance.ExitWaitServerPanel();
        // The stage type is always ExploreStage, whatever the brief contains. Only brief.StageID
        // comes from the message, and the last argument is always false.
        LoadingManager.instance.StartLoadStageScene(STAGE_TYPE.ExploreStage, brief.StageID, false);
    }

    public void Handle_STAGE_BLOCK(C_StageBlock stageBlock) {
        // Block data goes only to StageManager. GameData is not updated here.
        StageManager.instance.Server_Stage_Block(stageBlock);
    }

    public void Handle_BATTLE_PVE_RESULT(C_PveBattleResult result) {
        // GameData records the battle result before StageManager acts on it.
        GameData.instance.Handle_Battle_Pve_Result(result);
        StageManager.instance.Server_Battle_PVE_Result(result);
    }

    public void Handle_STAGE_LEAVE(int stageID, int stageType) {
        // Both IDs are passed through as plain ints, with no scene check.
        StageManager.instance.Server_Stage_Leave(stageID, stageType);
    }

    public void Handle_STAGE_COMPLETE(C_StageComplete result) {
        // Follows the same order as the battle result: GameData first, then StageManager.
        GameData.instance.Handle_Stage_Complete(result);
        StageManager.instance.Server_Stage_Complete(result);
    }

    public void Handle_BATTLE_CATCH_CARD_RESULT(int result) {
        // Goes to the stage UI. Handle_STAGE_DAILY_CATCH also calls this same UI method.
        UIStage.instance.Handle_Battle_Catch_Card_Result(result);
    }

    public void Handle_BATTLE_REVIVE_RESULT(C_StageReviveResult result) {
        // Only a successful revive is acted on. When Revive is false, this handler drops the
        // message and shows nothing.
        if ( result.Revive ) {
            // StageManager applies the revive before the stage UI is updated.
            StageManager.instance.Server_Battle_Revive_Result(result);
            UIStage.instance.Handle_Battle_Revive_Result(result);
        }        
    }

    public void Handle_STAGE_EXPLORE_REWARD(C_StageExploreReward reward) {
        // The reward is stored first, then shown by the main UI.
        GameData.instance.Handle_Stage_Explore_Reward(reward);
        UIMain.instance.Handle_Stage_Explore_Reward(reward);
    }

    public void Handle_STAGE_UPDATE_DAILY_STAGE(C_DailyStageInfo info) {
        // Updates daily stage info in GameData only, with no UI call.
        GameData.instance.Handle_Stage_Update_Daily_Stage(info);
    }

    public void Handle_STAGE_DAILY_ATTACK(C_DailyStageAttackResult result) {
        // Only the main UI is told of the attack result. Nothing is stored here.
        UIMain.instance.Handle_Stage_Daily_Attack(result);
    }

    public void Handle_STAGE_DAILY_ATTACK_COMPLETE(C_DailyStageAttackCompleteResult result) {
        // GameData records the completion before StageManager finishes the stage.
        GameData.instance.Handle_Stage_Daily_Attack_Complete(result);
        StageManager.instance.Server_Daily_Attack_Complete(result);
    }

    public void Handle_STAGE_DAILY_CATCH(int result) {
        // Reuses the normal battle catch handler, so a daily stage catch result and a regular
        // catch result follow the same UI path.
        UIStage.instance.Handle_Battle_Catch_Card_Result(result);
    }

    public void Handle_STAGE_DAILY_DIFFICULTY_CHANGE(int activityID, int difficulty) {
        // Passes the activity ID and difficulty to GameData only.
        GameData.instance.Handle_Stage_Daily_Difficluty_Change(activityID, difficulty);
    }

    #endregion

    #region 卡牌交互逻辑 ******************************************************************

    public void Handle_CARD_AWAKE(C_CardAwakeResult result) {
        // Card handlers with a result panel update GameData first and then the main UI.
        GameData.instance.Handle_Card_Awake(result);
        UIMain.instance.Handle_Card_Awake(result);
    }

    public void Handle_CARD_REMOVE(int removeID) {
        // Only the removed instance ID is passed on. No UI is notified.
        GameData.instance.Handle_Card_Remove(removeID);
    }

    public void Handle_CARD_STRENGTHEN(C_CardStrengthenResult result) {
        // Strengthen results are routed to the Train methods of GameData and UIMain, with GameData
        // first.
        GameData.instance.Handle_Card_Train(result);
        UIMain.instance.Handle_Card_Train(result);
    }

    public void Handle_CARD_SOLD(C_CardSoldResult result) {
        // The sold result goes only to UIMain's Freedom handler. GameData is not touched here.
        UIMain.instance.Handle_Card_Freedom(result);
    }

    public void Handle_CARD_ADD(C_Card card) {
        GameData.instance.Handle_Card_Add(card);
    }

    public void Handle_CARD_LEVEL_EXPERIENCE_CHANGE(C_CardLevelExperience cardinfo) {
        GameData.instance.Handle_Card_Level_Experience_Change(cardinfo);
    }

    public void Handle_CARD_MARKET_ADD(int cardInstId) {
        // Market add takes only a card instance ID.
        GameData.instance.Handle_Card_Market_Add(cardInstId);
    }

    public void Handle_CARD_MARKET_REMOVE(int cardInstId, bool recover) {
        // Market remove also carries a recover flag, which is passed to GameData unchanged.
        GameData.instance.Handle_Card_Market_Remove(cardInstId, recover);
    }

    public void Handle_CARD_ONE_BUTTON_AWAKE_RESULT(List<int> removeCardInstIDList, List<lanmetia.IntIntProto> cardInstIDAwakeTimeList, int goldCost) {
        // GameData receives both lists and the gold cost. The UI gets the removed IDs but only the
        // count of awakened cards: three entries in cardInstIDAwakeTimeList reach the UI as the
        // number 3.
        GameData.instance.Handle_Card_One_Button_Awake_Result(removeCardInstIDList, cardInstIDAwakeTimeList, goldCost);
        UIMain.instance.Handle_Card_One_Button_Awake(removeCardInstIDList, cardInstIDAwakeTimeList.Count);
    }

    #endregion

    #region 武器交互逻辑 ******************************************************************

    public void Handle_WEAPON_ADD(C_Weapon weapon) {
        GameData.instance.Handle_Weapon_Add(weapon);
    }

    /// <summary>
    /// Equip and unequip messages are accepted and ignored. No state changes.
    /// </summary>
    public void Handle_WEAPON_EQUIP(int weaponID) {
    }

    public void Handle_WEAPON_UNEQUIP(int weaponID) {
    }

    public void Handle_WEAPON_ABILITY_CHANGE(C_WeaponAbilityChange change) {
        // Weapon ability changes are stored through a GameData method named for equipment.
        GameData.instance.Handle_Equip_Ability_Change(change);
    }

    public void Handle_WEAPON_STRENGTHEN(C_WeaponLevelExperience result) {
        // The stored weapon is updated before the main UI shows the strengthen result.
        GameData.instance.Handle_Equip_Strengthen(result);
        UIMain.instance.Handle_Weapon_Strengthen(result);
    }

    #endregion

    #region 队列信息交互消息处理 ***************************************************

    /// <summary>
    /// Formation info is accepted and ignored.
    /// </summary>
    public void Handle_FORMATION_INFO(C_Formation formation) {
    }

    #endregion

    #region 商店消息处理 *****************************************************************

    /// <summary> 卡包信息 </summary>
    public void Handle_STORE_CARDBAG(C_Store store) {
        // The store handlers pass data straight to the main UI without storing it in GameData.
        UIMain.instance.Handle_Store_Cardbag(store);
    }

    /// <summary> 道具信息 </summary>
    public void Handle_STORE_ITEM(C_Store store) {
        UIMain.instance.Handle_Store_Item(store);
    }

    /// <summary> 抽卡返回结果 </summary>
    public void Handle_STORE_CARDBAG_DRAWED(C_BuyCardBagResult cardDrawed) {
        UIMain.instance.Handle_Store_CardBagDrawed(cardDrawed);
    }

    /// <summary> 买道具返回结果 </summary>
    public void Handle_STORE_BUY_ITEM(C_BuyItemResult result) {
        UIMain.instance.Handle_Store_Buy_Item(result);
    }

    /// <summary> 兑换返回结果 </summary>
    public void Handle_STORE_EXCHANGE(int result) {
        // The result code is not read. Only the current scene decides which UI refreshes, and in a
        // scene that is neither the main scene nor the stage scene, nothing is updated.
        switch ( SceneMain.instance.SceneType ) {
        case SCENE_TYPE.MainScene:
            UIMain.instance.Handle_Store_Exchange();
            break;
        case SCENE_TYPE.StageScene:
            UIStage.instance.Handle_Store_Exchange();
            break;
        }
    }

    /// <summary> 刷新商品返回结果 </summary>
    public void Handle_STORE_REFRESH(C_StoreProductRefresh result) {
        // Only logs a warning. The refresh result is neither stored nor shown.
        Debug.LogWarning("Handle_STORE_REFRESH called not implemented");
    }

    /// <summary> 神秘商店信息 </summary>
    public void Handle_MYSTERY_INFO(C_MysteryStore store) {
        UIMain.instance.Handle_Mystery_Info(store);
    }

    /// <summary> 神秘商店购物结果 </summary>
    public void Handle_MYSTERY_BUY_RESULT(C_MysteryStoreBuyResult buyResult) {
        UIMain.instance.Handle_Mystery_Buy_Result(buyResult);
    }

    /// <summary> 神秘商店刷新结果 </summary>
    public void Handle_MYSTERY_REFRESH_RESULT(C_MysteryStoreRefreshResult refreshResult) {
        // The refresh result reaches the UI only in the main scene. In every other scene it is
        // dropped.
        switch ( SceneMain.instance.SceneType ) {
        case SCENE_TYPE.MainScene:
            UIMain.instance.Handle_Mystery_Refresh_Result(refreshResult);
            break;
        }
    }

    #endregion

    #region 社交消息处理 ******************************************************************

    /// <summary> 社交关系信息适配（第一次从服务器端获取） </summary>
    public void Handle_SOCIAL_RELATION(C_Relation relation) {
        // Relation data that arrives outside login is stored through a different GameData method
        // than Handle_LOGIN_RELATION, and no login bit is reported.
        GameData.instance.Receive_RelationInfo(relation);
    }

    /// <summary> 玩家详细信息 </summary>
    public void Handle_OTHER_PLAYER_DETAIL(C_PvPOpponent opponentInfo) {
        UIMain.instance.Handle_Other_Player_Detail(opponentInfo);
    }

    /// <summary> 好友添加成功 </summary>
    public void Handle_SOCIAL_FRIEND_ADDED(C_BriefPlayer player) {
        // The new friend is stored in GameData first, then SceneMain decides how to present it.
        GameData.instance.Handle_Scoial_Friend_Added(player);

        SceneMain.instance.DisposeScoialFriendAdded(player);
    }

    /// <summary> 好友发起申请结果 </summary>
    public void Handle_SOCIAL_FRIEND_SEND_REQ(FRIEND_REQUEST_RESULT_TYPE result) {
        // The result enum goes to SceneMain, not straight to UIMain, so how it is presented
        // depends on the scene.
        SceneMain.instance.DisposeScoialFriendSendReq(result);
    }

    /// <summary> 好友接受结果 </summary>
    public void Handle_SOCIAL_FRIEND_ACCEPT(int requestId, int result) {
        // The friend and comrade result handlers pass the request ID and result code through
        // unchanged. The UI interprets the code.
        UIMain.instance.Handle_Social_Friend_Accept(requestId, result);
    }

    /// <summary> 好友拒绝结果 </summary>
    public void Handle_SOCIAL_FRIEND_REJECT(int requestId, int result) {
        UIMain.instance.Handle_Social_Friend_Reject(requestId, result);
    }

    /// <summary> 好友移除结果 </summary>
    public void Handle_SOCIAL_FRIEND_REMOVE(int removeId, int result) {
        UIMain.instance.Handle_Social_Friend_Remove(removeId, result);
    }

    /// <summary> 好友进入游戏 </summary>
    public void Handle_SOCIAL_FRIEND_ENTERED(int friendId) {
        // GameData is updated on every call, but the UI only when UIMain.instance exists. This
        // keeps the friend's online state current even while the main UI is not loaded.
        GameData.instance.Handle_Social_Friend_Entered(friendId);

        if ( UIMain.instance != null ) {
            UIMain.instance.Handle_Social_Friend_Entered(friendId);
        }
    }

    /// <summary> 好友退出游戏 </summary>
    public void Handle_SOCIAL_FRIEND_LEFT(int friendId) {
        // Same pattern as the entered handler: always store, and notify the UI only if it exists.
        GameData.instance.Handle_Social_Friend_Left(friendId);

        if ( UIMain.instance != null ) {
            UIMain.instance.Handle_Social_Friend_Left(friendId);
        }
    }

    /// <summary> 好友级别变化 </summary>
    public void Handle_SOCIAL_FRIEND_LEVEL_CHANGE(int friendId, int level) {
        // Level changes go only to the UI. GameData is not updated.
        UIMain.instance.Handle_Social_Friend_Level_Change(friendId, level);
    }

    /// <summary> 好友推荐列表 </summary>
    public void Handle_SOCIAL_FRIEND_RECOMMEND_LIST(C_BriefPlayers recommendList) {
        UIMain.instance.Handle_Social_Friend_Recommend_List(recommendList);
    }

    /// <summary> 收到好友申请 </summary>
    public void Handle_SOCIAL_FRIEND_GET_REQ(C_BriefPlayer player) {
        UIMain.instance.Handle_Social_Friend_Get_Req(player);
    }

    /// <summary> 拒绝全部好友结果 </summary>
    public void Handle_SOCIAL_FRIEND_REJECT_ALL(int result) {
        UIMain.instance.Handle_Social_Friend_Reject_All(result);
    }

    /// <summary> 战友事件信息 </summary>
    public void Handle_SOCIAL_COMRADE_EVENT_INFOS(C_BriefPlayerEventInfos eventInfos) {
        UIMain.instance.Handle_Social_Comrade_Event_Infos(eventInfos);
    }

    /// <summary> 战友添加成功 </summary>
    public void Handle_SOCIAL_COMRADE_ADDED(C_BriefPlayer player) {
        // A new comrade goes only to the UI, whereas a new friend is also stored in GameData.
        UIMain.instance.Handle_Social_Comrade_Added(player);
    }

    /// <summary> 战友发起申请结果 </summary>
    public void Handle_SOCIAL_COMRADE_SEND_REQ(int result) {
        UIMain.instance.Handle_Social_Comrade_Send_Req(result);
    }

    /// <summary> 战友接受结果 </summary>
    public void Handle_SOCIAL_COMRADE_ACCEPT(int requestId, int result) {
        UIMain.instance.Handle_Social_Comrade_Accept(requestId, result);
    }

    /// <summary> 战友拒绝结果 </summary>
    public void Handle_SOCIAL_COMRADE_REJECT(int requestId, int result) {
        UIMain.instance.Handle_Social_Comrade_Reject(requestId, result);
    }

    /// <summary> 战友移除结果 </summary>
    public void Handle_SOCIAL_COMRADE_REMOVE(int removeId, int result) {
        UIMain.instance.Handle_Social_Comrade_Remove(removeId, result);
    }

    /// <summary> 战友进入游戏 </summary>
    public void Handle_SOCIAL_COMRADE_ENTERED(int comradeId) {
        // Comrade presence follows the friend pattern: GameData always, and the UI only when
        // UIMain.instance is present.
        GameData.instance.Handle_Social_Comrade_Entered(comradeId);

        if ( UIMain.instance != null ) {
            UIMain.instance.Handle_Social_Comrade_Entered(comradeId);
        }
    }

    /// <summary> 战友退出游戏 </summary>
    public void Handle_SOCIAL_COMRADE_LEFT(int comradeId) {
        GameData.instance.Handle_Social_Comrade_Left(comradeId);

        if ( UIMain.instance != null ) {
            UIMain.instance.Handle_Social_Comrade_Left(comradeId);
        }
    }

    /// <summary> 战友级别变化 </summary>
    public void Handle_SOCIAL_COMRADE_LEVEL_CHANGE(int comradeId, int level) {
        UIMain.instance.Handle_Social_Comrade_Level_Change(comradeId, level);
    }

    /// <summary> 战友推荐列表 </summary>
    public void Handle_SOCIAL_COMRADE_RECOMMEND_LIST(C_BriefPlayers recommendList) {
        UIMain.instance.Handle_Social_Comrade_Recommend_List(recommendList);
    }

    /// <summary> 收到战友申请 </summary>
    public void Handle_SOCIAL_COMRADE_GET_REQ(C_BriefPlayer player) {
        UIMain.instance.Handle_Social_Comrade_Get_Req(player);
    }

    /// <summary> 拒绝全部战友结果 </summary>
    public void Handle_SOCIAL_COMRADE_REJECT_ALL(int result) {
        UIMain.instance.Handle_Social_Comrade_Reject_All(result);
    }

    /// <summary> 战友免战牌结果 </summary>
    public void Handle_SOCIAL_COMRADE_RESET_EVENT_INFO(int availableComradeDeleteTimes) {
        // The remaining count of comrade deletions is passed to the UI unchanged.
        UIMain.instance.Handle_Social_Comrade_Reset_Event_Info(availableComradeDeleteTimes);
    }

    #endregion

    #region 邮件消息处理 ******************************************************************

    /// <summary> 邮件信息变化 </summary>
    public void Handle_MAIL_NUM_CHANGE(C_MailNum mailNum) {
        // The mail count is stored first, then SceneMain decides what to refresh in the current
        // scene.
        GameData.instance.Receive_Mail_Num_Change(mailNum);

        SceneMain.instance.DisposeScoialMailNumChange(mailNum);
    }

    /// <summary> 邮件列表变化 </summary>
    public void Handle_MAIL_LIST(C_MailList mailList) {
        UIMain.instance.Handle_Mail_List(mailList);
    }

    /// <summary> 邮件信息更新 </summary>
    public void Handle_MAIL_INFO(C_Mail mail) {
        UIMain.instance.Handle_Mail_Info(mail);
    }

    /// <summary> 邮件奖励领取结果 </summary>
    public void Handle_MAIL_GOTTEN(C_MailGottenResult mailGottenResult) {
        UIMain.instance.Handle_Mail_Gotten(mailGottenResult);
    }

    /// <summary> 删除邮件结果 </summary>
    public void Handle_MAIL_REMOVE(int typeGroup, long mailId) {
        // A mail is identified by its type group plus a long mail ID.
        UIMain.instance.Handle_Mail_Remove(typeGroup, mailId);
    }

    /// <summary> 发送邮件结果 </summary>
    public void Handle_MAIL_SEND(int result) {
        UIMain.instance.Handle_Mail_Send(result);
    }

    /// <summary> 一键删除所有已读邮件 </summary>
    public void Handle_MAIL_REMOVE_ALL_READED(int typeGroup, int result) {
        // Deleting all read mail is scoped by type group, and the result code goes to the UI.
        UIMain.instance.Handle_Mail_Remove_All_Readed(typeGroup, result);
    }

    #endregion

    #region 道具消息处理 ******************************************************************

    /// <summary> 道具数量变化 </summary>
    public void Handle_ITEM_NUM_CHANGE(int itemID, int num) {
        // Item counts are set in GameData from the item ID and the new number.
        GameData.instance.Handle_Item_Num_Change(itemID, num);
    }

    /// <summary> 使用道具结果 </summary>
    public void Handle_ITEM_USE(C_ItemUseResult result) {
        // GameData always applies the item use. StageManager is told as well only when the current
        // scene is the stage scene.
        GameData.instance.Handle_Item_Use(result);

        if ( SceneMain.instance.SceneType == SCENE_TYPE.StageScene ) {
            StageManager.instance.Server_Item_Use(result);
        }
    }

    #endregion

    #region 连续签到结果 **************************************************************

    /// <summary> 连续签到信息 </summary>
    public void Handle_CONTSIGN(C_ContSign contSign) {
        UIMain.instance.Handle_ContSign(contSign);
    }

    /// <summary> 签到结果 </summary>
    public void Handle_CONTSIGN_SIGN(C_Reward reward) {
        UIMain.instance.Handle_ContSign_Sign(reward);
    }

    #endregion

    #region 邀请结果 ******************************************************************

    /// <summary> 邀请信息 </summary>
    public void Handle_INVITATION(C_Invitation invitation) {
        UIMain.instance.Handle_Invitation(invitation);
    }

    /// <summary> 设置邀请人结果 </summary>
    public void Handle_INVITATION_SET_REFEREE(C_InvitationSetRefreeResult setRefreeResult) {
        UIMain.instance.Handle_Invitation_Set_Referee(setRefreeResult);
    }

    /// <summary> 领取奖励结果 </summary>
    public void Handle_INVITATION_REWARD(C_Reward reward) {
        UIMain.instance.Handle_Invitation_Reward(reward);
    }

    /// <summary> 奖励变化 </summary>
    public void Handle_INVITATION_NUM_CHANGE(int rewardNum) {
        // The new reward count is stored in GameData with no UI call.
        GameData.instance.Receive_Invitation_Num_Change(rewardNum);
    }

    /// <summary> 输入官方礼包码获得奖励 </summary>
    public void Handle_COUPON_REWARD(C_CouponReward couponReward) {
        UIMain.instance.Handle_Coupon_Reward(couponReward);
    }

    #endregion

    /// <summary>
    /// Recharge static info and reward results go directly to UIMain, whose method names match the
    /// message names.
    /// </summary>
    public void Handle_RECHARGE_STATIC(C_RechargeStaticInfo rechargeStaticInfo) {
        UIMain.instance.Handle_RECHARGE_STATIC(rechargeStaticInfo);
    }

    public void Handle_RECHARGE_REWARD(C_RechargeReward rechargeReward) {
        UIMain.instance.Handle_RECHARGE_REWARD(rechargeReward);
    }

    public void Handle_RECHARGE_TOTALCHARGE_CHANGE(int newValue) {
        // Writes the new total straight into the stored player info. The first-charge alert is
        // refreshed only in the main scene; in other scenes the value is stored but nothing is
        // redrawn.
        GameData.instance.PlayerInfo.totalRecharge = newValue;
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.UpdateAlertFirstCharge();
        }
    }

    #region 通知信息处理 ******************************************************************

    /// <summary> 通知信息 </summary>
    public void Handle_NOTICE(C_WorldNotice worldNotice) {
        // Notices and broadcasts in the regions below update GameData only.
        GameData.instance.Receive_NoticeInfo(worldNotice);
    }

    /// <summary> 添加通知 </summary>
    public void Handle_NOTICE_ADD(C_Notice notice) {
        GameData.instance.Add_NoticeInfo(notice);
    }

    #endregion

    #region 广播消息处理 ******************************************************************

    /// <summary> 广播信息 </summary>
    public void Handle_BROADCAST(C_WorldBroadcast worldBroadcast) {
        GameData.instance.Receive_BroadcastInfo(worldBroadcast);
    }

    /// <summary> 添加广播 </summary>
    public void Handle_BROADCAST_ADD(C_Broadcast broadcast) {
        GameData.instance.Handle_Broadcast_Add(broadcast);
    }

    /// <summary> 删除广播 </summary>
    public void Handle_BROADCAST_REMOVE(int broadcastId) {
        GameData.instance.Handle_Broadcast_Remove(broadcastId);
    }

    #endregion

    #region 每日活跃信息消息处理 ******************************************************************

    public void Handle_VITALITY_INFO(C_VitalityInfo vitalityInfo) {
        // The vitality handlers forward to UIMain only in the main scene and drop the message in
        // any other scene. Nothing is stored here.
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_Vitality_Info(vitalityInfo);
        }
    }
    public void Handle_VITALITY_REWARD(C_VitalityGetReward vitalityReward) {
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_Vitality_Reward(vitalityReward);
        }
    }
    #endregion

    #region 成就系统消息处理 ******************************************************************

    /// <summary>
    /// Achievement info follows the same main-scene-only rule.
    /// </summary>
    public void Handle_Achievement_Info(C_AchievementInfo achievementInfo) {
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_Achievement_Info(achievementInfo);
        }
    }

    public void Handle_Achievement_Reach(C_AchievementReach achievementReach) {
        // Reached achievements are stored in every scene, unlike the achievement info and reward
        // messages.
        GameData.instance.Handle_Achievement_Reach(achievementReach);
    }

    public void Handle_Achievement_Get_Reward(C_AchievementGetReward achievementGetReward) {
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_Achievment_Get_Reward(achievementGetReward);
        }
    }

    /// <summary>
    /// The power-change result is accepted and ignored.
    /// </summary>
    public void Handle_Achievement_Power_Change(int result) {
    }

    public void Handle_Achievement_Alert_Num(int alertNum) {
        // The count is stored before the UI call. The UI method receives no argument of its own.
        GameData.instance.AchievementAlertNum = alertNum;
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_Achievement_Alert_Num();
        }
    }

    #endregion

    #region 限时活动消息处理 ******************************************************************

    /// <summary> 换武器活动信息 </summary>
    public void Handle_TLA_Exchange_Info(C_TLActivityExchangeInfo exchangeInfo) {
        // The limited-time activity handlers in this region all forward only in the main scene.
        // Nothing is stored except by Handle_TLA_Status.
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_TLA_Exchange_Info(exchangeInfo);
        }
    }

    /// <summary> 充值送礼活动信息 </summary>
    public void Handle_TLA_Recharge_Info(C_TLActivityRechargeInfo rechargeInfo) {
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_TLA_Recharge_Info(rechargeInfo);
        }
    }

    /// <summary> 秒杀活动信息 </summary>
    public void Handle_TLA_SecKill_Info(C_TLSecKillInfo secKillInfo) {
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_TLA_SecKill_Info(secKillInfo);
        }
    }

    /// <summary> 兑换武器兑换其它武器的结果 </summary>
    public void Handle_TLA_Exchange_ExchangeResult(C_ActivityExchangeExchangeResult exchangeResult) {
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_TLA_Exchange_Exchange_Result(exchangeResult);
        }
    }

    public void Handle_TLA_RechargeResult(C_ActivityRechargeGetRewardResult rechargeResult) {
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_TLA_RechargeResult(rechargeResult);
        }
    }

    public void Handle_TLA_SecKill_BuyResult(C_SecKillBuyResult buyResult) {
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_TLA_SecKillResult(buyResult);
        }
    }

    public void Handle_TLA_SecKill_NumChange(C_SecKillNumChange change) {
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Handle_TLA_SecKillNumChange(change);
        }
    }

    public void Handle_TLA_Status(C_TLA_Status inputTLAStatus) {
        // Logs each arrival, replaces the stored status on GameData, and in the main scene asks
        // UIMain to apply it with no argument.
        Debug.LogWarning("Handle_TLA_Status called");
        GameData.instance.tlaStatus = inputTLAStatus;
        if ( SceneMain.instance.SceneType == SCENE_TYPE.MainScene ) {
            UIMain.instance.Apply_TLA_Status();
        }
    }

    #endregion

    #region 集市相关

    /// <summary>
    /// The market handlers send results straight to the main UI with no scene check and no GameData
    /// update.
    /// </summary>
    public void Handle_MARKET_STALL_LIST(C_Stalls stalls) {

        UIMain.instance.Handle_Market_Stall_List(stalls);
    }

    public void Handle_MARKET_STALL_ADD(int result, int cardInstId) {
        UIMain.instance.Handle_Market_Stall_Add(result, cardInstId);
    }

    public void Handle_MARKET_STALL_REMOVE(int result) {
        UIMain.instance.Handle_Market_Stall_Remove(result);
    }

    public void Handle_MARKET_OTHERS_STALL_LIST(C_Stalls stalls) {
        UIMain.instance.Handle_Market_Others_Stall_List(stalls);
    }

    /// <summary>
    /// The search-user result is accepted and ignored.
    /// </summary>
    public void Handle_MARKET_SEARCH_USER(int result) {
    }

    public void Handle_MARKET_SEARCH_CARD_RESULT(C_SearchCardResult searchCardResult) {
        UIMain.instance.Handle_Market_Search_Card_Result(searchCardResult);
    }

    public void Handle_MARKET_ACCEPT_ORDER(int result, long orderId) {
        UIMain.instance.Handle_Market_Accept_Order(result, orderId);
    }

    /// <summary>
    /// The trade history list is accepted and ignored.
    /// </summary>
    public void Handle_MARKET_HISTORY_LIST(C_TradeHistories histories) {
    }

    public void Handle_MARKET_SEARCH_STALL_NEW(C_SearchCardResult searchCardResult) {
        UIMain.instance.Handle_Market_Search_Stall_New_Result(searchCardResult);
    }

    #endregion

    #region BOSS相关
    /// <summary>
    /// Single-boss info and the brief boss list are accepted and ignored.
    /// </summary>
    public void Handle_BOSS_BOSS_INFO(C_Boss boss) {
    }

    public void Handle_BOSS_BOSS_LIST_BRIEF(C_BossListBrief bossListBrief) {
    }

    public void Handle_BOSS_NOTE(C_BossNote bossNote) {
        // The boss note is stored first, then SceneMain presents it for the current scene.
        GameData.instance.Handle_Boss_Note(bossNote);

        SceneMain.instance.DisposeServerBossNote(bossNote);
    }

    public void Handle_BOSS_ATTACK(C_BossAttackResult bossAttackResult) {
        // A RequestResult of 1 is the only value that updates GameData and StageManager; any other
        // value skips both. For example, 1 applies the attack and then tells the stage UI, while
        // any other code reaches the stage UI with nothing applied.
        if ( bossAttackResult.RequestResult == 1 ) {
            GameData.instance.Handle_Boss_Attack(bossAttackResult);

            StageManager.instance.Server_Boss_Attack(bossAttackResult);
        }

        // Runs whatever the request result, so the stage UI always receives a response code.
        UIStage.instance.BD_ReceiveBossAttackResponse(bossAttackResult.RequestResult);
    }

    public void Handle_BOSS_REWARD(C_BossReward bossReward) {
        // Here StageManager runs before GameData, the reverse of most handlers in this file.
        StageManager.instance.Server_Boss_Reward(bossReward);
        GameData.instance.Handle_Boss_Reward(bossReward);
    }

    public void Handle_BOSS_BOSS_LIST_DETAIL(C_BossListDetail listDetail) {
        GameData.instance.Receive_Boss_Boss_List_Detail(listDetail);
    }

    #endregion

    #region 攻占要塞

    public void Handle_PVP_PVP_INFO(C_PvPBrief PvPBrief) {
        // Stores PvP info outside login without reporting any login bit.
        GameData.instance.Receive_Pvp_Pvp_Info(PvPBrief);
    }

    /// <summary> 攻占要塞挑战要塞结果 </summary>
    public void Handle_PVP_ATTACK(C_PvPAttackResult PvPAttackResult) {
        // Same rule as the boss attack: only a RequestResult of 1 reaches StageManager, while the
        // stage UI always receives the code.
        if ( PvPAttackResult.RequestResult == 1 ) {
            StageManager.instance.Server_Pvp_Attack(PvPAttackResult);
        } 
        
        UIStage.instance.PF_ReceivePvpAttackResponse(PvPAttackResult.RequestResult);
    }

    /// <summary> 攻占要塞更新玩家要塞记录 </summary>
    public void Handle_PVP_ATTACK_COMPLETE(C_PvPAttackCompleteResult PvPAttackCompleteResult) {
        // GameData records the completion before StageManager acts on it.
        GameData.instance.Handle_Pvp_Attack_Complete(PvPAttackCompleteResult);

        StageManager.instance.Server_Pvp_Attack_Complete(PvPAttackCompleteResult);
    }

    /// <summary>
    /// The PvP reward is accepted and ignored.
    /// </summary>
    public void Handle_PVP_REWARD(C_PvPReward PvPReward) { 
    }

    #endregion

    #region TalkingData接口

    public void Handle_TalkingData_Reward(C_TalkingDataOnReward talkingDataOnReward) {
// Logs the amount and reason before the data is forwarded.
Debug.LogWarning("TalkingData OnReward amount = " + talkingDataOnReward.amount + " reason = " + talkingDataOnReward.reason);
        // The TalkingData handlers pass server-supplied values directly to the TalkingData SDK
        // calls, without checking or transforming them.
        TDGAVirtualCurrency.OnReward(talkingDataOnReward.amount, talkingDataOnReward.reason);
    }

    public void Handle_TalkingData_OnPurchase(C_TalkingDataOnPurchase talkingDataOnPurchase) {
        TDGAItem.OnPurchase(talkingDataOnPurchase.item, talkingDataOnPurchase.itemNumber, talkingDataOnPurchase.price);
    }

    public void Handle_TalkingData_OnChargeSuccess(C_TalkingDataChargeSuccess talkingDataOnChargeSuccess) {
        TDGAVirtualCurrency.OnChargeSuccess(talkingDataOnChargeSuccess.orderID);
    }

    public void Handle_TalkingData_OnEvent(C_TalkingDataOnEvent talkingDataOnEvent) {
        TalkingDataGA.OnEvent(talkingDataOnEvent.actionID, talkingDataOnEvent.dic);
    }

    #endregion


    #region 赛季

    public void Handle_SeasonNotice(C_SeasonNotice notice) {
        // The season notice is stored first, then the UI is told with no argument.
        GameData.instance.Receive_SeasonNotice(notice);
        UIMain.instance.Handle_SeasonNotice();
    }
    public void Handle_SEASON_RANK_LIST(C_RankList rankList) {
        UIMain.instance.Handle_Season_Rank_List(rankList);
    }
    #endregion

    #region 活动开启信息
    public void Handle_EVENT_RANK_BRIEF_INFO(C_EventBriefInfo eventBriefInfo) {
        // Brief info and status changes both end in the same SceneMain call, after different
        // GameData updates.
        GameData.instance.Handle_Event_Brief_Info(eventBriefInfo);

        SceneMain.instance.DisposeEventStatusChange();
    }

    public void Handle_EVENT_RANK_LIST(C_RankList rankList) {
        UIMain.instance.Handle_Event_Rank_List(rankList);
    }

    public void Handle_EVENT_RANK_CHANGE(int rank) {
        // Event rank, score and other-rank changes are each stored in GameData, then passed to
        // SceneMain with the same values.
        GameData.instance.Handle_Event_Rank_Change(rank);

        SceneMain.instance.DisposeEventRankChange(rank);
    }

    public void Handle_EVENT_SCORE_RANK_CHANGE(int rank, long score) {
        GameData.instance.Handle_Event_Score_Rank_Change(rank, score);

        SceneMain.instance.DisposeEventScoreRankChange(rank, score);
    }

    public void Handle_EVENT_OTHERRANK_CHANGE(int rank) {
        GameData.instance.Handle_Event_OtherRank_Change(rank);

        SceneMain.instance.DisposeEventOtherRankChange(rank);
    }

    public void Handle_EVENT_REWARD_SCORE(C_EventScoreReward eventScoreReward) {
        // The score reward is stored before SceneMain presents it.
        GameData.instance.Handle_Event_Reward_Score(eventScoreReward);

        SceneMain.instance.DisposeEventRewardScore(eventScoreReward);
    }

    public void Handle_EVENT_STATUS_CHANGE(C_EventBriefInfo eventBriefInfo) {
        GameData.instance.Handle_Event_Status_Change(eventBriefInfo);

        SceneMain.instance.DisposeEventStatusChange();
    }

    #endregion

    #region 生存试练关回调
    public void Handle_EVENT_ENDLESS_STAGE_OPTIONS(C_EndlessStageOption stageOption) {
        // Endless stage options replace the stored field as a whole, and nothing is notified.
        GameData.instance.C_EndlessOption = stageOption;
    }

    public void Handle_EVENT_ENDLESS_REWARD_COMPLETE_STAGE(C_EndlessCompleteStageReward endlessCompleteStageReward) {
        // The endless reward goes only to StageManager.
        StageManager.instance.Server_Event_Endless_Reward_Complete_Stage(endlessCompleteStageReward);
    }

    public void Handle_EVENT_ENDLESS_DIFFICULTY_LEVEL_CHANGE(C_EndlessDifficultyLevelChange change) {
        GameData.instance.Handle_Event_Endless_Difficulty_Level_Change(change);
    }

    public void Handle_EVENT_ENDLESS_DIFFICULTY_RANK_LIST(C_EndlessDifficultyRankList endlessDifficultyRankList) {
        UIMain.instance.Handle_Event_Endless_Difficulty_Rank_List(endlessDifficultyRankList);
    }

    public void Handle_EVENT_ENDLESS_ADD_SCORE_STATISTIC(C_EndlessScoreStatistic statistic) {

        // The endless score statistic goes to StageManager with no scene check.
        StageManager.instance.Server_Event_Endless_Add_Score_Statistic(statistic);

    }

    public void Handle_EVENT_ENDLESS_LEVEL_DOWN(C_EndlessDifficultyLevelChange change) {
        // The level-down is always stored, and shown only in the main scene.
        GameData.instance.Handle_Event_Endless_Level_Down(change);

        switch ( SceneMain.instance.SceneType ) {
        case SCENE_TYPE.MainScene:
            UIMain.instance.Handle_Event_Endless_Level_Down(change);
            break;
        }
    }

    #endregion

    #region 乱战临时处理

    public void Handle_EVENT_SCUFFLE_STAGE_OPTIONS(C_ScuffleStageOption stageOption) {
        // Scuffle options replace the stored field, and the UI is told only in the main scene.
        GameData.instance.C_ScuffleOption = stageOption;

        switch ( SceneMain.instance.SceneType ) {
        case SCENE_TYPE.MainScene:
            UIMain.instance.Handle_Event_Scuffle_Stage_Options(stageOption);
            break;
        }
    }


    public void Handle_EVENT_SCUFFLE_CONTWIN_RANK_LIST(C_ScuffleContWinRankList scuffleContWinRankList) {
        UIMain.instance.Handle_Event_Scuffle_Contwin_Rank_List(scuffleContWinRankList);
    }

    /// <summary>
    /// The scuffle attack, completion, group level-up, win-streak change, reward and opponent
    /// messages are accepted and ignored.
    /// </summary>
    public void Handle_EVENT_SCUFFLE_ATTACK(C_PvPAttackResult result) {
    }

    public void Handle_EVENT_SCUFFLE_ATTACK_COMPLETE(C_PvPAttackCompleteResult result) {
    }

    public void Handle_EVENT_SCUFFLE_GROUP_LEVEL_UP(int groupID) {
    }

    public void Handle_EVENT_SCUFFLE_CONTWIN_CHANGE(C_ScuffleContWinChange scuffleContWinChange) {
    }

    public void Handle_EVENT_SCUFFLE_CONTWIN_REWARD(C_ScuffleContWinReward reward) {
    }

    public void Handle_EVENT_SCUFFLE_OPPONENT_INFO(C_PvPOpponentBrief opponent) {
    }
    #endregion

    #region 霸王之战临时处理

    public void Handle_EVENT_HEGEMONY_EVENT_STATUS(C_HegemonyEventStatus status) {
        // The hegemony status replaces the stored field with no UI call.
        GameData.instance.C_HegemonyStatus = status;
    }

    public void Handle_EVENT_HEGEMONY_KINGDOM_RANK_LIST(C_HegemonyKingdomRankList hegemonyKingdomRankList){
        UIMain.instance.Handle_Event_Hegemony_Kingdom_Rank_List(hegemonyKingdomRankList);
    }

    public void Handle_EVENT_HEGEMONY_OPPONENT_LIST(C_HegemonyOpponentList opponentList) {
        // The opponent list is stored first. In the main scene, the UI is then told with no
        // argument.
        GameData.instance.Handle_Event_Hegemony_Opponent_List(opponentList);
        switch (SceneMain.instance.SceneType){
        case SCENE_TYPE.MainScene:
            UIMain.instance.Handle_Event_Hegemony_Opponent_List();
            break;
        }
    }

    public void Handle_EVENT_HEGEMONY_ATTACK_HISTORY(C_HegemonyAttackHistory history) {
        UIMain.instance.Handle_Event_Hegemony_Attack_Histroy(history);
    }

    public void Handle_EVENT_HEGEMONY_GET_TAX(int tax, long nextGetTaxTime) {
        // Tax and next collection time go to both GameData and UIMain regardless of scene.
        GameData.instance.Handle_Event_Hegemony_Get_Tax(tax, nextGetTaxTime);
        UIMain.instance.Handle_Event_Hegemony_Get_Tax(tax, nextGetTaxTime);
    }

    public void Handle_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION(int formationID) {

        // The defending formation ID is stored first, then the UI is told.
        GameData.instance.Handle_Event_Hegemony_Defend_Formation(formationID);
        UIMain.instance.Handle_Event_Hegemony_Change_Defend_Formation(formationID);
    }

    public void Handle_EVENT_HEGEMONY_PROTECTTIME_CHANGE(long protectTime) {
        // The protect time is always stored, and shown only in the main scene.
        GameData.instance.Handle_Event_Hegemony_ProtectTime_Change(protectTime);
        switch (SceneMain.instance.SceneType){
        case SCENE_TYPE.MainScene:
            UIMain.instance.Handle_Event_Hegemony_ProtectTime_Change(protectTime);
            break;
        }
    }

    public void Handle_EVENT_HEGEMONY_LEVEL_UP(C_HegemonyNobilityLevelUp levelup) {
        // Level-up, tax and land changes are stored in GameData, then passed to SceneMain with the
        // same values.
        GameData.instance.Handle_Event_Hegemony_LevelUp(levelup);

        SceneMain.instance.DisposeEventHegemonyLevelUp(levelup);
    }

    public void Handle_EVENT_HEGEMONY_TAX_CHANGE(int newTax) {
        GameData.instance.Handle_Event_Hegemony_Tax_change(newTax);

        SceneMain.instance.DisposeEventHegemonyTaxChange(newTax);
    }

    public void Handle_EVENT_HEGEMONY_LAND_CHANGE(int newLand) {
        GameData.instance.Handle_Event_Hegemony_Land_change(newLand);

        SceneMain.instance.DisposeEventHegemonyLandChange(newLand);
    }

    public void Handle_EVENT_HEGEMONY_ATTACK(C_PvPAttackResult result) {
        // The attack result is kept on GameData and also passed to the UI, with no request-result
        // or scene check.
        GameData.instance.HegemonyResult = result;
        UIMain.instance.Handle_Event_Hegemony_Attack(result);
    }

    public void Handle_EVENT_HEGEMONY_ATTACK_COMPLETE(C_PvPAttackCompleteResult result) {
        // Completion goes only to StageManager.
        StageManager.instance.Server_Hegemony_Attack_Complete(result);
    }

    public void Handle_EVENT_HEGEMONY_ADD_SCORE_STATISTIC(C_HegemonyScoreStatistic statistic) {
        // Routing depends on the scene: the main scene goes to the UI and the stage scene goes to
        // StageManager. In any other scene the statistic is dropped.
        switch ( SceneMain.instance.SceneType ) {
        case SCENE_TYPE.MainScene:
            UIMain.instance.Handle_Event_Hegemony_Add_Score_Statistic(statistic);
            break;
        case SCENE_TYPE.StageScene:
            StageManager.instance.Server_Event_Hegemony_Add_Score_Statistic(statistic);
            break;
        }
    }

    #endregion

    #region 屠龙宝典临时处理

    public void Handle_EVENT_TREASURE_STAGE_OPTIONS(C_TreasureStageOption stageOption) {
        // Treasure options replace the stored field, and the UI is told only in the main scene.
        GameData.instance.C_TreasureOption = stageOption;

        switch ( SceneMain.instance.SceneType ) {
        case SCENE_TYPE.MainScene:
            UIMain.instance.Handle_Event_Treasure_Stage_Options(stageOption);
            break;
        }
    }

    public void Handle_EVENT_TREASURE_STAGE_OPTIONS_REFRESH(C_TreasureStageOption stageOption) {
        // A refresh replaces the stored options the same way, but calls the UI's refresh method.
        GameData.instance.C_TreasureOption = stageOption;

        switch ( SceneMain.instance.SceneType ) {
        case SCENE_TYPE.MainScene:
            UIMain.instance.Handle_Event_Treasure_Stage_Options_Refresh(stageOption);
            break;
        }
    }

    public void Handle_EVENT_TREASURE_LEVEL_RANK_LIST(C_TreasureTotalLevelRankList rankList) {
        UIMain.instance.Handle_Event_Treasure_Level_Rank_List(rankList);
    }

    public void Handle_EVENT_TREASURE_TREASURE_LEVEL_PIECE_NUM_CHANGE(C_TreasureTreasureLevelPieceNumChange change) {
        // Writes happen only once treasure options are stored. raceId is 1-based: raceId 3 writes
        // index 2 of TreasureLevel, PieceMaxNum and PieceNum when TreasureLevel has at least 3
        // entries. If it has only 2, the error is logged and nothing is written.
        if ( GameData.instance.C_TreasureOption != null ) {
            if ( change.raceId - 1 < GameData.instance.C_TreasureOption.TreasureLevel.Count ) {
                GameData.instance.C_TreasureOption.TreasureLevel[change.raceId - 1] = change.level;
                GameData.instance.C_TreasureOption.PieceMaxNum[change.raceId - 1] = change.maxPieceNum;
                GameData.instance.C_TreasureOption.PieceNum[change.raceId - 1] = change.pieceNum;
            }
            else {
                Debug.LogError("Handle_EVENT_TREASURE_TREASURE_LEVEL_PIECE_NUM_CHANGE called EpicFail change.raceId = " + change.raceId);
            }
        }

        // In the stage scene the stage UI is refreshed whether or not a write happened above.
        switch ( SceneMain.instance.SceneType ) {
        case SCENE_TYPE.StageScene:
            UIStage.instance.DisposeTreasureLevelUp();
            break;
        }
    }

    public void Handle_EVENT_TREASURE_HUNTER_LEVEL_CHANGE(C_TreasureHunterLevelChange change) {
        // Ignored when no treasure options have been stored yet.
        if ( GameData.instance.C_TreasureOption != null ) {
            GameData.instance.C_TreasureOption.HunterLevel = change.NewLevel;
        }
    }

    public void Handle_EVENT_TREASURE_ADD_SCORE_STATISTIC(C_TreasureScoreStatistic statistic) {
        // The treasure score statistic goes to StageManager only.
        StageManager.instance.Server_Event_Treasure_Add_Score_Statistic(statistic);
    }

    #endregion

    #region 世界BOSS临时处理

    public void Handle_EVENT_RAIDBOSS_KILL_RANK_LIST(C_RaidbossKillRankList rankList) {
        // Raid boss kill ranks go straight to the main UI.
        UIMain.instance.Handle_Event_Raidboss_Kill_Rank_List(rankList);
    }

    public void Handle_EVENT_RAIDBOSS_ADD_SCORE_STATISTIC(C_RaidbossScoreStatistic statistic) {
        // Raid boss score statistics go to StageManager only.
        StageManager.instance.Server_Event_RaidBoss_Add_Score_Statistic(statistic);
    }

    #endregion

    #region 天下无双临时处理

    public void Handle_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST(C_RaidpvpMaxContWinRankList rankList) {
        // Win-streak rank lists go straight to the main UI.
        UIMain.instance.Handle_Event_Raidpvp_MaxContWin_Rank_List(rankList);
    }

    public void Handle_EVENT_RAIDPVP_ADD_SCORE_STATISTIC(C_RaidpvpScoreStatistic statistic) {
        // Raid PvP score statistics go to StageManager only, with no scene check.
        StageManager.instance.Server_Event_RaidPvp_Add_Score_Statistic(statistic);
    }

    #endregion
}
