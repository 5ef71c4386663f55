/*
 * Checks the server's hall, team and daily-task answers with one or two players on a shared
 * server. The tests cover a hero's walked position as a late player sees it, hall coordinates that
 * move with keys, the in-game mark on a fighting player, a quit during a found match, and a new
 * player's daily reward. Players come in through HallJobsTests.Enter. Quit and HeroAt reach into a
 * run's own copy of the game by reflection: they take the run's private AssemblyLoadContext and
 * read a singleton's static instance property, since those types exist only inside that context.
 */
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

/// <summary>The server stand-in's hall, team and task answers as the game reads them, with two or three players.</summary>
public class ServerHallTeamTests
{
    const string Hall = "Canvas/SceneLayer/HallUI(Clone)/Buttons/";
    const string Menu = "Canvas/InfoLayer/FriendMeun/FriendMenu(Clone)";
    const string Panel = "Canvas/NormalLayer/TeamPanel/TeamPanel(Clone)/";
    const string Ready = Panel + "ReadyPage/";
    const string Tips = "Canvas/InfoLayer/TeamTips/TeamTips(Clone)/";
    const string Matching = "Canvas/InfoLayer/PanelMatching/PanelMatching(Clone)/MaskingOut/Bg/";

    // The player quits; Unity then destroys every object, and the game's NetworkManager closes its connection (OnDestroy).
    static void Quit(GameRun run)
    {
        run.Do("quit");
        var context = (AssemblyLoadContext)typeof(GameRun).GetField("context", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(run);
        System.Type type = context.Assemblies.First(a => a.GetName().Name == "Game").GetType("NetworkManager");
        // FlattenHierarchy lets the lookup find instance even when a base class declares it.
        object manager = type.GetProperty("instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
        // Calling OnDestroy by hand closes the manager's connection the way the engine's teardown
        // would.
        type.GetMethod("OnDestroy", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, null);
    }

    // Where a hero stands on a player's screen (x, z), by entity id: the game's EntityManager in that run.
    static float[] HeroAt(GameRun run, uint entityId)
    {
        var context = (AssemblyLoadContext)typeof(GameRun).GetField("context", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(run);
        System.Type type = context.Assemblies.First(a => a.GetName().Name == "Game").GetType("EntityManager");
        object manager = type.GetProperty("instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
        // dynamic reads m_root.position from the run's own types, which the test cannot name at
        // compile time.
        dynamic pos = ((dynamic)type.GetMethod("GetEntity").Invoke(manager, new object[] { entityId })).m_root.position;
        return new float[] { pos.x, pos.z };
    }

    [Fact]
    public void LateEntrant_SeesAndTapsAHeroThatWalked()
    {
        using (var alice = HallJobsTests.Enter("alice", "Alice"))
        {
            // Holding D for a second moves the hero before the second player joins, so Bob must be
            // sent the new position, not the spawn point.
            alice.Do("key D 1");
            alice.Do("wait 0.5");
            uint hero;
            // The entity id comes from the server's session for Alice's account; both clients know
            // the hero by this id.
            lock (alice.Server.Sync) hero = alice.Server.SessionOf(alice.Server.Accounts["alice"]).EntityId;
            float[] at = HeroAt(alice, hero);
            using (var bob = HallJobsTests.Enter("bob", "Bob", alice.Server))
            {
                Assert.True(bob.WaitFor(null, "Name Text=\"Alice\""));
                float[] seen = HeroAt(bob, hero);
                // A tolerance of 0.3 on x and on z allows for small drift between the two clients'
                // views.
                Assert.InRange(seen[0], at[0] - 0.3f, at[0] + 0.3f);
                Assert.InRange(seen[1], at[1] - 0.3f, at[1] + 0.3f);
                bob.Do("wait 0.1");
                bob.Do("tap CiLang1_Low(Clone)");
                // Tapping the hero model opens the friend menu, which holds the personal-info
                // entry.
                Assert.True(bob.WaitFor(Menu, "个人信息"), bob.Tree("Canvas/InfoLayer"));
            }
        }
    }

    [Fact]
    public void NewHero_WalksLeftAndDown()
    {
        using (var run = HallJobsTests.Enter("alice", "Alice"))
        {
            int x, y;
            // The start cell is read from the server under its lock before the hero walks.
            lock (run.Server.Sync) { x = run.Server.Accounts["alice"].HallX; y = run.Server.Accounts["alice"].HallY; }
            // After A and then S for half a second each, the server's HallX and HallY must both be
            // lower.
            run.Do("key A 0.5");
            run.Do("key S 0.5");
            // The wait lets the last moves reach the server before it is read.
            run.Do("wait 0.3");
            lock (run.Server.Sync)
            {
                Assert.True(run.Server.Accounts["alice"].HallX < x);
                Assert.True(run.Server.Accounts["alice"].HallY < y);
            }
        }
    }

    [Fact]
    public void FightingPlayer_ShowsInGameInTheOthersHall_UntilTheFightEnds()
    {
        using (var alice = HallJobsTests.Enter("alice", "Alice"))
        using (var bob = HallJobsTests.Enter("bob", "Bob", alice.Server))
        {
            lock (alice.Server.Sync)
            {
                // A short match wait and a five-second fight let the whole cycle finish inside the
                // test.
                alice.Server.MatchWait = 0.5;
                alice.Server.FightSeconds = 5;
            }
            Assert.True(alice.WaitFor(null, "Name Text=\"Bob\""));
            bob.Do("click " + Hall + "Matching");
            Assert.True(bob.WaitFor(Ready, "AloneMode"));
            bob.Do("click " + Ready + "MatchingBtn");
            Assert.True(bob.WaitFor("ControlCanvas", "TimeLeftText"));
            // While Bob fights, Alice's hall marks him InGame.
            Assert.True(alice.WaitFor(null, "InGame"));
            Assert.True(bob.WaitFor("Canvas", "GameOverPage"), bob.Tree("Canvas"));
            // The mark must disappear once the fight has ended.
            Assert.True(alice.WaitUntil(() => !alice.Tree().Contains("InGame")));
        }
    }

    [Fact]
    public void Quitter_LeavesTheMatchFoundAndTheTeam()
    {
        using (var alice = HallJobsTests.Enter("alice", "Alice"))
        using (var bob = HallJobsTests.Enter("bob", "Bob", alice.Server))
        {
            // MatchWait 0 makes the match form as soon as matching starts.
            lock (alice.Server.Sync) alice.Server.MatchWait = 0;
            alice.Do("click " + Hall + "Matching");
            Assert.True(alice.WaitFor("Canvas", "ModeBtn_2"));
            alice.Do("click " + Panel + "ModeBtn_2");
            Assert.True(alice.WaitFor(Ready, "RoomFlag"));
            alice.Do("click " + Ready + "Member_0/InvitationBtn");
            alice.Do("click " + Panel + "InvitationPage/TypeBtn_0");
            alice.Do("click " + Panel + "InvitationPage/TypeBtn_2");
            Assert.True(alice.WaitFor(Panel + "InvitationPage", "Text=\"Bob\""));
            // Bob is the only other player, so he is row 0 of the nearby list.
            alice.Do("click " + Panel + "InvitationPage/Scroll View/List/InvivationFriendItem_0/InvivationBtn");
            Assert.True(bob.WaitFor("Canvas/InfoLayer", "ConfrimBtn"));
            bob.Do("click " + Tips + "ConfrimBtn");
            Assert.True(alice.WaitFor(Ready + "Member_0", "Text=\"Bob\""));

            alice.Do("click " + Ready + "MatchingBtn");
            Assert.True(alice.WaitFor(Matching, "AgreeBtn"));
            alice.Do("click " + Matching + "AgreeBtn");
            Assert.True(bob.WaitFor(Matching, "AgreeBtn"));
            // Bob quits while the match is still waiting for his answer.
            Quit(bob);

            // The match panel closes on Alice's side, her seat Member_0 is empty again with its
            // invite button, and Bob is gone from her team.
            Assert.True(alice.WaitUntil(() => !alice.Tree("Canvas/InfoLayer").Contains("PanelMatching")));
            Assert.True(alice.WaitFor(Ready + "Member_0", "InvitationBtn"), alice.Tree(Ready));
            Assert.DoesNotContain("Bob", alice.Tree(Ready));
        }
    }

    [Fact]
    public void DailyTasks_NewPlayer_SeesTheExtraReward()
    {
        using (var run = HallJobsTests.Enter("alice", "Alice"))
        {
            run.Do("click " + Hall + "Every");
            // A new player's daily panel shows 100 as the extra award.
            Assert.True(run.WaitFor("Canvas/NormalLayer/EveryPanel/EveryPanel(Clone)/extraAward", "Text=\"100\""), run.Tree("Canvas/NormalLayer"));
        }
    }
}
