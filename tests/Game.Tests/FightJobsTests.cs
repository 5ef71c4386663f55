using System.Collections.Generic;
using Xunit;

/// <summary>The fight (notes/jobs.md C23, D24-D40): a player from the hall is put into a fight room with the server's bots.</summary>
public class FightJobsTests
{
    const string Hud = "ControlCanvas";

    // A new player creates a role, reaches the hall and is sent into a fight room with bots, as the matching does.
    static GameServer.FightRoom EnterFight(GameRun run, string name, int bots)
    {
        Assert.True(run.WaitFor("Canvas", "CreateRole"));
        run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField " + name);
        run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
        Assert.True(run.WaitFor("Canvas", "HallUI"));
        GameServer.FightRoom room;
        lock (run.Server.Sync)
        {
            room = run.Server.StartFight(run.Server.Sessions.FindAll(s => s.Account != null && s.Account.Name == name), bots);
        }
        Assert.True(run.WaitFor(null, "Name Text=\"Bot1\""), run.Tree());
        return room;
    }

    static GameServer.Fighter Fighter(GameRun run, GameServer.FightRoom room, string name)
    {
        lock (run.Server.Sync)
        {
            return room.Fighters.Find(f => f.Name == name);
        }
    }

    [Fact]
    public void Diag()
    {
        using (var run = new GameRun("alice"))
        {
            var room = EnterFight(run, "Alice", 1);
            run.Do("click ControlCanvas/ActiveSkillIcons/SkillButton0");
            run.Do("wait 2");
            System.Console.WriteLine(run.Tree(Hud));
            lock (run.Server.Sync) System.Console.WriteLine("BOTHP " + room.Fighters[1].Hp);
        }
    }
}
