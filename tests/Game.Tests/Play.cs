using Xunit;

/// <summary>A short fight played from the hall as users play it: matching alone (bots fill the places), the fight, the game-over pages, back to the hall.</summary>
static class Play
{
    const string Page = "Canvas/NormalLayer/GameOverPage/GameOverPage(Clone)/";

    /// <summary>From the hall into one solo match's fight, of the given length (the server's settings); players matching together wait a second for each other.</summary>
    public static void StartFight(GameRun run, int seconds = 3, params GameRun[] others)
    {
        var runs = new[] { run };
        System.Array.Resize(ref runs, 1 + others.Length);
        others.CopyTo(runs, 1);
        lock (run.Server.Sync)
        {
            run.Server.FightSeconds = seconds;
            run.Server.PlagueSeconds = 1;
            run.Server.MatchWait = others.Length > 0 ? 1 : 0;
        }
        const string ready = "Canvas/NormalLayer/TeamPanel/TeamPanel(Clone)/ReadyPage/";
        const string matching = "Canvas/InfoLayer/PanelMatching/PanelMatching(Clone)/MaskingOut/Bg/";
        foreach (GameRun r in runs)
        {
            r.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/Matching");
            Assert.True(r.WaitFor(ready, "MatchingBtn"), r.Tree("Canvas"));
            r.Do("click Canvas/NormalLayer/TeamPanel/TeamPanel(Clone)/ModeBtn_1");                      // after a fight it opens on the team mode
            Assert.True(r.WaitFor(ready, "AloneMode"), r.Tree("Canvas"));
        }
        foreach (GameRun r in runs)
        {
            r.Do("click " + ready + "MatchingBtn");
        }
        foreach (GameRun r in runs)
        {
            Assert.True(r.WaitFor(matching, "AgreeBtn"), r.Tree("Canvas"));
            r.Do("click " + matching + "AgreeBtn");
        }
        foreach (GameRun r in runs)
        {
            Assert.True(r.WaitFor("ControlCanvas", "TimeLeftText"), r.Tree());
        }
    }

    /// <summary>Waits for the fight's end and clicks through the game-over pages back to the hall (on page 2, once its xp count shows page2Ends if given); returns what the xp, star and reward pages showed.</summary>
    public static string EndFight(GameRun run, string page2Ends = null)
    {
        Assert.True(run.WaitFor(Page, "First"), run.Tree("Canvas"));
        string seen = "";
        foreach (string page in new[] { "First", "Second", "Third" })
        {
            run.Do("click " + Page + page);
            if (page == "First" && page2Ends != null) Assert.True(run.WaitFor(Page + "Second", page2Ends), run.Tree(Page));
            run.Do("wait 0.5");
            seen += run.Tree(Page);
        }
        Assert.True(run.WaitFor(Page + "Fourth", "AwardGroup"), run.Tree(Page));
        seen += run.Tree(Page);
        run.Do("click " + Page + "Fourth");
        run.Do("click " + Page + "Fifth/Btn2");
        Assert.True(run.WaitFor("Canvas", "CoseShow(Clone)"), run.Tree("Canvas"));   // the hall set up (HallFinish follows its chat box)
        run.Do("wait 0.5");
        return seen;
    }

    public static string Fight(GameRun run)
    {
        StartFight(run);
        return EndFight(run);
    }
}
