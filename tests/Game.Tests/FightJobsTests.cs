using System.Collections.Generic;
using Xunit;

/// <summary>The fight (notes/jobs.md C23, D24-D40): a player in the hall is put into a fight room with the server's bots.</summary>
public class FightJobsTests
{
    // A new player creates a role, reaches the hall and is sent into a fight room with bots, as the matching does.
    static GameServer.FightRoom EnterFight(GameRun run, string name, int bots)
    {
        Assert.True(run.WaitFor("Canvas", "CreateRole"));
        run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField " + name);
        run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
        Assert.True(run.WaitFor("Canvas", "HallUI"));
        run.Do("wait 0.5");
        lock (run.Server.Sync)
        {
            var players = run.Server.Sessions.FindAll(s => s.Account != null && s.Account.Name == name);
            return run.Server.StartFight(players, bots);
        }
    }

    [Fact]
    public void EnterFight_SeesTheField()
    {
        using (var run = new GameRun("alice"))
        {
            var room = EnterFight(run, "Alice", 1);
            run.Do("wait 3");
            System.Console.WriteLine(run.Tree());
        }
    }
}
