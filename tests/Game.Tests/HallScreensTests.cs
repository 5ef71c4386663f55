using System;
using GameServer;
using Xunit;

/// <summary>The hall's own screens: each from the player's start through the hall button that opens it.</summary>
public class HallScreensTests
{
    const string Normal = "Canvas/NormalLayer/";

    static GameRun Hall(string name, Server server = null) => ScreenListsTests.Hall(name, server);

    const string Bag = Normal + "BagPanel/BagPanel(Clone)/";

    /// <summary>Opens the bag and uses the item of that name: its shortcut.</summary>
    static void UseFromBag(GameRun run, string item)
    {
        HallButton(run, "Bag");
        // BagItem_0 appearing means that the bag list has filled from the server.
        Assert.True(run.WaitFor(Bag + "ScrollBg", "BagItem_0"), run.Tree("Canvas"));
        // Items are clicked in turn until the description panel names the wanted item. The assert
        // stops after eight clicks, BagItem_0 to BagItem_7, so a missing item fails with the bag's
        // tree instead of looping forever.
        for (int i = 0; !run.Tree(Bag + "Desc").Contains("Text=\"" + item + "\""); i++)
        {
            Assert.True(i < 8, run.Tree(Bag));
            run.Do("click " + Bag + "ScrollBg/Scroll View/List/BagItem_" + i);
        }
        // The Use button acts on whichever item the description panel shows.
        run.Do("click " + Bag + "Desc/UseBtn");
    }

    static void HallButton(GameRun run, string button)
    {
        run.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/" + button);
    }

    [Fact]
    public void Bag_ItemsFromAFight_EachUseOpensItsScreen()
    {
        using (var run = Hall("bagger"))
        {
            // The win's reward (Reward rows 11) shows on the reward page and goes into the bag.
            string pages = Play.Fight(run);
            Assert.Contains("Name Text=\"抽奖券\"", pages);
            Assert.Contains("Name Text=\"音乐碎片\"", pages);
            // Pairs each item won with the screen its use opens; each screen is searched for by
            // object name anywhere under Canvas.
            var screens = new[] { ("抽奖券", "LotteryPanel(Clone)"), ("音乐碎片", "BGMMain(Clone)"), ("德古拉皮肤碎片", "UIRole(Clone)"), ("地鼠锤碎片", "WeaponMain(Clone)"), ("笑脸碎片", "Expression(Clone)") };
            foreach (var (item, screen) in screens)
            {
                UseFromBag(run, item);
                // The item's name heads the failure message, which shows which of the five failed.
                Assert.True(run.WaitFor("Canvas", screen), item + "\n" + run.Tree("Canvas"));
            }
        }
    }

    [Fact]
    public void Bag_CollectionTab_ListsTheIllustratedSkills()
    {
        using (var run = Hall("reader"))
        {
            HallButton(run, "Bag");
            Assert.True(run.WaitFor(Bag, "TypeBtn_2"), run.Tree("Canvas"));
            run.Do("click " + Bag + "TypeBtn_2");
            // On the collection tab the list must hold at least four items before the fourth one
            // is clicked.
            Assert.True(run.WaitFor(Bag + "ScrollBg", "BagItem_3"), run.Tree(Bag));
            run.Do("click " + Bag + "ScrollBg/Scroll View/List/BagItem_3");
            Assert.True(run.WaitFor(Bag + "Desc", "NameText Text=\"霹雳闪\""), run.Tree(Bag));     // the weapon's skill, after the hero's three
        }
    }

    [Fact]
    public void Lottery_DrawsWithTheTicketWon_AndRefreshes()
    {
        using (var run = Hall("lucky"))
        {
            Play.Fight(run);
            const string lottery = "LotteryPanel(Clone)";
            HallButton(run, "Lottery");
            // Item_5 marks the prize grid as filled; the 3 read here is the text that the refresh
            // later brings down to 2.
            Assert.True(run.WaitFor("Canvas", "Item_5"), run.Tree("Canvas"));
            Assert.Contains("Text=\"3\"", run.Tree("Canvas"));
            // PathOf finds the panel's full path, since its parent is not fixed here.
            run.Do("click " + PathOf(run, lottery) + "/DrawBtn");
            // The draw's award appears on SpanCanvas as AwardGroup.
            Assert.True(run.WaitFor("SpanCanvas", "AwardGroup"), run.Tree("SpanCanvas"));
            lock (run.Server.Sync)
            {
                // The draw must leave the account without item 6000.
                Assert.False(run.Server.Accounts["lucky"].Items.ContainsKey(6000));
            }
            run.Do("click " + PathOf(run, lottery) + "/FreshBtn");
            // WaitUntil is used because the refreshed count arrives a few frames after the click.
            Assert.True(run.WaitUntil(() => run.Tree("Canvas").Contains("Text=\"2\"")), run.Tree("Canvas"));
        }
    }

    [Fact]
    public void Weapon_FromBagPieces_LevelsUp_ThenTooFewAreRefused()
    {
        using (var run = Hall("smith"))
        {
            Play.Fight(run);
            UseFromBag(run, "地鼠锤碎片");
            Assert.True(run.WaitFor(Normal + "WeaponMainUI", "地鼠锤"), run.Tree("Canvas"));
            run.Do("click " + Normal + "WeaponMainUI/WeaponMain(Clone)/ScrollView/Viewport/Content/Item");
            // The first weapon listed opens its info at Lv.1.
            Assert.True(run.WaitFor(Normal + "WeaponInfoUI", "Lv.1"), run.Tree("Canvas"));
            const string info = Normal + "WeaponInfoUI/WeaponInfo(Clone)/";
            run.Do("click " + info + "Right/UpButton");
            Assert.True(run.WaitFor("Canvas", "WeaponLevelUp"), run.Tree("Canvas"));
            // The level-up window's path is looked up because it sits outside WeaponInfoUI.
            string levelUp = PathOf(run, "WeaponLevelUp(Clone)");
            Assert.Contains("Text=\"2\"", run.Tree(levelUp));
            Assert.Matches("19_Low_Low\\(Clone\\)\n *Model", run.Tree(levelUp));                     // the weapon model turns round its first child
            run.Do("click " + levelUp + "/ConfirmButton");
            // Confirming closes the window, and the info shows Lv.2.
            Assert.True(run.WaitFor(Normal + "WeaponInfoUI", "Lv.2"), run.Tree("Canvas"));
            // The two pieces won are spent: level 2's two more are missing.
            run.Do("click " + info + "Right/UpButton");
            // The second level-up is refused with the tip text, and the server keeps the weapon at
            // level 2.
            Assert.True(run.WaitFor("Canvas/TipLayer", "材料不足"), run.Tree("Canvas/TipLayer"));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["smith"];
                // Weapon 19 is stored at level 2 in WeaponLevels.
                Assert.Equal(2, a.WeaponLevels[19]);
                Assert.Equal(1000, a.Money);                                                           // 1000 + 100 won - 100 paid
                // The pieces used for the level-up, item 3101, are gone from the account's items.
                Assert.False(a.Items.ContainsKey(3101));
            }
        }
    }

    [Fact]
    public void Skins_UnlockWithPieces_Use_AndFilter()
    {
        using (var run = Hall("dandy"))
        {
            Play.Fight(run);
            const string role = Normal + "UIRole/UIRole(Clone)/";
            const string row = role + "ScrollView/Viewport/Content/Row/";
            HallButton(run, "Skin");
            Assert.True(run.WaitFor(role, "ToggleAll"), run.Tree("Canvas"));
            // A short wait lets the grid fill before its cells are checked.
            run.Do("wait 0.3");
            Assert.DoesNotMatch(@"\b(equip|selected)\b", run.Tree(row));   // no skin in use yet: no cell is marked on opening
            run.Do("click " + role + "LeftTop/ToggleAll");
            run.Do("click " + row + "Skin_0/Icon");
            Assert.True(run.WaitFor(role + "Right", "GetButton"), run.Tree(role));
            // The first skin's panel reads 2/2, the two pieces won against the two it needs.
            Assert.Contains("Text=\"2/2\"", run.Tree(role + "Right"));
            // Unlocked under the owned filter, the grid shows the owned skin alone.
            run.Do("click " + role + "LeftTop/ToggleHad");
            run.Do("click " + role + "Right/GetButton");
            Assert.True(run.WaitFor(role + "Right", "UseButton"), run.Tree(role));
            // The unlock's result shows in the WeaponLevelUp window.
            Assert.True(run.WaitFor("Canvas", "WeaponLevelUp"), run.Tree("Canvas"));
            Assert.Contains("Skin_0", run.Tree(row));
            // Under the owned filter only one cell is left.
            Assert.DoesNotContain("Skin_1", run.Tree(row));
            // Used under the locked filter (skins 102, 103): no cell there is marked.
            run.Do("click " + role + "LeftTop/ToggleLock");
            run.Do("click " + role + "Right/UseButton");
            // Using the skin changes the right side's button to Using.
            Assert.True(run.WaitFor(role + "Right", "Using"), run.Tree(role));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["dandy"];
                Assert.Equal(new[] { 101 }, a.Skins);
                Assert.Equal(101, a.Skin);
                // The server now owns and uses skin 101, and its pieces, item 3001, are spent.
                Assert.False(a.Items.ContainsKey(3001));
            }
            Assert.DoesNotContain("Skin_2", run.Tree(row));
            // Under the locked filter there is no third cell and no cell marked as equipped.
            Assert.DoesNotContain("equip", run.Tree(row));
            // The filters: all three cells, the owned ones one (skin 101, in use).
            run.Do("click " + role + "LeftTop/ToggleAll");
            Assert.Contains("Skin_2", run.Tree(row));
            run.Do("click " + role + "LeftTop/ToggleHad");
            Assert.DoesNotContain("Skin_1", run.Tree(row));
            // The owned filter shows a single cell, and that cell carries the equip mark.
            Assert.Contains("equip", run.Tree(row));
        }
    }

    /// <summary>Opens the talents and chooses the main talent of the list's item N.</summary>
    static void ChooseTalent(GameRun run, int item, string name)
    {
        const string talent = Normal + "TalentPanel/TalentPanel(Clone)/";
        HallButton(run, "Talent");
        Assert.True(run.WaitFor(talent, "TalentItem_" + item), run.Tree("Canvas"));
        // Clicking the item's Bg opens its Tips, which hold the select button.
        run.Do("click " + talent + "ScrollBg/Scroll View/List/TalentItem_" + item + "/Bg");
        Assert.True(run.WaitFor(talent + "Tips", "SelectBtn"), run.Tree(talent));
        run.Do("click " + talent + "Tips/SelectBtn");
        // The talent's name under Left/Main confirms the choice.
        Assert.True(run.WaitFor(talent + "Left/Main", name), run.Tree(talent));
    }

    [Fact]
    public void Talents_ChooseTheMainTalent()
    {
        using (var run = Hall("sage"))
        {
            ChooseTalent(run, 0, "狂暴");
            lock (run.Server.Sync)
            {
                // Choosing list item 0 stores main talent 1 on the server.
                Assert.Equal(1, run.Server.Accounts["sage"].MainTalent);
            }
        }
    }

    const string Every = Normal + "EveryPanel/EveryPanel(Clone)/";

    [Fact]
    public void DailyTasks_AFightDoesOne_TheEveryDotLights_ClaimingPutsItOut()
    {
        using (var run = Hall("busy"))
        {
            FightJobsTests.Fight(run, "busy");
            const string dot = "Canvas/SceneLayer/HallUI(Clone)/Buttons/Every";
            // The finished fight must light the Every button's dot.
            Assert.True(run.WaitFor(dot, "RedPoint(Clone)"), run.Tree(dot));
            HallButton(run, "Every");
            Assert.True(run.WaitFor(Every, "完成一场比赛"), run.Tree("Canvas"));
            // The task reads 1/3 after one fight.
            Assert.Contains("Text=\"1/3\"", run.Tree(Every));
            // A task not done and the extra reward are not claimed.
            run.Do("click " + Every + "taskList/Task_1");
            run.Do("click " + Every + "extraAward");
            run.Do("wait 0.5");
            // Clicking a task that is not done, or the extra reward, shows no Style1 award, so
            // nothing was claimed.
            Assert.DoesNotContain("Style1", run.Tree("SpanCanvas"));
            int money;
            // The money is read before the claim so the reward can be measured against it.
            lock (run.Server.Sync) money = run.Server.Accounts["busy"].Money;
            run.Do("click " + Every + "taskList/Task_0");
            Assert.True(run.WaitFor("SpanCanvas", "Style1"), run.Tree("SpanCanvas"));
            // Claiming the only finished task must put the dot out.
            Assert.True(run.WaitUntil(() => !run.Tree(dot).Contains("RedPoint(Clone)")), run.Tree(dot));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["busy"];
                // The first task's state moves to 2 and the other two stay at 0.
                Assert.Equal(new[] { 2, 0, 0 }, a.Tasks.ConvertAll(t => t.state));
                // The claim pays 50, for example 1100 before it and 1150 after.
                Assert.Equal(money + 50, a.Money);
            }
        }
    }

    [Fact]
    public void Expressions_PiecesWonLightTheDot_UnlockedAndEquipped_TheFightsRingTaunts()
    {
        using (var run = Hall("mime"))
        {
            Play.Fight(run);
            const string dot = "Canvas/SceneLayer/HallUI(Clone)/Buttons/Expression";
            // The pieces won by the fight must light the Expression button's dot.
            Assert.True(run.WaitFor(dot, "RedPoint(Clone)"), run.Tree("Canvas/SceneLayer/HallUI(Clone)/Buttons"));
            const string express = Normal + "Expression/Expression(Clone)/";
            HallButton(run, "Expression");
            // The actions page opens on its first action.
            Assert.True(run.WaitFor(express + "RightFloor/Unlock", "解锁"), run.Tree("Canvas"));
            run.Do("click " + express + "RightFloor/Unlock");
            // Unlocking adds action 2 to the server's Acts.
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return run.Server.Accounts["mime"].Acts.Contains(2); }));
            // The faces page: the face won is unlocked too, and nothing is left to light the dot.
            run.Do("click " + express + "ButtonGroup/Btn2");
            Assert.True(run.WaitFor(express + "RightFloor/Unlock", "解锁"), run.Tree(express));
            run.Do("click " + express + "RightFloor/Unlock");
            // The face unlock adds face 1 to Looks, after which the dot must go out.
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return run.Server.Accounts["mime"].Looks.Contains(1); }));
            Assert.True(run.WaitUntil(() => !run.Tree(dot).Contains("RedPoint(Clone)")), run.Tree(dot));
            run.Do("click " + express + "ButtonGroup/Btn3");
            // The ring page must list icon 2 before Equip clicks it.
            Assert.True(run.WaitFor(express, "ActiveIcon_2"), run.Tree(express));
            Equip(run, "mime", 2, 4);                                                       // the action in the first free action slot
            // In the next fight the expression ring taunts with it.
            run.Do("click " + express + "CloseBtn");
            Play.StartFight(run, 10);
            // Slot 4 is the first action slot, so the taunt expected there is action 2.
            Taunt(run, "mime", 4, 2);
        }
    }

    // The ring page's icon (a face's or action's id) goes in the first free slot of its side (1-3 faces, 4-6 actions). The icon's blank
    // placeholder starts with its Selected mark shown (a layout can't hide it), so the first click takes the mark off and the second puts it in.
    static void Equip(GameRun run, string account, int id, int slot)
    {
        const string icon = Normal + "Expression/Expression(Clone)/MidFloor/ScrollView/Viewport/Content/ActiveIcon_";
        run.Do("click " + icon + id);
        run.Do("wait 0.2");
        run.Do("click " + icon + id);
        // FaceCfg counts from 0, so slot 4 is checked at FaceCfg[3] and slot 1 at FaceCfg[0].
        Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return run.Server.Accounts[account].FaceCfg[slot - 1] == id; }), run.Tree("Canvas"));
    }

    // In a fight the expression ring's slot taunts with its face or action (15407), held by the server as the hero's taunt.
    static void Taunt(GameRun run, string account, int slot, int id)
    {
        Assert.True(run.WaitUntil(() =>                                                     // pressed again while the scene's load still holds windows back
        {
            run.Do("click ControlCanvas/ExpressionBtn(Clone)");
            // Each try waits at most half a second for the ring, so the button is pressed again
            // about every half second within the ten second limit.
            return run.WaitFor("Canvas", "ERound", 0.5f);
        }, 10), run.Tree("Canvas"));
        Assert.True(run.WaitUntil(() =>                                                     // pressed again until the slots (6405) have come
        {
            run.Do("click Canvas/NormalLayer/ExpressRound/ExpressRound(Clone)/ERound/Express_" + slot);
            // The first room's fighter for this account must hold the id as its Taunt.
            lock (run.Server.Sync) return run.Server.Rooms[0].Fighters.Find(f => f.Account == run.Server.Accounts[account]).Taunt == id;
        }, 5));
    }

    [Fact]
    public void Taunt_TheRingsFaceShowsOverTheHeroOnAnotherPlayersScreen()
    {
        using (var mime = Hall("mime"))
        using (var bob = Hall("bob", mime.Server))
        {
            Play.Fight(mime);                                                               // the win's face pieces
            const string express = Normal + "Expression/Expression(Clone)/";
            HallButton(mime, "Expression");
            Assert.True(mime.WaitFor(express + "RightFloor/Unlock", "解锁"), mime.Tree("Canvas"));
            mime.Do("click " + express + "ButtonGroup/Btn2");                                 // the faces page: 微笑 is won
            // Btn2 must be toggled on before Unlock is clicked, so that the unlock acts on the
            // faces page.
            Assert.True(mime.WaitFor(express + "ButtonGroup", "Btn2 Toggle=on"), mime.Tree(express));
            mime.Do("click " + express + "RightFloor/Unlock");
            Assert.True(mime.WaitUntil(() => { lock (mime.Server.Sync) return mime.Server.Accounts["mime"].Looks.Contains(1); }));
            mime.Do("click " + express + "ButtonGroup/Btn3");
            Assert.True(mime.WaitFor(express + "MidFloor/Bar", "已解锁动作"), mime.Tree(express));
            mime.Do("click " + express + "MidFloor/Round/ERound/Express_1");                 // the faces' side of the ring
            // Clicking ring slot 1 switches the icon list from actions to faces.
            Assert.True(mime.WaitFor(express + "MidFloor/Bar", "已解锁表情"), mime.Tree(express));
            Assert.True(mime.WaitFor(express, "ActiveIcon_1"), mime.Tree(express));
            // Face 1 goes into slot 1, the first face slot.
            Equip(mime, "mime", 1, 1);
            mime.Do("click " + express + "CloseBtn");
            // Sixty fight seconds give the taunt time to be seen on Bob's screen.
            lock (mime.Server.Sync) mime.Server.FightSeconds = 60;
            // Both players start one fight together, so Bob's screen holds mime's hero.
            FightJobsTests.StartFight(new[] { mime, bob }, new[] { "mime", "bob" }, 0);
            Taunt(mime, "mime", 1, 1);
            // The regular expression needs a Face node right after mime's name text, with only
            // whitespace between them.
            Assert.True(bob.WaitUntil(() => System.Text.RegularExpressions.Regex.IsMatch(bob.Tree(), "Name Text=\"mime\"\\s+Face\\s"), 2), bob.Tree());   // over mime's hero
        }
    }

    [Fact]
    public void AWin_RaisesLevelXpAndGrade_InTheHallProfileTalentsAndTeamPanel()
    {
        using (var run = Hall("hero"))
        {
            // The hall shows 0/100 xp before any fight.
            Assert.True(run.WaitFor("Canvas/SceneLayer/HallUI(Clone)", "Text=\"0/100\""), run.Tree("Canvas/SceneLayer/HallUI(Clone)"));
            Play.StartFight(run);
            // 120 xp: level 2 (player_level 1's up_xp 100) with 20 of 200, where page 2's count ends; a star: the season table's 白银.
            string pages = Play.EndFight(run, "LevelText Text=\"20 / 200\"");
            Assert.Contains("Text=\"获得经验 +120\"", pages);
            Assert.Contains("Level Text=\"Lv 2\"", pages);
            // The hall bar shows the new 20/200 after the fight.
            Assert.True(run.WaitFor("Canvas/SceneLayer/HallUI(Clone)", "Text=\"20/200\""), run.Tree("Canvas/SceneLayer/HallUI(Clone)"));
            const string info = Normal + "PlayerInfo/PlayerInfo(Clone)/";
            HallButton(run, "Head");
            // The profile shows the season grade that the win's star earned.
            Assert.True(run.WaitFor(info, "LvName Text=\"白银\""), run.Tree(info));
            run.Do("click " + info + "CloseBtn");
            // Level 2 unlocks the main talent 统帅 (talent.unlockLevel 2), third in the main list.
            ChooseTalent(run, 2, "统帅");
            HallButton(run, "Matching");
            Assert.True(run.WaitFor(Normal + "TeamPanel", "MatchingBtn"), run.Tree("Canvas"));
            run.Do("click " + Normal + "TeamPanel/TeamPanel(Clone)/ModeBtn_1");
            Assert.True(run.WaitFor(Normal + "TeamPanel", "AloneMode"), run.Tree("Canvas"));
            // ModeBtn_1 opens the solo ready page, whose Reward area names the grade.
            Assert.Contains("Name Text=\"白银\"", run.Tree(Normal + "TeamPanel/TeamPanel(Clone)/ReadyPage/Reward"));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["hero"];
                Assert.Equal(2, a.Level);
                // The money is 1100: the starting 1000 plus the 100 won.
                Assert.Equal(1100, a.Money);
            }
        }
    }

    [Fact]
    public void Runes_ListsFromTheTable_WithThePinnedRuneFirst()
    {
        using (var run = Hall("rune"))
        {
            const string rune = Normal + "RunePanel/RunePanel(Clone)/";
            HallButton(run, "Rune");
            // Nothing pinned yet: the table's first compound rune (201) is pinned, so it leads the list ahead of 200.
            Assert.True(run.WaitFor(rune + "ScrollBg/Scroll View/List/RuneItem_0", "狂风符文"), run.Tree("Canvas"));
            // Another compound rune shown, its pin button pins it ahead.
            run.Do("click " + rune + "ScrollBg/Scroll View/List/RuneItem_1");
            Assert.True(run.WaitFor(rune + "Desc", "TopBtn"), run.Tree(rune));
            run.Do("click " + rune + "Desc/TopBtn");
            // After pinning, the rune that was clicked moves to the head of the list, ahead of the
            // one pinned before it.
            Assert.True(run.WaitFor(rune + "ScrollBg/Scroll View/List/RuneItem_0", "雷霆符文"), run.Tree(rune));
            run.Do("click " + rune + "TypeBtn_1");
            // TypeBtn_1 switches to another tab, which lists a different rune.
            Assert.True(run.WaitFor(rune + "ScrollBg", "力量符文"), run.Tree(rune));
            run.Do("click " + rune + "ScrollBg/Scroll View/List/RuneItem_0");
            // The first rune's description opens on that tab as well.
            Assert.True(run.WaitFor(rune + "Desc", "攻击提高"), run.Tree(rune));
        }
    }

    [Fact]
    public void Unlocks_WithTooFewPiecesOrNoTicket_AreRefused()
    {
        using (var run = Hall("short"))
        {
            const string role = Normal + "UIRole/UIRole(Clone)/";
            HallButton(run, "Skin");
            Assert.True(run.WaitFor(role, "ToggleAll"), run.Tree("Canvas"));
            run.Do("wait 0.3");
            run.Do("click " + role + "ScrollView/Viewport/Content/Row/Skin_0/Icon");
            // With no fight played, the first skin reads 0/2 pieces.
            Assert.True(run.WaitFor(role + "Right", "0/2"), run.Tree(role));
            run.Do("click " + role + "Right/GetButton");
            Assert.True(run.WaitFor("Canvas/TipLayer", "材料不足"), run.Tree("Canvas/TipLayer"));
            HallButton(run, "Lottery");
            Assert.True(run.WaitFor("Canvas", "Item_5"), run.Tree("Canvas"));
            run.Do("click " + PathOf(run, "LotteryPanel(Clone)") + "/DrawBtn");
            // The draw is refused because no ticket is held.
            Assert.True(run.WaitFor("Canvas/TipLayer", "抽奖券不足"), run.Tree("Canvas/TipLayer"));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["short"];
                Assert.Empty(a.Skins);
                // Both refusals leave the account without skins and without items.
                Assert.Empty(a.Items);
            }
            // No award was shown for the refused draw.
            Assert.DoesNotContain("AwardGroup", run.Tree("SpanCanvas"));
        }
    }

    [Fact]
    public void Settings_ClosingSendsThem_AndTheNextSignInBringsThemBack()
    {
        // This server outlives the first run, so the second sign-in reads the settings that were
        // saved.
        var server = new Server();
        server.Start(0);
        try
        {
            using (var run = Hall("tuner", server))
            {
                HallButton(run, "Setting");
                Assert.True(run.WaitFor("Canvas", "SettingLayer(Clone)"), run.Tree("Canvas"));
                string layer = PathOf(run, "SettingLayer(Clone)");
                run.Do("click " + layer + "/Quality/High");
                run.Do("click " + layer + "/Operator/TeamInvite/TeamInviteBtn");
                run.Do("click " + layer + "/Voice/VoiceSwitch/VoiceSwitchBtn");
                run.Do("click " + layer + "/Operator/TeleRod/FixMoveBtn");
                // FixMove_1 is an option the FixMoveBtn click brings up; it is found by name
                // because its path is not fixed.
                run.Do("click " + PathOf(run, "FixMove_1"));
                run.Do("click " + layer + "/CloseBtn");
                // Closing the layer sends the settings, and the account's Setting stops being
                // empty.
                Assert.True(run.WaitUntil(() => { lock (server.Sync) return server.Accounts["tuner"].Setting != ""; }), run.Tree("Canvas"));
                // By SettingProp: fixed joystick, invites not auto-accepted, high quality, the volumes, muted, intelligent cast.
                Assert.Equal("{\"0\":\"1\",\"1\":\"0\",\"2\":\"2\",\"3\":\"30\",\"4\":\"100\",\"5\":\"1\",\"6\":\"1\"}", server.Accounts["tuner"].Setting);
            }
            // A new run of the same account starts with fresh statics, so every setting shown has
            // to come back from the server.
            using (var run = new GameRun("tuner", server))
            {
                Assert.True(run.WaitFor("Canvas", "CoseShow(Clone)"), run.Tree("Canvas"));   // the hall set up (HallFinish follows its chat box)
                HallButton(run, "Setting");
                Assert.True(run.WaitFor("Canvas", "SettingLayer(Clone)"), run.Tree("Canvas"));
                string tree = run.Tree(PathOf(run, "SettingLayer(Clone)"));
                Assert.Contains("High Toggle=on", tree);
                Assert.Contains("Low Toggle=off", tree);
                Assert.Contains("FixMoveBtn\n        Text Text=\"固定\"", tree);
                // The button texts sit one level below their buttons, indented by eight spaces in
                // the tree.
                Assert.Contains("TeamInviteBtn\n        Text Text=\"关闭\"", tree);
            }
        }
        finally
        {
            server.Stop();
        }
    }

    /// <summary>The slash path of the first active object with that name under Canvas.</summary>
    internal static string PathOf(GameRun run, string name)
    {
        // The stack holds the names from Canvas down to the current line's node.
        var stack = new System.Collections.Generic.List<string>();
        foreach (string line in run.Tree("Canvas").Split('\n'))
        {
            if (line.Trim().Length == 0) continue;
            // The tree indents two spaces per level. For example, a line with four leading spaces
            // has depth 2, so the stack keeps two names and adds this one.
            int depth = (line.Length - line.TrimStart().Length) / 2;
            string node = line.Trim();
            int cut = node.IndexOf(' ');
            // A name is cut at the first space only when an equals sign follows that space. For
            // example, Name Text="Alice" becomes Name, while Scroll View has no equals sign and
            // stays whole.
            if (cut > 0 && node.IndexOf('=') > cut) node = node.Substring(0, cut);
            // Cutting the stack to the current depth drops the previous node's siblings and
            // children; this expects each line to be at most one level deeper than the line before
            // it.
            stack.RemoveRange(depth, stack.Count - depth);
            stack.Add(node);
            // Returns the first match in tree order, so of two nodes with the same name the upper
            // one wins.
            if (node == name) return string.Join("/", stack);
        }
        // The exception message carries the tree, so the failing test shows what was on screen.
        throw new Exception("no " + name + " in\n" + run.Tree("Canvas"));
    }
}
