/*
 * Plays fights through the client against the in-process server, setting server values such as
 * SkillDamage, ReliveSeconds, KillPoints or SuperCharge beforehand so the shown numbers come out
 * fixed. EnterFight brings a new player to the hall, starts a room under the server's Sync lock
 * from the sessions that have an account, and waits for the bot's name. Bot fetches that bot's
 * Fighter so a test can poll its Hp, again under the lock. Each test then clicks HUD buttons and
 * waits on the printed tree for damage texts, kill counts, icons or spawned objects.
 */
using Xunit;

/// <summary>The fight as the server stand-in computes it from its tables: monsters, damage, buffs, runes, weapons.</summary>
public class ServerCombatTests
{
    /// <summary>
    /// Root of the fight HUD; the skill buttons, rune and stone lists, mini-map and score panels
    /// are all reached below it.
    /// </summary>
    const string Hud = "ControlCanvas";
    /// <summary>
    /// The hero equipment panel that the HUD's heroInfo button opens.
    /// </summary>
    const string Info = "Canvas/InfoLayer/HeroInfoPanel/heroEquipInfo(Clone)";

    // A new player reaches the hall and is sent into a fight room with a bot, as the matching does.
    static GameServer.FightRoom EnterFight(GameRun run)
    {
        FightJobsTests.ToHall(run, "Alice");
        GameServer.FightRoom room;
        // Every session with an account joins the room; the wait for Bot1 below shows that this
        // call, with 1 as its second argument, adds a bot, while the goblin test passes 0 and gets
        // none.
        lock (run.Server.Sync) room = run.Server.StartFight(run.Server.Sessions.FindAll(s => s.Account != null), 1);
        Assert.True(run.WaitFor(null, "Name Text=\"Bot1\""), run.Tree());
        return room;
    }

    static GameServer.Fighter Bot(GameRun run, GameServer.FightRoom room)
    {
        // Found under the lock; tests that read its Hp later take the lock again.
        lock (run.Server.Sync) return room.Fighters.Find(f => f.Name == "Bot1");
    }

    [Fact]
    public void Monster_ShowsInTheFightAndOnTheMiniMap()
    {
        using (var run = new GameRun("alice"))
        {
            // A hit of 1000 matches the Hp the bot relives with in the next tests, so one press of
            // SkillButton0 kills it.
            run.Server.SkillDamage = 1000;
            EnterFight(run);
            Assert.True(run.WaitFor(null, "GeBuLin1_Low(Clone)"), run.Tree());            // the goblin of the monster table
            // The monster's head has to be on the mini-map before the kill.
            Assert.Contains("headImg", run.Tree(Hud + "/TopLeftBg/map/Monster"));
            run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");                       // the bot dies: the heroes' heads are refreshed
            Assert.True(run.WaitFor(Hud + "/ScoreCount(Clone)/Kill_Text", "Text=\"1\""), run.Tree(Hud));
            run.Do("wait 0.5");
            // It has to still be there half a second after the refresh that the bot's death
            // causes.
            Assert.Contains("headImg", run.Tree(Hud + "/TopLeftBg/map/Monster"));
        }
    }

    [Fact]
    public void Goblin_ShotAt_ShowsTheDamageDiesAndCountsForTheShooter()
    {
        using (var run = new GameRun("alice"))
        {
            FightJobsTests.ToHall(run, "Alice");
            lock (run.Server.Sync) run.Server.StartFight(run.Server.Sessions.FindAll(s => s.Account != null), 0);   // no bot: the goblin is the enemy in reach
            // The goblin has to be in the scene before any skill is pressed.
            Assert.True(run.WaitFor(null, "GeBuLin1_Low(Clone)"), run.Tree());
            Assert.True(run.WaitUntil(() =>                                                  // pressed again while the HUD's skills are still coming
            {
                run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
                return run.WaitFor(null, "Text=\"-250\"", 0.5f);                           // 250 of its 500 HP
            }), run.Tree());
            Assert.True(run.WaitUntil(() =>
            {
                run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
                return run.WaitFor(Hud + "/ScoreCount(Clone)/Kill_Text", "Text=\"1\"", 0.5f);
            }), run.Tree(Hud));
            Assert.True(run.WaitUntil(() => !run.Tree().Contains("GeBuLin1_Low(Clone)"), 2));   // dead, it leaves the map
            // The one goblin kill is worth 100 points in the score ranking.
            Assert.Contains("scoreNum Text=\"100\"", run.Tree(Hud + "/PanelScoreRank"));
        }
    }

    [Fact]
    public void LevelBuff_RaisesTheAttackShownAndTheHits()
    {
        using (var run = new GameRun("alice"))
        {
            run.Server.SkillDamage = 1000;
            // A one-second relive brings the killed bot back at 1000 Hp, so the second hit lands
            // on a whole target and its full damage shows.
            run.Server.ReliveSeconds = 1;
            var bot = Bot(run, EnterFight(run));
            run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
            const string goods = Hud + "/RuneList/RuneGoods(Clone)";
            Assert.True(run.WaitFor(goods, "Text=\"力量符文\""));
            run.Do("click " + goods + "/Rune_1");                                            // 攻击提高 20
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return bot.Hp == 1000; }));   // the bot relives
            run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
            // 1000 skill damage raised by the rune's 20%: 1000 × 1.2 = 1200.
            Assert.True(run.WaitFor(null, "Text=\"-1200\""), run.Tree());
            run.Do("click " + Hud + "/TopLeftBg/heroInfo");                                  // its 15003 came before the hit
            Assert.True(run.WaitFor(Info, "生命值  20"), run.Tree(Info));
        }
    }

    [Fact]
    public void Runes_StrengthAndSwiftnessMakeTheGaleRune_ItsSuperSkillChargesAndHitsForItsRow()
    {
        using (var run = new GameRun("alice"))
        {
            run.Server.SkillDamage = 1000;
            run.Server.KillPoints = 450;
            run.Server.ReliveSeconds = 1;
            // All four values are set before EnterFight, so the room starts with them.
            run.Server.SuperCharge = 50;
            var bot = Bot(run, EnterFight(run));
            run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton0");
            const string stones = Hud + "/StoneList/";
            foreach (var (slot, rune) in new[] { (0, "Rune_1"), (1, "Rune_2") })                 // 力量符文, then 迅捷符文
            {
                string item = stones + "StroneIcon_" + slot + "/RuneItem(Clone)";
                // Slot 0 is open from the start; slot 1 has to be opened with its OpenFlag before
                // its BuyBtn shows.
                if (slot == 1)
                {
                    Assert.True(run.WaitFor(item, "OpenFlag"), run.Tree(item));
                    run.Do("click " + item + "/OpenFlag");
                }
                Assert.True(run.WaitFor(item, "BuyBtn"), run.Tree(item));
                run.Do("click " + item + "/BuyBtn");
                // Both purchases open the same goods list, recognised by its 迅捷符文 entry, and
                // differ only in the Rune_ item picked.
                Assert.True(run.WaitFor(stones + "RuneGoods(Clone)", "Text=\"迅捷符文\""));
                run.Do("click " + stones + "RuneGoods(Clone)/" + rune);
            }
            // Holding both runes puts the combined rune 狂风符文 on SkillButton20.
            Assert.True(run.WaitFor(Hud + "/ActiveSkillIcons/SkillButton20", "Name Text=\"狂风符文\""), run.Tree(Hud));
            Assert.True(run.WaitFor(Hud + "/ActiveSkillIcons/SkillButton30", "SuperSkillIcon", 4), run.Tree(Hud + "/ActiveSkillIcons"));   // charged
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return bot.Hp == 1000; }));
            run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton30");
            Assert.True(run.WaitFor(null, "Text=\"-4800\""), run.Tree());              // 400% of 1000, and 20% more by 力量符文
            Assert.DoesNotContain("SuperSkillIcon", run.Tree(Hud + "/ActiveSkillIcons/SkillButton30"));                        // spent
        }
    }

    [Fact]
    public void PickedWeapon_GivesItsSkill_TheItemShowsItsName()
    {
        using (var run = new GameRun("alice"))
        {
            EnterFight(run);
            // A weapon lies in reach at the start, so the pick-up button shows and the item is
            // labelled 火焰法杖.
            Assert.True(run.WaitFor(Hud, "PickUpBtn"));
            Assert.Contains("Text=\"火焰法杖\"", run.Tree());
            run.Do("click " + Hud + "/PickUpBtn");
            Assert.True(run.WaitUntil(() => !run.Tree(Hud).Contains("PickUpBtn"), 2));
            run.Do("click " + Hud + "/ActiveSkillIcons/SkillButton1");                       // 手雷 in the weapon's slot
            // The grenade flies as a FlyBomb object within 2 seconds.
            Assert.True(run.WaitFor(null, "FlyBomb(Clone)", 2), run.Tree());
        }
    }
}
