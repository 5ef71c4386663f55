/*
 * NetSocketConnect is a TCP client that frames messages with a two-byte big-endian length prefix.
 * Connect resolves the host, starts an asynchronous connect and waits up to a second for
 * ConnectCb, which starts the receive chain on success. ReceiveCallback appends raw bytes to
 * receiveList under receiveObj. Update, polled by the caller, drives timeouts, reconnects and
 * disconnects from NET_STATE, then cuts complete frames out of receiveList. SendMessage queues
 * packets and keeps only one BeginSend in flight, and SendCallback starts the next one.
 */
using UnityEngine;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WelvoVo;
using LitJson;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;

public struct SNetCommon
{
    public static string NULL = "null";   //供java那边解析的字符串
    public static int NUNE_VALUE = -1;    //与null表示的无效值一致
    /// <summary>
    /// The size of an Int16, which is 2: the byte count of each frame's length prefix.
    /// </summary>
    public static int MSG_LEN = Marshal.SizeOf(typeof(Int16));

}

public struct SIPAdressMessage
{
    public string m_IP;
    public int m_Port;
    /// <summary>
    /// Seconds Update allows in CONNECTING; Connect also blocks for this long, in whole seconds.
    /// </summary>
    public static float OUT_TIME = 1f;
    /// <summary>
    /// Seconds spent in IDLE before Update reconnects.
    /// </summary>
    public static float RE_OUT_TIME = 2f;
    public void Init(string _ip)
    {
        // Accepts "host" or "host:port", e.g. "host:8000" gives port 8000. With no colon, or with
        // more than one, the port stays at 20051. A non-numeric port makes int.Parse throw.
        string[] strs = _ip.Split(':');
        m_IP = strs[0];
        m_Port = 20051;
        if (strs.Length == 2)
        {
            m_Port = int.Parse(strs[1]);
        }
    }
}

/// <summary>
/// 数据暂存类
/// </summary>
public class StateObject
{
    public Socket workSocket;
    /// <summary>
    /// Receive objects use this 128-byte buffer; the send constructor swaps in the packet's own
    /// buffer and size.
    /// </summary>
    public int BufferSize = 128;
    public byte[] buffer = new byte[128];
    public MemoryStream Stream = new MemoryStream();

    public StateObject(Socket _workSocket = null, INetPacket sendpack = null)
    {
        workSocket = _workSocket;
        if (sendpack != null)
        {
            buffer = sendpack.GetBuffer();
            BufferSize = sendpack.bufferSize;
        }
    }
}

public class NetSocketConnect : INetConnect
{
    Regex ipRegex;
    /// <summary>
    /// The pattern is not anchored, so IsMatch succeeds whenever a dotted IPv4 address appears
    /// anywhere in the string; a plain host name fails it.
    /// </summary>
    string regexIp = @"((?:(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))\.){3}(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d))))";//IP匹配规则 

    private Socket m_Socket;
    /// <summary>
    /// Static, so every NetSocketConnect instance shares one connection state.
    /// </summary>
    private static ENUM_SOCKET_STATE NET_STATE; //连接状态
    private INetworkMsgHandler m_NetStateListener;
    private SIPAdressMessage m_IPAddrMsg;       //IP和端口
    int packLength;
    private static object receiveObj = new object();
    private static object m_SendObject = new object();                         //发送对象
    bool isFinish;                                                              //数据包长头标识符
    /// <summary>
    /// Holds the frame's 2 prefix bytes, reversed by Update before they are read.
    /// </summary>
    byte[] m_ReceiveHead;                                                      //数据包头和包身的长度信息 
    List<byte> receiveList;
    LinkedList<SkyNetPacket> m_ReceivePackList;                                //收到的TCP包队列
    LinkedList<SkyNetPacket> m_SendPackList;                                   //发送的队列
    uint m_unSendTotalBytes;                                                   //发送字节数
    uint m_unRecvTotalBytes;                                                   //接收字节数
    ManualResetEvent timeout = new ManualResetEvent(false);//信号量类型的变量

    float connectWaitTime;                                                  //重连延迟时间
    bool isFull;                                                            //接收队列是否够长
    NetCachePool _NetCachePool;
    /// <summary>
    /// True once bytes have arrived since the last Connect. Update uses it to decide whether
    /// CONNECT_FAILED or Local_Break leads to DisConnection.
    /// </summary>
    bool isReconnect;
    /// <summary>
    /// Cleared on Local_Break and set again only when data arrives; a CONNECTING timeout uses it to
    /// choose between a tip and Local_Break.
    /// </summary>
    bool isLocalOk = true;
    public NetSocketConnect()
    {
        __Init();
    }

    private void __Init()
    {
        ipRegex = new Regex(regexIp);
        _NetCachePool = new NetCachePool();
        m_ReceiveHead = new byte[SNetCommon.MSG_LEN];
        isFinish = true;
        receiveList = new List<byte>();
        m_ReceivePackList = new LinkedList<SkyNetPacket>();
        m_SendPackList = new LinkedList<SkyNetPacket>();
        connectWaitTime = 0f;

        m_unSendTotalBytes = 0;
        m_unRecvTotalBytes = 0;
        packLength = 0;
    }

    private void SetState(ENUM_SOCKET_STATE _state)
    {
        // A call with the current state returns here, so listeners fire only on a real change.
        if (NET_STATE == _state)
        {
            return;
        }

        NET_STATE = _state;

        switch (_state)
        {
            case ENUM_SOCKET_STATE.IDLE:
                if (m_NetStateListener != null)
                {
                    m_NetStateListener.del_OnConnectStart();
                }
                break;
            case ENUM_SOCKET_STATE.CONNECTING:
                break;
            case ENUM_SOCKET_STATE.CONNECTED:
                if (m_NetStateListener != null)
                {
                    m_NetStateListener.del_OnConnectSuccess();
                }
                break;

            case ENUM_SOCKET_STATE.CONNECT_FAILED:
                if (m_NetStateListener != null)
                {
                    m_NetStateListener.del_OnDisconnect();
                }
                break;
            case ENUM_SOCKET_STATE.Local_Break:
                isLocalOk = false;
                if (m_NetStateListener != null)
                {
                    m_NetStateListener.del_OnDisconnect();
                }
                break;
        }
    }

    /// <summary>
    /// 状态检测
    /// </summary>
    /// <returns></returns>
    public ENUM_SOCKET_STATE GetState()
    {
        return NET_STATE;
    }

    ~NetSocketConnect()
    {
        __Clear();
    }

    /// <summary>
    /// 清理套接字类资源
    /// </summary>
    private void __Clear()
    {
        // Goes through SetState, so del_OnConnectStart fires unless the state was already IDLE.
        SetState(ENUM_SOCKET_STATE.IDLE);
        if (receiveList != null)
        {
            receiveList.Clear();
        }
        isFinish = true;
        // Reconnect depends on __Init to allocate this buffer again before Update parses more
        // frames.
        m_ReceiveHead = null;
        if (m_ReceivePackList != null)
        {
            m_ReceivePackList.Clear();
        }
        if (m_SendPackList != null)
        {
            m_SendPackList.Clear();
        }
        packLength = 0;
        m_unSendTotalBytes = 0;
        m_unRecvTotalBytes = 0;
        connectWaitTime = 0f;
    }

    /// <summary>
    /// 是否可以发送数据
    /// </summary>
    /// <returns></returns>
    public bool IsConnect()
    {
        return (NET_STATE == ENUM_SOCKET_STATE.CONNECTED);
    }

    /// <summary>
    /// 断开连接
    /// </summary>
    public void DisConnection()
    {
        if (this.m_Socket != null)
        {
            try
            {
                this.m_Socket.Shutdown(SocketShutdown.Both);
                this.m_Socket.Close();
            }
            catch (Exception)
            {
                //m_socket可能已经处于断开状态
            }
        }
        this.m_Socket = null;
        // The state is checked before the final SetState, while it still shows why the connection
        // ended.
        if (this.GetState() == ENUM_SOCKET_STATE.Local_Break || this.GetState() == ENUM_SOCKET_STATE.CONNECT_FAILED)
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Net_DISCONNECTED_TIP, new object[] { this.GetState() });
        }
        SetState(ENUM_SOCKET_STATE.IDLE);
    }

    /// <summary>
    /// 建立连接
    /// </summary>
    /// <param name="ip"></param>
    /// <param name="portnumber"></param>
    /// <returns></returns>
    public void Connect(string ip, int portnumber, INetworkMsgHandler listener)
    {
        // Only shows a tip; Connect still goes on with the given string.
        if (string.IsNullOrEmpty(ip) || !ipRegex.IsMatch(ip))
        {
            Tips.instance.Show(new TipsInfo(TipsType.normal, "IP错误！"));
        }

        if (NET_STATE == ENUM_SOCKET_STATE.CONNECTED)
        {
            this.DisConnection();
        }

        if (ip.Length == 0 || ip.Equals(SNetCommon.NULL) || portnumber <= 0)
        {
            Debuger.Note("网络ip或端口错误！IP:" + ip + "port:" + portnumber);
        }

        m_IPAddrMsg.m_IP = ip;
        m_IPAddrMsg.m_Port = portnumber;

        m_NetStateListener = listener;
        IPAddress[] ips = null;
        try
        {
            ips = Dns.GetHostAddresses(ip);
        }
        catch (Exception e)
        {
            Debuger.Note("<color=red>网络连接DNS错误！</color>" + e.ToString());
        }
        if (ips == null || ips.Length == 0)
        {
            Debuger.Note("<color=red>网络连接地址错误！</color>" + ip);
            return;
        }
        // The first resolved address is used, on an IPv4 socket.
        IPEndPoint iep = new IPEndPoint(ips[0], portnumber);
        m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        this.SetState(ENUM_SOCKET_STATE.CONNECTING);
        isReconnect = false;
        // Reset before BeginConnect, so the wait below ends either through this attempt's
        // ConnectCb or at the time limit.
        timeout.Reset();
        m_Socket.BeginConnect(iep, new AsyncCallback(this.ConnectCb), m_Socket);
        // The cast applies to OUT_TIME before the multiply: 1f gives 1000 ms, and 1.5f would also
        // give 1000. On timeout the state is still CONNECTING, so this SetState changes nothing
        // and Update's timer takes over.
        if (!timeout.WaitOne((int)SIPAdressMessage.OUT_TIME * 1000, false))
        {
            SetState(ENUM_SOCKET_STATE.CONNECTING);
        }


    }

    /// <summary>
    /// 连接回调
    /// </summary>
    /// <param name="syncResult"></param>
    private void ConnectCb(IAsyncResult syncResult)
    {
        // If Update has already left CONNECTING, a late callback is ignored and timeout is not
        // set.
        if (NET_STATE == ENUM_SOCKET_STATE.CONNECTING)
        {
            Socket hSocket = (Socket)syncResult.AsyncState;
            m_Socket = hSocket;
            try
            {
                if (hSocket.Connected)
                {
                    SetState(ENUM_SOCKET_STATE.CONNECTED);
                    StateObject stateObject = new StateObject(hSocket);
                    // Starts the receive chain; each ReceiveCallback that gets data issues the
                    // next BeginReceive on the same StateObject.
                    hSocket.BeginReceive(stateObject.buffer, 0,
                                    stateObject.BufferSize, SocketFlags.None,
                                    new AsyncCallback(this.ReceiveCallback), stateObject);
                }
                else
                {
                    Debuger.CLog("11111111111111111111");
                    SetState(ENUM_SOCKET_STATE.Local_Break);
                }
            }
            catch (System.Exception)
            {
                Debuger.CLog("2222222222");
                SetState(ENUM_SOCKET_STATE.Local_Break);
            }
            finally
            {
                timeout.Set();
            }
        }


    }

    /// <summary>
    /// 接收数据回调
    /// </summary>
    /// <param name="ar"></param>
    private void ReceiveCallback(IAsyncResult ar)
    {
        try
        {
            StateObject stateObject = (StateObject)ar.AsyncState;
            Socket socket = stateObject.workSocket;
            m_Socket = socket;
            // Once the state has left CONNECTED, the chain stops here without calling EndReceive.
            if (NET_STATE != ENUM_SOCKET_STATE.CONNECTED)
            {
                return;
            }

            SocketError serror;
            int recv_len = socket.EndReceive(ar, out serror);

            if (recv_len > 0)
            {
                isReconnect = true;
                isLocalOk = true;
                // The same lock guards Update's frame parser, which reads and trims receiveList.
                lock (receiveObj)
                {
                    m_unRecvTotalBytes += (uint)recv_len;
                    byte[] _arrByte = new byte[recv_len];

                    // Copied out because stateObject.buffer is reused by the next BeginReceive.
                    Array.Copy(stateObject.buffer, _arrByte, recv_len);
                    receiveList.AddRange(_arrByte);
                }
                socket.BeginReceive(stateObject.buffer, 0,
                                    stateObject.BufferSize, SocketFlags.None,
                                    new AsyncCallback(this.ReceiveCallback), stateObject);
            }
            else
            {
                // Zero bytes means the peer closed. After data has flowed this is CONNECT_FAILED,
                // unless the state is already Local_Break. Before any data, the state falls back
                // to CONNECTING so that Update's timeout handles it.
                if (isReconnect)
                {
                    if (NET_STATE != ENUM_SOCKET_STATE.Local_Break)
                    {
                        SetState(ENUM_SOCKET_STATE.CONNECT_FAILED);
                        Debuger.Note(string.Format("接到{0}字节长度，服务器断开！", recv_len));
                    }

                }
                else
                {
                    SetState(ENUM_SOCKET_STATE.CONNECTING);
                }
            }
        }
        catch (ObjectDisposedException)
        {
            SetState(ENUM_SOCKET_STATE.CONNECT_FAILED);
        }
        catch (Exception)
        {
            // Any other error counts as a local break with no session, which Update turns into
            // DisConnection.
            isReconnect = false;
            SetState(ENUM_SOCKET_STATE.Local_Break);
        }
    }

    SkyNetPacket netPacket;
    int listLen;
    int totalLen;
    int packLenght;
    Package pack;
    /// <summary>
    /// 收数据
    /// </summary>
    /// <returns></returns>
    private bool StartHandleReceiveData()
    {
        // Update calls this with the reversed prefix in m_ReceiveHead and a whole frame buffered.
        // After the prefix comes one header-length byte, then that many bytes of protobuf Package,
        // then the body. E.g. prefix 00 0A with header length 3 leaves a 6-byte body, and the
        // frame spans 12 bytes.
        try
        {
            netPacket = NetCachePool.Instance.Take_Pack();
            netPacket.bufferSize = BitConverter.ToUInt16(m_ReceiveHead, 0);
            totalLen = netPacket.bufferSize;
            listLen = receiveList.Count;
            receiveList.RemoveRange(0, SNetCommon.MSG_LEN);
            if (netPacket.bufferSize != 0)
            {
                byte len = receiveList[0];
                packLenght = len;
                int bodyLen = totalLen - 1 - len;
                // The body must be non-negative and fit the pooled buffer; otherwise the stated
                // frame is dropped and the connection is marked failed.
                if (bodyLen < 0 || bodyLen > netPacket.GetBuffer().Length)
                {
                    receiveList.RemoveRange(0, totalLen);
                    SetState(ENUM_SOCKET_STATE.CONNECT_FAILED);
                    Debuger.Note("网络数据长度异常 缓存池长度：" + listLen + " 总数据包长度：" + totalLen + " pack长度：" + packLenght);
                    return true;
                }
                receiveList.RemoveAt(0);

                pack = ProtobufHelper.ToProtoBuf<Package>(receiveList.GetRange(0, len).ToArray(), len);
                receiveList.RemoveRange(0, len);

                netPacket.SetMessageID((ushort)pack.protoid);
                // Continuing the example, 10 - 1 - 3 = 6 body bytes go into the packet buffer.
                netPacket.bufferSize = netPacket.bufferSize - 1 - len;

                receiveList.CopyTo(0, netPacket.GetBuffer(), 0, netPacket.bufferSize);
                receiveList.RemoveRange(0, netPacket.bufferSize);
            }
            else
            {

                Debuger.CLog("<color=yellow>没有包身数据！</color>");
            }


        }
        catch (Exception)
        {
            SetState(ENUM_SOCKET_STATE.CONNECT_FAILED);
            // pack is a field, so if parsing failed before pack was reassigned, these IDs come
            // from the previous frame.
            Debuger.Note("网络数据异常 messageID：" + (pack == null ? 0 : pack.protoid) + " sessionID:" + (pack == null ? 0 : pack.session) + "  缓存池长度："
                + listLen + " 总数据包长度：" + totalLen + " pack长度：" + packLenght);
        }


        // Always true, so Update's loop stops only on too few bytes.
        return true;
    }

    /// <summary>
    /// 发送数据
    /// </summary>
    /// <param name="nMessageID"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    public bool SendMessage(ushort nMessageID, byte[] data)
    {
        if (data == null)
        {
            return false;
        }

        if (NET_STATE != ENUM_SOCKET_STATE.CONNECTED)
        {
            return false;
        }

        SkyNetPacket netPacket = new SkyNetPacket(data, nMessageID);

        lock (m_SendObject)
        {
            m_SendPackList.AddLast(netPacket);
            // A count of 1 after adding means no send was in flight, so this call starts one;
            // otherwise SendCallback reaches the packet later.
            if (m_SendPackList.Count == 1)
            {
                __SendFunc();
            }
        }
        return true;
    }

    private void __SendFunc()
    {
        SkyNetPacket sendpacket = null;
        lock (m_SendObject)
        {
            // The packet is read under the lock, but BeginSend runs outside it. It stays first in
            // the queue until SendCallback has sent it, so a SendMessage meanwhile only queues.
            if (m_SendPackList.Count != 0)
            {
                sendpacket = m_SendPackList.First.Value;
            }
        }
        if (sendpacket != null)
        {
            try
            {
                StateObject stateObject = new StateObject(m_Socket, sendpacket);
                // Sends the whole length of the packet's buffer array.
                m_Socket.BeginSend(stateObject.buffer, 0, stateObject.buffer.Length,
                                    SocketFlags.None, new AsyncCallback(this.SendCallback), stateObject);
            }
            catch (Exception)
            {
                SetState(ENUM_SOCKET_STATE.CONNECT_FAILED);
            }

        }
    }

    private void SendCallback(IAsyncResult ar)
    {
        try
        {
            StateObject stateObject = (StateObject)ar.AsyncState;
            Socket _Socket = stateObject.workSocket;
            m_Socket = _Socket;
            int iSendLen = _Socket.EndSend(ar);

            if (iSendLen != stateObject.buffer.Length)
            {
                Debuger.Note("<color=red>NetTCPSocketConnect::__SendThreadFunc send buffer size error:</color>");
                // Writes NET_STATE directly rather than through SetState, so no listener is called
                // for this change.
                NET_STATE = ENUM_SOCKET_STATE.CONNECT_FAILED;
            }
            else
            {
                m_unSendTotalBytes += (uint)iSendLen;
            }

            lock (m_SendObject)
            {
                // The packet leaves the queue only after its send finishes, which keeps
                // SendMessage from starting a parallel send. C# locks are re-entrant, so
                // __SendFunc can take m_SendObject again from here.
                m_SendPackList.RemoveFirst();
                if (m_SendPackList.Count >= 1)
                {
                    __SendFunc();
                }
            }
        }
        catch (Exception e)
        {
            Debuger.Note(e.ToString());
        }
    }

    /// <summary>
    /// 获取所有接收队列数据包
    /// </summary>
    /// <param name="packList"></param>
    public void GetAllReceivePack(List<SkyNetPacket> packList)
    {
        packList.Clear();
        if (0 < m_ReceivePackList.Count)
        {
            foreach (SkyNetPacket pack in m_ReceivePackList)
            {
                packList.Add(pack);
            }
            m_ReceivePackList.Clear();
        }

    }

    /// <summary>
    /// 取出第一个接收队列数据包
    /// </summary>
    /// <returns> 
    /// null:队列空
    /// !=null:第一个元素
    /// </returns>
    public SkyNetPacket GetReceivePack()
    {
        SkyNetPacket _recvack = null;
        // Returns null when the queue is empty.
        if (0 < m_ReceivePackList.Count)
        {
            _recvack = m_ReceivePackList.First.Value;
            m_ReceivePackList.RemoveFirst();
        }
        return _recvack;
    }

    /// <summary>
    /// 重新连接
    /// </summary>
    public void Reconnect()
    {
        // __Clear drops to IDLE, __Init rebuilds the buffers, and then Connect reuses the last
        // address, port and listener.
        __Clear();
        __Init();
        this.Connect(m_IPAddrMsg.m_IP, m_IPAddrMsg.m_Port, m_NetStateListener);
    }

    /// <summary>
    /// 更新函数
    /// </summary>
    /// <returns></returns>
    public ENUM_SOCKET_STATE Update()
    {
        switch (NET_STATE)
        {
            //等待连接状态
            case ENUM_SOCKET_STATE.IDLE:
                // IDLE and CONNECTING share connectWaitTime. After DisConnection, the client waits
                // 2 s (RE_OUT_TIME) and then reconnects.
                connectWaitTime += Time.deltaTime;
                if (connectWaitTime >= SIPAdressMessage.RE_OUT_TIME)
                {
                    connectWaitTime = 0f;
                    Reconnect();
                }
                break;
            //重连状态
            case ENUM_SOCKET_STATE.CONNECTING:
                connectWaitTime += Time.deltaTime;
                // After 1 s in CONNECTING the state goes to IDLE, which starts the reconnect wait.
                // If the local side had broken, it moves on to Local_Break instead.
                if (connectWaitTime >= SIPAdressMessage.OUT_TIME)
                {
                    connectWaitTime = 0f;
                    SetState(ENUM_SOCKET_STATE.IDLE);
                    if (isLocalOk)
                    {
                        Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.Net_TimeOut));
                    }
                    else
                    {
                        SetState(ENUM_SOCKET_STATE.Local_Break);
                    }
                }
                break;
            //成功连接
            case ENUM_SOCKET_STATE.CONNECTED:
                break;
            case ENUM_SOCKET_STATE.CONNECT_FAILED:
                if (isReconnect)
                {
                    DisConnection();
                }
                break;
            case ENUM_SOCKET_STATE.Local_Break:
                // With isReconnect true, the state remains Local_Break and no DisConnection runs.
                if (!isReconnect)
                {
                    DisConnection();
                }
                break;
        }

        lock (receiveObj)
        {
            isFull = true;
            // Needs more than the 2 prefix bytes. isFull turns false at the first incomplete
            // frame, leaving its bytes for a later Update.
            while (receiveList.Count > SNetCommon.MSG_LEN && isFull)
            {
                System.Array.Clear(m_ReceiveHead, 0, m_ReceiveHead.Length);
                receiveList.CopyTo(0, m_ReceiveHead, 0, m_ReceiveHead.Length);
                // Reversing makes BitConverter read the big-endian prefix on little-endian
                // hardware: bytes 00 0A give 10.
                System.Array.Reverse(m_ReceiveHead);
                // The stated length excludes the prefix itself, hence the + 2.
                if (receiveList.Count >= BitConverter.ToUInt16(m_ReceiveHead, 0) + 2)
                {
                    StartHandleReceiveData();
                }
                else
                {
                    isFull = false;
                }
            }
        }
        return NET_STATE;
    }

    /// <summary>
    /// 获取连接类型
    /// </summary>
    /// <returns></returns>
    public ProtocolType GetConnectType()
    {
        return ProtocolType.Tcp;
    }

    public uint GetSendTotalBytes()
    {
        return m_unSendTotalBytes;
    }

    public uint GetRectTotalBytes()
    {
        return m_unRecvTotalBytes;
    }

    public int GetPort()
    {
        return m_IPAddrMsg.m_Port;
    }

    public string GetIP()
    {
        return m_IPAddrMsg.m_IP;
    }
}

/// <summary>
/// IP 和 Port设置
/// </summary>
public class IP_Config
{
    /// <summary>
    /// Each entry is an address followed by a space and a label.
    /// </summary>
    public static string[] IPS = {
                                "203.0.113.1 正式服",
                                "203.0.113.2 外网测试",
                                "192.168.0.24 内网测试",
                                "192.168.0.157 张三",
                                "192.168.0.145 李四",
                                "192.168.0.171 王五",

                                };

}
