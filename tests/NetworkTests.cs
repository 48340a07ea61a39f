/*
 * Checks that a server-test message leaves the client as one length-prefixed frame and comes back
 * intact, using a local TCP peer that echoes the frame.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ProjectL;
using ProjectL.Network;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NetworkTests
{
    // A peer on 127.0.0.1 that sends the frame it reads straight back.
    static Task Echo(TcpListener listener) => Task.Run(() =>
    {
        using TcpClient peer = listener.AcceptTcpClient();
        NetworkStream s = peer.GetStream();
        byte[] head = new byte[4];
        s.ReadExactly(head);
        // The header is a big-endian length: bytes 00 00 01 05 give 256 + 5 = 261 body bytes.
        int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
        byte[] rest = new byte[length];
        s.ReadExactly(rest);
        s.Write(head);
        s.Write(rest);
        s.Flush();
        s.ReadByte(); // stays connected until the client closes
    });

    [Fact]
    public void ServerTestMessageGoesToThePeerAndBackWhole()
    {
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Task echo = Echo(listener);
        Assert.True(Client.Instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
        NetSender.instance.SEND_SERVER_TEST(4242);
        ProtoMessage back = null;
        // Polls up to 200 times at 10 ms each, about two seconds, until a message arrives.
        for (int i = 0; i < 200 && back == null; i++) { Thread.Sleep(10); back = Client.Instance.Receive(); }
        // Closing the client first lets the echo's final read return, so echo.Wait() does not
        // hang.
        Client.Instance.Close();
        listener.Stop();
        echo.Wait();
        Assert.NotNull(back);
        Assert.Equal((int)ProtoID.C2S_SERVER_TEST, back.Type);
        Assert.Equal(4242, Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(back).value);
    }
}
