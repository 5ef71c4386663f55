using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;

/// <summary>
/// Boots the program as the player does (its settings, its scene builders, its frames and commands)
/// against a server stand-in on a free loopback port. Each run loads the game, the engine stand-in and
/// the player into a load context of its own, so every run starts with fresh statics, as a new process would.
/// </summary>
public sealed class GameRun : IDisposable
{
    static readonly string[] Fresh = { "Game", "Stubs", "Player" };

    sealed class Context : AssemblyLoadContext
    {
        public Context() : base(false) { }

        protected override Assembly Load(AssemblyName name) =>
            Array.IndexOf(Fresh, name.Name) >= 0 ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
    }

    public readonly GameServer.Server Server;
    readonly bool ownServer;
    readonly Context context = new Context();
    readonly Type boot, commands;
    public readonly string DataDir = Path.Combine(Path.GetTempPath(), "gamerun-" + Guid.NewGuid().ToString("N"));

    /// <summary>Against the given server stand-in, a new one of its own, or (port) a server already listening there, a GameServer process (Server null).</summary>
    public GameRun(string account, GameServer.Server server = null, string version = null, int port = 0)
    {
        ownServer = server == null && port == 0;
        Server = server ?? (ownServer ? new GameServer.Server() : null);
        if (ownServer) Server.Start(0);
        Assembly player = context.LoadFromAssemblyName(new AssemblyName("Player"));
        boot = player.GetType("Player.Boot");
        commands = player.GetType("Player.Commands");
        object settings = Activator.CreateInstance(player.GetType("Player.Settings"));
        settings.GetType().GetField("Server").SetValue(settings, "127.0.0.1:" + (port != 0 ? port : Server.Port));
        settings.GetType().GetField("Account").SetValue(settings, account);
        settings.GetType().GetField("DataDir").SetValue(settings, DataDir);
        settings.GetType().GetField("Version").SetValue(settings, version);
        boot.GetMethod("Start").Invoke(null, new[] { settings });
    }

    /// <summary>Runs one player command (tree, click, type, key, tap, wait) to its end; returns what it printed.</summary>
    public string Do(string command)
    {
        var output = new StringWriter();
        boot.GetMethod("Do").Invoke(null, new object[] { command, output });
        return output.ToString();
    }

    /// <summary>The active hierarchy under a path, with the values of texts, inputs, toggles and sliders.</summary>
    public string Tree(string path = null) => (string)commands.GetMethod("Tree").Invoke(null, new object[] { path });

    /// <summary>Runs frames until the tree under the path holds the text; false after the given seconds.</summary>
    public bool WaitFor(string path, string text, float seconds = 30)
    {
        for (float waited = 0; waited < seconds; waited += 0.25f)
        {
            if (Tree(path).Contains(text)) return true;
            Do("wait 0.25");
        }
        return Tree(path).Contains(text);
    }

    /// <summary>Runs frames until the condition holds; false after the given seconds.</summary>
    public bool WaitUntil(Func<bool> condition, float seconds = 30)
    {
        for (float waited = 0; waited < seconds; waited += 0.25f)
        {
            if (condition()) return true;
            Do("wait 0.25");
        }
        return condition();
    }

    /// <summary>True once the game has asked to quit.</summary>
    public bool Quit => (bool)context.LoadFromAssemblyName(new AssemblyName("Stubs")).GetType("UnityEngine.Engine").GetField("quitRequested").GetValue(null);

    public void Dispose()
    {
        try { boot.GetMethod("Do").Invoke(null, new object[] { "quit", TextWriter.Null }); } catch (TargetInvocationException) { }
        if (ownServer) Server.Stop();
        try { Directory.Delete(DataDir, true); } catch (IOException) { }
    }
}
