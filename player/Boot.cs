// The player's start and frame loop: settings into the engine stand-in, the Main scene, then frames at about 30 a second with stdin commands between them.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class Boot
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static double nextFrameAt;

        // Sets the settings, writes the server into the game's own server list, registers the scenes and loads Main.
        public static void Start(Settings settings)
        {
            com.quaroto.x.XBridge.Account = settings.Account;
            Application.persistentDataPath = settings.DataDir;
            if (settings.Version != null) Application.version = settings.Version;
            // NetworkManager.GetIPs splits on '#' and takes a value without one as unset.
            PlayerPrefs.SetString("CUSTOM_NET_IP", settings.Server + "#");
            Scenes.Register();
            SceneManager.LoadScene("Main");
        }

        // Frames until the game quits or the input ends; each command runs between frames, in order.
        public static void Run(TextReader input)
        {
            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null) lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();

            Commands.Running running = null;
            while (true)
            {
                while ((running == null || running.Done) && !Engine.quitRequested)
                {
                    running?.End();
                    running = null;
                    if (!lines.TryTake(out string line))
                    {
                        if (lines.IsCompleted) Application.Quit();
                        break;
                    }
                    running = Commands.Execute(line, Console.Out);
                }
                Frame();
                running?.Step();
                if (Engine.quitRequested) break;
            }
        }

        // Runs one command to its end (ticking the frames it takes); for tests.
        public static void Do(string command, TextWriter output = null)
        {
            Commands.Running running = Commands.Execute(command, output ?? Console.Out);
            if (running == null) return;
            while (!running.Done && !Engine.quitRequested)
            {
                Frame();
                running.Step();
            }
            running.End();
        }

        // One frame, then a sleep to keep about 30 frames a second.
        public static void Frame()
        {
            Engine.Tick();
            double step = Engine.frameTime * 1000;
            double now = clock.Elapsed.TotalMilliseconds;
            nextFrameAt = Math.Max(nextFrameAt + step, now);
            if (nextFrameAt > now) Thread.Sleep((int)(nextFrameAt - now));
        }
    }
}
