// Stand-in for the game server losing a player's connection while it keeps serving the others (a
// network fault, or the server turning the player out): Drop closes the open connections of one
// account, after S2C_DISCONNECT with the reason when one is given (the client's ScriptConfig
// 495-497: 1 signed in elsewhere, 2 closed by the server, 3 lost). The account's next login is
// served as usual. A test calls Drop in-process; the server program takes the line
// "drop USER [REASON]" on its standard input.
using System;
using System.Collections.Generic;
using System.IO;
using lanmetia;
using ProjectL;

namespace GameServer
{
    public static class Drops
    {
        private static readonly HashSet<Connection> sOpen = new HashSet<Connection>();

        public static void Opened(Connection c)
        {
            lock (sOpen)
            {
                sOpen.Add(c);
            }
        }

        public static void Closed(Connection c)
        {
            lock (sOpen)
            {
                sOpen.Remove(c);
            }
        }

        /// <summary>
        /// Closes each open connection of the account (reason 0: without a word); returns how many.
        /// </summary>
        public static int Drop(string userId, int reason)
        {
            List<Connection> dropped = new List<Connection>();
            lock (sOpen)
            {
                dropped.AddRange(sOpen);
            }
            dropped.RemoveAll(c => c.UserId != userId);
            foreach (Connection c in dropped)
            {
                try
                {
                    if (reason != 0)
                    {
                        c.Send(NetDataType.S2C_DISCONNECT, new IntValueProto { value = reason });
                    }
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                }
                c.Close();
            }
            Program.Log("dropped " + dropped.Count + " connection(s) of " + userId + (reason != 0 ? ", reason " + reason : ""));
            return dropped.Count;
        }

        /// <summary>
        /// The server program's input: "drop USER [REASON]" lines, until the input ends.
        /// </summary>
        public static void ReadCommands(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (w.Length >= 2 && w.Length <= 3 && w[0] == "drop")
                {
                    Drop(w[1], w.Length == 3 ? int.Parse(w[2]) : 0);
                }
                else if (w.Length > 0)
                {
                    Program.Log("unknown command (drop USER [REASON])");
                }
            }
        }
    }
}
