using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using GameServer;
using Xunit;

/// <summary>Friends, black list, private chat, pranks, achievements and flags (notes/jobs.md E56-E63), each from the player's start.</summary>
public class SocialJobsTests
{
    const string Role = "Canvas/NormalLayer/CreateRole/CreateRole(Clone)/";
    const string Friends = "Canvas/NormalLayer/FriendPanel/FriendPanel(Clone)/";
    const string Row = Friends + "ScrollBg/Scroll View/List/FriendItem_0/";
    const string FlagUI = "Canvas/NormalLayer/Flag/Flag(Clone)/";

    // Creates the role through the UI; seed (under the server's lock) runs once the role exists and before the hall loads.
    static void Hall(GameRun run, string openId, string name, Action<Account> seed = null)
    {
        Assert.True(run.WaitFor("Canvas", "CreateRole"), run.Tree());
        run.Do("type " + Role + "PanelBg/InputField " + name);
        run.Do("click " + Role + "Button");
        for (int i = 0; i < 500; i++)
        {
            lock (run.Server.Sync)
            {
                Account a;
                if (run.Server.Accounts.TryGetValue(openId, out a) && a.HasRole)
                {
                    seed?.Invoke(a);
                    break;
                }
            }
            Thread.Sleep(10);
        }
        Assert.True(run.WaitFor("Canvas", "HallUI"), run.Tree());
        Assert.True(run.WaitFor("Canvas", "Text=\"" + name + "\""), run.Tree("Canvas"));
    }

    // Two players who are friends from the start.
    static void Friendly(GameRun alice, GameRun bob, Action<Account> seedAlice = null, Action<Account> seedBob = null)
    {
        Assert.True(alice.WaitFor("Canvas", "CreateRole"));
        alice.Do("type " + Role + "PanelBg/InputField Alice");
        alice.Do("click " + Role + "Button");
        Hall(bob, "bob", "Bob", b =>
        {
            Account a = alice.Server.Accounts["alice"];
            a.Friends.Add(b.Dbid);
            b.Friends.Add(a.Dbid);
            seedAlice?.Invoke(a);
            seedBob?.Invoke(b);
        });
        Assert.True(alice.WaitFor("Canvas", "Text=\"Alice\""), alice.Tree("Canvas"));
    }

    static Account Acc(GameRun run, string openId)
    {
        return run.Server.Accounts[openId];
    }

    // The slash path of the first active object named name under the path.
    static string PathOf(GameRun run, string under, string name)
    {
        var stack = new List<string>();
        foreach (string line in run.Tree(under).Split('\n'))
        {
            Match m = Regex.Match(line.TrimEnd('\r'), "^( *)(.*?)( (Text|InputField|Toggle|Slider)=.*)?$");
            if (m.Groups[2].Value.Length == 0) continue;
            int depth = m.Groups[1].Value.Length / 2;
            stack.RemoveRange(depth, stack.Count - depth);
            stack.Add(m.Groups[2].Value);
            if (m.Groups[2].Value == name)
            {
                string parent = under.Contains("/") ? under.Substring(0, under.LastIndexOf('/') + 1) : "";
                return parent + string.Join("/", stack);
            }
        }
        return null;
    }

    static void ClickHall(GameRun run, string button)
    {
        string buttons = PathOf(run, "Canvas", "Buttons");
        Assert.NotNull(buttons);
        run.Do("click " + buttons + "/" + button);
    }

    static void OpenFriends(GameRun run)
    {
        ClickHall(run, "Friend");
        Assert.True(run.WaitFor("Canvas", "FriendPanel(Clone)"), run.Tree("Canvas"));
        run.Do("wait 0.2");
    }

    [Fact]
    public void Friends_FindApplyAgree_ListsAndDeletes()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            Hall(alice, "alice", "Alice");
            Hall(bob, "bob", "Bob", b => b.RecentMates.Add(alice.Server.Accounts["alice"].Dbid));
            OpenFriends(alice);
            // Add tab: nearby players (5510 → 5511) show Bob.
            alice.Do("click " + Friends + "LeftList/TypeBtn_1");
            Assert.True(alice.WaitFor(Friends + "ScrollBg", "Text=\"Bob\""), alice.Tree(Friends));
            // Find by name (5500): Bob gets the apply (5503).
            alice.Do("type " + Friends + "FriendAdd/InputField Bob");
            alice.Do("click " + Friends + "FriendAdd/Find_2");
            Assert.True(alice.WaitUntil(() => { lock (alice.Server.Sync) return Acc(alice, "bob").Applies.Count == 1; }));
            OpenFriends(bob);
            // Recent match-mates (5512 → 5513) show Alice.
            bob.Do("click " + Friends + "LeftList/TypeBtn_1");
            bob.Do("click " + Friends + "FriendAdd/AddBtn_1");
            Assert.True(bob.WaitFor(Friends + "ScrollBg", "Text=\"Alice\""), bob.Tree(Friends));
            // Applies tab: agree (5501/1 → 5506, 5504 to both).
            bob.Do("click " + Friends + "LeftList/TypeBtn_2");
            Assert.True(bob.WaitFor(Friends + "ScrollBg", "Text=\"Alice\""), bob.Tree(Friends));
            bob.Do("click " + Row + "OperateBtn_2");
            bob.Do("click " + Friends + "LeftList/TypeBtn_0");
            Assert.True(bob.WaitFor(Row, "Text=\"Alice\""), bob.Tree(Friends));
            alice.Do("click " + Friends + "LeftList/TypeBtn_0");
            Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
            // More → del (5501/5).
            alice.Do("click " + Row + "OperateBtn_2");
            alice.Do("click " + Friends + "More/del");
            Assert.True(alice.WaitUntil(() => !alice.Tree(Friends + "ScrollBg").Contains("Text=\"Bob\"")), alice.Tree(Friends));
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
            alice.Do("click " + Friends + "More/shield");
            alice.Do("click " + Friends + "LeftList/TypeBtn_3");
            Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
            lock (alice.Server.Sync)
            {
                Assert.Equal(new[] { Acc(alice, "bob").Dbid }, Acc(alice, "alice").Black);
                Assert.Empty(Acc(alice, "alice").Friends);
            }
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
            alice.Do("click " + Friends + "More/chat");
            alice.Do("type " + Friends + "CosePanel/OperatorFloor/InputField hello bob");
            alice.Do("click " + Friends + "CosePanel/OperatorFloor/Send");
            Assert.True(alice.WaitUntil(() => { lock (alice.Server.Sync) return alice.Server.Chat.Exists(c => c.chat_contex == "hello bob" && c.target_id == Acc(alice, "bob").Dbid); }));
            // Bob's Friend button shows the red dot; his chat tab lists Alice.
            Assert.True(bob.WaitUntil(() => (bob.Tree(PathOf(bob, "Canvas", "Buttons") + "/Friend")).Contains("RedPoint")), bob.Tree("Canvas"));
            OpenFriends(bob);
            bob.Do("click " + Friends + "LeftList/TypeBtn_4");
            Assert.True(bob.WaitFor(Row, "Text=\"Alice\""), bob.Tree(Friends));
        }
    }

    [Fact]
    public void Prank_ShowsDSSelect_AndExchangeShowsPodium()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            Friendly(alice, bob, a => a.NegPower = 90);
            OpenFriends(alice);
            Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
            alice.Do("click " + Row + "OperateBtn_1");
            Assert.True(alice.WaitFor("Canvas", "DSSelect"), alice.Tree("Canvas"));
            lock (alice.Server.Sync)
            {
                Assert.Equal(110, Acc(alice, "alice").NegPower);
                Assert.Equal(4, Acc(alice, "alice").DsRelationTimes);
            }
            Assert.True(alice.WaitFor(Friends + "TopNode/DsMoney", "Text=\"110\""), alice.Tree(Friends));
            alice.Do("wait 4.5");
            alice.Do("click " + Friends + "TopNode/DsShop");
            alice.Do("click " + Friends + "TopNode/DsExchange/ExchangeBtn");
            Assert.True(alice.WaitFor("SpanCanvas", "Podium(Clone)"), alice.Tree("Canvas"));
            lock (alice.Server.Sync)
            {
                Assert.Equal(10, Acc(alice, "alice").NegPower);
                Assert.Equal(alice.Server.StartMoney + 100, Acc(alice, "alice").Money);
            }
        }
    }

    [Fact]
    public void Achievements_ClaimAndGradeReward()
    {
        using (var run = new GameRun("alice"))
        {
            Hall(run, "alice", "Alice", a =>
            {
                a.Achievements.Add(new WelvoVo.ACHIEVE_INFO_PROTO { achieve_id = 101, is_done = 1, degree_cnt = 1 });
                a.AchieveGrade = 1;
                a.AchieveScore = 150;
            });
            ClickHall(run, "Achievement");
            string panel = "Canvas/NormalLayer/AchievementPanel/AchievementPanel(Clone)/";
            Assert.True(run.WaitFor(panel + "ScrollBg", "Text=\"初战告捷\""), run.Tree("Canvas"));
            string get = PathOf(run, panel + "ScrollBg", "GetBtn");
            Assert.NotNull(get);
            run.Do("click " + get);
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return Acc(run, "alice").Achievements[0].is_rwd == 1; }));
            Assert.True(run.WaitFor("SpanCanvas", "Podium(Clone)"), run.Tree("Canvas"));
            run.Do("click " + panel + "Rank/RankGet");
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return Acc(run, "alice").RewardGrade == 2; }));
            run.Do("click " + panel + "Rank/RankListBtn");
            Assert.True(run.WaitFor("Canvas", "AchieveRewardList"), run.Tree("Canvas"));
        }
    }

    [Fact]
    public void Flag_DealChooseRaise_TaskLeadsToTeam_FinishedBoxOpens()
    {
        using (var run = new GameRun("alice"))
        {
            Hall(run, "alice", "Alice");
            ClickHall(run, "Flag");
            Assert.True(run.WaitFor("Canvas", "Flag(Clone)"), run.Tree("Canvas"));
            run.Do("wait 0.3");
            run.Do("click " + FlagUI + "MidFloor/Mid1/CardBtn");
            run.Do("wait 1.5");
            Assert.Contains("击杀之旗", run.Tree(FlagUI + "MidFloor/Mid1"));
            run.Do("click " + FlagUI + "MidFloor/Mid1/Card_1/Normal_1");
            run.Do("click " + FlagUI + "MidFloor/Mid1/FlagBtn");
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return Acc(run, "alice").InFlag == 1; }));
            lock (run.Server.Sync)
            {
                Assert.Equal(2, Acc(run, "alice").FlagTask);
                Assert.Equal(2, Acc(run, "alice").FlagTimes);
            }
            run.Do("wait 0.3");
            run.Do("click " + FlagUI + "MidFloor/Mid1/FlagBtn");
            Assert.True(run.WaitFor("Canvas", "TeamPanel"), run.Tree("Canvas"));
            // The task is won: the flag's box opens.
            lock (run.Server.Sync)
            {
                Acc(run, "alice").InFlag = 2;
                Acc(run, "alice").FlagResult = 1;
            }
            ClickHall(run, "Flag");
            Assert.True(run.WaitFor("Canvas", "Flag(Clone)"), run.Tree("Canvas"));
            run.Do("wait 0.5");
            run.Do("click " + FlagUI + "MidFloor/Mid1/FlagBtn");
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return Acc(run, "alice").InFlag == 0; }));
            Assert.True(run.WaitFor(FlagUI + "Reward", "GetReward"), run.Tree(FlagUI));
            lock (run.Server.Sync)
            {
                Assert.Equal(1, Acc(run, "alice").BoxNum);
                Assert.Equal(run.Server.StartMoney + 200, Acc(run, "alice").Money);
            }
        }
    }

    [Fact]
    public void FlagBox_FriendsPage_GiftAndRecords()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            Friendly(alice, bob, null, b => b.BoxNum = 1);
            OpenFriends(alice);
            Assert.True(alice.WaitFor(Row, "Text=\"Bob\""), alice.Tree(Friends));
            alice.Do("click " + Row + "FlagBtn");
            Assert.True(alice.WaitFor("Canvas", "Flag(Clone)"), alice.Tree("Canvas"));
            Assert.True(alice.WaitFor(FlagUI + "MidFloor/Mid2/Chassis/Count", "Text=\"1\""), alice.Tree(FlagUI));
            alice.Do("click " + FlagUI + "MidFloor/Mid2/Chassis/Gift");
            Assert.True(alice.WaitUntil(() => { lock (alice.Server.Sync) return Acc(alice, "bob").BoxPower == 20; }));
            alice.Do("click " + FlagUI + "MidFloor/Mid2/Record");
            Assert.True(alice.WaitFor(FlagUI + "MidFloor/Mid2/RecordFrame", "Alice</color>"), alice.Tree(FlagUI));
        }
    }

    [Fact]
    public void FlagInvite_TipButton_OpensInvitersFlag()
    {
        using (var alice = new GameRun("alice"))
        using (var bob = new GameRun("bob", alice.Server))
        {
            Friendly(alice, bob, null, b => b.BoxNum = 1);
            // Bob invites Alice from his own flag's page 2.
            ClickHall(bob, "Flag");
            Assert.True(bob.WaitFor("Canvas", "Flag(Clone)"), bob.Tree("Canvas"));
            bob.Do("wait 0.3");
            bob.Do("click " + FlagUI + "ButtonGroup/Btn2");
            bob.Do("click " + FlagUI + "MidFloor/Mid2/Invite");
            string head = PathOf(bob, FlagUI + "MidFloor/Mid2/InviteFrame", "Head_" + alice.Server.Accounts["alice"].Dbid);
            Assert.NotNull(head);
            // The blank head's Select mark starts shown, so the first click clears it and the second picks Alice.
            bob.Do("click " + head);
            bob.Do("click " + head);
            bob.Do("click " + FlagUI + "MidFloor/Mid2/InviteFrame/Bg/Sure");
            // Alice: the tip button with the FlagInvite red dot, whose panel's confirm opens Bob's flag.
            string tip = PathOf(alice, "Canvas", "TipBtns");
            Assert.True(alice.WaitFor(tip, "RedPoint(Clone)"), alice.Tree(tip));
            Assert.Contains("FlagInviteBtn(Clone)", alice.Tree(tip));
            alice.Do("click " + PathOf(alice, tip, "FlagInviteBtn(Clone)"));
            Assert.True(alice.WaitFor("Canvas", "FlagInvitePanel"), alice.Tree("Canvas"));
            alice.Do("click " + PathOf(alice, "Canvas", "Sure"));
            Assert.True(alice.WaitFor("Canvas", "Flag(Clone)"), alice.Tree("Canvas"));
            Assert.True(alice.WaitFor(FlagUI + "MidFloor/Mid2/Chassis/Count", "Text=\"1\""), alice.Tree(FlagUI));
        }
    }
}
