/*
 * Runs the account check against the login web address, turns the returned server list into
 * SERVER_DATA records, then opens a socket connection to the chosen server and sends the login
 * message, reporting every outcome to GameMain. Calls must come in order: SetAccountPassword
 * stores the credentials, StartLoginManager launches the DoLoginManager coroutine that posts them
 * and hands the parsed list to GameMain, and only after that can ConnectGameServer find a server
 * by ID in mServerList. Separately, Update pumps the NetReceiver created in Start once per frame.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using ProjectL.Network;
using LitJson;

///////
////Game NetworkSys
///////
public class NetworkSys : MonoBehaviour
{
    /// <summary>
    /// Set by Awake; the getter falls back to finding the NetworkSys component on the "Global"
    /// GameObject if it is read before this Awake has run.
    /// </summary>
    static private NetworkSys sInstance = null;
    static public NetworkSys instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = GameObject.Find("Global").GetComponent<NetworkSys>();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Created in Start, not at field initialisation, and driven every frame by Update, so Update
    /// depends on Start having run first.
    /// </summary>
    public NetReceiver netReceiver = null;

    private void Awake()
    {
        sInstance = this;
    }
    // Use this for initialization
    void Start()
    {
        netReceiver = new NetReceiver();
    }

    // Update is called once per frame
    void Update()
    {
        netReceiver.Update();
    }


    private string mServerIP;//connect IP
    private int mServerPort;//connect Port
    /// <summary>
    /// Filled by DisposeServersData from a successful login response and searched by
    /// ConnectGameServer; it stays null until the first successful check.
    /// </summary>
    private List<SERVER_DATA> mServerList;//data
    /// <summary>
    /// login input
    /// </summary>
    private string mSessionID;
    /// <summary>
    /// These credentials are stored by SetAccountPassword; mUserName and mPassword go into the HTTP
    /// form, while the session ID, user name, user type and extra string are later sent with
    /// SEND_LOGIN.
    /// </summary>
    private string mUserName;
    private string mPassword;
    private string mUserType;
    private string mExtraStr;

    /// <summary>
    /// DoLoginManager yields once per frame while polling the request, so it must run as a
    /// coroutine on this MonoBehaviour.
    /// </summary>
    public void StartLoginManager()
    {
        StartCoroutine(DoLoginManager());
    }

    /// <summary>
    /// ////checkclient
    /// /// </summary>
    IEnumerator DoLoginManager()
    {
        // POST fields for the account check: the third-party ID, the account name, the password
        // and the client version.
        WWWForm form = new WWWForm();
        form.AddField("thirdpartyid", GameDefine.THIRD_PARTY_ID.ToString());
        form.AddField("uid", mUserName);
        form.AddField("password", mPassword);
        form.AddField("version", GameDefine.VERSION);

        Debug.Log("THIRD_PARTY_ID:" + GameDefine.THIRD_PARTY_ID +
                                "  ,mUserName:" + mUserName +
                              "  ,VERSION:" + GameDefine.VERSION +
                              "  ,LOGIN_ADDRESS:" + GameDefine.LOGIN_ADDRESS);
        // The WWW request starts as soon as it is constructed; the loop below only polls it.
        WWW www = new WWW(GameDefine.LOGIN_ADDRESS, form);
        bool isTimeOut = false;
        // realtimeSinceStartup is not affected by Time.timeScale, so the 15-second limit holds
        // even if game time is slowed or paused.
        float wwwTime = Time.realtimeSinceStartup;//获取的是powerup后到当前所用的总时间
        while (!www.isDone)
        {
            // For example, a request started at 100.0 s that is still unfinished at 115.1 s is
            // disposed and reported as NetWorkError.
            if (Time.realtimeSinceStartup - wwwTime > 15.0f)
            {
                www.Dispose();
                isTimeOut = true;
                break;
            }
            // Yielding 0 resumes the coroutine on the next frame.
            yield return 0;
        }
        if (isTimeOut)
        {
            SendLoginErrorMsg((int)LOGIN_ERROR_TYPE.NetWorkError);
        }
        else
        {
            // A reply only counts as valid when there is no transport error and the body text is
            // present; only then is it parsed as JSON.
            if (www.error == null && www.text != null)
            {
                ///Check Client
                Debug.Log(www.text);
                JsonData jd = JsonMapper.ToObject(www.text);
                int result = (int)jd["result"];
                if (result == 0)//成功
                {
                    DisposeServersData(jd);
                    ReceiveServerList();
                }
                else//错误
                {
                    int reason = (int)jd["error"];
                    // Maps the server's error code: 1 becomes AccountBan and 3 becomes Forbid, 5
                    // carries a download url for a newer client, and 2, 4 and any other code
                    // become Disagreement.
                    switch (reason)
                    {
                        case 1:
                            SendLoginErrorMsg((int)LOGIN_ERROR_TYPE.AccountBan);
                            break;
                        case 2:
                            SendLoginErrorMsg((int)LOGIN_ERROR_TYPE.Disagreement);
                            break;
                        case 3:
                            SendLoginErrorMsg((int)LOGIN_ERROR_TYPE.Forbid);
                            break;
                        case 4:
                            SendLoginErrorMsg((int)LOGIN_ERROR_TYPE.Disagreement);
                            break;
                        case 5:
                            string url = (string)jd["url"];
                            SendNewVersionMsg(url);
                            break;
                        default:
                            SendLoginErrorMsg((int)LOGIN_ERROR_TYPE.Disagreement);
                            break;
                    }
                }
            }
            else
            if (CheckNetwork() == true)
            {
                SendLoginErrorMsg((int)LOGIN_ERROR_TYPE.Disagreement);
            }
            else
                SendLoginErrorMsg((int)LOGIN_ERROR_TYPE.NetWorkError);
        }
    }

    /// <summary>
    /// Handle the ServerList  convert jd data to ServerList
    /// </summary>
    private void DisposeServersData(JsonData jd)
    {
        // Rebuilds the list from scratch on each call. The serverid and serverstatus fields arrive
        // as JSON strings and go through int.Parse, while serverport is read directly as a JSON
        // int.
        JsonData sl = jd["servers"];
        mServerList = new List<SERVER_DATA>();
        int count = sl.Count;
        for (int i = 0; i < count; i++)
        {
            JsonData list = sl[i];
            SERVER_DATA sd = new SERVER_DATA();
            sd.ServerID = int.Parse((string)list["serverid"]);
            sd.ServerIP = (string)list["serverip"];
            sd.Port = (int)list["serverport"];
            sd.ServerName = (string)list["servername"];
            sd.ServerStatus = (SERVER_STATUS)int.Parse((string)list["serverstatus"]);
            sd.ServerMsg = (string)list["servermessage"];
            mServerList.Add(sd);
        }
    }


    /// <summary>
    /// Linear search by ID, so if several servers share an ID the first one in the list wins.
    /// </summary>
    public void ConnectGameServer(int serverID)
    {
        ///find Server
        SERVER_DATA sd = null;
        for (int i = 0; i <  mServerList.Count; i++)
        {
            SERVER_DATA target = mServerList[i];
            if ( target.ServerID == serverID)
            {
                sd = target;
                break;
            }
        }

        Debug.Log("Start to Connect :" + sd.ServerIP + "  " + sd.Port);
        //首先断开连接
        Client.Instance.Close();
        if (Client.Instance.Connect(sd.ServerIP, sd.Port))
        {
            Debug.Log("Start to Login :" + "  ,mUserName:" + mUserName);
            // SERVER_ID is stored only after a successful connect, and it must be set before
            // SEND_LOGIN because that call sends it.
            GameDefine.SERVER_ID = sd.ServerID;
            //connect success
            ///change state to login state
            EnterStateChange(ENTER_STATE.LoginState);
            //send msg
            NetSender.instance.SEND_LOGIN(mSessionID,
                                          mUserName,
                                          mUserType,
                                          GameDefine.SERVER_ID,
                                          GameDefine.THIRD_PARTY_ID,
                                          mExtraStr);
            //wait for ACK
        }
        else
        {
            SendEnterErrorMsg((int)ENTER_ERROR_TYPE.IPError);
            Debug.Log(sd.ServerIP + ":" + sd.Port.ToString() + " is disconnect!");
        }
    }



    /// <summary>
    /// Must be called before StartLoginManager and ConnectGameServer, since both read these fields
    /// and do not take credentials themselves.
    /// </summary>
    public void SetAccountPassword(string userName, string password, string userType, string sessionID, string extraStr)
    {
        mUserName = userName;
        mPassword = password;
        mUserType = userType;
        mSessionID = sessionID;
        mExtraStr = extraStr;
    }

    /// <summary>
    /// echo to GameMain login State
    /// </summary>
    private void LoginStateChange(LOGIN_STATE targetState)
    {
        GameMain.instance.ReceiveLoginStateChange(targetState);
    }

    private void EnterStateChange(ENTER_STATE targetState)
    {
        GameMain.instance.ReceiveEnterStateChange(targetState);
    }

    /// <summary>
    /// echo the GameMain Error Msg
    /// </summary>
    private void SendNewVersionMsg(string url)
    {
        GameMain.instance.ReceiveNewVersionMsg(url);
    }

    private void SendLoginErrorMsg(int errorMsg)
    {
        GameMain.instance.ReceiveLoginErrorMsg(errorMsg);
    }

    private void SendEnterErrorMsg(int errorMsg)
    {
        GameMain.instance.ReceiveEnterErrorMsg(errorMsg);
    }

    /// <summary>
    /// Send ServerList to GameMain
    /// </summary>
    private void ReceiveServerList()
    {
        GameMain.instance.ReceiveServerList(mServerList);
    }

    /// <summary>
    /// Reports only whether the device has any network route, not whether the login server can
    /// actually be reached.
    /// </summary>
    public bool CheckNetwork()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    /// <summary>
    /// close connect
    /// </summary>
    void OnDestroy()
    {
        // Both OnDestroy and Reset close the shared client connection.
        Client.Instance.Close();
    }

    public void Reset()
    {
        Client.Instance.Close();
    }
}
