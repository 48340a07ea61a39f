// Stand-in for the game's servers: the login server (HTTP, POST /projectl_login/pc, answers the
// server list that NetworkSys.DoLoginManager reads) and the game server (TCP, the framing of src's
// ProjectL.Network.Client). Both listen on 127.0.0.1 only. The players come from a data file
// (PlayerState.json beside the program); what a request changes is kept in memory while it runs.
// Its standard input takes "drop USER [REASON]": the account's connection is lost (Relogin.cs).
//
// Settings, each an argument or an environment variable (defaults in brackets):
//   --http-port N   GAMESERVER_HTTP_PORT   login server port [18080]
//   --tcp-port N    GAMESERVER_TCP_PORT    game server port [18081]
//   --state FILE    GAMESERVER_STATE       player-state data file [PlayerState.json beside the program]
//   --resources DIR GAMESERVER_RESOURCES   the project's Resources folder [Resources]
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public const string Host = "127.0.0.1";

        /// <summary>The state file's path and the state the running servers keep.</summary>
        public static string StateFile { get; private set; }
        public static State State { get; private set; }

        public static void Main(string[] args)
        {
            Start(args);
            Drops.ReadCommands(Console.In);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts both servers on background threads and returns (a test may host them this way).
        /// </summary>
        public static void Start(string[] args)
        {
            int httpPort = int.Parse(Setting(args, "--http-port", "GAMESERVER_HTTP_PORT", "18080"));
            int tcpPort = int.Parse(Setting(args, "--tcp-port", "GAMESERVER_TCP_PORT", "18081"));
            string stateFile = Setting(args, "--state", "GAMESERVER_STATE", Path.Combine(AppContext.BaseDirectory, "PlayerState.json"));
            string resources = Setting(args, "--resources", "GAMESERVER_RESOURCES", "Resources");

            Configs configs = new Configs(resources);
            State state = State.Load(stateFile);
            StateFile = stateFile;
            State = state;
            new LoginServer(state, httpPort, tcpPort).Start();
            new GameTcpServer(state, configs, tcpPort).Start();
            Log("login server on http://" + Host + ":" + httpPort + "/projectl_login/pc, game server on " + Host + ":" + tcpPort + ", state " + stateFile);
        }

        private static string Setting(string[] args, string option, string variable, string fallback)
        {
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == option)
                {
                    return args[i + 1];
                }
            }
            return Environment.GetEnvironmentVariable(variable) ?? fallback;
        }

        public static void Log(string text)
        {
            Console.Error.WriteLine("[GameServer] " + text);
        }
    }
}
