// Stand-in for the game server's process: `GameServer [--port N] [--version V] [--notice TEXT] [--fight-seconds N] [--last-phase-seconds N]`, listening on 127.0.0.1;
// each line typed on its stdin goes to everyone signed in as the rolling announcement.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Server server = new Server();
            int port = 20051;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--version": server.Version = args[i + 1]; break;
                    case "--notice": server.Notice = args[i + 1]; break;
                    case "--fight-seconds": server.FightSeconds = int.Parse(args[i + 1]); break;
                    case "--last-phase-seconds": server.PlagueSeconds = int.Parse(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("usage: GameServer [--port N] [--version V] [--notice TEXT] [--fight-seconds N] [--last-phase-seconds N]");
                        return 2;
                }
            }
            server.Start(port);
            Console.WriteLine("[server] listening on 127.0.0.1:" + server.Port + ", version " + server.Version);
            new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    lock (server.Sync)
                    {
                        server.Announce(3, line);
                    }
                }
            }) { IsBackground = true, Name = "GameServer stdin" }.Start();
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
