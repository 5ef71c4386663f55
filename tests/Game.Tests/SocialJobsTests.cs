/*
 * Tests the hall's social features in two ways. UI tests drive GameRun clients, the second sharing
 * the first one's server. They build state with Hall, Friendly, RaiseAndWinFlag and ClaimFlag,
 * then click paths that are fixed constants or that PathOf finds in the printed tree. Protocol
 * tests start a fresh Server and talk to it through Client, which signs in over TCP, sends
 * numbered requests and reads replies by id; a null after a short wait shows that no reply was
 * sent. Server state that the tests read or set is reached under its Sync lock.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using GameServer;
using Xunit;

/// <summary>Friends, black list, private chat, pranks, achievements and flags, each from the player's start.</summary>
public class SocialJobsTests
{
    /// <summary>
    /// The role-creation screen that a player without a role lands on.
    /// </summary>
    const string Role = "Canvas/NormalLayer/CreateRole/CreateRole(Clone)/";
    /// <summary>
    /// Root of the friend panel; its LeftList buttons TypeBtn_0 to TypeBtn_4 switch between the
    /// friends, add, applies, black-list and chat tabs as these tests use them.
    /// </summary>
    internal const string Friends = "Canvas/NormalLayer/FriendPanel/FriendPanel(Clone)/";
    /// <summary>
    /// The first row of the current tab, the only row the tests read; what its buttons do depends
    /// on the tab: OperateBtn_2 agrees on the applies tab, opens More on the friends tab and takes
    /// a player off the black list there.
    /// </summary>
    internal const string Row = Friends + "ScrollBg/Scroll View/List/FriendItem_0/";
    /// <summary>
    /// The flag screen; MidFloor/Mid1 holds the dealt cards and the raised flag, Mid2 the box with
    /// its gifts, records and invites.
    /// </summary>
    const string FlagUI = "Canvas/NormalLayer/Flag/Flag(Clone)/";
    /// <summary>
    /// The hall's coin count, checked after a box pays out.
    /// </summary>
    const string Coins = "Canvas/SceneLayer/HallUI(Clone)/MoneyInfo/MoneyPos/MoneyNode(Clone)/CoinFloor";

    // Creates the role through the UI.
    static void Hall(GameRun run, string openId, string name)
    {
        // A new account lands on the role screen after signing in, so the name can only be typed
        // once it shows.
        Assert.True(run.WaitFor("Canvas", "CreateRole"), run.Tree());
        run.Do("type " + Role + "PanelBg/InputField " + name);
        run.Do("click " + Role + "Button");
        // The chat box CoseShow comes with the hall's setup, and the name text shows the role was
        // made; hall buttons are clicked only after both.
        Assert.True(run.WaitFor("Canvas", "CoseShow(Clone)"), run.Tree());
        Assert.True(run.WaitFor("Canvas", "Text=\"" + name + "\""), run.Tree("Canvas"));
    }

    // Two players who become friends by play: Alice finds Bob by name and applies, Bob agrees on his Applies tab.
    internal static void Friendly(GameRun alice, GameRun bob)
    {
        Hall(alice, "alice", "Alice");
        Hall(bob, "bob", "Bob");
        ApplyToBob(alice);
        OpenFriends(bob);
        // Bob's applies tab lists Alice once her apply has reached him.
        bob.Do("click " + Friends + "LeftList/TypeBtn_2");
        Assert.True(bob.WaitFor(Friends + "ScrollBg", "Text=\"Alice\""), bob.Tree(Friends));
        bob.Do("click " + Row + "OperateBtn_2");
        // The agreement counts as done once Bob's account holds one friend, read under Sync like
        // every server check here.
        Assert.True(bob.WaitUntil(() => { lock (bob.Server.Sync) return Acc(bob, "bob").Friends.Count == 1; }));
        foreach (GameRun run in new[] { alice, bob })
        {
            run.Do("click " + Friends + "CloseBtn");
            // Waiting for the panel to leave NormalLayer keeps the next OpenFriends from matching
            // the closing panel.
            Assert.True(run.WaitUntil(() => !run.Tree("Canvas/NormalLayer").Contains("FriendPanel")), run.Tree("Canvas/NormalLayer"));
        }
    }

    static Account Acc(GameRun run, string openId)
    {
        // Accounts are keyed by open id; every call of this helper is made under the server's Sync
        // lock.
        return run.Server.Accounts[openId];
    }

    // The slash path of the first active object named name under the path.
    static string PathOf(GameRun run, string under, string name)
    {
        // Holds the names from the tree's root down to the current line; a line at depth d keeps
        // the first d names and adds its own.
        var stack = new List<string>();
        foreach (string line in run.Tree(under).Split('\n'))
        {
            // A line is its indent, the object's name, then optionally a space and a Text,
            // InputField, Toggle or Slider value; the lazy name group stops before that value, so
            // "  Title Text=\"Hi\"" gives the name Title at depth 1.
            var m = Regex.Match(line.TrimEnd('\r'), "^( *)(.*?)( (Text|InputField|Toggle|Slider)=.*)?$");
            // Blank lines give an empty name and are skipped.
            if (m.Groups[2].Value.Length == 0) continue;
            // Two spaces of indent per level.
            int depth = m.Groups[1].Value.Length / 2;
            // A line may be at most one level deeper than the line before; a deeper jump makes the
            // count negative and RemoveRange throws.
            stack.RemoveRange(depth, stack.Count - depth);
            stack.Add(m.Groups[2].Value);
            if (m.Groups[2].Value == name)
            {
                // The tree's first line is the node under itself, so only its parent's path is put
                // in front: under "Canvas/A" with lines "A", "  B", "    Buttons" the result is
                // "Canvas/A/B/Buttons"; under "Canvas" the prefix is empty.
                string parent = under.Contains("/") ? under.Substring(0, under.LastIndexOf('/') + 1) : "";
                return parent + string.Join("/", stack);
            }
        }
        // Null when no line has the name; callers assert against it before clicking.
        return null;
    }

    static void ClickHall(GameRun run, string button)
    {
        // The hall's Buttons are searched for under Canvas instead of named by a fixed path, and
        // the button is clicked below what is found.
        string buttons = PathOf(run, "Canvas", "Buttons");
        Assert.NotNull(buttons);
        run.Do("click " + buttons + "/" + button);
    }

    internal static void OpenFriends(GameRun run)
    {
        ClickHall(run, "Friend");
        Assert.True(run.WaitFor("Canvas", "FriendPanel(Clone)"), run.Tree("Canvas"));
        // A 0.2 s pause after the panel appears, before any tab is clicked.
        run.Do("wait 0.2");
    }

    // Alice's Add tab: the nearby players (5510 → 5511) show Bob; found by name (5500), he gets her apply (5503).
    static void ApplyToBob(GameRun alice)
    {
        OpenFriends(alice);
        alice.Do("click " + Friends + "LeftList/TypeBtn_1");
        Assert.True(alice.WaitFor(Friends + "ScrollBg", "Text=\"Bob\""), alice.Tree(Friends));
        alice.Do("type " + Friends + "FriendAdd/InputField Bob");
        alice.Do("click " + Friends + "FriendAdd/Find_2");
        // The apply has arrived when Bob's account holds exactly one, the only apply made in these
        // flows.
        Assert.True(alice.WaitUntil(() => { lock (alice.Server.Sync) return Acc(alice, "bob").Applies.Count == 1; }));
    }

    // Raises the points flag (the third card of the first deal, 200 points in one fight), whose button then leads to the team screen,
    // and wins it in a fight of two kills.
    static void RaiseAndWinFlag(GameRun run, string openId, string name)
    {
        ClickHall(run, "Flag");
        Assert.True(run.WaitFor("Canvas", "Flag(Clone)"), run.Tree("Canvas"));
        run.Do("wait 0.3");
        // The card button deals three cards into Mid1; the 1.5 s wait lets them show before the
        // points flag's name is looked for.
        run.Do("click " + FlagUI + "MidFloor/Mid1/CardBtn");
        run.Do("wait 1.5");
        Assert.Contains("积分之旗", run.Tree(FlagUI + "MidFloor/Mid1"));
        // Card_2 is the third card, the points flag named above; its Normal_2 picks it.
        run.Do("click " + FlagUI + "MidFloor/Mid1/Card_2/Normal_2");
        run.Do("click " + FlagUI + "MidFloor/Mid1/FlagBtn");
        // The account's InFlag reads 1 once the flag is raised.
        Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return Acc(run, openId).InFlag == 1; }));
        Assert.True(run.WaitUntil(() =>                                                 // pressed again until the raised flag's button leads on
        {
            run.Do("click " + FlagUI + "MidFloor/Mid1/FlagBtn");
            return run.WaitFor("Canvas", "TeamPanel", 1);
        }), run.Tree("Canvas"));
        // The name and the two kills go to FightJobsTests.Fight, a fight that wins the points
        // flag.
        FightJobsTests.Fight(run, name, 2);
    }

    // Opens the own flag, won, and claims its box.
    static void ClaimFlag(GameRun run)
    {
        ClickHall(run, "Flag");
        // The won flag shows 任务已成功 on Mid1.
        Assert.True(run.WaitFor(FlagUI + "MidFloor/Mid1", "任务已成功"), run.Tree("Canvas"));
        run.Do("wait 0.5");
        run.Do("click " + FlagUI + "MidFloor/Mid1/FlagBtn");
        // The won flag's button opens the Reward page with GetReward; the flag screen stays open
        // on that page, which later steps rely on.
        Assert.True(run.WaitFor(FlagUI + "Reward", "GetReward"), run.Tree(FlagUI));
    }

    [Fact]
    public void Friends_FindApplyAgree_ListsAndDeletes()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            Hall(alice, "alice", "Alice");
            Hall(bob, "bob", "Bob");
            // A fight together makes them recent match-mates.
            Play.StartFight(alice, 3, bob);
            // Each player clicks through his own game-over pages back to the hall.
            Play.EndFight(alice);
            Play.EndFight(bob);
            ApplyToBob(alice);
            OpenFriends(bob);
            // Recent match-mates (5512 → 5513) show Alice.
            bob.Do("click " + Friends + "LeftList/TypeBtn_1");
            // AddBtn_1 on the add tab switches to the recent match-mates.
            bob.Do("click " + Friends + "FriendAdd/AddBtn_1");
            Assert.True(bob.WaitFor(Friends + "ScrollBg", "Text=\"Alice\""), bob.Tree(Friends));
            // Applies tab: agree (5501/1 → 5506, 5504 to both).
            bob.Do("click " + Friends + "LeftList/TypeBtn_2");
            Assert.True(bob.WaitFor(Friends + "ScrollBg", "Text=\"Alice\""), bob.Tree(Friends));
            // On the applies tab the row's OperateBtn_2 agrees.
            bob.Do("click " + Row + "OperateBtn_2");
            bob.Do("click " + Friends + "LeftList/TypeBtn_0");
            // Both friends tabs now head with the other player, so each side learnt of the
            // friendship.
            Assert.True(bob.WaitFor(Row, "Text=\"Alice\""), bob.Tree(Friends));
            alice.Do("click " + Friends + "LeftList/TypeBtn_0");
            Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
            // More → del (5501/5).
            alice.Do("click " + Row + "OperateBtn_2");
            alice.Do("click " + Friends + "More/del");
            Assert.True(alice.WaitUntil(() => !alice.Tree(Friends + "ScrollBg").Contains("Text=\"Bob\"")), alice.Tree(Friends));
            // Deleting ends the friendship on both accounts, and Bob's applies are empty because
            // agreeing took the apply away.
            lock (alice.Server.Sync)
            {
                Assert.Empty(Acc(alice, "alice").Friends);
                Assert.Empty(Acc(alice, "bob").Friends);
                Assert.Empty(Acc(alice, "bob").Applies);
            }
        }
    }

    [Fact]
    public void BlackList_ShieldAndUnshield()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            Friendly(alice, bob);
            OpenFriends(alice);
            Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
            alice.Do("click " + Row + "OperateBtn_2");
            // Shield in the More menu moves Bob to the black-list tab.
            alice.Do("click " + Friends + "More/shield");
            alice.Do("click " + Friends + "LeftList/TypeBtn_3");
            Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
            lock (alice.Server.Sync)
            {
                // Black holds only Bob's Dbid, and shielding also ended the friendship.
                Assert.Equal(new[] { Acc(alice, "bob").Dbid }, Acc(alice, "alice").Black);
                Assert.Empty(Acc(alice, "alice").Friends);
            }
            // Bob's words in the world chat no more reach her.
            const string cose = "Canvas/BackgroudLayer/CoseLayer/CoseBg/";
            // Bob opens the chat box, picks the all-server channel and sends a line.
            bob.Do("click Canvas/SceneLayer/HallUI(Clone)/CoseShow(Clone)");
            bob.Do("click " + cose + "Left/BtnGroup/AllServer");
            bob.Do("type " + cose + "OperatorFloor/InputField not for alice");
            bob.Do("click " + cose + "OperatorFloor/Send");
            // Bob's own hall chat shows the line, so it was sent before Alice is checked.
            Assert.True(bob.WaitFor("Canvas/SceneLayer/HallUI(Clone)/CoseShow(Clone)", "not for alice"), bob.Tree("Canvas"));
            alice.Do("wait 0.3");
            // After 0.3 s the line is nowhere in Alice's tree.
            Assert.DoesNotContain("not for alice", alice.Tree());
            // On the black-list tab the row's OperateBtn_2 takes Bob off, and Black is empty
            // again.
            alice.Do("click " + Row + "OperateBtn_2");
            Assert.True(alice.WaitUntil(() => !alice.Tree(Friends + "ScrollBg").Contains("Text=\"Bob\"")), alice.Tree(Friends));
            lock (alice.Server.Sync) Assert.Empty(Acc(alice, "alice").Black);
        }
    }

    [Fact]
    public void PrivateChat_ReachesFriend_WithRedDot()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            Friendly(alice, bob);
            OpenFriends(alice);
            Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
            alice.Do("click " + Row + "OperateBtn_2");
            // Chat in the friend row's More menu opens the CosePanel inside the friend panel.
            alice.Do("click " + Friends + "More/chat");
            alice.Do("type " + Friends + "CosePanel/OperatorFloor/InputField hello bob");
            alice.Do("click " + Friends + "CosePanel/OperatorFloor/Send");
            // The server's chat log holds a line with that text aimed at Bob's Dbid.
            Assert.True(alice.WaitUntil(() => { lock (alice.Server.Sync) return alice.Server.Chat.Exists(c => c.chat_contex == "hello bob" && c.target_id == Acc(alice, "bob").Dbid); }));
            // Bob's Friend button shows the red dot; his chat tab lists Alice.
            Assert.True(bob.WaitUntil(() => (bob.Tree(PathOf(bob, "Canvas", "Buttons") + "/Friend")).Contains("RedPoint")), bob.Tree("Canvas"));
            OpenFriends(bob);
            // TypeBtn_4 is the chat tab; its first row is Alice, and her line shows in its
            // CosePanel.
            bob.Do("click " + Friends + "LeftList/TypeBtn_4");
            Assert.True(bob.WaitFor(Row, "Text=\"Alice\""), bob.Tree(Friends));
            Assert.True(bob.WaitFor(Friends + "CosePanel", "hello bob"), bob.Tree(Friends));
        }
    }

    [Fact]
    public void Prank_ShowsDSSelect_AndExchangeShowsPodium()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            lock (alice.Server.Sync) alice.Server.DsPower = 110;                 // a setting: one prank gives enough for an exchange
            Friendly(alice, bob);
            OpenFriends(alice);
            Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
            // OperateBtn_1 on a friend row is the prank, answered by the DSSelect screen.
            alice.Do("click " + Row + "OperateBtn_1");
            Assert.True(alice.WaitFor("Canvas", "DSSelect"), alice.Tree("Canvas"));
            lock (alice.Server.Sync)
            {
                Assert.Equal(110, Acc(alice, "alice").NegPower);
                // One prank brings NegPower to the DsPower of 110 and leaves DsRelationTimes at 4.
                Assert.Equal(4, Acc(alice, "alice").DsRelationTimes);
            }
            // The panel's DsMoney text shows the same 110.
            Assert.True(alice.WaitFor(Friends + "TopNode/DsMoney", "Text=\"110\""), alice.Tree(Friends));
            alice.Do("wait 4.5");
            alice.Do("click " + Friends + "TopNode/DsShop");
            // The exchange from DsShop opens the Podium reward display.
            alice.Do("click " + Friends + "TopNode/DsExchange/ExchangeBtn");
            Assert.True(alice.WaitFor("SpanCanvas", "Podium(Clone)"), alice.Tree("Canvas"));
            lock (alice.Server.Sync)
            {
                Assert.Equal(10, Acc(alice, "alice").NegPower);
                // The exchange cost 100 energy and paid 100 coins: 110 − 100 leaves 10, and money
                // is StartMoney + 100.
                Assert.Equal(alice.Server.StartMoney + 100, Acc(alice, "alice").Money);
            }
        }
    }

    [Fact]
    public void Achievements_AWinDoesOne_ClaimAndGradeReward_TheDotGoesOut()
    {
        using (var run = new GameRun("alice"))
        {
            Hall(run, "alice", "Alice");
            // A won fight lights the red dot on the hall's Achievement button.
            FightJobsTests.Fight(run, "Alice");
            const string dot = "Canvas/SceneLayer/HallUI(Clone)/Buttons/Achievement";
            Assert.True(run.WaitFor(dot, "RedPoint(Clone)"), run.Tree(dot));
            ClickHall(run, "Achievement");
            string panel = "Canvas/NormalLayer/AchievementPanel/AchievementPanel(Clone)/";
            Assert.True(run.WaitFor(panel + "ScrollBg", "Text=\"初战告捷\""), run.Tree("Canvas"));
            // The Rank part shows the one achievement's 100 points against 300, the same score
            // FightEnd_Counts_Rules reads.
            Assert.Contains("Text=\"100/300\"", run.Tree(panel + "Rank"));
            int money;
            lock (run.Server.Sync) money = Acc(run, "alice").Money;
            // The first GetBtn in the list claims the done achievement, and its reward shows on
            // the Podium.
            run.Do("click " + PathOf(run, panel + "ScrollBg", "GetBtn"));
            Assert.True(run.WaitFor("SpanCanvas", "Podium(Clone)"), run.Tree("Canvas"));
            // RankGet claims the grade reward; with both claimed the red dot goes out.
            run.Do("click " + panel + "Rank/RankGet");
            Assert.True(run.WaitUntil(() => !run.Tree(dot).Contains("RedPoint(Clone)")), run.Tree(dot));
            lock (run.Server.Sync)
            {
                // is_rwd 1 marks achievement 101 as claimed; RewardGrade reads 2 after the grade
                // claim.
                Assert.Equal(new[] { 1, 2 }, new[] { Acc(run, "alice").Achievements.Find(x => x.achieve_id == 101).is_rwd, Acc(run, "alice").RewardGrade });
                Assert.Equal(money + 200, Acc(run, "alice").Money);   // reward 1 (100 coins) for each
            }
            // RankListBtn opens the grade reward list.
            run.Do("click " + panel + "Rank/RankListBtn");
            Assert.True(run.WaitFor("Canvas", "AchieveRewardList"), run.Tree("Canvas"));
        }
    }

    [Fact]
    public void Flag_DealRaise_TaskLeadsToTeam_AFightWinsIt_TheBoxOpens()
    {
        using (var run = new GameRun("alice"))
        {
            Hall(run, "alice", "Alice");
            RaiseAndWinFlag(run, "alice", "Alice");
            int money;
            // Money is read after the fight, so only the box adds to it.
            lock (run.Server.Sync) money = Acc(run, "alice").Money;
            ClaimFlag(run);
            // The box pays 200 coins, and the hall's coin text shows the new sum.
            Assert.True(run.WaitFor(Coins, "Text=\"" + (money + 200) + "\""), run.Tree(Coins));
            lock (run.Server.Sync)
            {
                // After the claim InFlag is back to 0, one box is held and FlagTimes reads 2.
                Assert.Equal(new[] { 0, 1, 2 }, new[] { Acc(run, "alice").InFlag, Acc(run, "alice").BoxNum, Acc(run, "alice").FlagTimes });
                Assert.Equal(money + 200, Acc(run, "alice").Money);
            }
            // Back from the reward, the card button deals the next three cards that the page holds, not asking again.
            run.Do("click " + FlagUI + "Reward/RewardGroup/GetReward");
            run.Do("click " + FlagUI + "MidFloor/Mid1/CardBtn");
            // The next cards appear without another confirmation, 常胜之旗 and 猎手之旗 first.
            Assert.True(run.WaitFor(FlagUI + "MidFloor/Mid1", "Normal_2"), run.Tree(FlagUI));
            Assert.Contains("常胜之旗", run.Tree(FlagUI + "MidFloor/Mid1/Card_0"));
            Assert.Contains("猎手之旗", run.Tree(FlagUI + "MidFloor/Mid1/Card_1"));
        }
    }

    [Fact]
    public void FlagBox_AFriendsGiftFillsIt_Records_TheOwnersFlagDot()
    {
        using (var alice = new GameRun("alice"))
        {
            // Bob's first run closes once his flag is won and claimed, so the second GameRun below
            // signs him in again on the same server.
            using (var bob = new GameRun("bob", alice.Server))
            {
                Friendly(alice, bob);
                RaiseAndWinFlag(bob, "bob", "Bob");
                ClaimFlag(bob);
            }
            // Bob signs in again: a Flag screen once closed takes FlagData's box handler (5913) with it.
            // The hall's chat box comes a frame after its Buttons, with the hall's setup that registers that handler again.
            using (var bob = new GameRun("bob", alice.Server))
            {
                Assert.True(bob.WaitFor("Canvas", "CoseShow(Clone)"), bob.Tree("Canvas"));
                int money;
                // Bob's money before the gift fills his box.
                lock (alice.Server.Sync) money = Acc(bob, "bob").Money;
                // Each gift gives 100 power, set under Sync before Alice gives.
                lock (alice.Server.Sync) alice.Server.GiftPower = 100;
                OpenFriends(alice);
                Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
                // FlagBtn on the friend row opens Bob's flag on Alice's screen; Mid2's Count shows
                // his one box.
                alice.Do("click " + Row + "FlagBtn");
                Assert.True(alice.WaitFor(FlagUI + "MidFloor/Mid2/Chassis/Count", "Text=\"1\""), alice.Tree("Canvas"));
                alice.Do("click " + FlagUI + "MidFloor/Mid2/Chassis/Gift");
                alice.Do("click " + FlagUI + "MidFloor/Mid2/Record");
                // The record frame lists the gift under Alice's coloured name.
                Assert.True(alice.WaitFor(FlagUI + "MidFloor/Mid2/RecordFrame", "Alice</color>"), alice.Tree(FlagUI));
                // The gift fills Bob's box: it opens for him (5913), its coins reach his hall's money (5302), and it lights his Flag button;
                // his own flag's box page puts it out.
                const string dot = "Canvas/SceneLayer/HallUI(Clone)/Buttons/Flag";
                Assert.True(bob.WaitFor(dot, "RedPoint(Clone)"), bob.Tree(dot));
                // The filled box pays 300 coins, the same reward Flag_Rules reads.
                Assert.True(bob.WaitFor(Coins, "Text=\"" + (money + 300) + "\""), bob.Tree(Coins));
                ClickHall(bob, "Flag");
                Assert.True(bob.WaitFor("Canvas", "Flag(Clone)"), bob.Tree("Canvas"));
                bob.Do("wait 0.3");
                // Btn2 is his box page; opening it puts the dot out.
                bob.Do("click " + FlagUI + "ButtonGroup/Btn2");
                Assert.True(bob.WaitUntil(() => !bob.Tree(dot).Contains("RedPoint(Clone)")), bob.Tree(dot));
            }
        }
    }

    [Fact]
    public void FlagInvite_TipButton_OpensInvitersFlag()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            Friendly(alice, bob);
            RaiseAndWinFlag(bob, "bob", "Bob");
            ClaimFlag(bob);
            // Bob invites Alice from his own flag's page 2.
            bob.Do("click " + FlagUI + "ButtonGroup/Btn2");
            bob.Do("click " + FlagUI + "MidFloor/Mid2/Invite");
            // Each invitable friend's head is named after that friend's Dbid, so Alice's is found
            // by searching InviteFrame.
            string head = PathOf(bob, FlagUI + "MidFloor/Mid2/InviteFrame", "Head_" + alice.Server.Accounts["alice"].Dbid);
            Assert.NotNull(head);
            // The blank head's Select mark starts shown, so the first click clears it and the second picks Alice.
            bob.Do("click " + head);
            bob.Do("click " + head);
            // Sure sends the invitation for the picked heads.
            bob.Do("click " + FlagUI + "MidFloor/Mid2/InviteFrame/Bg/Sure");
            // Alice: the tip button with the FlagInvite red dot, whose panel's confirm opens Bob's flag.
            string tip = PathOf(alice, "Canvas", "TipBtns");
            Assert.True(alice.WaitFor(tip, "RedPoint(Clone)"), alice.Tree(tip));
            Assert.Contains("FlagInviteBtn(Clone)", alice.Tree(tip));
            alice.Do("click " + PathOf(alice, tip, "FlagInviteBtn(Clone)"));
            Assert.True(alice.WaitFor("Canvas", "FlagInvitePanel"), alice.Tree("Canvas"));
            // The panel's confirm is the first object named Sure under Canvas.
            alice.Do("click " + PathOf(alice, "Canvas", "Sure"));
            Assert.True(alice.WaitFor("Canvas", "Flag(Clone)"), alice.Tree("Canvas"));
            // The flag that opens is Bob's, its box count 1 shown on Mid2.
            Assert.True(alice.WaitFor(FlagUI + "MidFloor/Mid2/Chassis/Count", "Text=\"1\""), alice.Tree(FlagUI));
        }
    }

    [Fact]
    public void Profile_StatusLine_SeenByFriend()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            Friendly(alice, bob);
            Play.Fight(alice);                                                           // honour 2, the fewest deaths: the first of the ranking
            const string Info = "Canvas/NormalLayer/PlayerInfo/PlayerInfo(Clone)/";
            // Head opens Alice's own PlayerInfo.
            ClickHall(alice, "Head");
            Assert.True(alice.WaitFor("Canvas", "PlayerInfo(Clone)"), alice.Tree("Canvas"));
            // The status input has to exist before text is typed into it.
            Assert.True(alice.WaitFor(Info + "ShowFloor/Talk", "InputField"), alice.Tree(Info));
            alice.Do("type " + Info + "ShowFloor/Talk/InputField gg all");
            // The typed status reaches the account's Desc with no further click.
            Assert.True(alice.WaitUntil(() => { lock (alice.Server.Sync) return Acc(alice, "alice").Desc == "gg all"; }));
            // Bob opens Alice's profile from his friend list: her name, status line and honours.
            OpenFriends(bob);
            Assert.True(bob.WaitFor(Row, "Text=\"Alice\""), bob.Tree(Friends));
            // HeadBtn on the friend row opens Alice's profile on Bob's screen.
            bob.Do("click " + Row + "HeadBtn");
            Assert.True(bob.WaitFor(Info + "ShowFloor/Talk", "Text=\"gg all\""), bob.Tree("Canvas"));
            Assert.Contains("Text=\"Alice\"", bob.Tree(Info + "MidBg"));
            Assert.Contains("Text=\"X1\"", bob.Tree(Info + "MidBg"));
        }
    }

    // ---- rules, through the protocol: a second client that signs in and creates its role ----

    sealed class Client : IDisposable
    {
        readonly System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
        /// <summary>
        /// Gathers received bytes into whole frames, however the socket splits them.
        /// </summary>
        readonly FrameReader reader = new FrameReader();
        /// <summary>
        /// Frames received but not yet read, in arrival order, so reading one id keeps the others
        /// for later.
        /// </summary>
        readonly List<KeyValuePair<ushort, byte[]>> held = new List<KeyValuePair<ushort, byte[]>>();
        /// <summary>
        /// The player's id from the sign-in reply, used as the target in other clients' requests.
        /// </summary>
        public readonly long Dbid;

        /// <summary>
        /// The constructor connects to the server's port on loopback, signs in with the open id
        /// (1005, answered by 1001) and creates a role named after the open id (1003, answered by
        /// 1004), so a constructed Client is a player whose name equals its open id; that is why
        /// requests can name a player "b".
        /// </summary>
        public Client(Server server, string openId)
        {
            socket.Connect(System.Net.IPAddress.Loopback, server.Port);
            Send(1005, new WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO { open_id = openId });
            // The sign-in reply carries the dbid as a string, parsed to long.
            Dbid = long.Parse(Read<WelvoVo.LOGIN_SC_SIGN_IN_PROTO>(1001).dbid);
            Send(1003, new WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO { name = openId, modelID = 1 });
            Read<WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO>(1004);
        }

        /// <summary>
        /// One call sends one whole frame: the id and the serialised body.
        /// </summary>
        public void Send(ushort id, object msg) => socket.Send(Frame.Encode(id, Proto.ToBytes(msg)));

        // The next message of that id (others are kept for later reads); default when none comes within the time.
        public T Read<T>(ushort id, int ms = 3000) where T : class
        {
            // 3000 ms by default; tests that expect no reply pass 300 so the absence costs little
            // time.
            DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
            while (true)
            {
                // The oldest held frame of the id is taken, so replies of one id come out in
                // arrival order.
                int at = held.FindIndex(m => m.Key == id);
                if (at >= 0)
                {
                    byte[] body = held[at].Value;
                    held.RemoveAt(at);
                    return Proto.From<T>(body);
                }
                int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                // The deadline counts from the call; once it passes the read gives null.
                if (left <= 0) return null;
                // The socket waits only the time left, and a timeout ends as a SocketException
                // that the catch turns into null.
                socket.ReceiveTimeout = left;
                var buf = new byte[4096];
                int n;
                try { n = socket.Receive(buf); } catch (System.Net.Sockets.SocketException) { return null; }
                // The new bytes join the reader, and each whole frame it now holds moves to held;
                // a partial frame waits for the next receive.
                reader.Add(buf, n);
                ushort got;
                byte[] b;
                while (reader.TryRead(out got, out b)) held.Add(new KeyValuePair<ushort, byte[]>(got, b));
            }
        }

        public void Dispose() => socket.Close();
    }

    static Server NewServer()
    {
        // Clients connect to whatever server.Port reports after Start.
        var server = new Server();
        server.Start(0);
        return server;
    }

    // a applies (5500), b agrees (5501): both learn the new friend (5504).
    static void MakeFriends(Server server, Client a, Client b)
    {
        a.Send(5500, new WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO { name_or_id = b.Dbid.ToString() });
        // b has to receive the apply before he can agree to it.
        Assert.NotNull(b.Read<WelvoVo.LOGIC_SC_NEW_APPLY_PROTO>(5503));
        b.Send(5501, new WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO { player_id = a.Dbid, deal_type = 1 });
        Assert.NotNull(a.Read<WelvoVo.LOGIC_SC_APPLY_FRIEND_RET_PROTO>(5504));
        // Reading both 5504 messages takes them out of held, so later reads see only new ones.
        Assert.NotNull(b.Read<WelvoVo.LOGIC_SC_APPLY_FRIEND_RET_PROTO>(5504));
    }

    // A one-second fight of the clients' players, who load it (15101), to its end (15103): nobody scores, so the first ranks first and wins.
    static void Fight(Server server, params Client[] players)
    {
        lock (server.Sync)
        {
            // Under Sync the fight is made one second long and started for the clients' sessions,
            // found by Dbid.
            server.FightSeconds = 1;
            server.StartFight(new List<Client>(players).ConvertAll(p => server.SessionOf(server.FindByDbid(p.Dbid))), 0);
        }
        // Each player confirms loading, then waits up to 3 s for the end of the one-second fight;
        // the first listed client wins.
        foreach (Client p in players) p.Send(15101, new WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO());
        foreach (Client p in players) Assert.NotNull(p.Read<WelvoVo.FIGHT_SC_FIGHT_END_PROTO>(15103));
    }

    static WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO FlagOf(Client c)
    {
        c.Send(5900, new WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO());
        // Request 5900, reply 5904; the tests call it before choosing a card, since this request
        // is what deals the cards.
        return c.Read<WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO>(5904);
    }

    // Rules: a fight's end counts toward today's tasks (5804 when one is done), the achievements that count wins and their score and grade (5705), and the flag in hand: wins in a row.
    [Fact]
    public void FightEnd_Counts_Rules()
    {
        Server server = NewServer();
        using (var a = new Client(server, "a"))
        using (var b = new Client(server, "b"))
        {
            // a raises the first card dealt, the streak flag: two wins in a row.
            FlagOf(a);
            // Card indexes count from 1, so 1 is the first card.
            a.Send(5901, new WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO { index = 1 });
            Assert.NotNull(a.Read<WelvoVo.LOGIC_SC_CHOOSE_FLAG_RET_PROTO>(5905));
            // a wins, b loses: each has done the task "a fight"; a's win does achievement 101, whose score is grade 1.
            Fight(server, a, b);
            Assert.NotNull(a.Read<WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO>(5804));
            // Each player gets 5804 for the task "a fight".
            Assert.NotNull(b.Read<WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO>(5804));
            WelvoVo.LOGIC_SC_ACHIEVE_DTA_PROTO done = a.Read<WelvoVo.LOGIC_SC_ACHIEVE_DTA_PROTO>(5705);
            // Achievement 101 is done, the score is 100 and the grade 1.
            Assert.Equal(new[] { 1, 100, 1 }, new[] { done.achieve_info.Find(x => x.achieve_id == 101).is_done, done.achieve_sore, done.achieve_grade });
            // b lost, so no 5705 comes within 300 ms.
            Assert.Null(b.Read<WelvoVo.LOGIC_SC_ACHIEVE_DTA_PROTO>(5705, 300));
            // The streak stands at one win.
            Assert.Equal(1, FlagOf(a).task.cur_num);
            // a loses: no task is newly done, and his streak starts again; two wins then win the flag, whose box is his once claimed.
            Fight(server, b, a);
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO>(5804, 300));
            // The loss sets the streak back to 0.
            Assert.Equal(0, FlagOf(a).task.cur_num);
            Fight(server, a, b);
            Fight(server, a, b);
            WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO flag = FlagOf(a);
            // After two more wins is_in_flag reads 2 and flag_result 1.
            Assert.Equal(new[] { 2, 1 }, new[] { flag.is_in_flag, flag.flag_result });
            a.Send(5911, new WelvoVo.LOGIC_CS_PICK_BOX_PROTO());
            // Picking the box (5911) is answered by 5913.
            Assert.NotNull(a.Read<WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO>(5913));
            a.Send(5903, new WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO { player_id = a.Dbid });
            // Asked for his own Dbid, the box query counts one box.
            Assert.Equal(1, a.Read<WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO>(5907).box_num);
        }
        server.Stop();
    }

    [Fact]
    public void Relations_Rules()
    {
        Server server = NewServer();
        using (var a = new Client(server, "a"))
        using (var b = new Client(server, "b"))
        {
            // Nobody by that name: a tip, no apply.
            a.Send(5500, new WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO { name_or_id = "nobody" });
            // 5303 carries the tip text.
            Assert.NotNull(a.Read<WelvoVo.LOGIC_SC_SEND_CLIENT_TEXT_PROTO>(5303));
            // By id: b gets the apply once, however often a asks.
            a.Send(5500, new WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO { name_or_id = b.Dbid.ToString() });
            // The second apply names b by his role name, the same player as the id.
            a.Send(5500, new WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO { name_or_id = "b" });
            Assert.Equal(a.Dbid, b.Read<WelvoVo.LOGIC_SC_NEW_APPLY_PROTO>(5503).player_info.player_id);
            // No second 5503 within 300 ms: the repeated apply is not delivered.
            Assert.Null(b.Read<WelvoVo.LOGIC_SC_NEW_APPLY_PROTO>(5503, 300));
            // Agreeing to an apply never made does nothing.
            a.Send(5501, new WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO { player_id = b.Dbid, deal_type = 1 });
            // a holds no apply from b, so no 5506 comes back.
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_DEAL_RELATION_RET_PROTO>(5506, 300));
            // b agrees: both learn the other by 5504.
            b.Send(5501, new WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO { player_id = a.Dbid, deal_type = 1 });
            Assert.Equal(a.Dbid, b.Read<WelvoVo.LOGIC_SC_APPLY_FRIEND_RET_PROTO>(5504).player_info.player_id);
            Assert.Equal(b.Dbid, a.Read<WelvoVo.LOGIC_SC_APPLY_FRIEND_RET_PROTO>(5504).player_info.player_id);
            // b's own 5506 echoes deal_type 1.
            Assert.Equal(1, b.Read<WelvoVo.LOGIC_SC_DEAL_RELATION_RET_PROTO>(5506).deal_type);
            // Already friends: a tip.
            a.Send(5500, new WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO { name_or_id = "b" });
            Assert.NotNull(a.Read<WelvoVo.LOGIC_SC_SEND_CLIENT_TEXT_PROTO>(5303));
            // b shields a: the friendship ends on both sides, and a's applies no longer reach b.
            b.Send(5501, new WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO { player_id = a.Dbid, deal_type = 3, name = "a" });
            Assert.Equal(a.Dbid, b.Read<WelvoVo.LOGIC_SC_ADD_BLACK_RET_PROTO>(5507).player_info.player_id);
            // a is told by 5506 with deal_type 5, the same type the friend panel sends to delete.
            Assert.Equal(5, a.Read<WelvoVo.LOGIC_SC_DEAL_RELATION_RET_PROTO>(5506).deal_type);
            a.Send(5500, new WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO { name_or_id = "b" });
            Assert.Null(b.Read<WelvoVo.LOGIC_SC_NEW_APPLY_PROTO>(5503, 300));
            // a refuses c's apply: 5506/2 and no friendship.
            using (var c = new Client(server, "c"))
            {
                c.Send(5500, new WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO { name_or_id = "a" });
                Assert.Equal(c.Dbid, a.Read<WelvoVo.LOGIC_SC_NEW_APPLY_PROTO>(5503).player_info.player_id);
                // deal_type 2 refuses c's apply.
                a.Send(5501, new WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO { player_id = c.Dbid, deal_type = 2 });
                Assert.Equal(2, a.Read<WelvoVo.LOGIC_SC_DEAL_RELATION_RET_PROTO>(5506).deal_type);
                // c gets no 5504, so no friendship came of it.
                Assert.Null(c.Read<WelvoVo.LOGIC_SC_APPLY_FRIEND_RET_PROTO>(5504, 300));
            }
            // After the shield and the refusal, neither a nor b holds friends or applies.
            lock (server.Sync)
            {
                Assert.Empty(server.FindByDbid(a.Dbid).Friends);
                Assert.Empty(server.FindByDbid(a.Dbid).Applies);
                Assert.Empty(server.FindByDbid(b.Dbid).Friends);
                Assert.Empty(server.FindByDbid(b.Dbid).Applies);
            }
        }
        server.Stop();
    }

    [Fact]
    public void PrivateChat_Rules()
    {
        Server server = NewServer();
        using (var a = new Client(server, "a"))
        using (var b = new Client(server, "b"))
        {
            // A chat_type 1 line to b, sent three times below.
            var line = new WelvoVo.LOGIC_CS_SEND_CHAT_MSG_PROTO { chat_type = 1, target_id = b.Dbid, chat_contex = "hi" };
            // Not friends: dropped.
            a.Send(5600, line);
            // No 5602 reaches b within 300 ms.
            Assert.Null(b.Read<WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO>(5602, 300));
            // Friends: both see it, sender and target set.
            MakeFriends(server, a, b);
            a.Send(5600, line);
            WelvoVo.CHAT_INFO_PROTO got = b.Read<WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO>(5602).chat_info[0];
            // Sender, target, text and the sender's role name "a" are all set.
            Assert.Equal(new object[] { a.Dbid, b.Dbid, "hi", "a" }, new object[] { got.player_id, got.target_id, got.chat_contex, got.name });
            // The sender gets the line back too.
            Assert.NotNull(a.Read<WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO>(5602));
            // Shielded by the target: dropped.
            lock (server.Sync) server.FindByDbid(b.Dbid).Black.Add(a.Dbid);
            a.Send(5600, line);
            // Shielded, the line again reaches b within 300 ms no more.
            Assert.Null(b.Read<WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO>(5602, 300));
        }
        server.Stop();
    }

    [Fact]
    public void Prank_Rules()
    {
        Server server = NewServer();
        using (var a = new Client(server, "a"))
        using (var b = new Client(server, "b"))
        using (var c = new Client(server, "c"))
        {
            var prankB = new WelvoVo.LOGIC_CS_DS_PLAYER_PROTO { tar_player_id = b.Dbid, ds_scene = 1 };
            // Not a friend: nothing.
            a.Send(6001, prankB);
            // No 6004 within 300 ms for a non-friend.
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_DS_PLAYER_RET_PROTO>(6004, 300));
            // A friend: a type 1-3, energy for a, 6005 for b; the same friend only once.
            MakeFriends(server, a, b);
            MakeFriends(server, a, c);
            a.Send(6001, prankB);
            WelvoVo.LOGIC_SC_DS_PLAYER_RET_PROTO ret = a.Read<WelvoVo.LOGIC_SC_DS_PLAYER_RET_PROTO>(6004);
            Assert.InRange(ret.ds_type, 1, 3);
            // ds_type lies in 1 to 3, and a's energy after one prank equals DsPower.
            Assert.Equal(server.DsPower, ret.cur_neg_power);
            // b learns from 6005 who pranked him.
            Assert.Equal(a.Dbid, b.Read<WelvoVo.LOGIC_SC_REC_DS_PROTO>(6005).ds_player_id);
            a.Send(6001, prankB);
            // The same friend a second time gets no reply.
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_DS_PLAYER_RET_PROTO>(6004, 300));
            // No pranks left: nothing.
            lock (server.Sync) server.FindByDbid(a.Dbid).DsRelationTimes = 0;
            a.Send(6001, new WelvoVo.LOGIC_CS_DS_PLAYER_PROTO { tar_player_id = c.Dbid, ds_scene = 1 });
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_DS_PLAYER_RET_PROTO>(6004, 300));
            // The exchange needs the cost in energy.
            a.Send(6002, new WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO());
            // With only the one prank's energy, 6002 gets no 6006.
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO>(6006, 300));
            a.Send(6000, new WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO());
            WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO counts = a.Read<WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO>(6003);
            Assert.Equal(new long[] { b.Dbid }, counts.has_ds_friends);
            // has_ds_friends lists only b, since the prank at c was refused, and relation_ds_times
            // reads the 0 set above.
            Assert.Equal(0, counts.relation_ds_times);
        }
        server.Stop();
    }

    [Fact]
    public void Achievement_Rules()
    {
        Server server = NewServer();
        using (var a = new Client(server, "a"))
        {
            // A fight of one player, who ranks first and wins.
            Fight(server, a);   // a win: 101 done, grade 1
            // Not done, unknown, claimed twice: result 0.
            foreach (int id in new[] { 102, 999, 101, 101 })
                a.Send(5700, new WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO { achieve_id = id });
            var results = new List<int>();
            for (int i = 0; i < 4; i++) results.Add(a.Read<WelvoVo.LOGIC_SC_RES_ACHIEVE_RWD_PROTO>(5703).result);
            // Replies come in send order: 102 not done gives 0, 999 unknown gives 0, the first 101
            // gives 1, the repeat gives 0.
            Assert.Equal(new[] { 0, 0, 1, 0 }, results);
            // Grade rewards in order, up to the grade reached.
            foreach (int grade in new[] { 2, 1, 1 })
                a.Send(5701, new WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO { grade = grade });
            results.Clear();
            for (int i = 0; i < 3; i++) results.Add(a.Read<WelvoVo.LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO>(5704).result);
            // Grade 2 before grade 1 gives 0, grade 1 gives 1, grade 1 again gives 0.
            Assert.Equal(new[] { 0, 1, 0 }, results);
        }
        server.Stop();
    }

    [Fact]
    public void Flag_Rules()
    {
        Server server = NewServer();
        using (var a = new Client(server, "a"))
        using (var b = new Client(server, "b"))
        {
            // Three cards dealt; an index out of range is refused; a raised flag costs one of the day's times.
            a.Send(5900, new WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO());
            WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO data = a.Read<WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO>(5904);
            Assert.Equal(3, data.choose_list.Count);
            a.Send(5901, new WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO { index = 4 });
            // Index 4 lies past the three cards, so no 5905 comes.
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_CHOOSE_FLAG_RET_PROTO>(5905, 300));
            a.Send(5901, new WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO { index = 3 });
            // Index 3, the last card, is accepted and echoed.
            Assert.Equal(3, a.Read<WelvoVo.LOGIC_SC_CHOOSE_FLAG_RET_PROTO>(5905).index);
            a.Send(5901, new WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO { index = 1 });
            // A second choice while a flag is raised gets no reply.
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_CHOOSE_FLAG_RET_PROTO>(5905, 300));
            a.Send(5900, new WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO());
            data = a.Read<WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO>(5904);
            // is_in_flag reads 1, flag_times 2, and the dealt list is empty.
            Assert.Equal(new[] { 1, 2, data.choose_list.Count }, new[] { data.is_in_flag, data.flag_times, 0 });
            // The box opens only once the flag is finished.
            a.Send(5911, new WelvoVo.LOGIC_CS_PICK_BOX_PROTO());
            // a's flag is only raised, not finished, so no 5913 comes.
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO>(5913, 300));
            // Power: only into a friend's box that exists; every fifth gift strikes; a full box opens for its owner.
            a.Send(5902, new WelvoVo.LOGIC_CS_INJECT_POWER_PROTO { player_id = b.Dbid });
            // b is not yet a's friend, so the gift goes unanswered.
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO>(5906, 300));
            MakeFriends(server, a, b);
            // b wins the streak flag, his first card, in two fights: its box is his.
            FlagOf(b);
            b.Send(5901, new WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO { index = 1 });
            // Two one-player fights win b's streak flag.
            Fight(server, b);
            Fight(server, b);
            b.Send(5911, new WelvoVo.LOGIC_CS_PICK_BOX_PROTO());
            Assert.NotNull(b.Read<WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO>(5913));
            var crits = new List<int>();
            foreach (Client giver in new[] { a, a, a, b, b })
            {
                giver.Send(5902, new WelvoVo.LOGIC_CS_INJECT_POWER_PROTO { player_id = b.Dbid });
                crits.Add(giver.Read<WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO>(5906).is_crit);
            }
            // Five gifts in the order a, a, a, b, b, b giving to his own box: only the fifth
            // crits.
            Assert.Equal(new[] { 0, 0, 0, 0, 1 }, crits);
            // The box is full after the fifth gift and opens for b with a reward of 300.
            Assert.Equal(300, b.Read<WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO>(5913).reward[0].num);
            b.Send(5903, new WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO { player_id = b.Dbid });
            WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO box = b.Read<WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO>(5907);
            // After opening, box_num reads 0 and cur_box_power 20.
            Assert.Equal(new[] { 0, 20 }, new[] { box.box_num, box.cur_box_power });
            a.Send(5902, new WelvoVo.LOGIC_CS_INJECT_POWER_PROTO { player_id = b.Dbid });
            // A gift after the box opened gets no 5906.
            Assert.Null(a.Read<WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO>(5906, 300));
            // Invitations reach friends only.
            using (var c = new Client(server, "c"))
            {
                // friend_list holds Dbids joined by ';' with a trailing ';'; a is b's friend, c is
                // not.
                b.Send(5916, new WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO { friend_list = a.Dbid + ";" + c.Dbid + ";" });
                Assert.Equal(b.Dbid, a.Read<WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO>(5917).invite_player_id);
                Assert.Null(c.Read<WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO>(5917, 300));
            }
        }
        // The server stops after the clients are closed.
        server.Stop();
    }
}
