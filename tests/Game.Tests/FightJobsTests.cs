/*
 * Drives the game client end to end through GameRun's text commands and checks both the client's
 * UI tree and the server's records of rooms, fighters and accounts. ToHall creates a role and
 * waits for the hall. StartFight has the server put the named sessions into a room, then waits
 * until each client has loaded and shows its opponent; EnterFight, Fight and KillTheBot build on
 * them. Fighter and room state is read under server.Sync, and tests tune server settings such as
 * SkillDamage, ReliveSeconds, KillPoints or a room's LeftTime so that kills, relives and the end
 * of a fight come within seconds. Two-player tests share one server by handing alice.Server to
 * bob's run.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>The fight: a player from the hall is put into a fight room with the server's bots.</summary>
public class FightJobsTests
{
    /// <summary>
    /// Root path of the fight HUD; every HUD path below is built as Hud plus a relative path under
    /// it.
    /// </summary>
    const string Hud = "ControlCanvas";

    // A new player creates a role and reaches the hall.
    internal static void ToHall(GameRun run, string name)
    {
        // Both waits use GameRun's default of 30 seconds; the hall counts as reached once a
        // CoseShow clone appears in the Canvas tree.
        Assert.True(run.WaitFor("Canvas", "CreateRole"));
        // The name is typed into the role input field first, so the button on the next line
        // submits it.
        run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField " + name);
        run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
        Assert.True(run.WaitFor("Canvas", "CoseShow(Clone)"));
    }

    // The players in the hall are sent into a fight room with bots, as the matching does; each sees the bot or the others.
    internal static GameServer.FightRoom StartFight(GameRun[] runs, string[] names, int bots)
    {
        // All runs in one fight share a server, so the first run's Server stands for all of them.
        var server = runs[0].Server;
        GameServer.FightRoom room;
        lock (server.Sync)
        {
            // Only logged-in sessions whose account name is in names are sent, so a session
            // without an account is skipped; the list follows the order of server.Sessions, not of
            // names.
            room = server.StartFight(server.Sessions.FindAll(s => s.Account != null && System.Array.IndexOf(names, s.Account.Name) >= 0), bots);
        }
        // Every player's Game scene has loaded (15101) before the others' names count: in the hall they show too.
        for (int i = 0; i < runs.Length; i++)
            Assert.True(runs[i].WaitUntil(() => { lock (server.Sync) return room.Fighters.Find(f => f.Name == names[i]).Loaded; }), runs[i].Tree());
        // With bots each player waits for Bot1's name; with none, player i waits for names[1 - i],
        // so a bot-less fight expects exactly two runs (i = 0 waits for names[1], i = 1 for
        // names[0]).
        for (int i = 0; i < runs.Length; i++)
            Assert.True(runs[i].WaitFor(null, "Name Text=\"" + (bots > 0 ? "Bot1" : names[1 - i]) + "\""), runs[i].Tree());
        return room;
    }

    // A short fight of the player's, from the hall, against a bot (the server's settings: a fight of a few seconds, a hit that kills, a quick relive):
    // the skill button kills the bot the given times, then the game-over pages lead back to the hall.
    internal static void Fight(GameRun run, string name, int kills = 0)
    {
        lock (run.Server.Sync)
        {
            // The clock grows with the kills wanted, e.g. kills = 2 gives 4 + 10 = 14 seconds,
            // five more per kill for the relive and the clicking.
            run.Server.FightSeconds = 4 + 5 * kills;
            // Damage equal to a hero's full health makes each hit a kill.
            run.Server.SkillDamage = run.Server.HeroHp;
            // A one-second relive brings the bot back in time for the next kill.
            run.Server.ReliveSeconds = 1;
        }
        // Fighter returns the bot's live server record, so its Dead flag can be polled between
        // kills.
        var bot = Fighter(run, StartFight(new[] { run }, new[] { name }, 1), "Bot1");
        for (int i = 1; i <= kills; i++)
        {
            // The bot must be alive before each press, else a hit on the dead bot would not raise
            // the count.
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return !bot.Dead; }));
            // The count expected after this round: the i-th kill shows i in Kill_Text.
            int kill = i;
            Assert.True(run.WaitUntil(() =>                                                            // pressed again while the HUD's skills are still coming
            {
                run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
                // Each press waits at most half a second for the count; the outer WaitUntil
                // repeats press and wait for up to 30 seconds.
                return run.WaitFor(Hud + "/ScoreCount(Clone)/Kill_Text", "Text=\"" + kill + "\"", 0.5f);
            }), run.Tree(Hud));
        }
        Play.EndFight(run);
    }

    /// <summary>
    /// The usual single-player start: reach the hall, then a fight with the given number of bots,
    /// returning the server's room.
    /// </summary>
    static GameServer.FightRoom EnterFight(GameRun run, string name, int bots)
    {
        ToHall(run, name);
        return StartFight(new[] { run }, new[] { name }, bots);
    }

    /// <summary>
    /// Lookup by display name under the lock; the record returned is the server's live object, so
    /// later reads of its fields take the lock again.
    /// </summary>
    static GameServer.Fighter Fighter(GameRun run, GameServer.FightRoom room, string name)
    {
        lock (run.Server.Sync)
        {
            return room.Fighters.Find(f => f.Name == name);
        }
    }

    [Fact]
    public void EnterFight_ShowsTheHeroesAndTheHud()
    {
        using (var run = new GameRun("alice"))
        {
            ToHall(run, "Alice");
            GameServer.FightRoom room;
            // The fight is started directly, not through StartFight, so the loading screen can be
            // caught before it goes; new List copies the sessions for the call.
            lock (run.Server.Sync) room = run.Server.StartFight(new List<GameServer.Session>(run.Server.Sessions), 1);
            // Empty at first, so the loop below runs at least once.
            string loading = "";
            // Polls every 0.03 seconds for at most 30 frames, keeping the last Canvas tree in
            // loading.
            for (int frame = 0; frame < 30 && !loading.Contains("SceneLoading(Clone)"); frame++)   // 15100: the loading screen, a frame or two
            {
                run.Do("wait 0.03");
                loading = run.Tree("Canvas");
            }
            // If the loading screen was never caught, loading holds a tree without a tip and this
            // match fails.
            Assert.Matches("Text=\"(靠近地上的法宝可以拾取|积分满500可以兑换奖杯)\"", loading);   // a tip from the introduce table
            // The bot's name over its hero shows that the fight scene is up.
            Assert.True(run.WaitFor(null, "Name Text=\"Bot1\""));
            string tree = run.Tree();
            Assert.Contains("GameTarget(Clone)", tree);
            Assert.Contains("CiLang1_Low(Clone)", tree);       // the own hero (model 31), named
            Assert.Contains("Name Text=\"Alice\"", tree);
            Assert.Contains("DeGuLa1_Low(Clone)", tree);       // the bot's hero (hero 1)
            Assert.Contains("Name Text=\"连射\"", run.Tree(Hud + "/ActiveSkillIcons/SkillButton0")); // skill 2 in slot 0
            Assert.Contains("生命值：<color=white>1000/1000</color>", run.Tree(Hud + "/ShowAttribute"));
            Assert.Contains("scoreGroup1", run.Tree(Hud + "/PanelScoreRank"));
            lock (run.Server.Sync)
            {
                // The account records the room it is fighting in; after the end it goes back to 0.
                Assert.Equal(room.Id, run.Server.Accounts["alice"].FightId);
            }
        }
    }

    [Fact]
    public void HeldKey_MovesTheHero()
    {
        using (var run = new GameRun("alice"))
        {
            var room = EnterFight(run, "Alice", 1);
            var me = Fighter(run, room, "Alice");
            int x0;
            // The starting X is read under the lock, since the server updates the fighter.
            lock (run.Server.Sync) x0 = me.X;
            run.Do("key D 0.5");
            run.Do("wait 0.2");
            // After the held key and a 0.2-second wait, the hero must have gone more than 50 units
            // toward higher X.
            lock (run.Server.Sync) Assert.True(me.X > x0 + 50, "x " + x0 + " -> " + me.X);
        }
    }

    [Fact]
    public void SkillButton_CastsCoolsDownAndTheBulletHitsTheBot()
    {
        using (var run = new GameRun("alice"))
        {
            var room = EnterFight(run, "Alice", 1);
            var bot = Fighter(run, room, "Bot1");
            // Gives up after five seconds instead of the default 30.
            Assert.True(run.WaitUntil(() =>                                                            // pressed again while the HUD's skills are still coming
            {
                run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
                run.Do("wait 0.05");
                return run.Tree(Hud + "/ActiveSkillIcons/SkillButton0").Contains("Mask");              // the cool-down (skill 2: 0.5 s)
            }, 5));
            // Under the default damage one bullet shows -250 over the bot.
            Assert.True(run.WaitFor(null, "Text=\"-250\""), run.Tree());   // the damage flies up
            // The cool-down mask must clear again within two seconds.
            Assert.True(run.WaitUntil(() => !run.Tree(Hud + "/ActiveSkillIcons/SkillButton0").Contains("Mask"), 2));
            // 1000 health less the 250 shown gives 750 on the server.
            lock (run.Server.Sync) Assert.Equal(750, bot.Hp);
        }
    }

    [Fact]
    public void Kill_CountsScoresRelivesAndTheClockEndsTheFight()
    {
        using (var run = new GameRun("alice"))
        {
            // Set before the fight starts: one 1000 hit kills a 1000-health bot, and it relives
            // after one second.
            run.Server.SkillDamage = 1000;
            run.Server.ReliveSeconds = 1;
            var room = EnterFight(run, "Alice", 1);
            var bot = Fighter(run, room, "Bot1");
            run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
            Assert.True(run.WaitFor(Hud + "/ScoreCount(Clone)/Kill_Text", "Text=\"1\""));
            Assert.Contains("kilNumText1 Text=\"1\"", run.Tree(Hud + "/TopRightBack"));
            // The one kill shows as 100 points in the score rank.
            Assert.Contains("scoreNum Text=\"100\"", run.Tree(Hud + "/PanelScoreRank"));
            // After the relive the bot is alive again at full health.
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return !bot.Dead && bot.Hp == 1000; }));
            // One second left on the clock makes the fight end almost at once, which clears the
            // account's FightId.
            lock (run.Server.Sync) room.LeftTime = 1;
            Assert.True(run.WaitFor("Canvas", "GameOverPage(Clone)"));
            lock (run.Server.Sync) Assert.Equal(0, run.Server.Accounts["alice"].FightId);
        }
    }

    [Fact]
    public void Points_ExchangeForTheCup_ShowsTheTimeLeft()
    {
        using (var run = new GameRun("alice"))
        {
            run.Server.SkillDamage = 1000;
            // 500 points per kill fill the exchange bar at once (500 / 500); exchanging spends
            // them all, leaving 0.
            run.Server.KillPoints = 500;
            var room = EnterFight(run, "Alice", 1);
            run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
            Assert.True(run.WaitFor(Hud + "/TimeLeftText", "500 / 500"));
            run.Do("click " + Hud + "/TimeLeftText/LiveBg/SliderBg/Button");
            Assert.True(run.WaitFor(Hud + "/TimeLeftText", "剩余时间4:"), run.Tree(Hud + "/TimeLeftText"));   // 15105: the cup's time
            Assert.True(run.WaitFor(null, "PiPingEffect(Clone)", 2));                                        // 15108: the big pi jumps
            lock (run.Server.Sync) Assert.Equal(0, Fighter(run, room, "Alice").Points);
        }
    }

    // A kill with one hit gives the player points, a level (15007) and a skill point.
    static void KillTheBot(GameRun run)
    {
        // Callers set SkillDamage to 1000 first, so this single press is the kill.
        run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
        Assert.True(run.WaitFor(Hud + "/ScoreCount(Clone)/Kill_Text", "Text=\"1\""));
    }

    [Fact]
    public void SkillPoint_UpgradesASkillSlot()
    {
        using (var run = new GameRun("alice"))
        {
            run.Server.SkillDamage = 1000;
            var room = EnterFight(run, "Alice", 1);
            const string icon = Hud + "/ActiveSkillIcons/SkillButton0/SkillIcon0";
            // Before any kill there is no skill point, so the icon has no Update button.
            Assert.DoesNotContain("Update", run.Tree(icon));
            KillTheBot(run);
            Assert.True(run.WaitFor(icon, "Update"));
            run.Do("click " + icon + "/Update");
            var me = Fighter(run, room, "Alice");
            // Slot 0's level goes from 0 to 1 on the server.
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return me.SlotLevels[0] == 1; }, 2));
            Assert.True(run.WaitUntil(() => !run.Tree(icon).Contains("Update"), 2));   // no skill point left
        }
    }

    [Fact]
    public void NearEquipment_PickUpButtonTakesIt()
    {
        using (var run = new GameRun("alice"))
        {
            var room = EnterFight(run, "Alice", 1);
            Assert.True(run.WaitFor(Hud, "PickUpBtn"));       // the server dropped a weapon beside the hero
            // Without the leading spaces the text would also match the WeaponPoint node's own
            // name, which holds "Weapon".
            Assert.DoesNotContain("  Weapon", run.Tree("CiLang1_Low(Clone)/Bip/WeaponPoint"));
            run.Do("click " + Hud + "/PickUpBtn");
            var me = Fighter(run, room, "Alice");
            // The weapon counts as picked up once the fighter holds weapon 10 and the room has no
            // items left.
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return me.Weapon == 10 && room.Items.Count == 0; }, 2));
            Assert.True(run.WaitUntil(() => !run.Tree(Hud).Contains("PickUpBtn"), 2));        // 15004: the item went
            Assert.Contains("  Weapon", run.Tree("CiLang1_Low(Clone)/Bip/WeaponPoint"));          // 15003: the hero holds its weapon
        }
    }

    [Fact]
    public void LevelUp_ChoosesABuff()
    {
        using (var run = new GameRun("alice"))
        {
            run.Server.SkillDamage = 1000;
            var room = EnterFight(run, "Alice", 1);
            const string goods = Hud + "/RuneList/RuneGoods(Clone)";
            KillTheBot(run);
            Assert.True(run.WaitFor(goods, "Text=\"迅捷符文\""));
            // The second choice adds buff 102 to the fighter.
            run.Do("click " + goods + "/Rune_2");
            var me = Fighter(run, room, "Alice");
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return me.Buffs.Contains(102); }, 2));
            // Once a rune is chosen, the choice list is gone.
            Assert.DoesNotContain("RuneGoods(Clone)", run.Tree(Hud + "/RuneList"));
        }
    }

    [Fact]
    public void RuneSlots_BuyAStoneThenUnlockTheNextSlot()
    {
        using (var run = new GameRun("alice"))
        {
            run.Server.SkillDamage = 1000;
            // A trace of the points: 300 from the kill, 100 spent on the stone leaves 200, and
            // unlocking the second slot spends those 200, leaving 0.
            run.Server.KillPoints = 300;
            var room = EnterFight(run, "Alice", 1);
            const string slot0 = Hud + "/StoneList/StroneIcon_0/RuneItem(Clone)";
            KillTheBot(run);
            Assert.True(run.WaitFor(slot0, "Price Text=\"消耗100皮\""));
            run.Do("click " + slot0 + "/BuyBtn");
            Assert.True(run.WaitFor(Hud + "/StoneList/RuneGoods(Clone)", "Text=\"力量符文\""));
            run.Do("click " + Hud + "/StoneList/RuneGoods(Clone)/Rune_1");
            Assert.True(run.WaitFor(slot0, "NameText Text=\"力量符文\""));
            var me = Fighter(run, room, "Alice");
            lock (run.Server.Sync)
            {
                // Rune 101 now sits in slot 0; -1 marks the other slots, which are still locked.
                Assert.Equal(new[] { 101, -1, -1 }, me.Runes);
                Assert.Equal(200, me.Points);
            }
            const string slot1 = Hud + "/StoneList/StroneIcon_1/RuneItem(Clone)";
            Assert.True(run.WaitFor(slot1, "OpenFlag"));      // 200 points unlock the second slot
            run.Do("click " + slot1 + "/OpenFlag");
            // The unlocked slot changes from -1 to 0 as the last 200 points go.
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return me.Runes[1] == 0 && me.Points == 0; }, 2));
        }
    }

    [Fact]
    public void Killed_DeadPageThenRelive()
    {
        // Bob is given Alice's server, so only Alice's run owns and stops it; the nested usings
        // dispose Bob first, while the server still runs.
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            alice.Server.SkillDamage = 1000;
            alice.Server.ReliveSeconds = 2;
            ToHall(alice, "Alice");
            ToHall(bob, "Bob");
            // With no bots each player waits for the other's name, and Alice's one hit can only
            // land on Bob.
            var room = StartFight(new[] { alice, bob }, new[] { "Alice", "Bob" }, 0);
            alice.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
            Assert.True(bob.WaitFor("Canvas", "DeadPage"), bob.Tree("Canvas"));
            Assert.Contains("Alice", bob.Tree("Canvas"));              // the killer's name
            // Up to four seconds, more than the two-second relive.
            Assert.True(bob.WaitUntil(() => !bob.Tree("Canvas").Contains("DeadPage"), 4));
            lock (alice.Server.Sync) Assert.False(Fighter(alice, room, "Bob").Dead);
        }
    }

    [Fact]
    public void LastPhase_MapShowsThePoison_DeadPlayerReturnsToTheHall()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            alice.Server.SkillDamage = 1000;
            ToHall(alice, "Alice");
            ToHall(bob, "Bob");
            var room = StartFight(new[] { alice, bob }, new[] { "Alice", "Bob" }, 1);
            // One second more than the plague time, so the last phase begins about a second later.
            lock (alice.Server.Sync) room.LeftTime = alice.Server.PlagueSeconds + 1;
            Assert.True(alice.WaitUntil(() => { lock (alice.Server.Sync) return room.Plague; }));
            Assert.True(alice.WaitFor(Hud + "/TopLeftBg/map/Boss", "BossInMap(Clone)"));   // 15109 on the mini-map
            Assert.Contains("PoisionOut", alice.Tree(Hud + "/TopLeftBg/map/Poision"));      // 15110 the poison circle
            alice.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
            // In the last phase the dead page offers the way back to the hall.
            Assert.True(bob.WaitFor("Canvas", "ReturnHall"), bob.Tree("Canvas"));
            bob.Do("click Canvas/NormalLayer/PlayerDeadPage/DeadPage(Clone)/BtnGroup/ReturnHall");
            Assert.True(bob.WaitFor("Canvas", "HallUI"));
            Assert.True(alice.WaitUntil(() => !alice.Tree().Contains("Name Text=\"Bob\"")));   // 15004: Bob's hero left
            // Bob leaving does not end the room while Alice and the bot remain.
            lock (alice.Server.Sync) Assert.False(room.Ended);
        }
    }

    [Fact]
    public void HeroInfoButton_ShowsTheHerosAttributes()
    {
        using (var run = new GameRun("alice"))
        {
            var room = EnterFight(run, "Alice", 1);
            run.Do("click " + Hud + "/TopLeftBg/heroInfo");
            const string panel = "Canvas/InfoLayer/HeroInfoPanel/heroEquipInfo(Clone)";
            // The expected text writes the line breaks as a backslash and n, as the tree prints
            // them inside texts.
            Assert.True(run.WaitFor(panel, "DescText Text=\"生命值  0\\n体力值  0\\n被动:\\n\""), run.Tree(panel));
            run.Do("click " + panel + "/clostBtn");
            Assert.True(run.WaitUntil(() => !run.Tree("Canvas").Contains("heroEquipInfo"), 2));
        }
    }

    [Fact]
    public void GameOver_PagesThenReturnToTheHall()
    {
        using (var run = new GameRun("alice"))
        {
            var room = EnterFight(run, "Alice", 1);
            // One second left brings the game-over pages.
            lock (run.Server.Sync) room.LeftTime = 1;
            const string page = "Canvas/NormalLayer/GameOverPage/GameOverPage(Clone)";
            Assert.True(run.WaitFor(page, "First"));
            // Each click moves the page on to its next step.
            foreach (string next in new[] { "First", "Second", "Third" })
                run.Do("click " + page + "/" + next);
            run.Do("wait 2.6");                                                                     // the reward box opens
            run.Do("click " + page + "/Fourth");
            Assert.Contains("Name Text=\"Bot1\"", run.Tree(page + "/Fifth/Floor"));                // the rank list
            Assert.Contains("Name Text=\"Alice\"", run.Tree(page + "/Fifth/Floor2/NameFloor"));    // the player's own row, found by dbid
            Assert.Contains("Honour0", run.Tree(page + "/Fifth/Floor/Bg/SelfCell/HeadBg"));         // its honours in its own cell
            run.Do("click " + page + "/Fifth/Btn2");
            Assert.True(run.WaitFor("Canvas", "HallUI"));
        }
    }

    [Fact]
    public void Killed_RevengeMarksTheKiller()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            alice.Server.SkillDamage = 1000;
            ToHall(alice, "Alice");
            ToHall(bob, "Bob");
            // No bots, so Alice's hit lands on Bob and he knows his killer.
            var room = StartFight(new[] { alice, bob }, new[] { "Alice", "Bob" }, 0);
            alice.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
            const string dsBtn = "Canvas/NormalLayer/PlayerDeadPage/DeadPage(Clone)/DsBtn";
            Assert.True(bob.WaitFor("Canvas", "DsBtn"), bob.Tree("Canvas"));          // a known killer and a revenge left
            bob.Do("click " + dsBtn);
            var bobF = Fighter(alice, room, "Bob");
            // Fighter takes the lock again inside this locked lambda; a C# lock can be entered
            // again by the same thread, so this does not block.
            Assert.True(bob.WaitUntil(() => { lock (alice.Server.Sync) return bobF.DsTarget == Fighter(alice, room, "Alice").EntityId; }, 2));
            // The revenge used one of Bob's revenge fights.
            lock (alice.Server.Sync) Assert.Equal(4, alice.Server.Accounts["bob"].DsFightTimes);   // of the 5 a player is granted
            Assert.DoesNotContain("DsBtn", bob.Tree("Canvas"));
        }
    }

    [Fact]
    public void LastPhase_DeadPlayerWatchesThenGoesHome()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            alice.Server.SkillDamage = 1000;
            ToHall(alice, "Alice");
            ToHall(bob, "Bob");
            var room = StartFight(new[] { alice, bob }, new[] { "Alice", "Bob" }, 1);
            lock (alice.Server.Sync) room.LeftTime = alice.Server.PlagueSeconds + 1;
            // The boss on Bob's mini-map shows the last phase has reached him.
            Assert.True(bob.WaitFor(Hud + "/TopLeftBg/map/Boss", "BossInMap(Clone)"));     // the last phase has begun
            alice.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
            Assert.True(bob.WaitFor("Canvas", "ChangeView"));
            bob.Do("click Canvas/NormalLayer/PlayerDeadPage/DeadPage(Clone)/BtnGroup/ChangeView");
            Assert.True(bob.WaitFor(Hud, "WatchBattleModel"));
            Assert.DoesNotContain("ActiveSkillIcons", bob.Tree(Hud));                          // the HUD is hidden but the map
            bob.Do("click " + Hud + "/WatchBattleModel/SwitchBtn");
            bob.Do("click " + Hud + "/WatchBattleModel/HomeBtn");
            Assert.True(bob.WaitFor("Canvas", "HallUI"));
            // Going home marks Bob's fighter as left on the server.
            lock (alice.Server.Sync) Assert.True(Fighter(alice, room, "Bob").Left);
        }
    }

    [Fact]
    public void RoomInfo_JoinsTheVoiceChannel_TogglesMuteMicAndSpeaker()
    {
        using (var run = new GameRun("alice"))
        {
            EnterFight(run, "Alice", 1);
            // The mic starts off; the two clicks below must turn mic and speaker on.
            Assert.Contains("ToggleMic Toggle=off", run.Tree(Hud));
            run.Do("click " + Hud + "/ToggleMic");
            run.Do("click " + Hud + "/ToggleSpkr");
            Assert.Contains("ToggleMic Toggle=on", run.Tree(Hud));
            Assert.Contains("ToggleSpkr Toggle=on", run.Tree(Hud));
        }
    }

    [Fact]
    public void GameOver_AddFriendFromARow_PlayAgainOpensTheTeamPanel()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            ToHall(alice, "Alice");
            ToHall(bob, "Bob");
            var room = StartFight(new[] { alice, bob }, new[] { "Alice", "Bob" }, 0);
            lock (alice.Server.Sync) room.LeftTime = 1;
            const string page = "Canvas/NormalLayer/GameOverPage/GameOverPage(Clone)";
            Assert.True(alice.WaitFor(page, "First"));
            foreach (string next in new[] { "First", "Second", "Third" })
                alice.Do("click " + page + "/" + next);
            alice.Do("wait 2.6");                                                                   // the reward box opens
            alice.Do("click " + page + "/Fourth");
            alice.Do("click " + page + "/Fifth/Floor/Bg/ScrollView/Viewport/Content/Cell(Clone)/Operate/AddFriend");   // Bob's row: Alice's own has none
            // The friend request lands in Bob's applies as Alice's Dbid.
            Assert.True(alice.WaitUntil(() => { lock (alice.Server.Sync) return alice.Server.Accounts["bob"].Applies.Contains(alice.Server.Accounts["alice"].Dbid); }, 2));
            alice.Do("click " + page + "/Fifth/Btn1");
            Assert.True(alice.WaitFor("Canvas", "TeamPanel"), alice.Tree("Canvas"));
            // The team panel opens with the hall behind it.
            Assert.Contains("HallUI", alice.Tree("Canvas"));
        }
    }
}
