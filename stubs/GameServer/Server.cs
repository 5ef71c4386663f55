// Stand-in for the game server: a loopback TCP listener, one session per client connection, plain in-memory state.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    /// <summary>One client connection.</summary>
    public class Session
    {
        public int Id;
        public Socket Socket;
        /// <summary>The signed-in account, null before 1005 and after logout or a kick.</summary>
        public Account Account;
        /// <summary>The hero's entity id in the hall.</summary>
        public uint EntityId;
        public bool Closed;
    }

    public partial class Server
    {
        public string Version = "1.0";
        public string Notice = "";
        public int ServerId = 1;
        public string ServerName = "Local";

        /// <summary>Every state read or change holds this lock; the handlers run under it.</summary>
        public readonly object Sync = new object();
        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public readonly List<Session> Sessions = new List<Session>();

        public int Port { get; private set; }

        TcpListener listener;
        long nextDbid = 10001;
        uint nextEntity = 1;
        int nextSession = 1;

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "GameServer accept" }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (Sync)
            {
                foreach (Session s in Sessions.ToArray())
                {
                    Close(s);
                }
            }
        }

        public Account FindByDbid(long dbid)
        {
            foreach (Account a in Accounts.Values)
            {
                if (a.Dbid == dbid)
                {
                    return a;
                }
            }
            return null;
        }

        /// <summary>The open session signed in to the account, if any.</summary>
        public Session SessionOf(Account a)
        {
            return Sessions.Find(s => s.Account == a && !s.Closed);
        }

        void AcceptLoop()
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                socket.NoDelay = true;
                Session s = new Session { Socket = socket };
                lock (Sync)
                {
                    s.Id = nextSession++;
                    Sessions.Add(s);
                }
                Log("#" + s.Id + " connected");
                new Thread(() => ReadLoop(s)) { IsBackground = true, Name = "GameServer session " + s.Id }.Start();
            }
        }

        void ReadLoop(Session s)
        {
            FrameReader reader = new FrameReader();
            byte[] buf = new byte[4096];
            while (true)
            {
                int n;
                try
                {
                    n = s.Socket.Receive(buf);
                }
                catch (Exception)
                {
                    n = 0;
                }
                if (n <= 0)
                {
                    break;
                }
                reader.Add(buf, n);
                ushort id;
                byte[] body;
                while (reader.TryRead(out id, out body))
                {
                    lock (Sync)
                    {
                        if (s.Closed)
                        {
                            return;
                        }
                        try
                        {
                            Handle(s, id, body);
                        }
                        catch (Exception e)
                        {
                            Log("#" + s.Id + " <- " + id + " failed: " + e.Message);
                        }
                    }
                }
            }
            lock (Sync)
            {
                if (!s.Closed)
                {
                    Log("#" + s.Id + " disconnected");
                    Close(s);
                }
            }
        }

        void Close(Session s)
        {
            s.Closed = true;
            HallLeave(s);
            if (s.Account != null) // he leaves the match found, the queue and the team as if he had refused or quit them
            {
                RefuseMatch(s.Account);
                StopMatching(s.Account);
                LeaveTeam(s.Account);
            }
            s.Account = null;
            Sessions.Remove(s);
            try
            {
                s.Socket.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Frames and sends one message; call under Sync.</summary>
        public void Send(Session s, ushort id, object msg)
        {
            if (s.Closed)
            {
                return;
            }
            Log("#" + s.Id + " -> " + id + " " + msg.GetType().Name);
            try
            {
                s.Socket.Send(Frame.Encode(id, Proto.ToBytes(msg)));
            }
            catch (Exception)
            {
                Close(s);
            }
        }

        Account NewAccount(string openId)
        {
            Account a = new Account
            {
                OpenId = openId,
                Dbid = nextDbid++,
                CreateTick = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
            };
            Accounts[openId] = a;
            return a;
        }

        static readonly object logLock = new object();

        static void Log(string line)
        {
            lock (logLock)
            {
                Console.WriteLine("[server] " + line);
            }
        }
    }
}
