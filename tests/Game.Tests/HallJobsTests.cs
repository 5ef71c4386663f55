using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

/// <summary>The hall: walking and meeting players, lines, world chat, server texts and red dots, server music.</summary>
public class HallJobsTests
{
    // Signs in a new account, creates its role through the CreateRole screen and waits for the hall.
    internal static GameRun Enter(string account, string name, GameServer.Server server = null)
    {
        // A fresh account has no role yet, so the first screen to wait for is CreateRole.
        var run = new GameRun(account, server);
        Assert.True(run.WaitFor("Canvas", "CreateRole"));
        run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField " + name);
        run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
        // The typed name showing on the canvas means the role was made; the chat box CoseShow then
        // marks the hall as set up.
        Assert.True(run.WaitFor("Canvas", "Text=\"" + name + "\""));
        Assert.True(run.WaitFor("Canvas", "CoseShow(Clone)"));
        return run;
    }

    // The game's assembly in that run's load context.
    static Assembly Game(GameRun run)
    {
        // GameRun keeps its load context private, so reflection reads that field to reach the
        // assemblies loaded for this run rather than the test's own.
        var context = (AssemblyLoadContext)typeof(GameRun).GetField("context", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(run);
        // First throws if no assembly named Game has been loaded into that context yet.
        return context.Assemblies.First(a => a.GetName().Name == "Game");
    }

    // Where a hero stands on a player's screen (x, z), by entity id: the game's EntityManager in that run.
    static float[] HeroAt(GameRun run, uint entityId)
    {
        Assembly game = Game(run);
        // FlattenHierarchy lets the public static instance property be found even when a base
        // class declares it.
        object manager = game.GetType("EntityManager").GetProperty("instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
        dynamic entity = manager.GetType().GetMethod("GetEntity").Invoke(manager, new object[] { entityId });
        // Null means that this run holds no such entity, as happens once the hero has left the
        // line; callers test for this case.
        if (entity == null) return null;
        dynamic pos = entity.m_root.position;
        // Index 1 holds z, the coordinate that the walk test compares before and after Bob presses
        // W.
        return new float[] { pos.x, pos.z };
    }

    const string Line = "Canvas/SceneLayer/HallUI(Clone)/PlayerInfo/SelectLine(Clone)";

    // Opens the line list (5306 → 5307) and picks its last row, line 3 (5308 → Loading → Hall).
    static void ChangeLine(GameRun run)
    {
        run.Do("click " + Line + "/CurrentLine/ListBtn");
        // The click waits for the third row, because the list only fills after the server has
        // answered.
        Assert.True(run.WaitFor(Line + "/ScrollBg", "LineItem_2"));
        run.Do("click " + Line + "/ScrollBg/Scroll View/List/LineItem_2");
    }

    // The music the player plays: the clip of BGMSound's music source.
    static string Music(GameRun run)
    {
        Assembly game = Game(run);
        Type type = game.GetType("BGMSound");
        object sound = type.GetProperty("instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
        // bgmAudio is a private field, so reflection reads the music source; the clip's name is
        // compared with the id of the music in use.
        dynamic source = type.GetField("bgmAudio", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sound);
        return source.clip == null ? "" : source.clip.name;
    }

    static uint EntityOf(GameRun run, string account)
    {
        // The server's session for the account holds the entity id that the account's hero carries
        // on other players' screens.
        lock (run.Server.Sync) return run.Server.SessionOf(run.Server.Accounts[account]).EntityId;
    }

    [Fact]
    public void Walk_SeesOthersEnterMoveAndLeave()
    {
        using (var alice = Enter("alice", "Alice"))
        using (var bob = Enter("bob", "Bob", alice.Server))
        {
            // Bob's hero id comes from the server, so Alice's entity manager can be looked up by
            // that id.
            uint bobHero = EntityOf(alice, "bob");
            Assert.True(alice.WaitFor(null, "Name Text=\"Bob\""));
            Assert.True(bob.WaitFor(null, "Name Text=\"Alice\""));
            float[] before = HeroAt(alice, bobHero);

            bob.Do("key W 1.5");
            bob.Do("wait 0.5");
            // A non-zero HallY shows that the server took Bob's move before Alice's copy of his
            // hero is checked.
            lock (alice.Server.Sync) Assert.NotEqual(0, alice.Server.Accounts["bob"].HallY);
            // Alice's copy of Bob's hero must leave its starting z as he walks.
            Assert.True(alice.WaitUntil(() => HeroAt(alice, bobHero)[1] != before[1]));

            ChangeLine(bob);
            // Once Bob has changed line, Alice's manager must drop his entity, and HeroAt then
            // returns null.
            Assert.True(alice.WaitUntil(() => HeroAt(alice, bobHero) == null));
            Assert.DoesNotContain("Name Text=\"Bob\"", alice.Tree());
        }
    }

    [Fact]
    public void ChangeLine_ListsLinesWithLoad_AndEntersTheChosenOne()
    {
        using (var run = Enter("alice", "Alice"))
        {
            Assert.True(run.WaitFor(Line, "线路1"));
            run.Do("click " + Line + "/CurrentLine/ListBtn");
            Assert.True(run.WaitFor(Line + "/ScrollBg", "线路3 畅通"));
            run.Do("click " + Line + "/ScrollBg/Scroll View/List/LineItem_2");
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return run.Server.Accounts["alice"].Line == 3; }));
            Assert.True(run.WaitFor("Canvas", "Loading"), run.Tree("Canvas"));
            Assert.True(run.WaitFor(Line, "Text=\"线路3\""));

            lock (run.Server.Sync) run.Server.LineCapacity = 0;
            run.Do("click " + Line + "/CurrentLine/ListBtn");
            Assert.True(run.WaitFor(Line + "/ScrollBg", "线路1 爆满"));
            run.Do("click " + Line + "/ScrollBg/Scroll View/List/LineItem_0");
            Assert.True(run.WaitFor("Canvas/TipLayer", "线路不可选，请重新选择"));
            lock (run.Server.Sync) Assert.Equal(3, run.Server.Accounts["alice"].Line);
        }
    }

    // Taps the first hero on the screen (a frame between taps lets the button come up).
    static void Tap(GameRun run)
    {
        run.Do("wait 0.1");
        run.Do("tap CiLang1_Low(Clone)");
        // The menu's text appearing is the sign that it is open.
        Assert.True(run.WaitFor(Menu, "个人信息"));
    }

    // Frame by frame until the screen shows the text (a tip shown while the scene changes lasts a few frames).
    static bool Seen(GameRun run, string text)
    {
        // 150 waits of 0.03 seconds cover about 4.5 seconds of game time. Checking the whole tree
        // after each short wait catches a tip that could fall between two 0.25 second steps of
        // WaitFor.
        for (int i = 0; i < 150; i++)
        {
            if (run.Tree().Contains(text)) return true;
            run.Do("wait 0.03");
        }
        return false;
    }

    const string Menu = "Canvas/InfoLayer/FriendMeun/FriendMenu(Clone)";

    [Fact]
    public void TapPlayer_MenuOpensInfoAddsChatsAndShields()
    {
        using (var alice = Enter("alice", "Alice"))
        {
            // Alice walks off the spot where the others appear.
            alice.Do("key D 1");
            // Alice moves so that later arrivals do not stand on her hero.
            alice.Do("wait 0.5");
            using (var bob = Enter("bob", "Bob", alice.Server))
            using (var carol = Enter("carol", "Carol", alice.Server))
            {
                // On Bob's and Carol's screens Alice's hero came first (the others enter before oneself).
                Assert.True(bob.WaitFor(null, "Name Text=\"Alice\""));
                Tap(bob);
                bob.Do("click " + Menu + "/add");
                Assert.True(alice.WaitFor("Canvas/SceneLayer/HallUI(Clone)/Buttons/Friend", "RedPoint"));
                // Bob's add request must light Alice's Friend dot and store Bob's Dbid among her
                // Applies.
                lock (alice.Server.Sync) Assert.Contains(alice.Server.Accounts["bob"].Dbid, alice.Server.Accounts["alice"].Applies);

                Tap(bob);
                bob.Do("click " + Menu + "/shield");
                // Shielding puts Alice's Dbid on Bob's Black list; each menu choice starts from a
                // fresh Tap.
                Assert.True(bob.WaitUntil(() => { lock (alice.Server.Sync) return alice.Server.Accounts["bob"].Black.Contains(alice.Server.Accounts["alice"].Dbid); }));

                Tap(bob);
                bob.Do("click " + Menu + "/info");
                Assert.True(bob.WaitFor("Canvas/NormalLayer/PlayerInfo", "Name Text=\"Alice\""));

                Assert.True(carol.WaitFor(null, "Name Text=\"Alice\""));
                Tap(carol);
                carol.Do("click " + Menu + "/chat");
                Assert.True(carol.WaitFor("Canvas/NormalLayer/FriendPanel", "CosePanel"));
                // Carol's chat choice must open the friend panel's chat with Alice named in it.
                Assert.Contains("Name Text=\"Alice\"", carol.Tree("Canvas/NormalLayer/FriendPanel"));
            }
        }
    }

    const string Cose = "Canvas/BackgroudLayer/CoseLayer/CoseBg";

    [Fact]
    public void WorldChat_SendsToTheChannel_NearShowsABubble()
    {
        using (var alice = Enter("alice", "Alice"))
        using (var bob = Enter("bob", "Bob", alice.Server))
        {
            alice.Do("click Canvas/SceneLayer/HallUI(Clone)/CoseShow(Clone)");
            alice.Do("type " + Cose + "/OperatorFloor/InputField hello all");
            alice.Do("click " + Cose + "/OperatorFloor/Send");
            // Bob's hall chat box shows the world line with Alice's name in front of it.
            Assert.True(bob.WaitFor("Canvas/SceneLayer/HallUI(Clone)/CoseShow(Clone)", "Alice：</color>hello all"));
            string row = Cose + "/Middle/CoseShowLayer(Clone)/Scroll View/Viewport/Content/InlineText/Cose1/CoseContent2";
            // The chat row must carry the sender's name, so its Head click below opens her card.
            Assert.Contains("Info Text=\"Alice\"", bob.Tree(row));

            // Bob taps Alice's head: her card.
            bob.Do("click " + row + "/Head");
            Assert.True(bob.WaitFor("Canvas/BackgroudLayer", "NameAndLv Text=\"Alice\""));

            // The neighbourhood channel: a bubble over Alice's head on Bob's screen.
            alice.Do("click " + Cose + "/Left/BtnGroup/Neighborhood");
            alice.Do("type " + Cose + "/OperatorFloor/InputField hi near");
            alice.Do("click " + Cose + "/OperatorFloor/Send");
            // A near line appears as a bubble in Bob's CoseFrameGroup, not only in the chat list.
            Assert.True(bob.WaitFor("Canvas/SceneLayer/CoseFrameGroup", "Text=\"hi near\""));

            // An empty message sends nothing.
            alice.Do("type " + Cose + "/OperatorFloor/InputField  ");
            alice.Do("click " + Cose + "/OperatorFloor/Send");
            alice.Do("wait 0.3");
            // The server holds two lines, the world one and the near one; the blank message added
            // nothing.
            lock (alice.Server.Sync) Assert.Equal(2, alice.Server.Chat.Count);

            // On another line Bob's new hall asks what was said (5603 → 5602): the world line, not the near one.
            ChangeLine(bob);
            // Alice's name leaving Bob's screen shows that he is on the other line before that
            // line's chat is checked.
            Assert.True(bob.WaitUntil(() => !bob.Tree().Contains("Name Text=\"Alice\"")));
            Assert.True(bob.WaitFor("Canvas/SceneLayer/HallUI(Clone)/CoseShow(Clone)", "hello all"));
            // The new hall must fetch world chat only, so the near line is absent.
            Assert.DoesNotContain("hi near", bob.Tree("Canvas/SceneLayer/HallUI(Clone)/CoseShow(Clone)"));
        }
    }

    [Fact]
    public void ServerText_AndRedDots()
    {
        using (var alice = Enter("alice", "Alice"))
        {
            alice.Do("key D 1");
            alice.Do("wait 0.5");
            using (var bob = Enter("bob", "Bob", alice.Server))
            {
                // A refused line change: the line filled after the list came, the server answers with its clientMsg row.
                bob.Do("click " + Line + "/CurrentLine/ListBtn");
                Assert.True(bob.WaitFor(Line + "/ScrollBg", "线路3 畅通"));
                lock (alice.Server.Sync) alice.Server.LineCapacity = 0;
                bob.Do("click " + Line + "/ScrollBg/Scroll View/List/LineItem_2");
                Assert.True(Seen(bob, "该线路已满"));
                lock (alice.Server.Sync) Assert.Equal(1, alice.Server.Accounts["bob"].Line);

                // Red dots: Bob's application lights Alice's Friend button and apply tab; seeing the tab puts it out.
                Assert.True(bob.WaitFor(Line, "线路1"));
                Tap(bob);
                bob.Do("click " + Menu + "/add");
                Assert.True(alice.WaitFor("Canvas/SceneLayer/HallUI(Clone)/Buttons/Friend", "RedPoint"));
                alice.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/Friend");
                string tabs = "Canvas/NormalLayer/FriendPanel/FriendPanel(Clone)/LeftList";
                Assert.True(alice.WaitFor(tabs + "/TypeBtn_2", "RedPoint"));
                alice.Do("click " + tabs + "/TypeBtn_2");
                alice.Do("wait 0.2");
                Assert.DoesNotContain("RedPoint", alice.Tree(tabs + "/TypeBtn_2"));
            }
        }
    }

    [Fact]
    public void Announcement_TypedOnTheServersStdin_RollsForEveryone()
    {
        // Binding port 0 makes the operating system pick a free port; the listener is stopped
        // again so the server process can take that port.
        var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        free.Start();
        int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        // Runs the built GameServer.dll under dotnet on that port, with stdin and stdout
        // redirected so the test can type lines and read output.
        var start = new System.Diagnostics.ProcessStartInfo("dotnet", "\"" + System.IO.Path.Combine(AppContext.BaseDirectory, "GameServer.dll") + "\" --port " + port)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using (var server = System.Diagnostics.Process.Start(start))
        {
            try
            {
                // The first line of output reports that the server is listening, so the players
                // start only after the port is open.
                Assert.StartsWith("[server] listening", server.StandardOutput.ReadLine());
                System.Threading.Tasks.Task.Run(() => server.StandardOutput.ReadToEnd());      // its log, not to fill the pipe
                // With a port and no server object, both runs connect to the process and their
                // Server is null, so only screens are checked here.
                using (var alice = new GameRun("alice", port: port))
                using (var bob = new GameRun("bob", port: port))
                {
                    foreach (var (run, name) in new[] { (alice, "Alice"), (bob, "Bob") })
                    {
                        Assert.True(run.WaitFor("Canvas", "CreateRole"));
                        run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField " + name);
                        run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
                        Assert.True(run.WaitFor("Canvas", "HallUI"));
                    }
                    // The Flush pushes the typed line through the pipe straight away.
                    server.StandardInput.WriteLine("今晚八点维护");
                    server.StandardInput.Flush();
                    Assert.True(alice.WaitFor("Canvas/TipLayer", "今晚八点维护"), alice.Tree("Canvas/TipLayer"));
                    Assert.True(bob.WaitFor("Canvas/TipLayer", "今晚八点维护"), bob.Tree("Canvas/TipLayer"));
                }
            }
            finally
            {
                // Kill sits in finally so that the process ends even when an assertion fails.
                server.Kill();
            }
        }
    }

    [Fact]
    public void Music_ComposedFromWonPieces_Used_PlaysAtTheNextSignIn()
    {
        // This server outlives the first run, so the second sign-in finds the account with the
        // music it used.
        var server = new GameServer.Server();
        server.Start(0);
        try
        {
            int used;
            using (var alice = Enter("alice", "Alice", server))
            {
                // The fight wins the music pieces that composing needs.
                Play.Fight(alice);
                const string bgm = "Canvas/NormalLayer/BgmMain/BGMMain(Clone)/";
                alice.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/BGM");
                Assert.True(alice.WaitFor(bgm, "ToggleBGM"), alice.Tree("Canvas"));
                // The five music pieces won (bag item 5000) make a star-1 piece (BGM_compose row 1).
                alice.Do("click " + bgm + "Toggles/ToggleComp");
                // The count 5/5 shows that all the pieces needed are held.
                Assert.True(alice.WaitFor(bgm + "Compose", "5/5"), alice.Tree(bgm));
                alice.Do("click " + bgm + "Compose/Left/ComposeBtn");
                Assert.True(alice.WaitFor("Canvas", "WeaponLevelUp"), alice.Tree("Canvas"));
                lock (server.Sync)
                {
                    GameServer.Account a = server.Accounts["alice"];
                    Assert.False(a.Items.ContainsKey(5000));
                    // Composing spends item 5000 and leaves exactly one music owned; its id is
                    // kept as the one to be used.
                    used = Assert.Single(a.Bgms).Key;
                }
                // Composing may produce either of the two ids.
                Assert.Contains(used, new[] { 100, 102 });
                alice.Do("click " + bgm + "Toggles/ToggleBGM");
                Assert.True(alice.WaitFor(bgm + "Right", "UseBtn"), alice.Tree(bgm));
                alice.Do("click " + bgm + "Right/UseBtn");
                Assert.True(alice.WaitFor(bgm + "Right", "Used"), alice.Tree(bgm));
            }
            // A new run of the same account on the same server starts with fresh statics, so the
            // music has to come back from the server.
            using (var alice = new GameRun("alice", server))
            {
                Assert.True(alice.WaitFor("Canvas", "HallUI(Clone)"));
                // Waits until the playing clip's name equals the id of the music used.
                Assert.True(alice.WaitUntil(() => Music(alice) == used.ToString()));
            }
        }
        finally
        {
            server.Stop();
        }
    }

    // Rules: near chat and moves reach only the line; world chat reaches every line.
    [Fact]
    public void Channels_ReachTheirPlayersOnly()
    {
        using (var alice = Enter("alice", "Alice"))
        using (var bob = Enter("bob", "Bob", alice.Server))
        using (var carol = Enter("carol", "Carol", alice.Server))
        {
            ChangeLine(carol);
            Assert.True(carol.WaitUntil(() => { lock (alice.Server.Sync) return alice.Server.Accounts["carol"].Line == 3; }));
            Assert.True(alice.WaitUntil(() => !alice.Tree().Contains("Name Text=\"Carol\"")));
            Assert.True(carol.WaitUntil(() => !carol.Tree().Contains("Name Text=\"Alice\"")));
            // Carol still sees her own hero, which shows her new hall is loaded.
            Assert.True(carol.WaitFor(null, "Name Text=\"Carol\""));

            alice.Do("click Canvas/SceneLayer/HallUI(Clone)/CoseShow(Clone)");
            alice.Do("click " + Cose + "/Left/BtnGroup/Neighborhood");
            alice.Do("type " + Cose + "/OperatorFloor/InputField near only");
            alice.Do("click " + Cose + "/OperatorFloor/Send");
            // A near line reaches Bob, who shares Alice's line.
            Assert.True(bob.WaitFor("Canvas/SceneLayer/HallUI(Clone)/CoseShow(Clone)", "near only"));

            alice.Do("click " + Cose + "/Left/BtnGroup/AllServer");
            alice.Do("type " + Cose + "/OperatorFloor/InputField to all");
            alice.Do("click " + Cose + "/OperatorFloor/Send");
            Assert.True(carol.WaitFor("Canvas/SceneLayer/HallUI(Clone)/CoseShow(Clone)", "to all"));
            Assert.DoesNotContain("near only", carol.Tree());
        }
    }
}
