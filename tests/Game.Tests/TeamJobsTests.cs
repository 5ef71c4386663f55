using System;
using System.IO;
using Xunit;

/// <summary>Team and matching (notes/jobs.md C18-C23): from the hall's Matching button to the fight's start.</summary>
public class TeamJobsTests
{
    const string Hall = "Canvas/SceneLayer/HallUI(Clone)/Buttons/";
    const string Panel = "Canvas/NormalLayer/TeamPanel/TeamPanel(Clone)/";
    const string Ready = Panel + "ReadyPage/";
    const string List = Panel + "InvitationPage/Scroll View/List/";
    const string Tips = "Canvas/InfoLayer/TeamTips/TeamTips(Clone)/";

    // Signs in, creates the role through the UI and waits for the hall.
    static GameRun EnterHall(string account, string name, GameServer.Server server = null)
    {
        var run = new GameRun(account, server);
        Assert.True(run.WaitFor("Canvas", "CreateRole"));
        run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField " + name);
        run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
        Assert.True(run.WaitFor("Canvas", "HallUI"));
        Assert.True(run.WaitFor("Canvas", "Text=\"" + name + "\""));
        return run;
    }

    // From the hall: the team screen on the group page, the player leading a team of one.
    static void OpenTeam(GameRun run)
    {
        run.Do("click " + Hall + "Matching");
        Assert.True(run.WaitFor("Canvas", "ModeBtn_2"));
        run.Do("click " + Panel + "ModeBtn_2");
        Assert.True(run.WaitFor(Ready, "RoomFlag"));
    }

    // The leader invites a player through the nearby tab of an empty seat; the player agrees in the hall.
    static void Invite(GameRun leader, GameRun player, string seat, string name)
    {
        leader.Do("click " + Ready + seat + "/InvitationBtn");
        leader.Do("click " + Panel + "InvitationPage/TypeBtn_2");
        Assert.True(leader.WaitFor(List, "Text=\"" + name + "\""));
        string row = leader.Tree(List).Contains("InvivationFriendItem_1") && leader.Tree(List + "InvivationFriendItem_1").Contains(name) ? "InvivationFriendItem_1" : "InvivationFriendItem_0";
        leader.Do("click " + List + row + "/InvivationBtn");
        Assert.True(player.WaitFor("Canvas/InfoLayer", "ConfrimBtn"));
        player.Do("click " + Tips + "ConfrimBtn");
        Assert.True(leader.WaitFor(Ready, "Text=\"" + name + "\""));
    }

    [Fact]
    public void Job1_TeamScreen_SoloAndTeamModes()
    {
        using (var run = EnterHall("alice", "Alice"))
        {
            run.Do("click " + Hall + "Matching");
            Assert.True(run.WaitFor(Ready, "AloneMode"));
            Assert.Contains("Text=\"Alice\"", run.Tree(Ready + "Member_1"));

            run.Do("click " + Panel + "ModeBtn_2");
            Assert.True(run.WaitFor(Ready, "GroupMode"));
            Assert.True(run.WaitFor(Ready + "Member_1", "RoomFlag"));
            Assert.Contains("InvitationBtn", run.Tree(Ready + "Member_0"));
            lock (run.Server.Sync)
            {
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
}
