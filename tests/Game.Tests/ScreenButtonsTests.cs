/*
 * Drives a game client through GameRun, sending it commands with Do and reading its screen as
 * indented text with Tree, to check the hall's screens, a click that throws, the volume settings
 * and one short fight. Each test waits with WaitFor or WaitUntil before it asserts, and most
 * assertions carry the relevant tree as their message, so a failure shows what was on screen. Hall
 * clients come from ScreenListsTests.Hall. The volume and fight tests start their own
 * GameServer.Server, stop it in finally, and read its state only while holding server.Sync.
 */
using Xunit;

/// <summary>What a user needs on the screen: each hall screen's own close button, the music screen's list tab,
/// a click's exception printed, the volume sliders, the login music, and in the fight the thrown banana, the last phase's text
/// and the game-over pages.</summary>
public class ScreenButtonsTests
{
    const string Hall = "Canvas/SceneLayer/HallUI(Clone)/Buttons/";
    const string Normal = "Canvas/NormalLayer/";
    const string Hud = "ControlCanvas";

    [Fact]
    public void HallScreens_EachClosesWithItsOwnButton()
    {
        using (var run = ScreenListsTests.Hall("closer"))
        {
            // Each entry is the hall button's name, a space, then the panel's path under
            // NormalLayer without "(Clone)"; for example, "Friend FriendPanel/FriendPanel" clicks
            // Buttons/Friend and expects Canvas/NormalLayer/FriendPanel/FriendPanel(Clone).
            foreach (string screen in new[] { "Friend FriendPanel/FriendPanel", "Achievement AchievementPanel/AchievementPanel", "Flag Flag/Flag",
                "Bag BagPanel/BagPanel", "Every EveryPanel/EveryPanel", "Talent TalentPanel/TalentPanel", "Rune RunePanel/RunePanel",
                "Expression Expression/Expression", "BGM BgmMain/BGMMain" })
            {
                string[] parts = screen.Split(' ');
                string path = Normal + parts[1] + "(Clone)";
                run.Do("click " + Hall + parts[0]);
                // A panel counts as open once its own CloseBtn shows, within 5 seconds, and the
                // message names the button that failed.
                Assert.True(run.WaitFor(path, "CloseBtn", 5), parts[0] + "\n" + run.Tree("Canvas/NormalLayer"));
                if (parts[0] == "Achievement")
                {
                    const string list = "Canvas/InfoLayer/AchieveRewardList/AchieveRewardList(Clone)";
                    // The rank button opens a reward list on InfoLayer, which must close with its
                    // own button before the achievement panel itself is closed.
                    run.Do("click " + path + "/Rank/RankListBtn");
                    Assert.True(run.WaitFor(list, "CloseBtn", 5), run.Tree("Canvas/InfoLayer"));
                    run.Do("click " + list + "/CloseBtn");
                    Assert.True(run.WaitUntil(() => !run.Tree("Canvas/InfoLayer").Contains("AchieveRewardList"), 2));
                }
                if (parts[0] == "BGM")
                {
                    // The list tab is on; with no music owned there is nothing to use.
                    Assert.True(run.WaitFor(path, "Text=\"0\"", 5));
                    Assert.Contains("ToggleBGM Toggle=on", run.Tree(path));
                    Assert.DoesNotContain("UseBtn", run.Tree(path));
                    Assert.DoesNotContain("Compose", run.Tree(path));
                }
                run.Do("click " + path + "/CloseBtn");
                // Closing must take the panel off NormalLayer within 2 seconds and leave HallUI
                // under SceneLayer.
                Assert.True(run.WaitUntil(() => !run.Tree("Canvas/NormalLayer").Contains(parts[1]), 2), run.Tree("Canvas/NormalLayer"));
                Assert.Contains("HallUI", run.Tree("Canvas/SceneLayer"));
            }
        }
    }

    [Fact]
    public void ClickException_IsPrinted_AndThePlayerGoesOn()
    {
        using (var run = ScreenListsTests.Hall("clumsy"))
        {
            const string info = Normal + "PlayerInfo/PlayerInfo(Clone)/MidBg/Info/";
            run.Do("click " + Hall + "Head");
            Assert.True(run.WaitFor(info, "HeadGroup", 5), run.Tree("Canvas/NormalLayer"));
            // The head list's Sure before the head popup was opened: PlayerInfo.OnBtnClick reads a popup not yet set.
            Assert.Contains("NullReferenceException", run.Do("click " + info + "HeadGroup/Sure"));
            // The info screen still shows the player's name after the exception, so the failed
            // click left it in place.
            Assert.Contains("Name Text=\"clumsy\"", run.Tree(info));
        }
    }

    [Fact]
    public void Volumes_SlideAndComeBackAfterTheNextSignIn_TheLoginMusicShows()
    {
        var server = new GameServer.Server();
        server.Start(0);
        try
        {
            using (var run = new GameRun("ears", server))
            {
                // On a fresh server there is no account named ears, so the client shows CreateRole
                // first, and some audio source is already playing there.
                Assert.True(run.WaitFor("Canvas", "CreateRole"));
                Assert.Matches("AudioSource=\"[^\"]+\" playing", run.Tree());
                run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField ears");
                run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
                Assert.True(run.WaitFor("Canvas", "CoseShow(Clone)"), run.Tree("Canvas"));   // the hall set up (HallFinish follows its chat box)
                run.Do("click " + Hall + "Setting");
                Assert.True(run.WaitFor("Canvas", "MusicSlider"), run.Tree("Canvas"));
                string layer = HallScreensTests.PathOf(run, "SettingLayer(Clone)");
                run.Do("slide " + layer + "/Voice/Music/MusicSlider 0.4");
                run.Do("slide " + layer + "/Voice/Effect/EffectSlider 1.7");   // past its end: held at 1
                run.Do("click " + layer + "/CloseBtn");
                // The music slider at 0.4 shows up in the account's Setting text as "40" under key
                // "3"; the account is read under server.Sync.
                Assert.True(run.WaitUntil(() => { lock (server.Sync) return server.Accounts["ears"].Setting.Contains("\"3\":\"40\""); }), run.Tree("Canvas"));
            }
            // A second client with the same name on the same server is expected to reach the hall
            // without CreateRole, since the account now exists.
            using (var run = new GameRun("ears", server))
            {
                Assert.True(run.WaitFor("Canvas", "CoseShow(Clone)"), run.Tree("Canvas"));   // the hall set up (HallFinish follows its chat box)
                run.Do("click " + Hall + "Setting");
                Assert.True(run.WaitFor("Canvas", "MusicSlider"), run.Tree("Canvas"));
                string voice = run.Tree(HallScreensTests.PathOf(run, "SettingLayer(Clone)") + "/Voice");
                Assert.Contains("MusicSlider Slider=0.4", voice);
                // The lookahead rejects a digit or dot after the 1, so 1.7 or 10 would fail and
                // only the held value 1 passes.
                Assert.Matches(@"EffectSlider Slider=1(?![.\d])", voice);
            }
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void Fight_BananaHits_LastPhaseText_GameOverPagesOneByOne()
    {
        var server = new GameServer.Server();
        // Short timings: a half-second match wait, a 10-second fight and PlagueSeconds at 5, so
        // the fight and its pages fit within the waits below.
        server.MatchWait = 0.5;
        server.FightSeconds = 10;
        server.PlagueSeconds = 5;
        server.Start(0);
        try
        {
            using (var run = ScreenListsTests.Hall("thrower", server))
            {
                run.Do("click " + Hall + "Matching");
                Assert.True(run.WaitFor(Normal + "TeamPanel", "MatchingBtn"), run.Tree("Canvas"));
                run.Do("click " + Normal + "TeamPanel/TeamPanel(Clone)/ReadyPage/MatchingBtn");
                // Matching here keeps the panel's default mode, unlike Play.StartFight, which
                // switches to the alone mode; the test waits until Bot1's name shows.
                Assert.True(run.WaitFor(null, "Name Text=\"Bot1\""), run.Tree());
                GameServer.Fighter bot;
                // The bot's Fighter is looked up once in the first room under the lock, and the
                // loop below reads its Hp.
                lock (server.Sync) bot = server.Rooms[0].Fighters.Find(f => f.Name == "Bot1");
                // Before the last phase, TimeLeftText must not yet have the LiveBg text child.
                Assert.DoesNotContain("LiveBg\n        Text", run.Tree(Hud + "/TimeLeftText"));
                Assert.True(run.WaitFor(Hud + "/ActiveSkillIcons/SkillButton0", "Name Text=\"连射\"", 5), run.Tree(Hud));      // the skills have come
                Assert.True(run.WaitUntil(() =>                                                // pressed again until a banana hits, as on a loaded machine the first may not
                {
                    run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton1");               // skill 5, 投掷
                    // A hit shows as the bot's Hp dropping below the server's HeroHp.
                    lock (server.Sync) return bot.Hp < server.HeroHp;
                }));
                Assert.True(run.WaitFor(Hud + "/TimeLeftText", "Text Text=\"猎杀模式\"", 10), run.Tree(Hud + "/TimeLeftText"));
                const string page = Normal + "GameOverPage/GameOverPage(Clone)";
                string[] pages = { "First", "Second", "Third", "Fourth", "Fifth" };
                Assert.True(run.WaitFor(page, "First", 10), run.Tree("Canvas"));
                // Each pass clicks the previous page and checks that only the matching page is a
                // direct child; for example, with i at 2, Second is clicked and, of the five, only
                // Third appears after a newline and two spaces. Before the last pass, the reward
                // box on Fourth must open, within 4 seconds.
                for (int i = 0; i < pages.Length; i++)
                {
                    if (i == 4) Assert.True(run.WaitFor(page + "/Fourth", "AwardGroup", 4));   // the reward box opens
                    if (i > 0) run.Do("click " + page + "/" + pages[i - 1]);
                    string tree = run.Tree(page);
                    for (int j = 0; j < pages.Length; j++)
                        Assert.True(tree.Contains("\n  " + pages[j]) == (i == j), pages[i] + "\n" + tree);
                }
            }
        }
        finally
        {
            server.Stop();
        }
    }
}
