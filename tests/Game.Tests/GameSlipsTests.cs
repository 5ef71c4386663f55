using System.Collections.Generic;
using System.Linq;
using Xunit;
using static FightJobsTests;
using static StartJobsTests;

/// <summary>The game's own slips that play showed (issue 13): the hall back under the login, a chat line's age, the solo mode a match was started in (a refused team match: TeamJobsTests.Job5), the voice channel of a fight left early.</summary>
public class GameSlipsTests
{
    [Fact]
    public void ServerGone_GameLoginShowsWithoutTheHall()
    {
        using (var run = new GameRun("alice"))
        {
            ToHall(run, "Alice");
            run.Server.Stop();
            Assert.True(run.WaitFor("Canvas", "网络不稳定"), run.Tree());
            run.Do("click " + Tip + "Sure");
            Assert.True(run.WaitFor("Canvas", "GameLogin"), run.Tree());
            run.Do("wait 1");
            Assert.DoesNotContain("HallUI", run.Tree("Canvas"));
        }
    }
}
