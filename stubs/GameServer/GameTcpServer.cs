// Stand-in for the game server's connection side: accepts the client's TCP connections on
// 127.0.0.1 and speaks the framing of src's ProjectL.Network.Client, both ways
//   [int32 big-endian: length of the rest][int32 big-endian: message type][protobuf body]
// (a message without a body has length 4). Each request goes to its handler in Handlers under one
// lock, so the handlers see and change the state one at a time. The server never sends
// S2C_SERVER_DISCONNECTED: the client makes that one itself when the connection drops.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProjectL;
using ProtoBuf;

namespace GameServer
{
    public class GameTcpServer
    {
        private readonly Handlers mHandlers;
        private readonly TcpListener mListener;

        public GameTcpServer(State state, Configs configs, int port)
        {
            mHandlers = new Handlers(state, configs);
            mListener = new TcpListener(IPAddress.Parse(Program.Host), port);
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
                Connection connection = new Connection(mListener.AcceptTcpClient());
                new Thread(() => Serve(connection)) { IsBackground = true }.Start();
            }
        }

        private void Serve(Connection connection)
        {
            Drops.Opened(connection);
            try
            {
                ProtoMessage msg;
                while ((msg = connection.Read()) != null)
                {
                    lock (mHandlers)
                    {
                        mHandlers.Dispatch(connection, msg);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            Program.Log("connection closed" + (connection.UserId != null ? " (" + connection.UserId + ")" : ""));
            connection.Close();
            Drops.Closed(connection);
        }
    }

    /// <summary>
    /// One client connection and who logged in on it.
    /// </summary>
    public class Connection
    {
        private readonly TcpClient mTcp;
        private readonly NetworkStream mStream;

        // Set by the login request.
        public string UserId;
        public Account Account;

        public Connection(TcpClient tcp)
        {
            mTcp = tcp;
            mStream = tcp.GetStream();
        }

        /// <summary>
        /// The next request, or null when the client closed the connection.
        /// </summary>
        public ProtoMessage Read()
        {
            byte[] head = new byte[4];
            if (!ReadFully(head, true))
            {
                return null;
            }
            int length = BinaryPrimitives.ReadInt32BigEndian(head);
            if (length < 4)
            {
                throw new IOException("bad frame length " + length);
            }
            byte[] rest = new byte[length];
            ReadFully(rest, false);
            int type = BinaryPrimitives.ReadInt32BigEndian(rest);
            MemoryStream data = length > 4 ? new MemoryStream(rest, 4, length - 4, false) : null;
            return new ProtoMessage(type, data);
        }

        public void Send<T>(NetDataType type, T body)
        {
            MemoryStream data = new MemoryStream();
            Serializer.Serialize(data, body);
            Write(type, data.ToArray());
        }

        public void SendEmpty(NetDataType type)
        {
            Write(type, new byte[0]);
        }

        public void Close()
        {
            mTcp.Close();
        }

        private void Write(NetDataType type, byte[] body)
        {
            byte[] frame = new byte[8 + body.Length];
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(0), 4 + body.Length);
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), (int)type);
            body.CopyTo(frame, 8);
            mStream.Write(frame, 0, frame.Length);
            Program.Log("-> " + type + " (" + body.Length + " bytes)");
        }

        // False only when the connection ends cleanly before the first byte of a frame.
        private bool ReadFully(byte[] buffer, bool atFrameStart)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = mStream.Read(buffer, done, buffer.Length - done);
                if (n == 0)
                {
                    if (atFrameStart && done == 0)
                    {
                        return false;
                    }
                    throw new EndOfStreamException();
                }
                done += n;
            }
            return true;
        }
    }
}
