// Wire framing of the game connection, the same both ways:
//   [int32 big-endian: length of the rest][int32 big-endian: message type][protobuf body]
// so the length is 4 + the body's size, and a message without a body has length 4.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using ProjectL.Utils;

namespace ProjectL.Network {
    /// <summary>
    /// The TCP connection to the game server. A reader thread puts each message it receives on a
    /// queue that Receive polls; a writer thread sends what Send queues. When the connection is
    /// lost (not closed by Close), Receive hands out one S2C_SERVER_DISCONNECTED message.
    /// </summary>
    public class Client {
        private static Client sInstance;
        public static Client Instance {
            get {
                if (sInstance == null) {
                    sInstance = new Client();
                }
                return sInstance;
            }
        }

        private LockProtoMessageQueue mReceiveQueue = new LockProtoMessageQueue();
        // Both belong to the current connection; null while there is none.
        private TcpClient mTcp;
        private BlockingDequeueProtoMessageQueue mSendQueue;

        /// <summary>
        /// Closes any earlier connection first. Returns false when the server cannot be reached.
        /// </summary>
        public bool Connect(string ip, int port) {
            Close();
            TcpClient tcp = new TcpClient();
            try {
                tcp.Connect(ip, port);
            } catch (SocketException) {
                tcp.Close();
                return false;
            }
            NetworkStream stream = tcp.GetStream();
            BlockingDequeueProtoMessageQueue sendQueue = new BlockingDequeueProtoMessageQueue();
            lock (this) {
                mTcp = tcp;
                mSendQueue = sendQueue;
            }
            new Thread(() => ReadLoop(tcp, stream)) { IsBackground = true }.Start();
            new Thread(() => WriteLoop(tcp, stream, sendQueue)) { IsBackground = true }.Start();
            return true;
        }

        /// <summary>
        /// Drops the connection, what is still queued to send and what was received but not yet
        /// taken. Reports no disconnect.
        /// </summary>
        public void Close() {
            lock (this) {
                if (mTcp == null) {
                    return;
                }
                Drop();
                mReceiveQueue.Clear();
            }
        }

        /// <summary>
        /// Queued for the writer thread; dropped when there is no connection.
        /// </summary>
        public void Send(ProtoMessage msg) {
            lock (this) {
                if (mSendQueue != null) {
                    mSendQueue.Enqueue(msg);
                }
            }
        }

        /// <summary>
        /// The next received message, or null when none is waiting.
        /// </summary>
        public ProtoMessage Receive() {
            return mReceiveQueue.Dequeue();
        }

        public ProtoMessage SerializeMsg<T>(int type, T msg) {
            MemoryStream data = new MemoryStream();
            Serializer.Serialize<T>(data, msg);
            return new ProtoMessage(type, data);
        }

        /// <summary>
        /// A message without a body gives a T with every field at its default.
        /// </summary>
        public T DeserializeMsg<T>(ProtoMessage msg) {
            if (msg.Data == null) {
                return Serializer.Deserialize<T>(Stream.Null);
            }
            msg.Data.Position = 0;
            return Serializer.Deserialize<T>(msg.Data);
        }

        // Caller holds the lock. A null on the send queue ends the writer thread; closing the
        // socket ends the reader.
        private void Drop() {
            mSendQueue.Enqueue(null);
            mTcp.Close();
            mTcp = null;
            mSendQueue = null;
        }

        // Called by either thread when its side fails: only the first report for the current
        // connection counts, and none after Close.
        private void Lost(TcpClient tcp) {
            lock (this) {
                if (mTcp != tcp) {
                    return;
                }
                Drop();
                mReceiveQueue.Enqueue(new ProtoMessage((int)NetDataType.S2C_SERVER_DISCONNECTED, null));
            }
        }

        private void ReadLoop(TcpClient tcp, NetworkStream stream) {
            byte[] head = new byte[4];
            try {
                while (true) {
                    ReadFully(stream, head);
                    int length = BinaryPrimitives.ReadInt32BigEndian(head);
                    if (length < 4) {
                        throw new IOException("bad frame length " + length);
                    }
                    byte[] rest = new byte[length];
                    ReadFully(stream, rest);
                    int type = BinaryPrimitives.ReadInt32BigEndian(rest);
                    MemoryStream data = length > 4 ? new MemoryStream(rest, 4, length - 4, false) : null;
                    lock (this) {
                        if (mTcp != tcp) {
                            return;
                        }
                        mReceiveQueue.Enqueue(new ProtoMessage(type, data));
                    }
                }
            } catch (IOException) {
            } catch (ObjectDisposedException) {
            }
            Lost(tcp);
        }

        private static void ReadFully(NetworkStream stream, byte[] buffer) {
            int done = 0;
            while (done < buffer.Length) {
                int n = stream.Read(buffer, done, buffer.Length - done);
                if (n == 0) {
                    throw new EndOfStreamException();
                }
                done += n;
            }
        }

        private void WriteLoop(TcpClient tcp, NetworkStream stream, BlockingDequeueProtoMessageQueue sendQueue) {
            ProtoMessage msg;
            try {
                while ((msg = sendQueue.Dequeue()) != null) {
                    byte[] body = msg.Data == null ? new byte[0] : msg.Data.ToArray();
                    byte[] frame = new byte[8 + body.Length];
                    BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(0), 4 + body.Length);
                    BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), msg.Type);
                    body.CopyTo(frame, 8);
                    stream.Write(frame, 0, frame.Length);
                }
            } catch (IOException) {
                Lost(tcp);
            } catch (ObjectDisposedException) {
                Lost(tcp);
            }
        }
    }
}
