/*
 * Drives a re-login as a per-frame state machine. The static SET_RELOGIN_DATA stores credentials
 * and raises START_RELOGIN, and these static fields outlive scene loads. The next ReloginManager
 * whose Start sees the flag then runs StartState, then ClearState (frees memory and waits more
 * than 0.5 s), then ReloginState. From there, ReStart reloads the start scene, while DirectStart
 * goes on to BeginLoginState (creates "Global" and waits 0.5 s) and then LoginState, which passes
 * the credentials to GameMain and waits for the channel to report a login. EnterToStartScene,
 * called back from the error panel, reruns the chain with ReStart after resetting game data.
 */
using UnityEngine;
using System;

public class ReloginManager : MonoBehaviour {
	/// <summary>
	/// Assigned only in Awake, with no lookup fallback, so it is null until an instance has woken.
	/// </summary>
	protected static ReloginManager sInstance = null;

	public static ReloginManager instance{
		get{
			return sInstance;
		}
	}
	void Awake(){
		sInstance = this;
	}
	/// <summary>
	/// Without pending relogin data the component disables itself, which also stops Update. The
	/// flag is cleared so that a later instance does not repeat the relogin unless SET_RELOGIN_DATA
	/// is called again.
	/// </summary>
	void Start(){
        if(!START_RELOGIN){
            this.enabled = false;
            return;
        }

        START_RELOGIN = false;
		ChangeReloginState( RELOGIN_STATE.StartState );
	}
	/// <summary>
	/// Each state's Update method runs every frame, while its Init method runs once on entry
	/// through ChangeReloginState.
	/// </summary>
	void Update() {
		switch( mReloginState )
		{
		case RELOGIN_STATE.ReadyState:UpdateReadyState();break;
		case RELOGIN_STATE.StartState:UpdateStartState();break;
		case RELOGIN_STATE.ClearState:UpdateClearState();break;
		case RELOGIN_STATE.ReloginState:UpdateReloginState();break;
        case RELOGIN_STATE.BeginLoginState:UpdateBeginLoginState();break;
        case RELOGIN_STATE.LoginState:UpdateLoginState();break;
		}
	}
    private enum RELOGIN_STATE{
        ReadyState,
        StartState,
        ClearState,
        ReloginState,
        BeginLoginState,
        LoginState,
    }
    private RELOGIN_STATE mReloginState;
    private float mTimer;
    
    /// <summary>
    ///  STATE Init
    /// </summary>
    private void ChangeReloginState( RELOGIN_STATE targetState ){
        mReloginState = targetState;
        switch( mReloginState )
        {
            case RELOGIN_STATE.ReadyState:InitReadyState();break;
            case RELOGIN_STATE.StartState:InitStartState();break;
            case RELOGIN_STATE.ClearState:InitClearState();break;
            case RELOGIN_STATE.ReloginState:InitReloginState();break;
            case RELOGIN_STATE.BeginLoginState:InitBeginLoginState();break;
            case RELOGIN_STATE.LoginState:InitLoginState();break;
        }
    }
    
    private void InitReadyState(){

    }
    private void InitStartState(){
        ChangeReloginState(RELOGIN_STATE.ClearState);
    }
    /// <summary>
    /// Unused assets are unloaded and a garbage collection is forced, then the timer is reset for
    /// the half-second wait in UpdateClearState.
    /// </summary>
    private void InitClearState(){
        ///Clear Memory 
        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        mTimer = 0;
    }
    /// <summary>
    /// ReStart loads GameDefine.START_SCENE and leaves this instance in ReloginState, whose update
    /// does nothing; DirectStart carries straight on to BeginLoginState.
    /// </summary>
    private void InitReloginState(){
        switch(mReloginType)
        {
            case RELOGIN_TYPE.ReStart:
                Application.LoadLevel( GameDefine.START_SCENE);
                break;
            case RELOGIN_TYPE.DirectStart:
                ChangeReloginState(RELOGIN_STATE.BeginLoginState);
                break;
        }
    }
    /// <summary>
    /// The object is created under the name "Global", the same name NetworkSys.instance looks up;
    /// the timer restarts for the next 0.5 s wait.
    /// </summary>
    private void InitBeginLoginState(){
        //Create Game Instance
        HelperTools.NewSystem("Global");
        mTimer = 0;
    }
    /// <summary>
    /// SceneType is set to LoadingScene first, so that SceneMain routes system messages and wait
    /// panels raised during the login to UILoading.
    /// </summary>
    private void InitLoginState(){
		SceneMain.instance.SceneType = SCENE_TYPE.LoadingScene;
        GameMain.instance.SetLoginInfo(mUserName,mPassword,mUserType,mExtraStr,mExpectSceneType);
        GameMain.instance.StartToLogin();
    }


    /// <summary>
    ///  STATE Update
    /// </summary>
    private void UpdateReadyState(){

    }
    private void UpdateStartState(){
       
    }
    /// <summary>
    /// Time.deltaTime accumulates until it passes 0.5 s; at 60 fps (about 0.0167 s per frame) that
    /// takes roughly 30 frames.
    /// </summary>
    private void UpdateClearState(){
        ///some delay...
        mTimer += Time.deltaTime;
        if(mTimer > 0.5f){
            ChangeReloginState(RELOGIN_STATE.ReloginState);
        }
    }
    private void UpdateReloginState(){
       
    }
    private void UpdateBeginLoginState(){
        ///some delay...
        mTimer += Time.deltaTime;
        if(mTimer > 0.5f){
            ChangeReloginState(RELOGIN_STATE.LoginState);
        }
    }
    private void UpdateLoginState(){
        // GameDataReset signed the SDK out, so InitLoginState's StartToLogin only asked it to sign
        // in again; once it has reported the login (TaiWan_LoginEvent), the login goes on.
        if(GameMain.instance.GetChanenelIsLogined()){
            GameMain.instance.StartToLogin();
            // ReadyState has an empty init and update, so the manager sits idle from here on.
            ChangeReloginState(RELOGIN_STATE.ReadyState);
        }
    }


    /// <summary>
    /// From UIMessgaBox Call Back
    /// </summary>
    public void EnterToStartScene(){
        GameMain.instance.GameDataReset();
        mReloginType = RELOGIN_TYPE.ReStart;
        ChangeReloginState(RELOGIN_STATE.StartState);
    }


    /// <summary>
    /// Game Interface
    /// </summary>
    private static bool START_RELOGIN = false;
    /// <summary>
    /// These statics survive scene loads, which is how data set before a level change reaches the
    /// ReloginManager in the new scene.
    /// </summary>
    private static string mUserName;
    private static string mPassword;
    private static string mUserType;
    private static string mExtraStr;
    private static SCENE_TYPE mExpectSceneType;
    /// <summary>
    /// DirectStart is the default type when no other type has been assigned.
    /// </summary>
    private static RELOGIN_TYPE mReloginType = RELOGIN_TYPE.DirectStart;

	public static void SET_RELOGIN_DATA(RELOGIN_TYPE reloginType, 
                                        string userName, 
                                        string password, 
                                        string userType, 
                                        string extraStr, 
                                        SCENE_TYPE sceneType){
        // Raising the flag only takes effect when a ReloginManager next runs Start; an instance
        // that is already running does not read it.
        START_RELOGIN = true;
        mReloginType = reloginType;
        mUserName = userName;
        mPassword = password;
        mUserType = userType;
        mExtraStr = extraStr;
        mExpectSceneType = sceneType;
    }

    /// <summary>
    /// Receive Login Error Msg by GameMain
    /// </summary>
    public void ReceiveLoginError(string errorMsg){
        // Shows a confirm panel on the loading UI whose callback is EnterToStartScene, so
        // accepting the error restarts through the start scene.
        UILoading.instance.EnterGameComfirmPanel(errorMsg,EnterToStartScene);//reStart 
    }

    /// <summary>
    /// Receive Success Msg... from  GameMain
    /// </summary>
    public void ReceiveServersSuccess(System.Collections.Generic.List<SERVER_DATA> serverList){
        // The received list is ignored and GameDefine.SERVER_ID is used instead, the value
        // NetworkSys.ConnectGameServer stores on a successful connect.
        GameMain.instance.StartToEnter(GameDefine.SERVER_ID);
    }
}
