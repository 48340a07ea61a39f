/*
 * Drives the start screen: a login part and a server-select "enter" part that slide in and out
 * with position tweens, a confirm dialog that scales in and out, and a wait indicator. Panel
 * changes take two steps: EnterFuncUIPanel opens a panel at once only when no panel is shown;
 * otherwise it starts the current panel's slide-out and stores the target. When the tween calls
 * back through LP_TweenPosResponse or EP_TweenPosResponse, the panel is deactivated and
 * ReceivePanelOutEvent opens the target. Public Response methods are UI entry points that forward
 * to private handlers, while GameMain and ChannelTencent carry out login, server entry and SDK
 * actions.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIStart : MonoBehaviour
{
    /// <summary>
    /// EmptyState means no panel is currently shown, which holds between a slide-out starting and
    /// the next panel opening.
    /// </summary>
    private enum UI_FUNC_STATE
    {
        EmptyState              = 0,
        LoginState              = 1,
        EnterState              = 2,
    }

    /// <summary>
    /// Records the direction of the last tween so the completion handler knows whether to
    /// deactivate the panel.
    /// </summary>
    private enum UI_INOUT_TYPE
    {
        Null                    = 0,
        In                      = 1,
        Out                     = 2,
    }

    public string LG_UserName = string.Empty;
    public string LG_Password = string.Empty;

    /// <summary>
    /// Set in Awake and exposed through instance, so it is null until this component has awoken.
    /// </summary>
    private static UIStart sInstance;

    public GameObject   LoadingPanel;
    public UISprite     LoadingBG;

    private UI_FUNC_STATE UIFuncState;
    /// <summary>
    /// Panel to open after the current slide-out finishes; EmptyState means nothing is pending.
    /// </summary>
    private UI_FUNC_STATE UITargetFuncState;

    public UIBaseTweenPos LoginPart;
    private UI_INOUT_TYPE LP_InOutType;

    public UIBaseTweenPos EnterPart;
    private UI_INOUT_TYPE EP_InOutType;
    private List<SERVER_DATA> mServerList;

    public UILabel CurTitle;
    public UILabel CurServer;
    /// <summary>
    /// Null when no server is selected; EP_EnterGameBtnFunc does nothing in that case.
    /// </summary>
    private SERVER_DATA EP_SelectedServer;
    
    public GameObject ServerListParent;
    private GameObject ServerItemParent;
    private List<G_EP_ServerItemScript> ServerItemList;

    /// <summary>
    /// Server chosen by default when the enter panel opens, or 0 for an empty list; compared in
    /// EP_SetSelectedServer to pick the title text.
    /// </summary>
    private int RecommendServerID;
    /// <summary>
    /// Taken from GameMain when the server list arrives; a positive value picks that server by
    /// default, and -1 switches the title to the recommended wording.
    /// </summary>
    private int CommonServerID;

    public GameObject LG_LoginBtn;
    public GameObject LG_SDKLogoutBtn;
    public GameObject LG_QQLoginBtn;
    public GameObject LG_WCLoginBtn;
    public GameObject LoginGame;
    public UILabel LG_Version;

    public G_GW_GameWaitScript GameWait;
    public UIBaseTweenScale GameConfirm;
    public GameObject GC_Collider;
    public UILabel GC_Tips;
    private UI_INOUT_TYPE GC_InOutType;
    /// <summary>
    /// Callback run when the confirm button is pressed; may be null.
    /// </summary>
    private Action GC_Action;
    
    public static UIStart instance
    {
        get
        {
            return sInstance;
        }
    }
    
    public void LP_LoginBtnResponse()
    {
        LP_LoginBtnFunc();
    }

    public void LP_QQLoginBtnResponse()
    {
        LP_QQLoginBtnFunc();
    }

    public void LP_WCLoginBtnResponse()
    {
        LP_WCLoginBtnFunc();
    }

    public void LP_SDKLogoutBtnResponse()
    {
        LP_SDKLogoutBtnFunc();
    }
    
    public void LP_TweenPosResponse()
    {
        LP_TweenPosFunc();
    }

    public void EP_TweenPosResponse()
    {
        EP_TweenPosFunc();
    }

    public void EP_ServerItemResponse(int serverID)
    {
        EP_ServerItemFunc(serverID);
    }

    public void EP_EnterGameBtnResponse()
    {
        EP_EnterGameBtnFunc();
    }

    public void EP_RefreshBtnResponse()
    {
        EP_RefreshServerList();
    }

    public void SA_SwitchAccountBtnResponse()
    {

    }

    public void GC_TweenScaleResponse()
    {
        GC_TweenScaleFunc();
    }

    public void GC_ConfirmBtnResponse()
    {
        GC_ConfirmBtnFunc();
    }

    /// <summary>
    /// Hides the wait indicator and, for a non-empty message, opens the confirm dialog that runs
    /// action on confirm.
    /// </summary>
    public void ReceiveLoginEnterResult(string msg, Action action)
    {
        LG_Server_LoginResult(msg, action);
    }
    
    public void ReceiveExitEnterPart()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.LoginState);
    }

	/// <summary>
	/// GameSysInfo.Init runs before ComponentInit because LoginGame_ComponentInit reads
	/// GameSysInfo.ScreenWorldWidth.
	/// </summary>
	void Awake()
	{
		sInstance = this;

        GameSysInfo.Init();

        ComponentInit();
        DataInit();
	}

    void Start()
    {
        // Asks the dynamic font to rasterize all Latin letters at size 72 in advance, so later
        // labels using them do not have to add glyphs when they first appear.
        LG_Version.font.dynamicFont.RequestCharactersInTexture("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 72);
    }

    void ComponentInit()
    {
        LoginGame_ComponentInit();
    }
    void DataInit()
    {
        ChannelTencent.HideToolBar();
        LoginGame_DataInit();
    }
    
    void Update()
    {

    }

    /// <summary>
    /// Switching from login to enter: the login part starts sliding out, UIFuncState becomes
    /// EmptyState and the target becomes EnterState. When the slide-out ends, ReceivePanelOutEvent
    /// calls back here with EmptyState and the enter part opens.
    /// </summary>
    void EnterFuncUIPanel(UI_FUNC_STATE uiState)
    {
        switch (UIFuncState)
        {
            case UI_FUNC_STATE.EmptyState:
                {
                    OpenFuncUIPanel(uiState);
                    UIFuncState = uiState;
                }
                break;
            default:
                {
                    CloseFuncUIPanel(UIFuncState);
                    UIFuncState = UI_FUNC_STATE.EmptyState;
                    UITargetFuncState = uiState;
                }
                break;
        }
    }

    void OpenFuncUIPanel(UI_FUNC_STATE uiState)
    {
        switch (uiState)
        {
            case UI_FUNC_STATE.LoginState:
                {
                    EnterLoginPartPanel();
                }
                break;
            case UI_FUNC_STATE.EnterState:
                {
                    EnterEnterPartPanel();
                }
                break;
        }
    }

    void CloseFuncUIPanel(UI_FUNC_STATE uiState)
    {
        switch (uiState)
        {
            case UI_FUNC_STATE.LoginState:
                {
                    ExitLoginPartPanel();
                }
                break;
            case UI_FUNC_STATE.EnterState:
                {
                    ExitEnterPartPanel();
                }
                break;
        }
    }

    /// <summary>
    /// Calling EnterFuncUIPanel while the state is EmptyState opens the panel without setting a new
    /// target, so clearing the target afterwards drops nothing.
    /// </summary>
    void ReceivePanelOutEvent()
    {
        if (UITargetFuncState != UI_FUNC_STATE.EmptyState)
        {
            EnterFuncUIPanel(UITargetFuncState);
            UITargetFuncState = UI_FUNC_STATE.EmptyState;
        }
    }

    public void DisposeExitGame()
    {
        GameMain.instance.ChannelExitGame();
    }

    /// <summary>
    /// Acts only when GameMain reports the matching ready state: on the login part it asks to
    /// confirm quitting, and on the enter part it returns to login and slides back to the login
    /// panel.
    /// </summary>
    public void DisposeAndroidReturn()
    {
        switch(UIFuncState)
        {
            case UI_FUNC_STATE.LoginState:
                {
                    if (GameMain.instance.LoginState == LOGIN_STATE.ReadyState)
                    {
                        string tips = ScriptConfig.GetText(513);
                        GameMain.instance.StartToAlert(tips, DisposeExitGame);
                    }
                }
                break;
            case UI_FUNC_STATE.EnterState:
                {
                    if (GameMain.instance.EnterState == ENTER_STATE.ReadyState)
                    {
                        GameMain.instance.ExitToLogin();
                        EnterFuncUIPanel(UI_FUNC_STATE.LoginState);
                    }
                }
                break;
        }
    }

    void LoginGame_ComponentInit()
    {
        // Places the login group a quarter of the screen width left of centre.
        int posX = -1 * GameSysInfo.ScreenWorldWidth / 4;
        LoginGame.transform.localPosition = new Vector3(posX, 0, 0);
    }

    void LoginGame_DataInit()
    {
        // Only sets the state and does not open a panel, so the login part's first visibility
        // comes from the scene setup.
        UIFuncState = UI_FUNC_STATE.LoginState;
    }

    void EnterLoginPartPanel()
    {
        UIFuncState = UI_FUNC_STATE.LoginState;
        LP_OpenPanel();
        LP_PanelInOut(true);
    }

    void ExitLoginPartPanel()
    {
        LP_PanelInOut(false);
    }

    void LP_OpenPanel()
    {
        LoginPart.gameObject.SetActive(true);
    }

    void LP_ClosePanel()
    {
        LoginPart.gameObject.SetActive(false);
    }

    /// <summary>
    /// Slides between x -1000 and 0 in 0.3 seconds; the stored direction tells LP_TweenPosFunc
    /// whether to close the panel when the tween ends.
    /// </summary>
    void LP_PanelInOut(bool isIn)
    {
        Vector3 fromPos;
        Vector3 toPos;
            
        if (isIn == true)
        {
            LP_InOutType = UI_INOUT_TYPE.In;
            fromPos = new Vector3(-1000, 0, 0);
            toPos = new Vector3(0, 0, 0);
        }
        else
        {
            LP_InOutType = UI_INOUT_TYPE.Out;
            fromPos = new Vector3(0, 0, 0);
            toPos = new Vector3(-1000, 0, 0);
        }
        
        LoginPart.Begin(fromPos, toPos, 0.3f);
    }

    /// <summary>
    /// true shows the QQ and WC SDK login buttons and hides the plain login and SDK logout buttons
    /// along with the toolbar; false does the reverse after an SDK login succeeds.
    /// </summary>
    void LP_OpenCloseSDKLogin(bool isOpen)
    {
        if (isOpen == true)
        {
            LG_LoginBtn.SetActive(false);
            LG_SDKLogoutBtn.SetActive(false);
            LG_QQLoginBtn.SetActive(true);
            LG_WCLoginBtn.SetActive(true);
            ChannelTencent.HideToolBar();
        }
        else
        {
            LG_LoginBtn.SetActive(true);
            LG_SDKLogoutBtn.SetActive(true);
            LG_QQLoginBtn.SetActive(false);
            LG_WCLoginBtn.SetActive(false);
            ChannelTencent.ShowToolBar();

        }
    }

    /// <summary>
    /// The list is stored before EnterFuncUIPanel because opening the enter part calls
    /// EP_PanelInit, which builds items from mServerList.
    /// </summary>
    public void LoginManagerOK(List<SERVER_DATA> serverList)
    {
        CommonServerID = GameMain.instance.GetCommonServerID();
        ExitWaitServerPanel();
        mServerList = serverList;
        EnterFuncUIPanel(UI_FUNC_STATE.EnterState);
    }

    public void LoginSDKOK()
    {
        LP_OpenCloseSDKLogin(false);
    }

    void LP_LoginBtnFunc()
    {
        GameMain.instance.SetLoginInfo(LG_UserName, LG_Password);
        // The wait indicator appears only when GameMain accepts the login request.
        if (GameMain.instance.StartToLogin() == true)
        {
            EnterWaitServerPanel();
        }
    }

    void LP_QQLoginBtnFunc()
    {
        ChannelTencent.QQLogin();
    }

    void LP_WCLoginBtnFunc()
    {
        ChannelTencent.WCLogin();
    }

    void LP_SDKLogoutBtnFunc()
    {
        ChannelTencent.SDKLogout();
        LP_OpenCloseSDKLogin(true);
    }

    /// <summary>
    /// When a slide-in ends nothing happens; when a slide-out ends the panel is deactivated and any
    /// pending panel is opened.
    /// </summary>
    void LP_TweenPosFunc()
    {
        switch (LP_InOutType)
        {
            case UI_INOUT_TYPE.In:
                {
                }
                break;

            case UI_INOUT_TYPE.Out:
                {
                    LP_ClosePanel();
                    ReceivePanelOutEvent();
                }
                break;
        }
    }

    void EnterEnterPartPanel()
    {
        EP_OpenPanel();
        EP_PanelInOut(true);
    }

    void ExitEnterPartPanel()
    {
        EP_PanelInOut(false);
    }

    void EP_OpenPanel()
    {
        EnterPart.gameObject.SetActive(true);
        EP_PanelInit();
    }

    void EP_ClosePanel()
    {
        EnterPart.gameObject.SetActive(false);
    }

    /// <summary>
    /// The default is the server matching a positive CommonServerID, otherwise the last server in
    /// the list: for IDs 1, 2, 3 with CommonServerID 2 the pick is 2, and with -1 it is 3.
    /// </summary>
    void EP_PanelInit()
    {
        EP_CreateServerList(mServerList);
        int count = mServerList.Count;
        // Cleared first so EP_SetSelectedServer neither returns early nor tries to deselect an
        // item from the list that was just rebuilt.
        EP_SelectedServer = null;
        if (count > 0)
        {
            SERVER_DATA sd = null;
            if (CommonServerID > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    SERVER_DATA serverData = mServerList[i];
                    if (serverData.ServerID == CommonServerID)
                    {
                        sd = serverData;
                        break;
                    }
                }
            }
            if (sd == null)
            {
                sd = mServerList[count - 1];
            }
            RecommendServerID = sd.ServerID;
            EP_SetSelectedServer(sd);
        }
        else
        {
            EP_SetSelectedServer(null);
            RecommendServerID = 0;
        }
    }

    /// <summary>
    /// Any earlier parent is destroyed along with all its items, so each call rebuilds the list
    /// from scratch.
    /// </summary>
    void EP_CreateServerList(List<SERVER_DATA> serverList)
    {
        if (ServerItemParent != null)
        {
            GameObject.Destroy(ServerItemParent);
            ServerItemParent = null;
            ServerItemList = null;
        }

        ServerItemParent = new GameObject("parent");
        ServerItemParent.layer = ServerListParent.layer;
        ServerItemParent.transform.parent = ServerListParent.transform;
        ServerItemParent.transform.localPosition = Vector3.zero;
        ServerItemList = new List<G_EP_ServerItemScript>();

        for(int i = 0; i < serverList.Count; i++)
        {
            SERVER_DATA sd = serverList[i];

            GameObject go = HelperTools.NewUI("ServerItem");
            go.transform.parent = ServerItemParent.transform;
            // Rows are 62 units apart starting at y 140, so item 0 sits at 140 and item 3 at -46.
            go.transform.localPosition = new Vector3(0, 140 - 62 * i, 0);
            
            G_EP_ServerItemScript script = go.GetComponent<G_EP_ServerItemScript>();
            script.Init(sd);

            ServerItemList.Add(script);
        }
    }

    void EP_PanelInOut(bool isIn)
    {
        Vector3 fromPos;
        Vector3 toPos;

        if (isIn == true)
        {
            EP_InOutType = UI_INOUT_TYPE.In;
            fromPos = new Vector3(-1000, 0, 0);
            toPos = new Vector3(0, 0, 0);
        }
        else
        {
            EP_InOutType = UI_INOUT_TYPE.Out;
            fromPos = new Vector3(0, 0, 0);
            toPos = new Vector3(-1000, 0, 0);
        }
        EnterPart.Begin(fromPos, toPos, 0.3f);
    }

    /// <summary>
    /// Returns early if the same server is already selected; otherwise it deselects the old item
    /// and selects the new one by ServerID, then updates the server label, the title colour from
    /// the status, and the title text.
    /// </summary>
    void EP_SetSelectedServer(SERVER_DATA sd)
    {
        int targetServerID = 0;
        if ((EP_SelectedServer != null) && (EP_SelectedServer == sd))
            return;

        if (EP_SelectedServer != null)
        {
            for (int i = 0; i < ServerItemList.Count; i++)
            {
                G_EP_ServerItemScript script = ServerItemList[i];
                if (script.ServerID == EP_SelectedServer.ServerID)
                {
                    script.SetSelected(false);
                }
            }
        }

        if (sd != null)
        {
            for (int i = 0; i < ServerItemList.Count; i++)
            {
                G_EP_ServerItemScript script = ServerItemList[i];
                if (script.ServerID == sd.ServerID)
                {
                    script.SetSelected(true);
                }
            }
        }
        
        EP_SelectedServer = sd;
        
        if (sd == null)
        {
            CurServer.text = ScriptConfig.GetText(528);
            CurTitle.color = Color.gray;
        }
        else
        {
            targetServerID = sd.ServerID;
            List<String> stringList =
                new List<string>()
                {
                    sd.ServerID.ToString(),
                    sd.ServerName,
                };
            CurServer.text = ScriptConfig.GetText(529, stringList);
            // Statuses not listed here leave the title colour unchanged.
            switch (sd.ServerStatus)
            {
                case SERVER_STATUS.Fluency:
                    CurTitle.color = Color.green;
                    break;
                case SERVER_STATUS.Busy:
                    CurTitle.color = Color.yellow;
                    break;
                case SERVER_STATUS.Full:
                    CurTitle.color = Color.red;
                    break;
                case SERVER_STATUS.Notice:
                case SERVER_STATUS.Maintain:
                    CurTitle.color = Color.gray;
                    break;
            }
        }
        // With no selection targetServerID stays 0, so when the list is empty and
        // RecommendServerID is also 0, a CommonServerID of -1 still gives text 530.
        if ((CommonServerID == -1) && (RecommendServerID == targetServerID))
        {
            CurTitle.text = ScriptConfig.GetText(530);
        }
        else
        {
            CurTitle.text = ScriptConfig.GetText(531);
        }
    }

    /// <summary>
    /// Re-requests login to fetch the list. If LoginManagerOK then runs while the enter part is
    /// open, EnterFuncUIPanel slides that part out and back in, rebuilding its items from the new
    /// list.
    /// </summary>
    void EP_RefreshServerList()
    {
        if (GameMain.instance.StartToLogin() == true)
        {
            EnterWaitServerPanel();
        }
    }

    void EP_TweenPosFunc()
    {
        switch (EP_InOutType)
        {
            case UI_INOUT_TYPE.In:
                {
                }
                break;

            case UI_INOUT_TYPE.Out:
                {
                    EP_ClosePanel();
                    ReceivePanelOutEvent();
                }
                break;
        }
    }

    /// <summary>
    /// An ID not in mServerList gives null, which clears the selection and shows the no-server
    /// text.
    /// </summary>
    void EP_ServerItemFunc(int serverID)
    {
        SERVER_DATA sd = null;

        for (int i = 0; i < mServerList.Count; i++)
        {
            SERVER_DATA serverData = mServerList[i];
            if (serverData.ServerID == serverID)
            {
                sd = serverData;
                break;
            }
        }

        EP_SetSelectedServer(sd);
    }

    /// <summary>
    /// Servers in Notice or Maintain status show their message, or error 5 when the message is
    /// empty, instead of entering. Any other status shows the wait indicator and asks GameMain to
    /// enter.
    /// </summary>
    void EP_EnterGameBtnFunc()
    {
        if (EP_SelectedServer != null)
        {
            switch (EP_SelectedServer.ServerStatus)
            {
                case SERVER_STATUS.Notice:
                case SERVER_STATUS.Maintain:
                    {
                        if (string.IsNullOrEmpty(EP_SelectedServer.ServerMsg) == true)
                        {
                            GameMain.instance.ReceiveEnterErrorMsg(5);
                        }
                        else
                        {
                            GameMain.instance.ReceiveEnterErrorMsg(EP_SelectedServer.ServerMsg);
                        }
                    }
                    break;

                default:
                    {
                        EnterWaitServerPanel();
                        GameMain.instance.StartToEnter(EP_SelectedServer.ServerID);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// An empty message only hides the wait indicator.
    /// </summary>
    void LG_Server_LoginResult(string msg, Action action)
    {
        ExitWaitServerPanel();
        if (msg != string.Empty)
        {
            EnterGameConfirmPanel(msg, action);
        }
    }

    /// <summary>
    /// The collider and dialog are activated together here and deactivated together in
    /// GC_ClosePanel once the scale-out ends.
    /// </summary>
    void EnterGameConfirmPanel(string msg, Action action)
    {
        GC_Action = action;
        GC_Collider.SetActive(true);
        GameConfirm.gameObject.SetActive(true);
        GC_OpenPanel(msg);
        GC_PanelInOut(true);
    }

    void ExitGameConfirmPanel()
    {
        GC_PanelInOut(false);
    }

    void GC_OpenPanel(string msg)
    {
        GC_Tips.text = msg;
    }

    void GC_ClosePanel()
    {
        GC_Collider.SetActive(false);
        GameConfirm.gameObject.SetActive(false);
    }

    /// <summary>
    /// In: scale 0.9 to 1 with BounceIn; out: 1 to 0.9 with EaseOut, both over 0.15 seconds;
    /// GC_TweenScaleResponse reports the end and closes the dialog after an out tween.
    /// </summary>
    void GC_PanelInOut(bool isIn)
    {
        Vector3 fromScale;
        Vector3 toScale;
        UIBaseTween.Method method;
        
        if (isIn == true)
        {
            GC_InOutType = UI_INOUT_TYPE.In;
            fromScale = new Vector3(0.9f, 0.9f, 1);
            toScale = new Vector3(1, 1, 1);
            method = UIBaseTween.Method.BounceIn;
        }
        else
        {
            GC_InOutType = UI_INOUT_TYPE.Out;
            fromScale = new Vector3(1, 1, 1);
            toScale = new Vector3(0.9f, 0.9f, 1);
            method = UIBaseTween.Method.EaseOut;
        }

        GameConfirm.Begin(fromScale, toScale, 0.15f, method);
    }

    void GC_TweenInOutOver()
    {
        switch (GC_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;

            case UI_INOUT_TYPE.Out:
                GC_ClosePanel();
                break;
        }
    }
    
    /// <summary>
    /// The action runs before the dialog starts scaling out, so it takes effect while the dialog is
    /// still visible.
    /// </summary>
    void GC_ConfirmResponse()
    {
        if (GC_Action != null)
        {
            GC_Action();
        }
        ExitGameConfirmPanel();
    }

    void GC_TweenScaleFunc()
    {
        GC_TweenInOutOver();
    }

    void GC_ConfirmBtnFunc()
    {
        GC_ConfirmResponse();
    }

    /// <summary>
    /// Shown during login and enter requests; hidden by LoginManagerOK and LG_Server_LoginResult.
    /// </summary>
    public void EnterWaitServerPanel()
    {
        GameWait.StartGameWait();
    }

    void ExitWaitServerPanel()
    {
        GameWait.EndGameWait();
    }
}
