/*
 * Runs the client's login and game-entry flow, watches server and socket health, and bridges to
 * the Android channel SDK, TalkingData and the game's config tables. SDK callbacks fill in the
 * user name, session and user type. StartToLogin, ChangeLoginState and ChangeEnterState pass these
 * to NetworkSys, while the Receive and Handle methods advance those state machines from server
 * replies. Once the player is in, Update ticks two watchdogs that escalate silence or a dropped
 * socket into StartRelogin. StartRelogin loads the loading scene, resets game data, destroys this
 * object and hands the saved credentials to ReloginManager. The static fields (instance, session,
 * SDK login flag and init guards) outlive that destruction.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class GameMain : MonoBehaviour
{
	/// <summary>
	/// Every Awake reassigns this, so it points at the most recently woken GameMain.
	/// </summary>
	protected static GameMain sInstance;
	[HideInInspector]
	public List<AnimationClip> MasterAnimList_Male;
	[HideInInspector]
	public List<AnimationClip> MasterAnimList_Female;
	public LOGIN_STATE LoginState;
	public ENTER_STATE EnterState;
	public LOGIN_TYPE LoginType;
	/// <summary>
	/// The game server picked in StartToEnter; ConnectState passes it to ConnectGameServer.
	/// </summary>
	public int mServerID;
	/// <summary>
	/// The scene to load once entry succeeds. SetLoginInfo sets it and StartRelogin overwrites it,
	/// and EnterSuccessToEnterScene reads it.
	/// </summary>
	private SCENE_TYPE mExpectSceneType;
	private string mUserName = string.Empty;
	private string mPassword = string.Empty;
	/// <summary>
	/// Holds "0", "1" or "2" from the third field of a TaiWan login or bind message; CheckShowPay,
	/// CheckShowBind, CheckShowShare and ChannelShareCheck branch on it.
	/// </summary>
	private string mUserType = string.Empty;
	private string mExtraStr = string.Empty;
	/// <summary>
	/// Static so it survives the relogin teardown; ManagerState sends it to NetworkSys with the
	/// account fields.
	/// </summary>
	private static string mSessionID = string.Empty;
	/// <summary>
	/// Only TaiWan_LoginEvent sets this true, and StartToLogin refuses to proceed until it does;
	/// ExitToLogin and Reset clear it.
	/// </summary>
	private static bool mIsSDKLogin;
	/// <summary>
	/// Handle_ReceiveLoginData ORs bits into this mask, and entering LoginDataState clears it back
	/// to zero.
	/// </summary>
	private int mLoginDataFlag;
	private string mUpdateUrl;
	private NETEX_STATE mNetExState;
	private SOCKETEX_STATE mSocketState;
	private int mServerTestKey;
	/// <summary>
	/// Seconds since the last watchdog state change or server message; a single counter is reused
	/// for every network watchdog stage.
	/// </summary>
	private float mNetTimer;
	private float mSocketTimer;
	/// <summary>
	/// Zero means no known reason. ReceiveDisconnectReason stores 1 to 3, each of which shows its
	/// own message instead of relogging in, and SOCKETEX_STATE.GoodState resets it.
	/// </summary>
	private int mDisconnectReason;
	private RELOGIN_STATE mReloginState;
	private RELOGIN_TYPE mReloginType;
	private string mPayToken = string.Empty;
	private string mPf = string.Empty;
	private string mPfKey = string.Empty;
	private string mPurchaseOrder = string.Empty;
	private int RMB_ItemID;
	/// <summary>
	/// Process-wide guard, so the config tables load once even if a later GameMain wakes after a
	/// relogin.
	/// </summary>
	private static bool isConfigInit;
	private static bool isChannelInit;
	private Action mConfirmAction;
	private Action<string> mConfirmActionString;
	/// <summary>
	/// Per-instance cache, so Awake and Start share one CheckDownloadObb result.
	/// </summary>
	private bool isChannelInitCheck;
	private bool isChannelInitValue;
	public static GameMain instance
	{
		get
		{
			return GameMain.sInstance;
		}
	}
	/// <summary>
	/// The object persists across scenes and loads configs only when the channel check passes;
	/// otherwise it is left to be unloaded with the scene.
	/// </summary>
	private void Awake()
	{
		GameMain.sInstance = this;
		if (this.ChannelInitCheck())
		{
			UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
			GameSysInfo.Init();
			this.ConfigInit();
		}
	}
	/// <summary>
	/// Start repeats the same cached check. A failed check sends the start UI to its wait panel
	/// instead of initialising the SDK.
	/// </summary>
	private void Start()
	{
		if (this.ChannelInitCheck())
		{
			this.ChannelInit();
		}
		else
		{
			UIStart.instance.EnterWaitServerPanel();
		}
	}
	/// <summary>
	/// Both watchdogs run every frame, but they stay idle until StartNetwork moves them out of
	/// their ready states.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.A))
		{
			this.TaiWan_KeyBackEvent();
		}
		this.NetworkStateUpdate();
		this.SocketStateUpdate();
	}
	/// <summary>
	/// The guard flag is set before the Init calls run, so an exception partway through is not
	/// retried on a later call.
	/// </summary>
	private void ConfigInit()
	{
		if (GameMain.isConfigInit)
		{
			return;
		}
		GameMain.isConfigInit = true;
		FormationConfig.Init();
		HeroConfig.Init();
		SkillConfig.Init();
		AnimEventConfig.Init();
		BuffConfig.Init();
		SkillParticleConfig.Init();
		StageConfig.Init();
		SceneConfig.Init();
		EquipConfig.Init();
		MasterConfig.Init();
		MasterAnimConfig.Init();
		PassiveConfig.Init();
		AuraConfig.Init();
		AwardConfig.Init();
		ItemConfig.Init();
		NameConfig.Init();
		GuideConfig.Init();
		WordConfig.Init();
		ScriptConfig.Init();
		KeywordsFilterManager.Instance.InitData();
	}
	/// <summary>
	/// Null or empty JSON is ignored. Otherwise LitJson maps the text onto NEW_CONFIG, and each
	/// array is pushed into its table's ReceiveNewData.
	/// </summary>
	public void DisposeNewConfig(string json)
	{
		if (!string.IsNullOrEmpty(json))
		{
			GameMain.NEW_CONFIG newConfig = LitJson.JsonMapper.ToObject<GameMain.NEW_CONFIG>(json);
			HeroConfig.ReceiveNewData(newConfig.HeroConfig, newConfig.BossConfig);
			SkillConfig.ReceiveNewData(newConfig.SkillConfig, newConfig.MasterSkillConfig);
			EquipConfig.ReceiveNewData(newConfig.EquipConfig);
			BuffConfig.ReceiveNewData(newConfig.BuffConfig);
			AuraConfig.ReceiveNewData(newConfig.AuraConfig);
			PassiveConfig.ReceiveNewData(newConfig.PassiveSkillDescConfig, newConfig.PassiveSkillConfig);
		}
	}
	/// <summary>
	/// Returns -1 when no server has been saved yet; SetCommonServerID writes the key after a
	/// successful entry.
	/// </summary>
	public int GetCommonServerID()
	{
		if (PlayerPrefs.HasKey("ServerID"))
		{
			return PlayerPrefs.GetInt("ServerID");
		}
		return -1;
	}
	public void SetCommonServerID()
	{
		PlayerPrefs.SetInt("ServerID", GameDefine.SERVER_ID);
	}
	public void SetLoginInfo(string userName, string password)
	{
	}
	public void SetLoginInfo(string userName, string password, string userType, string extraStr, SCENE_TYPE sceneType)
	{
		this.mUserName = userName;
		this.mPassword = password;
		this.mUserType = userType;
		this.mExtraStr = extraStr;
		this.mExpectSceneType = sceneType;
	}
	/// <summary>
	/// Returns true once the SDK has logged in and starts the manager login only from ReadyState,
	/// so a second call during a login in progress does nothing. Without an SDK login it triggers
	/// the channel login and returns false.
	/// </summary>
	public bool StartToLogin()
	{
		Debug.Log("GetChanenelIsLogined");
		if (this.GetChanenelIsLogined())
		{
			if (this.LoginState == LOGIN_STATE.ReadyState)
			{
				this.ChangeLoginState(LOGIN_STATE.StartState);
			}
			return true;
		}
		this.SetChannelLogin();
		return false;
	}
	/// <summary>
	/// Transitional states chain recursively: StartState falls through to ManagerState, and
	/// FinishState lands back on ReadyState, so callers observe only Ready or Manager.
	/// </summary>
	private void ChangeLoginState(LOGIN_STATE targetState)
	{
		this.LoginState = targetState;
		switch (this.LoginState)
		{
		case LOGIN_STATE.ReadyState:
			break;
		case LOGIN_STATE.StartState:
			this.ChangeLoginState(LOGIN_STATE.ManagerState);
			return;
		case LOGIN_STATE.ManagerState:
			// SetLoginInfo or the TaiWan login must have filled these fields before this point, or
			// empty strings are sent.
			NetworkSys.instance.SetAccountPassword(this.mUserName, this.mPassword, this.mUserType, GameMain.mSessionID, this.mExtraStr);
			NetworkSys.instance.StartLoginManager();
			break;
		case LOGIN_STATE.FinishState:
			this.ChangeLoginState(LOGIN_STATE.ReadyState);
			break;
		default:
			return;
		}
	}
	/// <summary>
	/// Every entry begins as a normal Login; NoCharState switches the type to CreateChar.
	/// </summary>
	public void StartToEnter(int serverID)
	{
		this.mServerID = serverID;
		this.LoginType = LOGIN_TYPE.Login;
		this.ChangeEnterState(ENTER_STATE.StartState);
	}
	/// <summary>
	/// Entry runs as Start, Connect, then server replies (NoChar or EnterGame, then LoginData
	/// bits), then LoignSuccess. Finish always lands on Ready.
	/// </summary>
	private void ChangeEnterState(ENTER_STATE targetState)
	{
		this.EnterState = targetState;
		switch (this.EnterState)
		{
		case ENTER_STATE.ReadyState:
			break;
		case ENTER_STATE.StartState:
			this.ChangeEnterState(ENTER_STATE.ConnectState);
			return;
		case ENTER_STATE.ConnectState:
			NetworkSys.instance.ConnectGameServer(this.mServerID);
			return;
		case ENTER_STATE.LoginState:
			break;
		// No character exists yet, so the watchdogs start and MainScene loads at once. LoginType
		// stays CreateChar, which later diverts LoignSuccessState into the tutorial.
		case ENTER_STATE.NoCharState:
			this.LoginType = LOGIN_TYPE.CreateChar;
			this.ChangeEnterState(ENTER_STATE.FinishState);
			this.StartNetwork();
			LoadingManager.instance.StartLoadScene(SCENE_TYPE.MainScene, false);
			return;
		case ENTER_STATE.EnterGameState:
			// Passing straight into LoginDataState clears mLoginDataFlag before any login-data
			// packets are counted.
			this.ChangeEnterState(ENTER_STATE.LoginDataState);
			break;
		case ENTER_STATE.LoginDataState:
			this.mLoginDataFlag = 0;
			return;
		// Saves GameDefine.SERVER_ID as the remembered server and prepares game data. A normal
		// login starts the watchdogs, runs the post-login SDK calls and loads the expected scene.
		// A character-creation run resets the type to Login and loads the tutorial.
		case ENTER_STATE.LoignSuccessState:
			this.SetCommonServerID();
			GameData.instance.Dipose_GameData();
			if (this.LoginType == LOGIN_TYPE.Login)
			{
				this.StartNetwork();
				this.ReceiveLoginSuccess();
				this.EnterSuccessToEnterScene();
			}
			else
			{
				this.LoginType = LOGIN_TYPE.Login;
				LoadingManager.instance.StartLoadScene(SCENE_TYPE.TutorialScene, false);
			}
			this.ChangeEnterState(ENTER_STATE.FinishState);
			return;
		case ENTER_STATE.FinishState:
			this.ChangeEnterState(ENTER_STATE.ReadyState);
			return;
		default:
			return;
		}
	}
	public void ExitToLogin()
	{
		GameMain.mIsSDKLogin = false;
	}
	/// <summary>
	/// The stage reload happens only when a stage scene was expected and the player has a positive
	/// StageID; otherwise the player goes to MainScene.
	/// </summary>
	private void EnterSuccessToEnterScene()
	{
		int stageID = GameData.instance.PlayerInfo.StageState.StageID;
		if (this.mExpectSceneType == SCENE_TYPE.StageScene && stageID > 0)
		{
			LoadingManager.instance.StartLoadStageScene(STAGE_TYPE.ExploreStage, stageID, false);
		}
		else
		{
			LoadingManager.instance.StartLoadScene(SCENE_TYPE.MainScene, false);
		}
	}
	public void ReceiveLoginStateChange(LOGIN_STATE targetState)
	{
		this.ChangeLoginState(targetState);
	}
	public void ReceiveEnterStateChange(ENTER_STATE targetState)
	{
		this.ChangeEnterState(targetState);
	}
	/// <summary>
	/// Ends the manager login first, then routes the list to the start UI or, during a relogin in
	/// the loading scene, to ReloginManager.
	/// </summary>
	public void ReceiveServerList(List<SERVER_DATA> serverList)
	{
		this.ChangeLoginState(LOGIN_STATE.FinishState);
		switch (SceneMain.instance.SceneType)
		{
		case SCENE_TYPE.StartScene:
			UIStart.instance.LoginManagerOK(serverList);
			break;
		case SCENE_TYPE.LoadingScene:
			ReloginManager.instance.ReceiveServersSuccess(serverList);
			break;
		}
	}
	private void ReceiveLoginSuccess()
	{
		this.QueryPurchase();
		this.QueryPrice();
		ChannelTWAndroid.EventTracking("Open", string.Empty);
		TDGAAccount.SetAccount(this.mUserName);
		ChannelTWAndroid.TrackingUserID(this.mUserName);
		SCENE_TYPE sceneType = SceneMain.instance.SceneType;
		if (sceneType == SCENE_TYPE.StartScene)
		{
			UIStart.instance.ReceiveLoginEnterResult(string.Empty, null);
		}
	}
	/// <summary>
	/// Setting ConfirmExState makes ReceiveServerDisconnected ignore the socket drop that follows
	/// an expired session. Only the start and loading scenes react.
	/// </summary>
	private void ReceiveSessionExpired()
	{
		SCENE_TYPE sceneType = SceneMain.instance.SceneType;
		if (sceneType != SCENE_TYPE.StartScene)
		{
			if (sceneType == SCENE_TYPE.LoadingScene)
			{
				this.mNetExState = NETEX_STATE.ConfirmExState;
				this.ReceiveEnterErrorMsg(2);
			}
		}
		else
		{
			this.mNetExState = NETEX_STATE.ConfirmExState;
			this.SetChannelLogin();
			UIStart.instance.ReceiveLoginEnterResult(string.Empty, null);
			UIStart.instance.ReceiveExitEnterPart();
		}
	}
	/// <summary>
	/// Codes 1 to 4 pick a text; any other code yields an empty message but still ends the login.
	/// </summary>
	public void ReceiveLoginErrorMsg(int errorMsg)
	{
		this.ChangeLoginState(LOGIN_STATE.FinishState);
		string tipsText = string.Empty;
		switch (errorMsg)
		{
		case 1:
			tipsText = ScriptConfig.GetText(490);
			break;
		case 2:
			tipsText = ScriptConfig.GetText(491);
			break;
		case 3:
			tipsText = ScriptConfig.GetText(492);
			break;
		case 4:
			tipsText = ScriptConfig.GetText(493);
			break;
		}
		switch (SceneMain.instance.SceneType)
		{
		case SCENE_TYPE.StartScene:
			UIStart.instance.ReceiveLoginEnterResult(tipsText, null);
			break;
		case SCENE_TYPE.LoadingScene:
			ReloginManager.instance.ReceiveLoginError(tipsText);
			break;
		}
	}
	public void ReceiveNewVersionMsg(string url)
	{
		this.ChangeLoginState(LOGIN_STATE.FinishState);
		this.mUpdateUrl = url;
		string text = ScriptConfig.GetText(514);
		SCENE_TYPE sceneType = SceneMain.instance.SceneType;
		if (sceneType != SCENE_TYPE.StartScene)
		{
			if (sceneType == SCENE_TYPE.LoadingScene)
			{
				UILoading.instance.EnterGameComfirmPanel(text, new Action(this.OpenVersionUpdate));
			}
		}
		else
		{
			UIStart.instance.ReceiveLoginEnterResult(text, new Action(this.OpenVersionUpdate));
		}
	}
	/// <summary>
	/// Handles only codes 2, 4 and 5. Other codes pass an empty string on, and the entry still
	/// finishes.
	/// </summary>
	public void ReceiveEnterErrorMsg(int errorMsg)
	{
		string tipsText = string.Empty;
		switch (errorMsg)
		{
		case 2:
			tipsText = ScriptConfig.GetText(491);
			break;
		case 4:
			tipsText = ScriptConfig.GetText(493);
			break;
		case 5:
			tipsText = ScriptConfig.GetText(494);
			break;
		}
		this.ReceiveEnterErrorMsg(tipsText);
	}
	public void ReceiveEnterErrorMsg(string errorMsg)
	{
		this.ChangeEnterState(ENTER_STATE.FinishState);
		switch (SceneMain.instance.SceneType)
		{
		case SCENE_TYPE.StartScene:
			UIStart.instance.ReceiveLoginEnterResult(errorMsg, null);
			break;
		case SCENE_TYPE.LoadingScene:
			ReloginManager.instance.ReceiveLoginError(errorMsg);
			break;
		}
	}
	/// <summary>
	/// Example: -3 reports code 4, -1 and -2 are treated as an expired session, and anything else
	/// reports code 2.
	/// </summary>
	public void Handle_LoginError(int errorID)
	{
		switch (errorID)
		{
		case -3:
			this.ReceiveEnterErrorMsg(4);
			break;
		case -2:
		case -1:
			this.ReceiveSessionExpired();
			break;
		default:
			this.ReceiveEnterErrorMsg(2);
			break;
		}
	}
	public void Handle_Session(C_LogInUserInfo logInUserInfo)
	{
		GameMain.mSessionID = logInUserInfo.session;
		this.SetChannelUserInfo(logInUserInfo.userInfoJson);
	}
	public void Handle_NoCharRet()
	{
		this.ChangeEnterState(ENTER_STATE.NoCharState);
	}
	public void Handle_EnterGameRet()
	{
		this.ChangeEnterState(ENTER_STATE.EnterGameState);
	}
	/// <summary>
	/// Entry completes only when the OR of all flags equals 1023, which means every bit from 1 to
	/// 512 has arrived. Repeated flags are harmless, and any flag carrying a bit above 512 keeps
	/// the mask from ever matching.
	/// </summary>
	public void Handle_ReceiveLoginData(int flag)
	{
		this.mLoginDataFlag |= flag;
		if (this.mLoginDataFlag == 1023)
		{
			this.ChangeEnterState(ENTER_STATE.LoignSuccessState);
		}
	}
	public void Handle_AAAlertRewardHalf()
	{
	}
	public void Handle_AAAlertRewardNone()
	{
	}
	public void OpenVersionUpdate()
	{
		Application.OpenURL(this.mUpdateUrl);
	}
	private void StartNetwork()
	{
		this.ChangeNetworkState(NETEX_STATE.GoodState);
		this.ChangeSocketState(SOCKETEX_STATE.GoodState);
	}
	/// <summary>
	/// Escalation on silence: after more than 10 s in GoodState it probes the server, after 8 s
	/// more it shows a wait overlay, and after 3 s more it relogs in. That is roughly 21 s of
	/// silence from the last message.
	/// </summary>
	private void NetworkStateUpdate()
	{
		switch (this.mNetExState)
		{
		case NETEX_STATE.ReadyState:
			break;
		case NETEX_STATE.GoodState:
			this.mNetTimer += Time.deltaTime;
			if (this.mNetTimer > 10f)
			{
				this.ChangeNetworkState(NETEX_STATE.FindExState);
			}
			break;
		case NETEX_STATE.FindExState:
			this.mNetTimer += Time.deltaTime;
			if (this.mNetTimer > 8f)
			{
				this.ChangeNetworkState(NETEX_STATE.ThinkExState);
			}
			break;
		case NETEX_STATE.ThinkExState:
			this.mNetTimer += Time.deltaTime;
			if (this.mNetTimer > 3f)
			{
				this.ChangeNetworkState(NETEX_STATE.ConfirmExState);
			}
			break;
		case NETEX_STATE.ConfirmExState:
			break;
		case NETEX_STATE.ResumeNetState:
			break;
		default:
			return;
		}
	}
	/// <summary>
	/// Each escalating state restarts mNetTimer so its own threshold is measured from entry;
	/// ResumeNetState immediately falls back to GoodState.
	/// </summary>
	private void ChangeNetworkState(NETEX_STATE targetState)
	{
		this.mNetExState = targetState;
		switch (this.mNetExState)
		{
		case NETEX_STATE.GoodState:
			this.mNetTimer = 0f;
			break;
		case NETEX_STATE.FindExState:
			this.mNetTimer = 0f;
			NetSender.instance.SEND_SERVER_TEST(this.mServerTestKey);
			break;
		case NETEX_STATE.ThinkExState:
			this.mNetTimer = 0f;
			SceneMain.instance.DisposeSystemWait(true);
			break;
		case NETEX_STATE.ConfirmExState:
			this.StartRelogin();
			break;
		case NETEX_STATE.ResumeNetState:
			this.ChangeNetworkState(NETEX_STATE.GoodState);
			break;
		}
	}
	/// <summary>
	/// Hides the wait overlay if ThinkExState raised it, then parks the watchdog in ReadyState so
	/// it stops counting after a disconnect.
	/// </summary>
	private void CloseNetworkCheck()
	{
		if (this.mNetExState == NETEX_STATE.ThinkExState)
		{
			SceneMain.instance.DisposeSystemWait(false);
		}
		this.ChangeNetworkState(NETEX_STATE.ReadyState);
	}
	/// <summary>
	/// After a drop with no known reason, the wait overlay stays up for just over one second before
	/// ConfirmExState decides.
	/// </summary>
	private void SocketStateUpdate()
	{
		switch (this.mSocketState)
		{
		case SOCKETEX_STATE.GoodState:
			break;
		case SOCKETEX_STATE.SocketExState:
			this.mSocketTimer += Time.deltaTime;
			if (this.mSocketTimer > 1f)
			{
				this.ChangeSocketState(SOCKETEX_STATE.ConfirmExState);
			}
			break;
		case SOCKETEX_STATE.ConfirmExState:
			break;
		default:
			return;
		}
	}
	private void ChangeSocketState(SOCKETEX_STATE targetState)
	{
		this.mSocketState = targetState;
		switch (targetState)
		{
		case SOCKETEX_STATE.GoodState:
			this.mDisconnectReason = 0;
			break;
		case SOCKETEX_STATE.SocketExState:
			this.mSocketTimer = 0f;
			SceneMain.instance.DisposeSystemWait(true);
			break;
		// Reasons 1 to 3 show a system message and stay put, while any other reason starts a
		// relogin.
		case SOCKETEX_STATE.ConfirmExState:
			switch (this.mDisconnectReason)
			{
			case 1:
				SceneMain.instance.DisposeSystemMsg(ScriptConfig.GetText(495), 2);
				return;
			case 2:
				SceneMain.instance.DisposeSystemMsg(ScriptConfig.GetText(496), 2);
				return;
			case 3:
				SceneMain.instance.DisposeSystemMsg(ScriptConfig.GetText(497), 2);
				return;
			default:
				this.StartRelogin();
				return;
			}
		default:
			return;
		}
	}
	/// <summary>
	/// Any message except -1 counts as proof of life. It resets the GoodState timer, or cancels a
	/// probe or wait stage and returns to GoodState.
	/// </summary>
	public void ReceiveServerMsg(int msg)
	{
		if (msg == -1)
		{
			return;
		}
		switch (this.mNetExState)
		{
		case NETEX_STATE.GoodState:
			this.mNetTimer = 0f;
			break;
		case NETEX_STATE.FindExState:
			this.ChangeNetworkState(NETEX_STATE.ResumeNetState);
			break;
		case NETEX_STATE.ThinkExState:
			SceneMain.instance.DisposeSystemWait(false);
			this.ChangeNetworkState(NETEX_STATE.ResumeNetState);
			break;
		}
	}
	/// <summary>
	/// This does nothing once a relogin is already confirmed. ReceiveDisconnectReason must run
	/// before this call for reasons 1 to 3 to skip the one-second wait.
	/// </summary>
	public void ReceiveServerDisconnected()
	{
		if (this.mNetExState == NETEX_STATE.ConfirmExState)
		{
			return;
		}
		this.CloseNetworkCheck();
		switch (this.mDisconnectReason)
		{
		case 1:
		case 2:
		case 3:
			this.ChangeSocketState(SOCKETEX_STATE.ConfirmExState);
			break;
		default:
			this.ChangeSocketState(SOCKETEX_STATE.SocketExState);
			break;
		}
	}
	public void ReceiveDisconnectReason(int reason)
	{
		this.mDisconnectReason = reason;
	}
	public bool CheckNetEx()
	{
		// The socket test relies on the enum's declared order: SocketExState and any member
		// declared after it count as a fault.
		return this.mNetExState == NETEX_STATE.ConfirmExState || this.mSocketState >= SOCKETEX_STATE.SocketExState;
	}
	/// <summary>
	/// MainScene is the default target. A stage is kept only when the player is in, or loading
	/// toward, a stage entered with EnterStageType 0.
	/// </summary>
	public void StartRelogin()
	{
		this.mReloginType = RELOGIN_TYPE.DirectStart;
		this.mExpectSceneType = SCENE_TYPE.MainScene;
		switch (SceneMain.instance.SceneType)
		{
		case SCENE_TYPE.StageScene:
			if (GameData.instance.EnterStageType == 0)
			{
				this.mExpectSceneType = SCENE_TYPE.StageScene;
			}
			break;
		case SCENE_TYPE.LoadingScene:
			SCENE_TYPE expectSceneType = LoadingManager.instance.GetExpectSceneType();
			if (expectSceneType == SCENE_TYPE.StageScene && GameData.instance.EnterStageType == 0)
			{
				this.mExpectSceneType = SCENE_TYPE.StageScene;
			}
			break;
		}
		this.ChangeReloginState(RELOGIN_STATE.ToLoadingState);
	}
	public void BackToStartScene()
	{
		this.mReloginType = RELOGIN_TYPE.ReStart;
		this.ChangeReloginState(RELOGIN_STATE.ToLoadingState);
	}
	/// <summary>
	/// ToLoadingState calls LoadLevel and then chains immediately into ClearState within the same
	/// call.
	/// </summary>
	private void ChangeReloginState(RELOGIN_STATE targetState)
	{
		this.mReloginState = targetState;
		switch (this.mReloginState)
		{
		case RELOGIN_STATE.ReadyState:
			break;
		case RELOGIN_STATE.ToLoadingState:
			Application.LoadLevel(GameDefine.LOADING_SCENE);
			this.ChangeReloginState(RELOGIN_STATE.ClearState);
			break;
		case RELOGIN_STATE.ClearState:
			this.GameDataReset();
			// This still reads this object's fields after GameDataReset has called Destroy on it;
			// Unity defers Object.Destroy to the end of the frame, so the values are still there.
			ReloginManager.SET_RELOGIN_DATA(this.mReloginType, this.mUserName, this.mPassword, this.mUserType, this.mExtraStr, this.mExpectSceneType);
			break;
		default:
			return;
		}
	}
	/// <summary>
	/// Destroys stage or tutorial UI, resets shared systems and clears the SDK login flag, then
	/// destroys this object; the static fields stay.
	/// </summary>
	public void GameDataReset()
	{
		switch (SceneMain.instance.SceneType)
		{
		case SCENE_TYPE.StageScene:
			UnityEngine.Object.Destroy(UIStage.instance.gameObject);
			break;
		case SCENE_TYPE.TutorialScene:
			UnityEngine.Object.Destroy(UITutorialStage.instance.gameObject);
			break;
		}
		GameData.instance.Reset();
		NetworkSys.instance.Reset();
		this.Reset();
		UnityEngine.Object.Destroy(base.gameObject);
	}
	private void Reset()
	{
		GameMain.mIsSDKLogin = false;
	}
	/// <summary>
	/// Runs once per process. Starts SDK tracking, asks the channel to log in and starts
	/// TalkingData analytics.
	/// </summary>
	private void ChannelInit()
	{
		if (GameMain.isChannelInit)
		{
			return;
		}
		GameMain.isChannelInit = true;
		this.SetChannelDebug();
		ChannelTWAndroid.StartTracking();
		ChannelTWAndroid.Login();
		TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", string.Empty);
	}
	public void StartToPay(int itemID)
	{
		this.ChannelPay(string.Empty, itemID);
	}
	/// <summary>
	/// Item IDs 1 to 7 map to a GameDefine value and name; other IDs keep 0 and an empty name.
	/// </summary>
	public void ChannelPay(string order, int itemID)
	{
		int num = 0;
		string goodsName = string.Empty;
		switch (itemID)
		{
		case 1:
			num = GameDefine.RMB_GOODS_VALUE_1;
			goodsName = GameDefine.RMB_GOODS_NAME_1;
			break;
		case 2:
			num = GameDefine.RMB_GOODS_VALUE_2;
			goodsName = GameDefine.RMB_GOODS_NAME_2;
			break;
		case 3:
			num = GameDefine.RMB_GOODS_VALUE_3;
			goodsName = GameDefine.RMB_GOODS_NAME_3;
			break;
		case 4:
			num = GameDefine.RMB_GOODS_VALUE_4;
			goodsName = GameDefine.RMB_GOODS_NAME_4;
			break;
		case 5:
			num = GameDefine.RMB_GOODS_VALUE_5;
			goodsName = GameDefine.RMB_GOODS_NAME_5;
			break;
		case 6:
			num = GameDefine.RMB_GOODS_VALUE_6;
			goodsName = GameDefine.RMB_GOODS_NAME_6;
			break;
		case 7:
			num = GameDefine.RMB_GOODS_VALUE_7;
			goodsName = GameDefine.RMB_GOODS_NAME_7;
			break;
		}
		// Builds "server|player"; for example, SERVER_ID 3 and player 1001 give "3|1001".
		string text = string.Concat(new object[]
		{
			GameDefine.SERVER_ID,
			"|",
			GameData.instance.PlayerInfo.ID
		});
		this.PurchaseGoods(order, itemID, num, text, goodsName);
	}
	private void EndPay()
	{
		UIMain.instance.RMB_EndBuy();
	}
	public void ChannelConsumeGoods(int goodID)
	{
		this.ConsumeGoods(goodID);
	}
	/// <summary>
	/// A user type of "0" is asked to bind first and gets false; any other type may pay.
	/// </summary>
	public bool CheckShowPay()
	{
		if (this.mUserType != "0")
		{
			return true;
		}
		string arg = ScriptConfig.GetText(511);
		this.StartToBind(arg);
		return false;
	}
	public void ReceiveChannelPayOrder(string order)
	{
		this.mPurchaseOrder = order;
		this.ChannelPay(order, this.RMB_ItemID);
	}
	/// <summary>
	/// The confirm dialog is shown only in MainScene; in other scenes the bind request is dropped.
	/// </summary>
	public void StartToBind(string msg)
	{
		SCENE_TYPE sceneType = SceneMain.instance.SceneType;
		if (sceneType == SCENE_TYPE.MainScene)
		{
			UIMain.instance.EnterGameConfirm(msg, new Action(this.SetChannelBind), null);
		}
	}
	public void StartToBind()
	{
		this.SetChannelBind();
	}
	public bool CheckShowBind()
	{
		return this.mUserType == "0";
	}
	/// <summary>
	/// Sharing requires user type "2". The body text is formatted with the player ID, and the
	/// update URL goes in as the receiver.
	/// </summary>
	public void StartToShare()
	{
		if (this.ChannelShareCheck())
		{
			string subject = ScriptConfig.GetText(516);
			string body = ScriptConfig.GetText(515, new object[]
			{
				GameData.instance.PlayerInfo.ID
			});
			string text = string.Empty;
			string receiver = GameData.instance.PlayerExtraInfo.UpdateUrl;
			ChannelTWAndroid.FBShare(subject, text, body, receiver);
		}
	}
	public bool CheckShowShare()
	{
		return this.mUserType == "2";
	}
	/// <summary>
	/// Any user type other than "1" can share, whereas CheckShowShare requires exactly "2".
	/// </summary>
	public bool CheckShowCanShare()
	{
		return this.mUserType != "1";
	}
	/// <summary>
	/// The action stays stored after it runs, so each later confirm callback invokes it again until
	/// the next StartToAlert.
	/// </summary>
	public void StartToAlert(string tips, Action confirmAcion)
	{
		this.mConfirmAction = confirmAcion;
		this.ChannelShowAlert(tips);
	}
	private void DoAlertConfirmAction()
	{
		if (this.mConfirmAction != null)
		{
			this.mConfirmAction();
		}
	}
	private void SetChannelDebug()
	{
	}
	private void SetChannelLogin()
	{
		ChannelTWAndroid.Login();
	}
	private void SetChannelUserInfo(string userInfo)
	{
	}
	public void SetSDKCenter(bool isOpen)
	{
	}
	public void OpenSDKCenter()
	{
	}
	private void PurchaseGoods(string order, int itemID, int amount, string msg, string title)
	{
		ChannelTWAndroid.PurchaseGoods(itemID, msg);
	}
	private void ConsumeGoods(int goodID)
	{
		ChannelTWAndroid.ConsumeGoods(goodID);
	}
	private void QueryPurchase()
	{
		ChannelTWAndroid.QueryPurchase();
	}
	private void QueryPrice()
	{
		ChannelTWAndroid.QueryPrice();
	}
	private void SetChannelBind()
	{
		ChannelTWAndroid.Binding();
	}
	private bool ChannelShareCheck()
	{
		if (this.mUserType == "2")
		{
			return true;
		}
		string msg = ScriptConfig.GetText(510);
		this.StartToBind(msg);
		return false;
	}
	private void ChannelShowAlert(string tips)
	{
		ChannelTWAndroid.ShowKeyBackAlert(tips);
	}
	public void ChannelExitGame()
	{
		ChannelTWAndroid.ExitGame();
	}
	/// <summary>
	/// Only the first call asks TaiWanReceiver; later calls on this instance return the cached
	/// answer.
	/// </summary>
	private bool ChannelInitCheck()
	{
		if (this.isChannelInitCheck)
		{
			return this.isChannelInitValue;
		}
		this.isChannelInitCheck = true;
		this.isChannelInitValue = TaiWanReceiver.instance.CheckDownloadObb();
		return this.isChannelInitValue;
	}
	private void SetChargeRequest(string orderId, string iapId, int goodId)
	{
		TDGAVirtualCurrency.OnChargeRequest(orderId, iapId, 0.0, string.Empty, 0.0, string.Empty);
	}
	private void SetChargeSuccess(string orderId)
	{
		TDGAVirtualCurrency.OnChargeSuccess(orderId);
	}
	private string GetChannelSessionID()
	{
		return string.Empty;
	}
	private string GetChannelUserName()
	{
		return string.Empty;
	}
	public bool GetChanenelIsLogined()
	{
		return GameMain.mIsSDKLogin;
	}
	public void TBT_InitFinishEvent()
	{
		this.SetChannelLogin();
	}
	public void TBT_LoginEvent(string isLogined)
	{
		if (isLogined == "1")
		{
			GameMain.mSessionID = this.GetChannelSessionID();
		}
	}
	public void TBT_LogoutEvent()
	{
		this.BackToStartScene();
	}
	public void TBT_LeavePlatformEvent(string leaveTime)
	{
	}
	public void TBT_PayForCoinSuccess(string order)
	{
		this.EndPay();
	}
	public void TBT_PayForCoinFail()
	{
		this.EndPay();
	}
	public void TBT_PayForCoinCancel(string order)
	{
		this.EndPay();
	}
	public void TBT_PayForCoinWithRecharge(string order)
	{
		this.EndPay();
	}
	public void PP_InitFinishEvent()
	{
		this.SetChannelLogin();
	}
	public void PP_LoginEvent(string sessionID)
	{
		GameMain.mSessionID = sessionID;
	}
	public void PP_LogoutEvent()
	{
		this.BackToStartScene();
	}
	public void PP_PayForCoinResult(string result)
	{
		this.EndPay();
	}
	public void PP_PayForCoinWithClosePage(string result)
	{
		this.EndPay();
	}
	/// <summary>
	/// Expects "user|session|type", e.g. "u|s|2". Fewer than three fields throws. This is the only
	/// place that marks the SDK as logged in.
	/// </summary>
	public void TaiWan_LoginEvent(string msg)
	{
		string[] array = msg.Split(new char[]
		{
			'|'
		});
		this.mUserName = array[0];
		GameMain.mSessionID = array[1];
		this.mUserType = array[2];
		GameMain.mIsSDKLogin = true;
	}
	/// <summary>
	/// Same layout as the login message, but it updates the identity without touching the SDK login
	/// flag.
	/// </summary>
	public void TaiWan_BindEvent(string msg)
	{
		string[] array = msg.Split(new char[]
		{
			'|'
		});
		this.mUserName = array[0];
		GameMain.mSessionID = array[1];
		this.mUserType = array[2];
	}
	public void TaiWan_ShareEvent()
	{
		NetSender.instance.SEND_INVITATION_FB_SHARE();
	}
	public void TaiWan_CannelPurchase()
	{
		this.EndPay();
	}
	public void TaiWan_FinishedPurchase(string msg)
	{
		// The pattern "{}" is not a valid quantifier, so it matches the literal two-character
		// separator.
		string[] array = Regex.Split(msg, "{}");
		string signed_data = array[0];
		string signature = array[1];
		string packageName = array[2];
		string orderId = array[3];
		string iapId = array[4];
		// Six fields are required. A missing field or a non-numeric sixth field throws before
		// anything is recorded or sent.
		int goodId = int.Parse(array[5]);
		this.SetChargeRequest(orderId, iapId, goodId);
		this.SetChargeSuccess(orderId);
		// The receipt goes to the server for validation after TalkingData has logged the charge.
		NetSender.instance.SEND_RECEIPT_VALIDATING(2, signed_data, signature, packageName);
		this.EndPay();
	}
	/// <summary>
	/// Needs seven '|'-separated price strings in item order 1 to 7; fewer fields throw partway
	/// through, leaving the earlier prices updated.
	/// </summary>
	public void TaiWan_ReceiveGoodsPrice(string msg)
	{
		string[] array = msg.Split(new char[]
		{
			'|'
		});
		GameDefine.RMB_GOODS_PRICE_1 = array[0];
		GameDefine.RMB_GOODS_PRICE_2 = array[1];
		GameDefine.RMB_GOODS_PRICE_3 = array[2];
		GameDefine.RMB_GOODS_PRICE_4 = array[3];
		GameDefine.RMB_GOODS_PRICE_5 = array[4];
		GameDefine.RMB_GOODS_PRICE_6 = array[5];
		GameDefine.RMB_GOODS_PRICE_7 = array[6];
	}
	public void TaiWan_KeyBackEvent()
	{
		SceneMain.instance.DisposeAndroidReturn();
	}
	public void TaiWan_KeyBackConfirm()
	{
		this.DoAlertConfirmAction();
	}
	public void QH360_LoginEvent(string accessToken)
	{
		GameMain.mSessionID = accessToken;
	}
	public void QH360_PayForCoinResult(string result)
	{
		this.EndPay();
	}
	public void QH360_KeyBackEvent()
	{
		SceneMain.instance.DisposeAndroidReturn();
	}
	public void QH360_KeyBackConfirm()
	{
		this.DoAlertConfirmAction();
	}
	public void QH360_AntiAddictionQueryResult(string result)
	{
	}
	public void Tencent_LoginEvent(string msg)
	{
	}
	public void Tencent_PayForCoinResult(string msg)
	{
	}
	public Actor NewHero(int itemID, int ID, ACTOR_STATUS status)
	{
		return this.NewHero(itemID, ID, status, 1);
	}
	/// <summary>
	/// Throws if itemID is not in HeroDict. showType 1, 2 or 3 picks Scale, P_Scale or S_Scale as a
	/// percentage, e.g. 120 gives 1.2. Any other showType leaves the scale at 0.
	/// </summary>
	public Actor NewHero(int itemID, int ID, ACTOR_STATUS status, int showType)
	{
		HeroConfig.HERO hero = HeroConfig.HeroDict[itemID];
		GameObject gameObject = HelperTools.NewHero(hero.ModelName);
		float num = 0f;
		switch (showType)
		{
		case 1:
			num = hero.Scale / 100f;
			break;
		case 2:
			num = hero.P_Scale / 100f;
			break;
		case 3:
			num = hero.S_Scale / 100f;
			break;
		}
		gameObject.transform.localScale = new Vector3(num, num, num);
		Actor actor = gameObject.AddComponent<Actor>();
		actor.Init(ID, hero.ModelName, status);
		return actor;
	}
	public MasterActor NewMaster(int playerID, int armourID, int equipID, bool isMale, ACTOR_STATUS status)
	{
		EquipConfig.EQUIP equip = EquipConfig.EquipDict[armourID];
		return this.NewMaster(playerID, equipID, isMale, equip.Model, status);
	}
	public MasterActor NewMaster(int playerID, int equipID, bool isMale, string Model, ACTOR_STATUS status)
	{
		// The prefab name is the equip Model plus "_Male" or "_Female"; every master uses a fixed
		// 1.1 scale.
		GameObject gameObject = HelperTools.NewMaster(Model + ((!isMale) ? "_Female" : "_Male"));
		gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		MasterActor masterActor = gameObject.AddComponent<MasterActor>();
		masterActor.Init(playerID, equipID, isMale, status);
		return masterActor;
	}
	public MasterActor NewMaster(C_PlayerInfo playerInfo, ACTOR_STATUS status)
	{
		List<int> equippedIDs = playerInfo.Weapons.EquippedIDs;
		// EquippedIDs must hold at least five entries: index 4 gives the body model and index 0
		// the equip ID.
		string Model = EquipConfig.EquipDict[equippedIDs[4]].Model;
		int equipID = equippedIDs[0];
		return this.NewMaster(playerInfo.ID, equipID, playerInfo.IsMale, Model, status);
	}
	public MasterActor NewMaster(F_MASTER_DATA masterInfo, ACTOR_STATUS status)
	{
		List<int> equippedIDs = masterInfo.Weapons.EquippedIDs;
		string Model = EquipConfig.EquipDict[equippedIDs[4]].Model;
		int equipID = equippedIDs[0];
		return this.NewMaster(masterInfo.ID, equipID, masterInfo.IsMale, Model, status);
	}
	public void MasterAnimInit()
	{
		this.GetMasterAnim(true);
		this.GetMasterAnim(false);
	}
	/// <summary>
	/// Skips work if the list already has clips. Otherwise it spawns the animation prefab, copies
	/// each state's clip, then destroys the temporary object.
	/// </summary>
	public void GetMasterAnim(bool isMale)
	{
		List<AnimationClip> list;
		string Model;
		if (isMale)
		{
			list = this.MasterAnimList_Male;
			Model = "MasterAnimation_Male";
		}
		else
		{
			list = this.MasterAnimList_Female;
			Model = "MasterAnimation_Female";
		}
		if (list.Count > 0)
		{
			return;
		}
		GameObject gameObject = HelperTools.NewSceneObj(Model);
		Animation animation = gameObject.animation;
		foreach (AnimationState animationState in animation)
		{
			list.Add(animationState.clip);
		}
		UnityEngine.Object.Destroy(gameObject);
	}
    /// <summary>
    /// LitJson fills this by matching JSON keys to these public field names, so renaming a field
    /// stops that table from receiving data.
    /// </summary>
    private class NEW_CONFIG
    {
        public m.HeroConfig[] HeroConfig;
        public m.BossConfig[] BossConfig;
        public m.SkillConfig[] SkillConfig;
        public m.MasterSkillConfig[] MasterSkillConfig;
        public m.EquipConfig[] EquipConfig;
        public m.BuffConfig[] BuffConfig;
        public m.AuraConfig[] AuraConfig;
        public m.PassiveSkillDescConfig[] PassiveSkillDescConfig;
        public m.PassiveSkillConfig[] PassiveSkillConfig;
        public NEW_CONFIG()
        {
        }
    }
}
