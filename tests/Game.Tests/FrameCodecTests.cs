using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WelvoVo;
using Xunit;

/// <summary>
/// The client's own frame codec: SkyNetPacket frames a message, NetSocketConnect.Update cuts
/// whole frames out of what the socket has received and leaves them in NetCachePool's work list.
/// </summary>
public class FrameCodecTests : IClassFixture<FrameCodecTests.Link>
{
    static readonly WelvoVoSerializer Model = new WelvoVoSerializer();

    static byte[] ToBytes(object msg)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            Model.Serialize(ms, msg);
            return ms.ToArray();
        }
    }

    static T Body<T>(SkyNetPacket packet)
    {
        int size;
        packet.GetBody(out size);
        return (T)Model.Deserialize(new MemoryStream(NetCachePool.Instance.BODY_CACHE, 0, size), null, typeof(T));
    }

    /// <summary>
    /// One client connected to a bare loopback socket that plays the server, shared by the tests
    /// here: the client keeps its socket state in a static, so a second connection would race the
    /// first one's closing callbacks.
    /// </summary>
    public sealed class Link : System.IDisposable
    {
        public readonly NetSocketConnect Net = new NetSocketConnect();
        public readonly Socket Server;
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public Link()
        {
            listener.Start();
            Net.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, null);
            Server = listener.AcceptSocket();
            // On a loaded machine the connect callback may come after Connect has stopped waiting.
            for (int i = 0; i < 500 && Net.GetState() != ENUM_SOCKET_STATE.CONNECTED; i++) Thread.Sleep(10);
        }

        /// <summary>Runs the client's parse loop until the work list holds n packets (or a second has passed).</summary>
        public List<SkyNetPacket> Pump(int n)
        {
            for (int i = 0; i < 100 && NetCachePool.Instance.GetWorkList().Count < n; i++)
            {
                Thread.Sleep(10);
                Net.Update();
            }
            return NetCachePool.Instance.GetWorkList();
        }

        public void Dispose()
        {
            Net.DisConnection();
            // A dropped instance's finalizer would set the static state to IDLE, and the closed
            // socket's pending receive must end before another test connects.
            System.GC.SuppressFinalize(Net);
            Server.Close();
            listener.Stop();
            Thread.Sleep(200);
        }
    }

    readonly Link link;

    public FrameCodecTests(Link link)
    {
        this.link = link;
        Assert.Equal(ENUM_SOCKET_STATE.CONNECTED, link.Net.GetState());
        Assert.Empty(NetCachePool.Instance.GetWorkList());
    }

    [Fact]
    public void The_header_is_a_Package_with_protoid_as_field_1()
    {
        // The heartbeat, id 1100 with an empty body: length 4, header length 3, Package{protoid=1100}.
        byte[] frame = new SkyNetPacket(ToBytes(new LOGIN_CS_HEART_BEAT_PROTO()), 1100).GetBuffer();
        Assert.Equal(new byte[] { 0x00, 0x04, 0x03, 0x08, 0xCC, 0x08 }, frame);
    }

    [Fact]
    public void A_frame_split_over_two_reads_is_parsed_once_whole()
    {
        byte[] frame = new SkyNetPacket(ToBytes(new LOGIC_SC_SIGN_UPDATE_PROTO { signDays = 3, hasSign = 1 }), 5402).GetBuffer();

        link.Server.Send(frame, 0, 4, SocketFlags.None);
        Assert.Empty(link.Pump(1));

        link.Server.Send(frame, 4, frame.Length - 4, SocketFlags.None);
        var packets = link.Pump(1);
        Assert.Single(packets);
        Assert.Equal((ushort)5402, packets[0].GetMessageID());
        LOGIC_SC_SIGN_UPDATE_PROTO sign = Body<LOGIC_SC_SIGN_UPDATE_PROTO>(packets[0]);
        Assert.Equal(3, sign.signDays);
        Assert.Equal(1, sign.hasSign);
        packets[0].Restore();
    }

    [Fact]
    public void Two_frames_in_one_read_are_both_parsed_in_order()
    {
        byte[] a = new SkyNetPacket(ToBytes(new LOGIN_SC_GET_CLIENT_VERSION_PROTO { version = "1.0" }), 1106).GetBuffer();
        byte[] b = new SkyNetPacket(ToBytes(new LOGIN_SC_GET_GAME_NOTICE_PROTO { notice = "hello" }), 1103).GetBuffer();
        byte[] both = new byte[a.Length + b.Length];
        a.CopyTo(both, 0);
        b.CopyTo(both, a.Length);

        link.Server.Send(both);
        var packets = link.Pump(2);
        Assert.Equal(2, packets.Count);
        Assert.Equal((ushort)1106, packets[0].GetMessageID());
        Assert.Equal("1.0", Body<LOGIN_SC_GET_CLIENT_VERSION_PROTO>(packets[0]).version);
        packets[0].Restore();
        Assert.Equal((ushort)1103, packets[0].GetMessageID());
        Assert.Equal("hello", Body<LOGIN_SC_GET_GAME_NOTICE_PROTO>(packets[0]).notice);
        packets[0].Restore();
    }
}
