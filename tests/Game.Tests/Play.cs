using Xunit;

/// <summary>A short fight played from the hall as a user plays it: matching alone (bots fill the places), the fight, the game-over pages, back to the hall.</summary>
static class Play
{
    const string Page = "Canvas/NormalLayer/GameOverPage/GameOverPage(Clone)/";

    /// <summary>From the hall into a solo match's fight, of the given length (the server's settings).</summary>
    public static void StartFight(GameRun run, int seconds = 3)
    {
        lock (run.Server.Sync)
        {
            run.Server.FightSeconds = seconds;
            run.Server.PlagueSeconds = 1;
            run.Server.MatchWait = 0;
        }
        const string ready = "Canvas/NormalLayer/TeamPanel/TeamPanel(Clone)/ReadyPage/";
        const string matching = "Canvas/InfoLayer/PanelMatching/PanelMatching(Clone)/MaskingOut/Bg/";
        run.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/Matching");
        Assert.True(run.WaitFor(ready, "MatchingBtn"), run.Tree("Canvas"));
        run.Do("click Canvas/NormalLayer/TeamPanel/TeamPanel(Clone)/ModeBtn_1");                      // after a fight it opens on the team mode
        Assert.True(run.WaitFor(ready, "AloneMode"), run.Tree("Canvas"));
        run.Do("click " + ready + "MatchingBtn");
        Assert.True(run.WaitFor(matching, "AgreeBtn"), run.Tree("Canvas"));
        run.Do("click " + matching + "AgreeBtn");
        Assert.True(run.WaitFor("ControlCanvas", "TimeLeftText"), run.Tree());
    }

    /// <summary>Waits for the fight's end and clicks through the game-over pages back to the hall; returns what the xp, star and reward pages showed.</summary>
    public static string EndFight(GameRun run)
    {
        Assert.True(run.WaitFor(Page, "First"), run.Tree("Canvas"));
        string seen = "";
        foreach (string page in new[] { "First", "Second", "Third" })
        {
            run.Do("click " + Page + page);
            run.Do("wait 0.5");
            seen += run.Tree(Page);
        }
        Assert.True(run.WaitFor(Page + "Fourth", "AwardGroup"), run.Tree(Page));
        seen += run.Tree(Page);
        run.Do("click " + Page + "Fourth");
        run.Do("click " + Page + "Fifth/Btn2");
        Assert.True(run.WaitFor("Canvas", "Buttons"), run.Tree("Canvas"));
        run.Do("wait 0.5");
        return seen;
    }

    public static string Fight(GameRun run)
    {
        StartFight(run);
        return EndFight(run);
    }
}
