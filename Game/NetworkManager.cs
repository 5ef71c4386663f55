/*
 * Owns the socket connection, sends protobuf messages and routes received packets to handlers
 * registered per message id. Awake builds the handler table before connecting and registering the
 * heartbeat reply, since registration writes into that table. Each frame, Update pumps the socket
 * and then dispatches received packets, passing handlers NetCachePool's BODY_CACHE. A one-second
 * heartbeat counts seconds without a reply and starts sending heartbeats once five pass, while
 * NetInfo tracks the socket state that gates SendMsg. Disconnect broadcasts raise a tip panel
 * whose button broadcasts Net_DISCONNECTED.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using WelvoVo;
using System.Text;
using System;

public class NetworkManager : MonoSingleton<NetworkManager>
{
    WelvoVo.LOGIN_CS_HEART_BEAT_PROTO heartPack = new WelvoVo.LOGIN_CS_HEART_BEAT_PROTO();

	//for heart
	private NetSocketConnect net;
    private NetMsgHandler netMsgHandler;
    private NetInfo netInfo;
	private Dictionary< int, List<NetOnRecvMessageDelegate> > m_MessageHandlers;
	private System.Action<SkyNetPacket> m_OnRecvMsgCallBack;
    /// <summary>
    /// 网络状况信号
    /// </summary>
    private int impulseSignal;
    /// <summary>
    /// 是否显示料连接识提示
    /// </summary>
    private bool isShouHearTip;
    /// <summary>
    /// 延迟提示次数
    /// </summary>
    private int delayTips = 3;
    /// <summary>
    /// Reused across OnRecvMessage calls to collect handlers that must be removed after iteration.
    /// </summary>
    private List<NetOnRecvMessageDelegate> deletes = new List<NetOnRecvMessageDelegate>();
    void Awake()
	{
        // Created first because the heartbeat registration below writes into it.
        m_MessageHandlers = new Dictionary<int, List<NetOnRecvMessageDelegate>>();
        net = new NetSocketConnect();
        ConnectNet();//连接网络
        RegisterMsgHandler((int)Net_Event.LOGIN_SC_HEART_BEAT_RETURN, Heart_Result);
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Net_DISCONNECTED_TIP, NetHearTip);
    }

    /// <summary>
    /// 每秒检测网络信号强度，连接上心跳通讯机制，将自动减少信号强度
    /// </summary>
    public void StartHeartbeat()
    {
        isShouHearTip = false;
        // The first tick runs immediately, then once per second.
        InvokeRepeating("Heartbeat", 0, 1);
    }
    /// <summary>
    /// 关闭心跳
    /// </summary>
    public void StopHeartbeat()
    {
        CancelInvoke("Heartbeat");
        impulseSignal = 0;
    }
    /// <summary>
    /// 返回心跳连接信号
    /// </summary>
    /// <param name="nMessageID"></param>
    /// <param name="pBuffer"></param>
    /// <param name="nSize"></param>
    private void Heart_Result(int nMessageID, byte[] pBuffer, int nSize)
    {
        impulseSignal = 0;
    }
    /// <summary>
    ///  心跳频率通讯检测
    /// </summary>
    private void Heartbeat()
    {

        // The counter grows only while NetInfo reports CONNECTED. At 5 or more, a heartbeat is
        // sent on every tick until Heart_Result resets the counter, so five silent ticks trigger
        // the first send.
        if (netInfo.StateCode == ENUM_SOCKET_STATE.CONNECTED)
        {
            impulseSignal ++;
        }
        if (impulseSignal >= 5)
        {
            MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIN_CS_HEART_BEAT, new WelvoVo.LOGIN_CS_HEART_BEAT_PROTO());
        }
    }
    /// <summary>
    /// 接受网络信号断开状态
    /// </summary>
    /// <param name="eventID"></param>
    /// <param name="args"></param>
    public void NetHearTip(BroadCastIDEnum eventID, params object[] args)
    {
        // delayTips starts at 3, so the first local break shows the panel at once. After Reconnect
        // zeroes it, three more Local_Break events are needed before the panel appears again,
        // while any other state shows the disconnect panel every time.
        if (args != null && ((ENUM_SOCKET_STATE)args[0]) == ENUM_SOCKET_STATE.Local_Break)
        {
            delayTips++;
            if (delayTips >= 3 )
            {
                MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.PanelTip, StringDefine.Net_Local_Break, true, new BackFunc(Reconnect));
            }
        }
        else
        {
            isShouHearTip = false;
            MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.PanelTip, StringDefine.Net_Connection_Disconnect, true, new BackFunc(Reconnect));
        }
    }
    /// <summary>
    /// 重新连接
    /// </summary>
    private void Reconnect(object  obj)
    {
        // Resets the local-break counter and leaves the actual reconnect to whatever handles
        // Net_DISCONNECTED.
        delayTips = 0;
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Net_DISCONNECTED);
    }

    //连接网络
    public void ConnectNet(string _ip="")
    {
        SIPAdressMessage serverIpMessage;
        serverIpMessage = new SIPAdressMessage();
        string serverIpMessageTest = _ip;
        // An empty or null address falls back to the first saved or configured entry.
        if (string.IsNullOrEmpty(_ip))
        {
            serverIpMessageTest = ReadFirstIP();
        }
        serverIpMessage.Init(serverIpMessageTest);
        // A fresh NetInfo replaces the old one on every connect, so state restarts at IDLE.
        netInfo = new NetInfo();
        net.Connect(serverIpMessage.m_IP, serverIpMessage.m_Port, netInfo);
    }

    //显示ip
    public string[] GetIPs()
    {
        string ips = PlayerPrefs.GetString("CUSTOM_NET_IP");
        // Entries are separated by '#'. An unset preference splits into one empty entry, so a
        // count of one, including a single saved address, triggers reseeding from IP_Config.IPS
        // and saves the result.
        List<string> ipList = ips.Split('#').ToList();
        if (ipList.Count == 1)
        {
            ipList = IP_Config.IPS.ToList();
            PlayerPrefs.SetString("CUSTOM_NET_IP", string.Join("#", IP_Config.IPS));
        }
        // Empty and null entries are dropped.
        string[] listips = ipList.Where(x => x != string.Empty && x != null).ToArray();
        return listips;
    }

    /// <summary>
    /// 读取客户端IP
    /// </summary>
    private string ReadFirstIP()
    {
        string ip = GetIPs()[0];
        // Only the first space-separated token of the first entry is used.
        return ip.Split(' ')[0];
    }

    /// <summary>
    /// 读取配置文件
    /// </summary>
    [Obsolete]
    private string ReadConfigIP()
    {
        string net_ip = string.Empty;
        string[] stringLines = MonoSingleton<ResourceManager>.instance.ReadTxtFile("NetConfig");
        for (int i = 0; i < stringLines.Length; i++)
        {
            string lineInfo = stringLines[i].Trim();
            // Blank lines, one-character lines and lines starting with // are skipped. For a
            // NET_IP line, the first space-separated token of its value is kept, and a later match
            // overwrites an earlier one.
            if (lineInfo.Length < 2 || lineInfo.Substring(0, 2).Equals("//"))
            {
                continue;
            }
            string[] infos = lineInfo.Split('=');
            infos[1].TrimStart();
            //是是否匹配
            if (infos[0].TrimEnd().Equals("NET_IP"))
            {
                infos[1] = infos[1].Trim();
                string[] ips = infos[1].Split(' ');
                net_ip = ips[0].Trim();
            }
        }
        return net_ip;
    }
    public void RegMsgHandler()
    {
        netMsgHandler = new NetMsgHandler();
    }

    public void ResetState()
    {
        // Requires RegMsgHandler to have been called first, because netMsgHandler is only created
        // there.
        netMsgHandler.Reset();
    }

    void OnDestroy()
    {
        if (net != null)
        {
            net.DisConnection();
        }
    }

    public void Update()
    {
        // The socket is updated before MsgDispatcher collects its received packets.
        net.Update();
        MsgDispatcher();
    }

    public void SendMsg(ushort msgid, object proto)
    {
        // Sending while not CONNECTED shows a connecting tip and drops the message rather than
        // queuing it.
        if(netInfo.StateCode != ENUM_SOCKET_STATE.CONNECTED)
        {
            Tips.instance.Show(new TipsInfo(TipsType.normal,StringDefine.Net_Connecting));           
            return;
        }
        byte[] buff = ProtobufHelper.ToPB(proto);
        bool bSent = net.SendMessage(msgid, buff);
    }

	///<summary>
    ///注册消息回调
    ///</summary>
	public void RegisterMsgHandler(int command, NetOnRecvMessageDelegate del)
	{
		List<NetOnRecvMessageDelegate> callbackList = null;

		// An existing list loses its first entry before del is added, so registering again for one
		// command replaces the earlier handler instead of stacking a second one.
		if ( m_MessageHandlers.ContainsKey(command) )
		{
			m_MessageHandlers.TryGetValue(command,out callbackList);
			if(callbackList.Count > 0)
				callbackList.RemoveAt(0);
		}
		else
		{
			callbackList = new List<NetOnRecvMessageDelegate>();
			m_MessageHandlers.Add(command,callbackList);
		}
		if( !callbackList.Contains(del) )
			callbackList.Add(del);
	}

	//多个id同一个回调
	public void RegisterMsgHandler(int[] commands, NetOnRecvMessageDelegate del)
	{
		// Each id goes through the single-id overload, so the same replacement rule applies per
		// id.
		foreach(int cmd in commands)
		{
			RegisterMsgHandler(cmd, del);
		}
	}

	public void UnRegisterMessageHandler(int command)
    {
		// Drops every handler for the command at once; removing an unknown id does nothing.
		m_MessageHandlers.Remove(command);
    }

	public void UnRegisterMessageHandler(int[] commands)
	{
		foreach(int cmd in commands)
		{
			UnRegisterMessageHandler(cmd);
		}
	}

    /// <summary>
    ///网络解析
    /// </summary>
    List<SkyNetPacket> packList;
    private void MsgDispatcher()
    {
        if (net.IsConnect())
        {
            //先执行上一帧的
            packList = NetCachePool.Instance.GetWorkList();
            for (int m_TryTimes = 0, tryCount = packList.Count; m_TryTimes<tryCount; m_TryTimes++)
            {
                OnRecvMessage(packList[0]);
            }

            //读取下一帧的，以免报错
            net.GetAllReceivePack(packList);
            if (packList.Count == 0)
            {
                return;
            }
            foreach (SkyNetPacket netWorkPack in packList)
            {
                OnRecvMessage(netWorkPack);
            }
            packList.Clear();
        }
    }

	///<summary>
    ///接受消息回调
    ///</summary>
	List<NetOnRecvMessageDelegate> handlerList;
	public void OnRecvMessage(SkyNetPacket packet)
	{
		int nMessageID = packet.GetMessageID();
		// Ids with no registered handlers have their packet restored straight away.
		if (m_MessageHandlers.ContainsKey(nMessageID))
		{
			// The global callback sees only packets that have at least one handler.
			if(null != m_OnRecvMsgCallBack)
				m_OnRecvMsgCallBack(packet);
			m_MessageHandlers.TryGetValue(nMessageID, out handlerList);

			if (null != handlerList)
			{
                deletes.Clear();
				//同一个命令可以挂多个处理函数
				foreach ( NetOnRecvMessageDelegate del in handlerList )
				{
					if (null != del)
					{
						// Delegates with a null Target, which includes any static method, or a
						// Target equal to SNetCommon.NULL are collected for removal instead of
						// being called. Live handlers get BODY_CACHE and the size GetBody reports.
						if (null != del.Target && !del.Target.Equals(SNetCommon.NULL))
						{
                            int msgSize = 0;
                            packet.GetBody(out msgSize);

                            del(nMessageID, NetCachePool.Instance.BODY_CACHE, msgSize);
                        }
						else
                        {
                            deletes.Add(del);
                        }
                        packet.Restore();
                    }
				}
                // Removal waits until after the foreach, since changing a List while enumerating
                // it throws.
                foreach(var item in deletes)
                {
                    handlerList.Remove(item);
                }
            }
		}
		else
        {
			packet.Restore();
        }
    }
    //网络状态
    class NetInfo : INetworkMsgHandler
    {
        /// <summary>
        /// Starts at IDLE; OnConnectStart moves it to CONNECTING, then OnConnectSuccess gives
        /// CONNECTED or OnDisConnect gives CONNECT_FAILED.
        /// </summary>
        public NetInfo()
        {
            StateCode = ENUM_SOCKET_STATE.IDLE;
            IsConnect = true;
        }

        public override void OnConnectStart()
        {
            base.OnConnectStart();
            StateCode = ENUM_SOCKET_STATE.CONNECTING;
        }
        public override void OnDisConnect()
        {
            base.OnDisConnect();
            StateCode = ENUM_SOCKET_STATE.CONNECT_FAILED;
            IsConnect = false;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
        }

        public override void OnConnectSuccess()
        {
            base.OnConnectSuccess();

            IsConnect = true;

            StateCode = ENUM_SOCKET_STATE.CONNECTED;   
        }

        public bool IsConnect { get; set; }
        public ENUM_SOCKET_STATE StateCode { get; set; }
    }
}
