// Stand-in for the Unity player executable: the program's start. It loads the start scene, runs
// frames (1/30 s each, paced in real time) and, between them, does the commands read from standard
// input, one a line (see Player.Run): click SCRIPT [N], send SCRIPT METHOD [ARG],
// set SCRIPT.FIELD[.MEMBER] VALUE, press CAPTION, type N [TEXT], wait SECONDS, screen, quit.
// Each command is echoed ("> ..."); the scripts' logs and exceptions go to standard error, as
// Unity logs them.
//
// Settings, each an argument or an environment variable (defaults in brackets):
//   --login URL        PLAYER_LOGIN_ADDRESS  login address, replaces GameDefine.LOGIN_ADDRESS
//                                            [http://127.0.0.1:18080/projectl_login/pc, the server stand-in]
//   --user ID          PLAYER_USER           the account that the sign-in stand-in signs in [tester, the server
//                                            stand-in's known account]
//   --session S        PLAYER_SESSION        its session [session1]
//   --user-type T      PLAYER_USER_TYPE      its type: 0 guest, 1 member, 2 Facebook [1]
//   --resources DIR    PLAYER_RESOURCES      the Resources folder [the repo's Resources/, found
//                                            from the working folder or the program upwards]
//   --prefs FILE       PLAYER_PREFS          the PlayerPrefs file [PlayerPrefs.txt]
//   --scene NAME       PLAYER_SCENE          the scene to start [GameDefine.START_SCENE]
//                                            (SimulatorScene: the offline battle simulator)
using System;
using System.Collections.Concurrent;

public static class Program
{
	public static int Main(string[] args)
	{
		PlayerSettings d = new PlayerSettings();
		PlayerSettings s = new PlayerSettings
		{
			LoginAddress = Setting(args, "--login", "PLAYER_LOGIN_ADDRESS", d.LoginAddress),
			User = Setting(args, "--user", "PLAYER_USER", d.User),
			Session = Setting(args, "--session", "PLAYER_SESSION", d.Session),
			UserType = Setting(args, "--user-type", "PLAYER_USER_TYPE", d.UserType),
			ResourcesRoot = Setting(args, "--resources", "PLAYER_RESOURCES", null),
			PlayerPrefsPath = Setting(args, "--prefs", "PLAYER_PREFS", d.PlayerPrefsPath),
			StartScene = Setting(args, "--scene", "PLAYER_SCENE", d.StartScene),
		};
		Player.Boot(s);

		// Lines come in on their own thread, so that frames go on while the user types.
		BlockingCollection<string> lines = new BlockingCollection<string>();
		new System.Threading.Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null) lines.Add(line);
			lines.CompleteAdding();
		}) { IsBackground = true }.Start();

		while (!Player.Quit)
		{
			if (lines.TryTake(out string line))
			{
				Console.WriteLine("> " + line);
				Console.Write(Player.Run(line));
			}
			else if (lines.IsCompleted) break;
			else Player.Frame();
		}
		return 0;
	}

	static string Setting(string[] args, string option, string variable, string fallback)
	{
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == option) return args[i + 1];
		return Environment.GetEnvironmentVariable(variable) ?? fallback;
	}
}
