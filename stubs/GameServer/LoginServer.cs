// Stand-in for the game's login server: POST /projectl_login/pc with the form fields thirdpartyid,
// uid, password and version answers, as NetworkSys.DoLoginManager reads it, either
//   {"result":0,"servers":[{"serverid":"1","serverip":"127.0.0.1","serverport":18081,
//     "servername":"...","serverstatus":"1","servermessage":""}, ...]}
// or {"result":1,"error":N} (N = 2 when no uid is given), or for a version other than
// GameDefine.VERSION {"result":1,"error":5,"url":"..."}. Every server points at this stand-in's
// own game port on 127.0.0.1.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Web;

namespace GameServer
{
    public class LoginServer
    {
        private readonly State mState;
        private readonly int mTcpPort;
        private readonly HttpListener mListener = new HttpListener();

        public LoginServer(State state, int httpPort, int tcpPort)
        {
            mState = state;
            mTcpPort = tcpPort;
            mListener.Prefixes.Add("http://" + Program.Host + ":" + httpPort + "/");
        }

        public void Start()
        {
            mListener.Start();
            new Thread(Run) { IsBackground = true }.Start();
        }

        private void Run()
        {
            while (true)
            {
                HttpListenerContext context = mListener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Program.Log("login request failed: " + e);
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/projectl_login/pc")
            {
                context.Response.StatusCode = 404;
                return;
            }
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            NameValueCollection form = HttpUtility.ParseQueryString(body);
            string uid = form["uid"];
            string version = form["version"];
            Program.Log("login uid=" + uid + " version=" + version + " thirdpartyid=" + form["thirdpartyid"]);

            JsonObject answer = new JsonObject();
            if (version != GameDefine.VERSION)
            {
                answer["result"] = 1;
                answer["error"] = 5;
                answer["url"] = mState.UpdateUrl;
            }
            else if (string.IsNullOrEmpty(uid))
            {
                answer["result"] = 1;
                answer["error"] = 2;
            }
            else
            {
                JsonArray servers = new JsonArray();
                foreach (ServerEntry server in mState.Data.servers)
                {
                    servers.Add(new JsonObject
                    {
                        ["serverid"] = server.id.ToString(),
                        ["serverip"] = Program.Host,
                        ["serverport"] = mTcpPort,
                        ["servername"] = server.name,
                        ["serverstatus"] = server.status.ToString(),
                        ["servermessage"] = server.message ?? "",
                    });
                }
                answer["result"] = 0;
                answer["servers"] = servers;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToJsonString());
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
