using System;
using GameServer;
using Xunit;

/// <summary>The hall's own screens (notes/jobs.md E44-E55): each from the player's start through the hall button that opens it.</summary>
public class HallScreensTests
{
    const string Normal = "Canvas/NormalLayer/";

    /// <summary>Signs in, lets the server stand-in give the new account what the test names, creates the role and waits in the hall.</summary>
    static GameRun Hall(string name, Action<Account> give = null, Server server = null)
    {
        var run = new GameRun(name, server);
        Assert.True(run.WaitFor("Canvas", "CreateRole"));
        lock (run.Server.Sync)
        {
            give?.Invoke(run.Server.Accounts[name]);
        }
        run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField " + name);
        run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
        Assert.True(run.WaitFor("Canvas", "HallUI"));
        Assert.True(run.WaitFor("Canvas", "Buttons"), run.Tree("Canvas"));
        run.Do("wait 0.5");
        return run;
    }

    static void Give(Account a, int item, int num)
    {
        a.Items[item] = new WelvoVo.ITEM_DATA_PROTO { item_id = item, item_num = num, update_time = 1 };
    }

    static void HallButton(GameRun run, string button)
    {
        run.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/" + button);
    }

    [Fact]
    public void Bag_ShowsTabs_AndUseOpensTheItemsScreen()
    {
        using (var run = Hall("bagger", a => { Give(a, 6000, 2); Give(a, 3101, 3); }))
        {
            const string bag = Normal + "BagPanel/BagPanel(Clone)/";
            HallButton(run, "Bag");
            // All items (same change time, so by id): the weapon pieces (3) lead; the props tab holds only the lottery ticket (2).
            Assert.True(run.WaitFor(bag + "ScrollBg", "Num Text=\"3\""), run.Tree("Canvas"));
            run.Do("click " + bag + "TypeBtn_1");
            Assert.True(run.WaitFor(bag + "ScrollBg", "Num Text=\"2\""), run.Tree(bag));
            run.Do("click " + bag + "ScrollBg/Scroll View/List/BagItem_0");
            Assert.True(run.WaitFor(bag + "Desc", "抽奖券"), run.Tree(bag));
            run.Do("click " + bag + "Desc/UseBtn");
            Assert.True(run.WaitFor("Canvas", "LotteryPanel"), run.Tree("Canvas"));
            Assert.DoesNotContain("BagPanel", run.Tree("Canvas"));
        }
    }

    [Fact]
    public void Lottery_ShowsPool_DrawsWithATicket_AndRefreshes()
    {
        using (var run = Hall("lucky", a => Give(a, 6000, 2)))
        {
            const string lottery = "LotteryPanel(Clone)";
            HallButton(run, "Lottery");
            Assert.True(run.WaitFor("Canvas", "Item_5"), run.Tree("Canvas"));
            Assert.Contains("Text=\"3\"", run.Tree("Canvas"));
            lock (run.Server.Sync)
            {
                // The draw is random; with no ticket (row 5) in the pool it cannot give the ticket back.
                List<int> pool = run.Server.Accounts["lucky"].PrizePool;
                for (int i = 0; i < pool.Count; i++) if (pool[i] == 5) pool[i] = 1;
            }
            run.Do("click " + PathOf(run, lottery) + "/DrawBtn");
            Assert.True(run.WaitFor("SpanCanvas", "AwardGroup"), run.Tree("SpanCanvas"));
            lock (run.Server.Sync)
            {
                Assert.Equal(1, run.Server.Accounts["lucky"].Items[6000].item_num);
            }
            run.Do("click " + PathOf(run, lottery) + "/FreshBtn");
            Assert.True(run.WaitUntil(() => run.Tree("Canvas").Contains("Text=\"2\"")), run.Tree("Canvas"));
            // The bag took the change (6202): its ticket cell holds what the server holds (the draw may give a ticket back).
            run.Do("click " + PathOf(run, lottery) + "/CloseBtn");
            int tickets;
            lock (run.Server.Sync)
            {
                tickets = run.Server.Accounts["lucky"].Items[6000].item_num;
            }
            const string bag = Normal + "BagPanel/BagPanel(Clone)/";
            HallButton(run, "Bag");
            Assert.True(run.WaitFor(bag, "TypeBtn_1"), run.Tree("Canvas"));
            run.Do("click " + bag + "TypeBtn_1");
            Assert.True(run.WaitFor(bag + "ScrollBg", "Num Text=\"" + tickets + "\""), run.Tree(bag));
        }
    }

    /// <summary>Opens the weapon list from the bag's weapon pieces (the hall's Weapon button is hidden) and a weapon's details.</summary>
    static string OpenWeapon(GameRun run)
    {
        const string bag = Normal + "BagPanel/BagPanel(Clone)/";
        HallButton(run, "Bag");
        Assert.True(run.WaitFor(bag + "ScrollBg", "BagItem_0"), run.Tree("Canvas"));
        run.Do("click " + bag + "ScrollBg/Scroll View/List/BagItem_0");
        run.Do("click " + bag + "Desc/UseBtn");
        Assert.True(run.WaitFor(Normal + "WeaponMainUI", "地鼠锤"), run.Tree("Canvas"));
        run.Do("click " + Normal + "WeaponMainUI/WeaponMain(Clone)/ScrollView/Viewport/Content/Item");
        Assert.True(run.WaitFor(Normal + "WeaponInfoUI", "Lv.1"), run.Tree("Canvas"));
        return Normal + "WeaponInfoUI/WeaponInfo(Clone)/";
    }

    [Fact]
    public void Weapon_FromBagPieces_LevelsUp()
    {
        using (var run = Hall("smith", a => Give(a, 3101, 3)))
        {
            string info = OpenWeapon(run);
            run.Do("click " + info + "Right/UpButton");
            Assert.True(run.WaitFor("Canvas", "WeaponLevelUp"), run.Tree("Canvas"));
            string levelUp = PathOf(run, "WeaponLevelUp(Clone)");
            Assert.Contains("Text=\"2\"", run.Tree(levelUp));
            Assert.Matches("19_Low_Low\\(Clone\\)\n *Model", run.Tree(levelUp));                     // the weapon model turns round its first child
            run.Do("click " + levelUp + "/ConfirmButton");
            Assert.True(run.WaitFor(Normal + "WeaponInfoUI", "Lv.2"), run.Tree("Canvas"));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["smith"];
                Assert.Equal(2, a.WeaponLevels[19]);
                Assert.Equal(900, a.Money);
                Assert.Equal(1, a.Items[3101].item_num);
            }
        }
    }

    [Fact]
    public void Weapon_LevelUpWithTooLittleMoney_IsRefused()
    {
        using (var run = Hall("poor", a => Give(a, 3101, 3)))
        {
            lock (run.Server.Sync)
            {
                run.Server.Accounts["poor"].Money = 50;
            }
            string info = OpenWeapon(run);
            run.Do("click " + info + "Right/UpButton");
            Assert.True(run.WaitFor("Canvas/TipLayer", "金币不足"), run.Tree("Canvas/TipLayer"));
            Assert.DoesNotContain("WeaponLevelUp", run.Tree("Canvas"));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["poor"];
                Assert.False(a.WeaponLevels.ContainsKey(19));
                Assert.Equal(50, a.Money);
                Assert.Equal(3, a.Items[3101].item_num);
            }
        }
    }

    [Fact]
    public void Skins_UnlockWithPieces_Use_AndFilter()
    {
        using (var run = Hall("dandy", a => Give(a, 3001, 2)))
        {
            const string role = Normal + "UIRole/UIRole(Clone)/";
            const string row = role + "ScrollView/Viewport/Content/Row/";
            HallButton(run, "Skin");
            Assert.True(run.WaitFor(role, "ToggleAll"), run.Tree("Canvas"));
            run.Do("wait 0.3");
            run.Do("click " + role + "LeftTop/ToggleAll");
            run.Do("click " + row + "Skin_0/Icon");
            Assert.True(run.WaitFor(role + "Right", "GetButton"), run.Tree(role));
            Assert.Contains("Text=\"2/2\"", run.Tree(role + "Right"));
            run.Do("click " + role + "Right/GetButton");
            Assert.True(run.WaitFor(role + "Right", "UseButton"), run.Tree(role));
            Assert.True(run.WaitFor("Canvas", "WeaponLevelUp"), run.Tree("Canvas"));
            run.Do("click " + role + "Right/UseButton");
            Assert.True(run.WaitFor(role + "Right", "Using"), run.Tree(role));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["dandy"];
                Assert.Equal(new[] { 101 }, a.Skins);
                Assert.Equal(101, a.Skin);
                Assert.False(a.Items.ContainsKey(3001));
            }
            // The filters: the locked ones leave two cells (skins 102, 103), the owned ones one (skin 101, in use).
            Assert.Contains("Skin_2", run.Tree(row));
            run.Do("click " + role + "LeftTop/ToggleLock");
            Assert.DoesNotContain("Skin_2", run.Tree(row));
            Assert.DoesNotContain("equip", run.Tree(row));
            run.Do("click " + role + "LeftTop/ToggleHad");
            Assert.DoesNotContain("Skin_1", run.Tree(row));
            Assert.Contains("equip", run.Tree(row));
        }
    }

    [Fact]
    public void Talents_ChooseTheMainTalent()
    {
        using (var run = Hall("sage"))
        {
            const string talent = Normal + "TalentPanel/TalentPanel(Clone)/";
            HallButton(run, "Talent");
            Assert.True(run.WaitFor(talent, "TalentItem_0"), run.Tree("Canvas"));
            run.Do("click " + talent + "ScrollBg/Scroll View/List/TalentItem_0/Bg");
            Assert.True(run.WaitFor(talent + "Tips", "SelectBtn"), run.Tree(talent));
            run.Do("click " + talent + "Tips/SelectBtn");
            Assert.True(run.WaitFor(talent + "Left/Main", "狂暴"), run.Tree(talent));
            lock (run.Server.Sync)
            {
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
            Assert.True(run.WaitFor(dot, "RedPoint(Clone)"), run.Tree(dot));
            HallButton(run, "Every");
            Assert.True(run.WaitFor(Every, "完成一场比赛"), run.Tree("Canvas"));
            Assert.Contains("Text=\"1/3\"", run.Tree(Every));
            // A task not done and the extra reward are not claimed.
            run.Do("click " + Every + "taskList/Task_1");
            run.Do("click " + Every + "extraAward");
            run.Do("wait 0.5");
            Assert.DoesNotContain("Style1", run.Tree("SpanCanvas"));
            int money;
            lock (run.Server.Sync) money = run.Server.Accounts["busy"].Money;
            run.Do("click " + Every + "taskList/Task_0");
            Assert.True(run.WaitFor("SpanCanvas", "Style1"), run.Tree("SpanCanvas"));
            Assert.True(run.WaitUntil(() => !run.Tree(dot).Contains("RedPoint(Clone)")), run.Tree(dot));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["busy"];
                Assert.Equal(new[] { 2, 0, 0 }, a.Tasks.ConvertAll(t => t.state));
                Assert.Equal(money + 50, a.Money);
            }
        }
    }

    [Fact]
    public void Expressions_UnlockAnAction_AndPutItInASlot()
    {
        using (var run = Hall("mime", a => Give(a, 4002, 1)))
        {
            const string express = Normal + "Expression/Expression(Clone)/";
            HallButton(run, "Expression");
            // The actions page opens on its first action.
            Assert.True(run.WaitFor(express + "RightFloor/Unlock", "解锁"), run.Tree("Canvas"));
            run.Do("click " + express + "RightFloor/Unlock");
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return run.Server.Accounts["mime"].Acts.Contains(2); }));
            run.Do("click " + express + "ButtonGroup/Btn3");
            Assert.True(run.WaitFor(express, "ActiveIcon_2"), run.Tree(express));
            // The icon's blank placeholder starts with its Selected mark shown (a layout can't hide it), so the
            // first click takes the mark off and the second puts the action in the first free action slot (4).
            run.Do("click " + express + "MidFloor/ScrollView/Viewport/Content/ActiveIcon_2");
            run.Do("wait 0.2");
            run.Do("click " + express + "MidFloor/ScrollView/Viewport/Content/ActiveIcon_2");
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return run.Server.Accounts["mime"].FaceCfg[3] == 2; }), run.Tree(express));
            lock (run.Server.Sync)
            {
                Assert.False(run.Server.Accounts["mime"].Items.ContainsKey(4002));
            }
        }
    }

    [Fact]
    public void Music_UseAPiece_AndComposeANewOne()
    {
        using (var run = Hall("bard", a => { a.Bgms[100] = 1; a.Bgms[101] = 1; a.BgmPieces = 10; }))
        {
            const string bgm = Normal + "BgmMain/BGMMain(Clone)/";
            HallButton(run, "BGM");
            Assert.True(run.WaitFor(bgm, "ToggleBGM"), run.Tree("Canvas"));
            Assert.True(run.WaitFor(bgm + "Right", "激昂"), run.Tree(bgm));                      // the list tab is on: the first piece is chosen
            Assert.Matches("Conditions\n *Condition_2\n *UseBtn", run.Tree(bgm + "Right"));     // a star-2 piece shows its third condition
            run.Do("click " + bgm + "Right/UseBtn");
            Assert.True(run.WaitFor(bgm + "Right", "Used"), run.Tree(bgm));
            run.Do("click " + bgm + "Toggles/ToggleComp");
            Assert.True(run.WaitFor(bgm + "Compose", "10/5"), run.Tree(bgm));
            run.Do("click " + bgm + "Compose/Left/ComposeBtn");
            Assert.True(run.WaitFor("Canvas", "WeaponLevelUp"), run.Tree("Canvas"));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["bard"];
                Assert.Equal(101, a.CurBgm);
                Assert.Equal(2, a.Bgms[100]);
                Assert.Equal(5, a.BgmPieces);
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
            run.Do("click " + rune + "TypeBtn_1");
            Assert.True(run.WaitFor(rune + "ScrollBg", "力量符文"), run.Tree(rune));
            run.Do("click " + rune + "ScrollBg/Scroll View/List/RuneItem_0");
            Assert.True(run.WaitFor(rune + "Desc", "攻击提高"), run.Tree(rune));
        }
    }

    [Fact]
    public void Unlocks_WithTooFewPiecesOrNoTicket_AreRefused()
    {
        using (var run = Hall("short", a => Give(a, 3001, 1)))
        {
            const string role = Normal + "UIRole/UIRole(Clone)/";
            HallButton(run, "Skin");
            Assert.True(run.WaitFor(role, "ToggleAll"), run.Tree("Canvas"));
            run.Do("wait 0.3");
            run.Do("click " + role + "ScrollView/Viewport/Content/Row/Skin_0/Icon");
            Assert.True(run.WaitFor(role + "Right", "1/2"), run.Tree(role));
            run.Do("click " + role + "Right/GetButton");
            Assert.True(run.WaitFor("Canvas/TipLayer", "材料不足"), run.Tree("Canvas/TipLayer"));
            HallButton(run, "Lottery");
            Assert.True(run.WaitFor("Canvas", "Item_5"), run.Tree("Canvas"));
            run.Do("click " + PathOf(run, "LotteryPanel(Clone)") + "/DrawBtn");
            Assert.True(run.WaitFor("Canvas/TipLayer", "抽奖券不足"), run.Tree("Canvas/TipLayer"));
            lock (run.Server.Sync)
            {
                Account a = run.Server.Accounts["short"];
                Assert.Empty(a.Skins);
                Assert.Equal(1, a.Items[3001].item_num);
            }
            Assert.DoesNotContain("AwardGroup", run.Tree("SpanCanvas"));
        }
    }

    [Fact]
    public void Settings_ClosingSendsThem_AndTheNextSignInBringsThemBack()
    {
        var server = new Server();
        server.Start(0);
        try
        {
            using (var run = Hall("tuner", null, server))
            {
                HallButton(run, "Setting");
                Assert.True(run.WaitFor("Canvas", "SettingLayer(Clone)"), run.Tree("Canvas"));
                string layer = PathOf(run, "SettingLayer(Clone)");
                run.Do("click " + layer + "/Quality/High");
                run.Do("click " + layer + "/Operator/TeamInvite/TeamInviteBtn");
                run.Do("click " + layer + "/Voice/VoiceSwitch/VoiceSwitchBtn");
                run.Do("click " + layer + "/Operator/TeleRod/FixMoveBtn");
                run.Do("click " + PathOf(run, "FixMove_1"));
                run.Do("click " + layer + "/CloseBtn");
                Assert.True(run.WaitUntil(() => { lock (server.Sync) return server.Accounts["tuner"].Setting != ""; }), run.Tree("Canvas"));
                // By SettingProp: fixed joystick, invites not auto-accepted, high quality, the volumes, muted, intelligent cast.
                Assert.Equal("{\"0\":\"1\",\"1\":\"0\",\"2\":\"2\",\"3\":\"30\",\"4\":\"100\",\"5\":\"1\",\"6\":\"1\"}", server.Accounts["tuner"].Setting);
            }
            using (var run = new GameRun("tuner", server))
            {
                Assert.True(run.WaitFor("Canvas", "Buttons"), run.Tree("Canvas"));
                HallButton(run, "Setting");
                Assert.True(run.WaitFor("Canvas", "SettingLayer(Clone)"), run.Tree("Canvas"));
                string tree = run.Tree(PathOf(run, "SettingLayer(Clone)"));
                Assert.Contains("High Toggle=on", tree);
                Assert.Contains("Low Toggle=off", tree);
                Assert.Contains("FixMoveBtn\n        Text Text=\"固定\"", tree);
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
        var stack = new System.Collections.Generic.List<string>();
        foreach (string line in run.Tree("Canvas").Split('\n'))
        {
            if (line.Trim().Length == 0) continue;
            int depth = (line.Length - line.TrimStart().Length) / 2;
            string node = line.Trim();
            int cut = node.IndexOf(' ');
            if (cut > 0 && node.IndexOf('=') > cut) node = node.Substring(0, cut);
            stack.RemoveRange(depth, stack.Count - depth);
            stack.Add(node);
            if (node == name) return string.Join("/", stack);
        }
        throw new Exception("no " + name + " in\n" + run.Tree("Canvas"));
    }
}
