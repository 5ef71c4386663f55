/*
 * Checks the GameServer's fight rooms as the game sees them: rejoining a running fight after
 * closing, allies shown on the mini-map, the voice-channel join that follows the room info, and
 * who appears on the game-over rank list. StartFight forces every signed-in session into a room
 * with bots and waits until each run shows the first bot; Fighter looks a fighter up by name.
 * Server state is read and changed under Server.Sync, and these locks may nest because C# locks
 * are re-entrant. OnLog reaches into a run's own assembly load context by reflection to hear the
 * game's log.
 */
using System.Collections.Generic;
using System.Linq;
using Expr = System.Linq.Expressions.Expression;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using Xunit;

/// <summary>The server stand-in's fight rooms as the game reads them: coming back, team camps, the voice join, the rank list.</summary>
public class ServerFightRoomTests
{
    const string Hud = "ControlCanvas";
    const string Tip = "Canvas/InfoLayer/PanelTip/TipPanel(Clone)/PanelBg/";
    const string Ready = "Canvas/NormalLayer/TeamPanel/TeamPanel(Clone)/ReadyPage/";
    const string Matching = "Canvas/InfoLayer/PanelMatching/PanelMatching(Clone)/MaskingOut/Bg/";

    // The players in the hall are sent into a fight room with bots, as the matching does, and see the first bot.
    static GameServer.FightRoom StartFight(GameRun[] runs, int bots)
    {
        var server = runs[0].Server;
        GameServer.FightRoom room;
        // Only sessions that have an account, meaning signed-in ones, go into the room. Every such
        // session on the server goes in, not only those that belong to the given runs.
        lock (server.Sync) room = server.StartFight(server.Sessions.FindAll(s => s.Account != null), bots);
        foreach (var run in runs)
            Assert.True(run.WaitFor(null, "Name Text=\"Bot1\""), run.Tree());
        return room;
    }

    static GameServer.Fighter Fighter(GameServer.Server server, GameServer.FightRoom room, string name)
    {
        // List.Find returns null when no fighter has that name.
        lock (server.Sync) return room.Fighters.Find(f => f.Name == name);
    }

    [Fact]
    public void ClosedInAFight_StartedAgain_IsBackAmongTheSameHeroes()
    {
        // The server is made here rather than by GameRun, so it outlives the first run's disposal
        // and both runs share it. The finally block stops it.
        var server = new GameServer.Server();
        server.Start(0);
        try
        {
            GameServer.FightRoom room;
            using (var run = new GameRun("alice", server))
            {
                FightJobsTests.ToHall(run, "Alice");
                // Disposing the run at the end of this block closes the game while its room keeps
                // running on the server.
                room = StartFight(new[] { run }, 1);
            }
            Thread.Sleep(1500);                                         // the clock goes on without her
            using (var run = new GameRun("alice", server))
            {
                // A second start of the same account gets this prompt, and its Sure button takes
                // the player back into the room.
                Assert.True(run.WaitFor("Canvas", "系统检测你已在游戏中"), run.Tree());
                run.Do("click " + Tip + "Sure");
                Assert.True(run.WaitFor(null, "Name Text=\"Bot1\""), run.Tree());
                Assert.Contains("Name Text=\"Alice\"", run.Tree());
                Assert.True(run.WaitUntil(() =>                                 // pressed again until the hero's skills have come
                {
                    run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
                    // Read under Sync. The lock inside Fighter takes the same monitor again
                    // without blocking.
                    lock (server.Sync) return Fighter(server, room, "Bot1").Hp < server.HeroHp;
                }, 5));
                // The room must still be running, so the rejoin did not end it.
                lock (server.Sync) Assert.False(room.Ended);
            }
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void TeamMates_ShareACamp_TheMapShowsThem()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            FightJobsTests.ToHall(alice, "Alice");
            FightJobsTests.ToHall(bob, "Bob");
            // MatchWait 0 forms the match at once. MatchSize 3 makes the room hold three fighters,
            // which the wait below checks.
            lock (alice.Server.Sync) { alice.Server.MatchWait = 0; alice.Server.MatchSize = 3; }
            TeamJobsTests.OpenTeam(alice);
            TeamJobsTests.Invite(alice, bob, "Member_0", "Bob");
            alice.Do("click " + Ready + "MatchingBtn");
            foreach (var run in new[] { alice, bob })
            {
                Assert.True(run.WaitFor(Matching, "AgreeBtn"));
                run.Do("click " + Matching + "AgreeBtn");
            }
            Assert.True(bob.WaitUntil(() => { lock (alice.Server.Sync) return alice.Server.Rooms.Count == 1 && alice.Server.Rooms[0].Fighters.Count == 3; }), bob.Tree());
            uint aliceHero = Fighter(alice.Server, alice.Server.Rooms[0], "Alice").EntityId;
            // Bob's map must hold an icon named after Alice's entity id, which ties the icon to
            // that exact hero.
            Assert.True(bob.WaitFor(Hud + "/TopLeftBg/map", "headImg" + aliceHero), bob.Tree(Hud + "/TopLeftBg/map"));   // an ally's head
        }
    }

    [Fact]
    public void RoomInfo_JoinsTheVoiceChannelWithTheOwnEntity()
    {
        using (var run = new GameRun("alice"))
        {
            FightJobsTests.ToHall(run, "Alice");
            var log = new List<string>();
            // Hooked before the fight starts, so the join line, which is logged once, is not
            // missed.
            OnLog(run, log.Add);
            var room = StartFight(new[] { run }, 1);
            uint me = Fighter(run.Server, room, "Alice").EntityId;
            Assert.True(run.WaitUntil(() => log.Any(l => l.Contains("=========2,0,"))));                 // YOUME_EVENT_JOIN_OK: channel, user
            // For room 5 and entity 42 the line would end in "=========2,0,5,42": the channel is
            // the room id and the user is the player's own entity id.
            Assert.Contains(log, l => l.EndsWith("=========2,0," + room.Id + "," + me));
        }
    }

    // Calls back with each line the game logs in that run (the engine stand-in's Application.logMessageReceived; the game turns the logger off at start).
    internal static void OnLog(GameRun run, System.Action<string> back)
    {
        // GameRun keeps each run's assemblies in a private AssemblyLoadContext. The engine's types
        // must be taken from that context, because the test's own copies would count as different
        // types.
        var context = (AssemblyLoadContext)typeof(GameRun).GetField("context", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(run);
        Assembly stubs = context.Assemblies.First(a => a.GetName().Name == "Stubs");
        object logger = stubs.GetType("UnityEngine.Debug").GetProperty("logger").GetValue(null);
        logger.GetType().GetProperty("logEnabled").SetValue(logger, true);
        EventInfo ev = stubs.GetType("UnityEngine.Application").GetEvent("logMessageReceived");
        // The handler's delegate type lives in the run's context and is known only at run time. An
        // expression tree therefore builds a lambda of exactly that type, which passes its first
        // parameter, the message, to back and ignores the rest.
        var args = ev.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expr.Parameter(p.ParameterType)).ToArray();
        // The event is static, hence the null target. The handler stays attached for the rest of
        // the run.
        ev.AddEventHandler(null, Expr.Lambda(ev.EventHandlerType, Expr.Invoke(Expr.Constant(back), args[0]), args).Compile());
    }

    [Fact]
    public void GameOver_RankListHoldsWhoLeft()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            // At 1000 damage, one skill hit is enough for Alice to kill Bob below.
            alice.Server.SkillDamage = 1000;
            FightJobsTests.ToHall(alice, "Alice");
            FightJobsTests.ToHall(bob, "Bob");
            var room = StartFight(new[] { alice, bob }, 1);
            // Setting LeftTime one second above PlagueSeconds makes the room reach that threshold
            // almost at once, and Bob's map then shows the boss.
            lock (alice.Server.Sync) room.LeftTime = alice.Server.PlagueSeconds + 1;
            Assert.True(bob.WaitFor(Hud + "/TopLeftBg/map/Boss", "BossInMap(Clone)"));     // the last phase
            alice.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
            // Alice's skill has killed Bob, and his death page offers ReturnHall.
            Assert.True(bob.WaitFor("Canvas", "ReturnHall"), bob.Tree("Canvas"));
            bob.Do("click Canvas/NormalLayer/PlayerDeadPage/DeadPage(Clone)/BtnGroup/ReturnHall");
            // Bob's fighter stays in the room, marked Left, and the rank list must still show it.
            Assert.True(alice.WaitUntil(() => Fighter(alice.Server, room, "Bob").Left));
            // With one second left, the fight ends almost at once.
            lock (alice.Server.Sync) room.LeftTime = 1;
            const string page = "Canvas/NormalLayer/GameOverPage/GameOverPage(Clone)";
            Assert.True(alice.WaitFor(page, "First"));
            // Clicking First, Second and Third in order leads on to the reward box and the final
            // list.
            foreach (string next in new[] { "First", "Second", "Third" })
                alice.Do("click " + page + "/" + next);
            alice.Do("wait 2.6");                                                                   // the reward box opens
            alice.Do("click " + page + "/Fourth");
            // The rank list at Fifth still names Bob, even though he left before the end.
            Assert.Contains("Name Text=\"Bob\"", alice.Tree(page + "/Fifth/Floor"));
        }
    }
}
