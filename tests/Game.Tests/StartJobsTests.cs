using System;
using System.IO;
using System.Text;
using Xunit;

/// <summary>The start (notes/jobs.md A): from the player's start through sign-in and role creation into the hall.</summary>
public class StartJobsTests
{
    const string Tip = "Canvas/InfoLayer/PanelTip/TipPanel(Clone)/PanelBg/";
    const string Role = "Canvas/NormalLayer/CreateRole/CreateRole(Clone)/";

    [Fact]
    public void NewAccount_CreatesRole_AndEntersHall()
    {
        using (var run = new GameRun("alice"))
        {
            Assert.True(run.WaitFor("Canvas", "CreateRole"));
            run.Do("type " + Role + "PanelBg/InputField Alice");
            run.Do("click " + Role + "Button");
            Assert.True(run.WaitFor("Canvas", "HallUI"));
            Assert.True(run.WaitFor("Canvas", "Text=\"Alice\""), run.Tree("Canvas"));
            lock (run.Server.Sync)
            {
                Assert.Equal("Alice", run.Server.Accounts["alice"].Name);
            }
        }
    }

    [Fact]
    public void OtherServerVersion_ShowsUpdateTip_WhoseConfirmQuits()
    {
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
            lock (run.Server.Sync) run.Server.Notice = "Server opens at noon";
            Assert.True(run.WaitFor("Canvas", "Text=\"Server opens at noon\""), run.Tree());
            Assert.DoesNotContain("CreateRole", run.Tree("Canvas"));
            run.Do("click Canvas/InfoLayer/PanelAnnouncement/PanelAnnouncement(Clone)/PanelBg/Close");
            Assert.True(run.WaitFor("Canvas", "CreateRole"), run.Tree());
            Assert.DoesNotContain("PanelAnnouncement", run.Tree("Canvas"));
        }
    }

    [Fact]
    public void KnownAccount_GoesToHall_WithoutCreateRole()
    {
        using (var run = new GameRun("bob"))
        {
            GiveRole(run, "bob", "Bob");
            Assert.True(run.WaitFor("Canvas", "HallUI"), run.Tree());
            Assert.True(run.WaitFor("Canvas", "Text=\"Bob\""), run.Tree("Canvas"));
        }
    }

    [Fact]
    public void CreateRole_WithEmptyName_ShowsTip_AndSendsNothing()
    {
        using (var run = new GameRun("alice"))
        {
            Assert.True(run.WaitFor("Canvas", "CreateRole"));
            run.Do("click " + Role + "Button");
            Assert.True(run.WaitFor("Canvas", "名字不能为空"), run.Tree());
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
            GiveRole(run, "bob", "Bob");
            string errors = ErrorsOf(() =>
            {
                Assert.True(run.WaitFor("Canvas", "HallUI"), run.Tree());
                run.Do("wait 3");
            });
            Assert.True(errors == "", errors);
            File.WriteAllText("/tmp/hall.txt", run.Tree());
        }
    }

    /// <summary>Gives the account a role before it signs in, so it goes to the hall directly.</summary>
    static void GiveRole(GameRun run, string openId, string name)
    {
        lock (run.Server.Sync)
        {
            run.Server.Accounts[openId] = new GameServer.Account { OpenId = openId, Dbid = 90000 + run.Server.Accounts.Count, Name = name, Model = 31, Level = 1, Money = 1000 };
        }
    }

    /// <summary>What the engine printed to stderr on this thread (the frames run here) while the action ran.</summary>
    static string ErrorsOf(Action action)
    {
        TextWriter old = Console.Error;
        var mine = new ThreadWriter(old, Environment.CurrentManagedThreadId);
        Console.SetError(mine);
        try
        {
            action();
        }
        finally
        {
            Console.SetError(old);
        }
        return mine.Text.ToString();
    }

    sealed class ThreadWriter : TextWriter
    {
        readonly TextWriter others;
        readonly int thread;
        public readonly StringBuilder Text = new StringBuilder();

        public ThreadWriter(TextWriter others, int thread)
        {
            this.others = others;
            this.thread = thread;
        }

        public override Encoding Encoding => Encoding.UTF8;

        public override void Write(char value)
        {
            if (Environment.CurrentManagedThreadId == thread) lock (Text) Text.Append(value);
            else others.Write(value);
        }
    }
}
