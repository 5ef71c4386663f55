/*
 * Follows a player from the game's start to the hall and around it. The tests cover role creation,
 * the update tip for another server version, a server notice, a known account, an empty name,
 * error output, heartbeats, a kick by a second login, a lost server, the settings' change-account
 * and exit buttons, and Escape. Each test drives one GameRun by commands and reads its printed
 * tree, or the server's state under Server.Sync. Sees steps frames one by one for screens that
 * show only briefly. ErrorsOf captures what is written to stderr on the test's thread, using
 * ThreadWriter to split that output per character.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

/// <summary>The start: from the player's start through sign-in and role creation into the hall.</summary>
public class StartJobsTests
{
    /// <summary>
    /// Path to the common tip dialog; its Sure button confirms each prompt below.
    /// </summary>
    internal const string Tip = "Canvas/InfoLayer/PanelTip/TipPanel(Clone)/PanelBg/";
    const string Role = "Canvas/NormalLayer/CreateRole/CreateRole(Clone)/";
    const string Setting = "Canvas/NormalLayer/SettingLayer/SettingLayer(Clone)/";

    [Fact]
    public void NewAccount_CreatesRole_AndEntersHall()
    {
        using (var run = new GameRun("alice"))
        {
            ToHall(run, "Alice");
            Assert.True(run.WaitFor("Canvas", "Text=\"Alice\""), run.Tree("Canvas"));
            lock (run.Server.Sync)
            {
                // The server stores the role name as typed, keeping its capital letter.
                Assert.Equal("Alice", run.Server.Accounts["alice"].Name);
            }
        }
    }

    [Fact]
    public void OtherServerVersion_ShowsUpdateTip_WhoseConfirmQuits()
    {
        // The run is made with server version 0.9, so the game stops at the update tip instead of
        // signing in.
        using (var run = new GameRun("alice", version: "0.9"))
        {
            Assert.True(run.WaitFor("Canvas", "版本已更新"), run.Tree());
            run.Do("click " + Tip + "Sure");
            Assert.True(run.Quit);
        }
    }

    [Fact]
    public void Notice_OpensAnnouncement_WhoseClickSignsIn()
    {
        using (var run = new GameRun("alice"))
        {
            // Set right after the run starts; the announcement must come before role creation, as
            // the next assertions check.
            lock (run.Server.Sync) run.Server.Notice = "Server opens at noon";
            Assert.True(run.WaitFor("Canvas", "Text=\"Server opens at noon\""), run.Tree());
            Assert.DoesNotContain("CreateRole", run.Tree("Canvas"));
            run.Do("click Canvas/InfoLayer/PanelAnnouncement/PanelAnnouncement(Clone)/PanelBg/Close");
            // Closing the announcement resumes the sign-in, which then reaches role creation.
            Assert.True(run.WaitFor("Canvas", "CreateRole"), run.Tree());
            Assert.DoesNotContain("PanelAnnouncement", run.Tree("Canvas"));
        }
    }

    [Fact]
    public void KnownAccount_GoesToHall_WithoutCreateRole()
    {
        using (var first = new GameRun("bob"))
        {
            ToHall(first, "Bob");
            first.Do("quit");
            // The second run on the same server finds the account already holding its role.
            using (var run = new GameRun("bob", first.Server))
            {
                Assert.True(run.WaitFor("Canvas", "HallUI"), run.Tree());
                Assert.True(run.WaitFor("Canvas", "Text=\"Bob\""), run.Tree("Canvas"));
                Assert.DoesNotContain("CreateRole", run.Tree("Canvas"));
            }
        }
    }

    [Fact]
    public void CreateRole_WithEmptyName_ShowsTip_AndSendsNothing()
    {
        using (var run = new GameRun("alice"))
        {
            Assert.True(run.WaitFor("Canvas", "CreateRole"));
            // Clicked without typing a name.
            run.Do("click " + Role + "Button");
            Assert.True(run.WaitFor("Canvas", "名字不能为空"), run.Tree());
            // Half a second more shows that the screen stays and that no role reaches the server.
            run.Do("wait 0.5");
            Assert.Contains("CreateRole", run.Tree("Canvas"));
            lock (run.Server.Sync)
            {
                Assert.False(run.Server.Accounts["alice"].HasRole);
            }
        }
    }

    [Fact]
    public void Hall_DataScreensGetTheirReplies_AndNothingThrows()
    {
        using (var run = new GameRun("bob"))
        {
            // Captures stderr from this thread while the hall loads and three more seconds of
            // frames run. Anything printed there fails the test, and that text becomes the failure
            // message.
            string errors = ErrorsOf(() =>
            {
                ToHall(run, "Bob");
                run.Do("wait 3");
            });
            Assert.True(errors == "", errors);
            // HallUI.Start ran to its last step (GameManager.HallFinish makes the team's waiting object).
            Assert.Contains("teamWaiting", run.Tree());
        }
    }

    [Fact]
    public void Heartbeat_After5sWithoutReply_IsAnswered()
    {
        using (var run = new GameRun("bob"))
        {
            ToHall(run, "Bob");
            // The run waits up to 8 seconds, since the first beat comes only after 5 seconds
            // without a reply.
            Assert.True(run.WaitUntil(() => Beats(run) > 0, 8));
            // Answered, so the count starts again: no second beat a second later.
            run.Do("wait 1.5");
            Assert.Equal(1, Beats(run));
        }
    }

    [Fact]
    public void SameAccountElsewhere_KicksTheFirst_WhichReconnectsToGameLogin()
    {
        using (var run = new GameRun("bob"))
        {
            ToHall(run, "Bob");
            using (var second = new GameRun("bob", run.Server))
            {
                Assert.True(second.WaitFor("Canvas", "HallUI"), second.Tree());
                Assert.True(run.WaitFor("Canvas", "您的账户已在其他设备登陆"), run.Tree());
                int last;
                // Records the highest session id before the confirm; a session above it can only
                // come from the reconnect.
                lock (run.Server.Sync) last = run.Server.Sessions.Max(x => x.Id);
                // Its confirm reconnects and goes back to GameLogin.
                run.Do("click " + Tip + "Sure");
                // Sees is used instead of WaitFor because GameLogin shows only for a few frames
                // before the sign-in moves on.
                Assert.True(Sees(run, "GameLogin"), run.Tree());
                Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return run.Server.Sessions.Exists(x => x.Id > last); }), run.Tree());
            }
        }
    }

    [Fact]
    public void ServerGone_ShowsDisconnectTip_ThenGameLoginWhenBack()
    {
        using (var run = new GameRun("bob"))
        {
            ToHall(run, "Bob");
            // The port is kept so the server can be started again where the game will reconnect.
            int port = run.Server.Port;
            run.Server.Stop();
            Assert.True(run.WaitFor("Canvas", "网络不稳定"), run.Tree());
            run.Do("click " + Tip + "Sure");
            Assert.True(run.WaitFor("Canvas", "GameLogin"), run.Tree());
            run.Server.Start(port);
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return run.Server.Sessions.Count > 0; }), run.Tree());
            // After reconnecting, the game stays on GameLogin rather than going on into the hall.
            Assert.Contains("GameLogin", run.Tree("Canvas"));
        }
    }

    [Fact]
    public void Setting_ChangeAccount_SavesSettings_LogsOut_AndSignsInAgain()
    {
        using (var run = new GameRun("bob"))
        {
            ToHall(run, "Bob");
            run.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/Setting");
            Assert.True(run.WaitFor("Canvas", "SettingLayer"), run.Tree());
            run.Do("click " + Setting + "ChangeAccount");
            // GameLogin shows only briefly; the run then signs in again by itself and returns to
            // the hall.
            Assert.True(Sees(run, "GameLogin"), run.Tree());
            Assert.True(run.WaitFor("Canvas", "HallUI"), run.Tree());
            lock (run.Server.Sync)
            {
                // A non-empty Setting on the account shows the settings were saved before the
                // logout.
                Assert.NotEqual("", run.Server.Accounts["bob"].Setting);
            }
        }
    }

    [Fact]
    public void Setting_ExitGame_SavesSettings_AndQuits()
    {
        using (var run = new GameRun("bob"))
        {
            ToHall(run, "Bob");
            run.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/Setting");
            Assert.True(run.WaitFor("Canvas", "SettingLayer"), run.Tree());
            run.Do("click " + Setting + "ExitGame");
            Assert.True(run.Quit);
            // Polls the server directly for up to 2000 ms, since the game has already quit.
            Assert.True(SpinWait.SpinUntil(() => { lock (run.Server.Sync) return run.Server.Accounts["bob"].Setting != ""; }, 2000));
        }
    }

    [Fact]
    public void Escape_AsksToQuit_AndConfirmQuits()
    {
        using (var run = new GameRun("alice"))
        {
            Assert.True(run.WaitFor("Canvas", "CreateRole"));
            // Escape works already on the role screen, before the player reaches the hall.
            run.Do("key Escape 0.1");
            Assert.True(run.WaitFor("Canvas", "是否退出游戏"), run.Tree());
            run.Do("click " + Tip + "Sure");
            Assert.True(run.Quit);
        }
    }

    /// <summary>Runs frames one at a time until the screen shows the text (for a screen that lasts only a few frames).</summary>
    static bool Sees(GameRun run, string text, float seconds = 10)
    {
        // Each pass adds 1/30 s to the count while running 0.03 s of frames, so the default 10
        // seconds allows about 300 checks. The check runs first, so text that is already shown
        // returns at once.
        for (float waited = 0; waited < seconds; waited += 1f / 30)
        {
            if (run.Tree("Canvas").Contains(text)) return true;
            run.Do("wait 0.03");
        }
        return false;
    }

    static int Beats(GameRun run)
    {
        // Reads the "bob" account only, which is the one the heartbeat test signs in.
        lock (run.Server.Sync) return run.Server.Accounts["bob"].Heartbeats;
    }

    /// <summary>A new account creates its role and enters the hall.</summary>
    static void ToHall(GameRun run, string name)
    {
        Assert.True(run.WaitFor("Canvas", "CreateRole"));
        run.Do("type " + Role + "PanelBg/InputField " + name);
        run.Do("click " + Role + "Button");
        // CoseShow(Clone) is the sign that the hall has been set up.
        Assert.True(run.WaitFor("Canvas", "CoseShow(Clone)"), run.Tree());
    }

    /// <summary>What the engine printed to stderr on this thread (the frames run here) while the action ran.</summary>
    static string ErrorsOf(Action action)
    {
        // Console.Error is process-wide, so the old writer is kept both to restore it and to
        // receive other threads' output.
        TextWriter old = Console.Error;
        var mine = new ThreadWriter(old, Environment.CurrentManagedThreadId);
        Console.SetError(mine);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally, so an action that throws does not leave the capture in place.
            Console.SetError(old);
        }
        return mine.Text.ToString();
    }

    /// <summary>
    /// TextWriter's other Write overloads end in Write(char). Overriding that one method is
    /// therefore enough to split all output by the writing thread.
    /// </summary>
    sealed class ThreadWriter : TextWriter
    {
        /// <summary>
        /// Receives whatever threads other than the captured one write.
        /// </summary>
        readonly TextWriter others;
        readonly int thread;
        /// <summary>
        /// Collects the captured thread's characters, appended under its own lock.
        /// </summary>
        public readonly StringBuilder Text = new StringBuilder();

        public ThreadWriter(TextWriter others, int thread)
        {
            this.others = others;
            this.thread = thread;
        }

        /// <summary>
        /// Encoding must be supplied because TextWriter declares it abstract.
        /// </summary>
        public override Encoding Encoding => Encoding.UTF8;

        public override void Write(char value)
        {
            // Only the captured thread's characters are kept; everything else passes through to
            // the writer that was in place before.
            if (Environment.CurrentManagedThreadId == thread) lock (Text) Text.Append(value);
            else others.Write(value);
        }
    }
}
