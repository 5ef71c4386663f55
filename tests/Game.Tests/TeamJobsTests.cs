/*
 * Walks the team and matching screens from the hall's Matching button to a loaded fight, with one
 * to three runs sharing a server. EnterHall signs a player in, OpenTeam turns the ready page into
 * a team led by that player, and Invite fills an empty seat through the invitation page and the
 * invitee's confirm tip; other test classes reuse the last two. On the ready page the player's own
 * seat is Member_1, the side seats Member_0 and Member_2 take teammates, and RoomFlag marks the
 * leader's seat. Each test checks the screens alongside the server's teams, queues and matches,
 * read or tuned under Server.Sync. MatchWait sets how long a queue waits before a match forms.
 */
using Xunit;

/// <summary>Team and matching: from the hall's Matching button to the fight's start.</summary>
public class TeamJobsTests
{
    internal const string Hall = "Canvas/SceneLayer/HallUI(Clone)/Buttons/";
    internal const string Panel = "Canvas/NormalLayer/TeamPanel/TeamPanel(Clone)/";
    internal const string Ready = Panel + "ReadyPage/";
    const string List = Panel + "InvitationPage/Scroll View/List/";
    /// <summary>
    /// The top-layer flag shown while the team is queued, with its timer and close button.
    /// </summary>
    internal const string Flag = "Canvas/TopLayer/TeamFlag(Clone)/";
    /// <summary>
    /// The match-found panel, with its agree and refuse buttons and the confirm count.
    /// </summary>
    internal const string Matching = "Canvas/InfoLayer/PanelMatching/PanelMatching(Clone)/MaskingOut/Bg/";
    /// <summary>
    /// The tip dialog used for invitations, leaving and kicks.
    /// </summary>
    const string Tips = "Canvas/InfoLayer/TeamTips/TeamTips(Clone)/";

    // Signs in, creates the role through the UI and waits for the hall.
    static GameRun EnterHall(string account, string name, GameServer.Server server = null)
    {
        var run = new GameRun(account, server);
        Assert.True(run.WaitFor("Canvas", "CreateRole"));
        run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField " + name);
        run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
        Assert.True(run.WaitFor("Canvas", "CoseShow(Clone)"));
        // Also waiting for the typed name makes sure the hall shows the new role before the caller
        // goes on.
        Assert.True(run.WaitFor("Canvas", "Text=\"" + name + "\""));
        return run;
    }

    // From the hall: the team screen on the group page, the player leading a team of one.
    internal static void OpenTeam(GameRun run)
    {
        run.Do("click " + Hall + "Matching");
        Assert.True(run.WaitFor("Canvas", "ModeBtn_2"));
        run.Do("click " + Panel + "ModeBtn_2");
        // RoomFlag appears once the server has made the team, with this player as its leader.
        Assert.True(run.WaitFor(Ready, "RoomFlag"));
    }

    // The leader invites a player through the nearby tab of an empty seat; the player agrees in the hall.
    internal static void Invite(GameRun leader, GameRun player, string seat, string name)
    {
        leader.Do("click " + Ready + seat + "/InvitationBtn");
        leader.Do("click " + Panel + "InvitationPage/TypeBtn_0");
        leader.Do("click " + Panel + "InvitationPage/TypeBtn_2");
        Assert.True(leader.WaitFor(List, "Text=\"" + name + "\""));
        // With two other players online the nearby list can hold both in either order, so the row
        // holding the name is picked. Only the first two rows are looked at.
        string row = leader.Tree(List + "InvivationFriendItem_0").Contains(name) ? "InvivationFriendItem_0" : "InvivationFriendItem_1";
        leader.Do("click " + List + row + "/InvivationBtn");
        // The invitee's confirm tip appears in its info layer.
        Assert.True(player.WaitFor("Canvas/InfoLayer", "ConfrimBtn"));
        player.Do("click " + Tips + "ConfrimBtn");
        Assert.True(leader.WaitFor(Ready, "Text=\"" + name + "\""));
        // RoomFlag on the invitee's ready page shows that the invitee has joined and sees the
        // leader's seat.
        Assert.True(player.WaitFor(Ready, "RoomFlag"));
    }

    [Fact]
    public void TeamScreen_SoloAndTeamModes()
    {
        using (var run = EnterHall("alice", "Alice"))
        {
            run.Do("click " + Hall + "Matching");
            Assert.True(run.WaitFor(Ready, "AloneMode"));
            // On the solo page the player sits in the middle seat, Member_1.
            Assert.Contains("Text=\"Alice\"", run.Tree(Ready + "Member_1"));
            // The countdown must be a whole number of days with no leading zero. For example
            // "倒计时：12天" passes, while a count of 0 or an empty count fails.
            Assert.Matches("CountDown_Text Text=\"倒计时：[1-9][0-9]*天\"", run.Tree(Ready)); // days left in the season (table seazonDate)

            run.Do("click " + Panel + "ModeBtn_2");
            Assert.True(run.WaitFor(Ready, "GroupMode"));
            // In group mode the player's own middle seat carries the leader's RoomFlag, and the
            // side seats offer invitations.
            Assert.True(run.WaitFor(Ready + "Member_1", "RoomFlag"));
            Assert.Contains("InvitationBtn", run.Tree(Ready + "Member_0"));
            lock (run.Server.Sync)
            {
                // The server holds a team of one right after the switch.
                Assert.Single(run.Server.TeamOf(run.Server.Accounts["alice"]).Members);
            }

            // Alone in the team: leaving team mode quits at once.
            run.Do("click " + Panel + "ModeBtn_1");
            Assert.True(run.WaitFor(Ready, "AloneMode"));
            lock (run.Server.Sync)
            {
                Assert.Null(run.Server.TeamOf(run.Server.Accounts["alice"]));
            }
        }
    }
    [Fact]
    public void Invite_FriendsAndNearby_InviteeAgrees()
    {
        using (var bob = new GameRun("bob"))
        {
            using (var alice = new GameRun("alice", bob.Server))
            {
                // Friendly runs before the team opens, so Bob already shows in row 0 of the list
                // the invitation page opens on, and again on the nearby tab.
                SocialJobsTests.Friendly(alice, bob);
                OpenTeam(alice);

                alice.Do("click " + Ready + "Member_0/InvitationBtn");
                Assert.True(alice.WaitFor(List + "InvivationFriendItem_0", "Text=\"Bob\""));
                alice.Do("click " + Panel + "InvitationPage/TypeBtn_2");
                Assert.True(alice.WaitFor(List + "InvivationFriendItem_0", "Text=\"Bob\""));
                alice.Do("click " + List + "InvivationFriendItem_0/InvivationBtn");

                // Bob's tip names the inviter.
                Assert.True(bob.WaitFor(Tips, "Alice"));
                bob.Do("click " + Tips + "ConfrimBtn");
                Assert.True(alice.WaitFor(Ready + "Member_0", "Text=\"Bob\""));
                Assert.True(bob.WaitFor(Ready + "Member_0", "Text=\"Alice\""));
                // From Bob's side, Alice sits in Member_0 with the leader's flag.
                Assert.Contains("RoomFlag", bob.Tree(Ready + "Member_0"));
                lock (bob.Server.Sync)
                {
                    // Both accounts are now in one team of two on the server.
                    Assert.Equal(2, bob.Server.TeamOf(bob.Server.Accounts["bob"]).Members.Count);
                }
            }
        }
    }
    [Fact]
    public void LeaderKicks_MemberLeaves()
    {
        using (var alice = EnterHall("alice", "Alice"))
        using (var bob = EnterHall("bob", "Bob", alice.Server))
        using (var carol = EnterHall("carol", "Carol", alice.Server))
        {
            OpenTeam(alice);
            Invite(alice, bob, "Member_0", "Bob");
            // Carol takes the other side seat, so all three seats are filled.
            Invite(alice, carol, "Member_2", "Carol");

            // Leaving team mode in a team of three asks first.
            alice.Do("click " + Panel + "ModeBtn_1");
            Assert.True(alice.WaitFor(Tips, "CancelBtn"));
            // CancelBtn keeps the team together and Alice as its leader.
            alice.Do("click " + Tips + "CancelBtn");

            // Bob leaves (after his confirm) and is back on the group page leading a team of his own.
            bob.Do("click " + Ready + "Member_1/NameNode/OutBtn");
            Assert.True(bob.WaitFor(Tips, "ConfrimBtn"));
            bob.Do("click " + Tips + "ConfrimBtn");
            // Bob's seat on Alice's page empties while Carol keeps hers.
            Assert.True(alice.WaitFor(Ready + "Member_0", "InvitationBtn"));
            Assert.Contains("Text=\"Carol\"", alice.Tree(Ready + "Member_2"));
            Assert.True(bob.WaitUntil(() => !bob.Tree(Ready).Contains("Alice")));

            // The leader kicks Carol through her seat's menu, after a confirm.
            alice.Do("click " + Ready + "Member_2/NameNode/MenuBtn");
            // The kick button is inside the menu that the first click opened.
            alice.Do("click " + Ready + "Member_2/NameNode/MenuBtn/MenuNode/bg/KickBtn");
            Assert.True(alice.WaitFor(Tips, "ConfrimBtn"));
            alice.Do("click " + Tips + "ConfrimBtn");
            Assert.True(alice.WaitFor(Ready + "Member_2", "InvitationBtn"));
            // Carol, once removed, is back on the solo page.
            Assert.True(carol.WaitFor(Ready, "AloneMode"));
            lock (alice.Server.Sync)
            {
                Assert.Single(alice.Server.TeamOf(alice.Server.Accounts["alice"]).Members);
                // Alice's team keeps only her, and Carol has no team at all.
                Assert.Null(alice.Server.TeamOf(alice.Server.Accounts["carol"]));
            }
        }
    }

    [Fact]
    public void Matching_TimerShows_CloseCancels()
    {
        using (var run = EnterHall("alice", "Alice"))
        {
            // A 60-second wait keeps a match from forming while the timer and the close button are
            // checked.
            lock (run.Server.Sync) run.Server.MatchWait = 60;
            run.Do("click " + Hall + "Matching");
            Assert.True(run.WaitFor(Ready, "AloneMode"));
            run.Do("click " + Ready + "MatchingBtn");
            // The flag's WaitTime reaching 00:02 shows the wait time running while queued.
            Assert.True(run.WaitFor(Flag, "WaitTime Text=\"00:02\""));
            Assert.Contains("Text=\"匹配中\"", run.Tree(Flag));
            lock (run.Server.Sync)
            {
                Assert.NotNull(run.Server.QueueOf(run.Server.Accounts["alice"]));
            }

            run.Do("click " + Flag + "CloseBtn");
            // Closing the flag also cancels matching on the server, which the check below
            // confirms.
            Assert.True(run.WaitUntil(() => !run.Tree("Canvas/TopLayer").Contains("TeamFlag")));
            Assert.True(run.WaitFor(Ready, "MatchingBtn"));
            lock (run.Server.Sync)
            {
                Assert.Null(run.Server.QueueOf(run.Server.Accounts["alice"]));
            }
        }
    }

    [Fact]
    public void MatchFound_OneAgrees_OtherRefuses_TheTeamRematches()
    {
        using (var alice = EnterHall("alice", "Alice"))
        using (var bob = EnterHall("bob", "Bob", alice.Server))
        {
            // A zero wait forms the match as soon as the team queues.
            lock (alice.Server.Sync) alice.Server.MatchWait = 0;
            OpenTeam(alice);
            Invite(alice, bob, "Member_0", "Bob");
            alice.Do("click " + Ready + "MatchingBtn");
            Assert.True(alice.WaitFor(Matching, "AgreeBtn"));
            Assert.True(bob.WaitFor(Matching, "RefuseBtn"));

            alice.Do("click " + Matching + "AgreeBtn");
            // After one of the two has agreed, her panel counts 1/2.
            Assert.True(alice.WaitFor(Matching, "Describe Text=\"1/2\""));

            bob.Do("click " + Matching + "RefuseBtn");
            // Refusing takes Bob back to the team page.
            Assert.True(bob.WaitFor(Panel, "ModeBtn_1"));
            Assert.True(alice.WaitFor(Ready + "Member_0", "Text=\"Bob\""), alice.Tree(Panel));   // the leader's page keeps her mate
            Assert.DoesNotContain("PanelMatching", alice.Tree("Canvas/InfoLayer"));
            Assert.DoesNotContain("PanelMatching", bob.Tree("Canvas/InfoLayer"));
            lock (alice.Server.Sync)
            {
                // The refusal dropped the match. The 60-second wait then keeps the rematch in the
                // queue long enough to be counted.
                Assert.Empty(alice.Server.Matches);
                alice.Server.MatchWait = 60;
            }
            // Her rematch takes him along.
            alice.Do("click " + Ready + "MatchingBtn");
            // The queue entry holds both players, so the leader's rematch brings her teammate
            // along.
            Assert.True(alice.WaitUntil(() => { lock (alice.Server.Sync) return alice.Server.QueueOf(alice.Server.Accounts["alice"])?.Players.Count == 2; }));
        }
    }

    [Fact]
    public void AllConfirmed_FightLoads()
    {
        using (var run = EnterHall("alice", "Alice"))
        {
            lock (run.Server.Sync) run.Server.MatchWait = 0.5; // alone in the queue: the match comes with bots after the wait
            run.Do("click " + Hall + "Matching");
            Assert.True(run.WaitFor(Ready, "AloneMode"));
            run.Do("click " + Ready + "MatchingBtn");
            Assert.True(run.WaitFor(Matching, "AgreeBtn"));
            // No click: the countdown accepts by itself; 15100: the loading window (a tip from table introduce) shows while the Game scene loads.
            string loading = "";
            // The loading window shows only while the scene loads. The tree is therefore read
            // every 0.03 s, up to 300 times (about nine seconds), until its Describe text appears.
            for (int i = 0; i < 300 && !loading.Contains("Describe"); i++)
            {
                run.Do("wait 0.03");
                loading = run.Tree("Canvas/TopLayer/SceneLoading");
            }
            // Any non-empty tip text passes.
            Assert.Matches("Describe Text=\"[^\"]+\"", loading);
            Assert.True(run.WaitFor("ControlCanvas", "TimeLeftText"));
        }
    }

    [Fact]
    public void Invite_IsDropped_WhenTheAutoAcceptSettingIsOff()
    {
        using (var alice = EnterHall("alice", "Alice"))
        {
            using (var bob = EnterHall("bob", "Bob", alice.Server))
            {
                // Bob turns the setting off.
                bob.Do("click " + Hall + "Setting");
                const string invites = "Canvas/NormalLayer/SettingLayer/SettingLayer(Clone)/Operator/TeamInvite/TeamInviteBtn";
                // The label is read before and after the click to see it switch.
                Assert.True(bob.WaitFor(invites, "开启"), bob.Tree("Canvas"));
                bob.Do("click " + invites);
                Assert.True(bob.WaitFor(invites, "关闭"), bob.Tree("Canvas"));
                OpenTeam(alice);
                alice.Do("click " + Ready + "Member_0/InvitationBtn");
                // Only the nearby tab is used here; Bob, the only other player, is row 0.
                alice.Do("click " + Panel + "InvitationPage/TypeBtn_2");
                Assert.True(alice.WaitFor(List, "Text=\"Bob\""));
                alice.Do("click " + List + "InvivationFriendItem_0/InvivationBtn");
                Assert.True(alice.WaitFor(List, "InfoText"));
                // A second of Bob's frames gives a tip time to appear, and none may.
                bob.Do("wait 1");
                Assert.DoesNotContain("TeamTips", bob.Tree("Canvas/InfoLayer"));
                lock (alice.Server.Sync)
                {
                    // The invite was dropped, so Alice's team still has only her.
                    Assert.Single(alice.Server.TeamOf(alice.Server.Accounts["alice"]).Members);
                }
            }
        }
    }

    [Fact]
    public void OnlyTheLeader_MatchesAndKicks()
    {
        using (var alice = EnterHall("alice", "Alice"))
        using (var bob = EnterHall("bob", "Bob", alice.Server))
        {
            OpenTeam(alice);
            // Bob takes Member_2 this time; the seat does not change who leads.
            Invite(alice, bob, "Member_2", "Bob");
            Assert.Contains("MatchingBtn", alice.Tree(Ready));
            // Bob is not the leader, so his page loses the matching button.
            Assert.True(bob.WaitUntil(() => !bob.Tree(Ready).Contains("MatchingBtn")), bob.Tree(Ready));

            // Bob's kick of Alice is refused without a question.
            bob.Do("click " + Ready + "Member_0/NameNode/MenuBtn");
            bob.Do("click " + Ready + "Member_0/NameNode/MenuBtn/MenuNode/bg/KickBtn");
            // The refusal is only a tip text; no confirm dialog opens.
            Assert.True(bob.WaitFor("Canvas", "您没有操作权限"));
            Assert.DoesNotContain("TeamTips", bob.Tree("Canvas/InfoLayer"));
            lock (alice.Server.Sync)
            {
                // The team still holds Alice and then Bob, in that order.
                Assert.Equal(new[] { "Alice", "Bob" }, alice.Server.TeamOf(alice.Server.Accounts["alice"]).Members.ConvertAll(m => m.Name));
            }
        }
    }

    [Fact]
    public void Confirm_CountShowsAfterAgreeing_FightWaitsForEveryone()
    {
        using (var alice = EnterHall("alice", "Alice"))
        using (var bob = EnterHall("bob", "Bob", alice.Server))
        {
            // A zero wait forms the match at once.
            lock (alice.Server.Sync) alice.Server.MatchWait = 0;
            OpenTeam(alice);
            Invite(alice, bob, "Member_0", "Bob");
            alice.Do("click " + Ready + "MatchingBtn");
            Assert.True(alice.WaitFor(Matching, "AgreeBtn"));
            Assert.True(bob.WaitFor(Matching, "AgreeBtn"));

            bob.Do("click " + Matching + "AgreeBtn");
            // Bob's panel counts one of two after his own agree.
            Assert.True(bob.WaitFor(Matching, "Describe Text=\"1/2\""));
            alice.Do("wait 0.5");
            // Alice has not agreed yet, so she sees no count.
            Assert.DoesNotContain("1/2", alice.Tree(Matching));
            // The fight does not start for Bob while Alice has not agreed.
            Assert.DoesNotContain("TimeLeftText", bob.Tree("ControlCanvas"));

            alice.Do("click " + Matching + "AgreeBtn");
            // Her agree completes the match, and both clients load the fight.
            Assert.True(alice.WaitFor("ControlCanvas", "TimeLeftText"));
            Assert.True(bob.WaitFor("ControlCanvas", "TimeLeftText"));
        }
    }
}
