using System.Collections.Generic;
using System.Linq;
using Xunit;
using static FightJobsTests;
using static SocialJobsTests;
using static StartJobsTests;
using static TeamJobsTests;

/// <summary>The game's own slips that play showed: the hall back under the login, a chat line's age, the solo mode a match was started in (a refused team match: TeamJobsTests.MatchFound_OneAgrees_OtherRefuses_TheTeamRematches), the voice channel of a fight left early, an announcement after a scene change.</summary>
public class GameSlipsTests
{
    [Fact]
    public void ServerGone_GameLoginShowsWithoutTheHall()
    {
        // A run made without a server starts one of its own, so stopping that server cuts off only
        // this player.
        using (var run = new GameRun("alice"))
        {
            ToHall(run, "Alice");
            run.Server.Stop();
            // With the connection gone, the game must first show its network tip before anything
            // else happens.
            Assert.True(run.WaitFor("Canvas", "网络不稳定"), run.Tree());
            run.Do("click " + Tip + "Sure");
            Assert.True(run.WaitFor("Canvas", "GameLogin"), run.Tree());
            // A further second of frames gives a late hall time to come back under the login, so
            // the check below cannot pass just because it ran too early.
            run.Do("wait 1");
            Assert.DoesNotContain("HallUI", run.Tree("Canvas"));
        }
    }

    [Fact]
    public void ChatTab_AFreshLineReadsOneMinute()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            ToHall(alice, "Alice");
            ToHall(bob, "Bob");
            // Alice finds Bob and applies; he agrees.
            OpenFriends(alice);
            alice.Do("click " + Friends + "LeftList/TypeBtn_1");
            Assert.True(alice.WaitFor(Friends + "ScrollBg", "Text=\"Bob\""), alice.Tree(Friends));
            alice.Do("type " + Friends + "FriendAdd/InputField Bob");
            alice.Do("click " + Friends + "FriendAdd/Find_2");
            // The server runs on other threads, so its state is read under its Sync lock; Alice's
            // application is expected in Bob's Applies.
            Assert.True(alice.WaitUntil(() => { lock (alice.Server.Sync) return alice.Server.Accounts["bob"].Applies.Count == 1; }));
            OpenFriends(bob);
            bob.Do("click " + Friends + "LeftList/TypeBtn_2");
            Assert.True(bob.WaitFor(Row, "Text=\"Alice\""), bob.Tree(Friends));
            bob.Do("click " + Row + "OperateBtn_2");
            alice.Do("click " + Friends + "LeftList/TypeBtn_0");
            Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
            alice.Do("click " + Row + "OperateBtn_2");
            alice.Do("click " + Friends + "More/chat");
            alice.Do("type " + Friends + "CosePanel/OperatorFloor/InputField hello bob");
            alice.Do("click " + Friends + "CosePanel/OperatorFloor/Send");
            // The red dot on Bob's tab shows that Alice's line has reached him before he opens the
            // tab.
            Assert.True(bob.WaitFor(Friends + "LeftList/TypeBtn_4", "RedPoint"), bob.Tree(Friends + "LeftList"));   // the line has come
            bob.Do("click " + Friends + "LeftList/TypeBtn_4");
            Assert.True(bob.WaitFor(Row, "Text=\"Alice\""), bob.Tree(Friends));
            // The line is only moments old, yet its tag must read one minute rather than zero.
            Assert.Contains("Text=\"<color=#FF6C93>1分前</color>\"", bob.Tree(Row + "Sign"));
        }
    }

    [Fact]
    public void SoloMatch_BadgeCounts_AndReopensTheSoloPage()
    {
        using (var run = new GameRun("alice"))
        {
            ToHall(run, "Alice");
            // A MatchWait of 60 keeps the match from being found, so the badge's timer can be read
            // and the match left unfinished.
            lock (run.Server.Sync) run.Server.MatchWait = 60;
            run.Do("click " + Hall + "Matching");
            Assert.True(run.WaitFor(Ready, "AloneMode"));
            run.Do("click " + Ready + "MatchingBtn");
            // A wait time of 00:02 shows that the badge is counting up from the start of matching.
            Assert.True(run.WaitFor(TeamJobsTests.Flag, "WaitTime Text=\"00:02\""), run.Tree(TeamJobsTests.Flag));
            run.Do("click " + TeamJobsTests.Flag + "selfBg");
            // Clicking the badge must reopen the solo page that the match was started from.
            Assert.True(run.WaitFor(Ready, "AloneMode"), run.Tree(Panel));
            run.Do("wait 0.5");
            // After half a second more, the server must hold no team for Alice.
            lock (run.Server.Sync) Assert.Null(run.Server.TeamOf(run.Server.Accounts["alice"]));
        }
    }

    [Fact]
    public void FightLeftEarly_TheNextFightJoinsItsVoiceChannel_AndEnds()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            var server = alice.Server;
            // A skill damage of 1000 lets Alice's single skill kill Bob, which brings him to the
            // dead page and its ReturnHall button.
            server.SkillDamage = 1000;
            server.FightSeconds = server.PlagueSeconds + 1;                  // the last phase, where the dead may go home, comes at once
            ToHall(alice, "Alice");
            ToHall(bob, "Bob");
            var log = new List<string>();
            // Bob's log lines are gathered here so that the second fight's voice join can be found
            // among them.
            ServerFightRoomTests.OnLog(bob, log.Add);
            StartFight(new[] { alice, bob }, new[] { "Alice", "Bob" }, 1);
            Assert.True(bob.WaitFor("ControlCanvas/TopLeftBg/map/Boss", "BossInMap(Clone)"));
            alice.Do("click ControlCanvas/ActiveSkillIcons/SkillButton0");
            Assert.True(bob.WaitFor("Canvas", "ReturnHall"), bob.Tree("Canvas"));
            bob.Do("click Canvas/NormalLayer/PlayerDeadPage/DeadPage(Clone)/BtnGroup/ReturnHall");
            Assert.True(bob.WaitFor("Canvas", "HallUI"));
            // Bob starts the second fight alone; its room Id is the value the voice join has to
            // carry.
            var second = StartFight(new[] { bob }, new[] { "Bob" }, 1);
            Assert.True(bob.WaitUntil(() => log.Any(l => l.Contains("=========2,0," + second.Id + ","))));   // YOUME_EVENT_JOIN_OK
            // Its last phase reaches the HUD, no more the first fight's destroyed one, and the fight ends.
            Assert.True(bob.WaitFor("ControlCanvas/TopLeftBg/map/Boss", "BossInMap(Clone)"));
            // Setting LeftTime to 1 on the server's room ends the fight within a second.
            lock (server.Sync) second.LeftTime = 1;
            Assert.True(bob.WaitFor("Canvas", "GameOverPage(Clone)"), bob.Tree("Canvas"));
        }
    }

    [Fact]
    public void Announcement_RollsAgainInTheHallAFightLeadsBackTo()
    {
        // Enter creates the role on the create screen, so the run reaches a hall before any fight.
        using (var run = HallJobsTests.Enter("roller", "Roller"))
        {
            lock (run.Server.Sync) run.Server.Announce(3, "今晚八点维护");                 // a line on the server's stdin
            Assert.True(run.WaitFor("Canvas/TipLayer", "今晚八点维护"), run.Tree("Canvas/TipLayer"));
            // A fight and the trip back to the hall happen here, a scene change that the second
            // announcement must survive.
            Play.Fight(run);
            lock (run.Server.Sync) run.Server.Announce(3, "明早八点开服");
            Assert.True(run.WaitFor("Canvas/TipLayer", "明早八点开服"), run.Tree("Canvas/TipLayer"));
        }
    }
}
