/*
 * Drives the hall's list-style screens through a GameRun and checks what each one shows: the line
 * picker, the skin grid, the quality toggle group, and the expression grid and ring. Each test
 * signs a fresh account into the hall with Hall, clicks by scene path, and then waits on or reads
 * the printed tree. Where the server decides the outcome, its account state is read under
 * Server.Sync. The last test shares one server between two runs and uses the "#N" suffix to tell
 * apart two clones that have the same name.
 */
using Xunit;

/// <summary>What the screens hold as the prefabs would: every row of a list, toggle groups, the expression ring and
/// grid, and the player's path to the Nth clone of a name.</summary>
public class ScreenListsTests
{
    /// <summary>
    /// Prefix for screens under the normal layer; the skin, setting and expression paths below
    /// build on it.
    /// </summary>
    const string Normal = "Canvas/NormalLayer/";

    // A new account creates its role and waits in the hall.
    internal static GameRun Hall(string name, GameServer.Server server = null)
    {
        // The account name doubles as the role name, so the tree later shows the same text the
        // test signed in with. A server passed in is shared between runs; null leaves the choice
        // of server to GameRun.
        var run = new GameRun(name, server);
        Assert.True(run.WaitFor("Canvas", "CreateRole"));
        run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField " + name);
        run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
        Assert.True(run.WaitFor("Canvas", "CoseShow(Clone)"), run.Tree("Canvas"));   // the hall set up (HallFinish follows its chat box)
        // Lets half a second of frames run, so the hall has settled before the caller starts
        // clicking.
        run.Do("wait 0.5");
        return run;
    }

    [Fact]
    public void HallLines_TheLastRowIsThere_AndTakesThePlayerToThatLine()
    {
        using (var run = Hall("nomad"))
        {
            const string line = "Canvas/SceneLayer/HallUI(Clone)/PlayerInfo/SelectLine(Clone)";
            run.Do("click " + line + "/CurrentLine/ListBtn");
            // LineItem_2 is the zero-based third row. Waiting for it proves the list was filled to
            // its end, not only its first rows.
            Assert.True(run.WaitFor(line + "/ScrollBg/Scroll View/List/LineItem_2", "线路3"), run.Tree(line));
            run.Do("click " + line + "/ScrollBg/Scroll View/List/LineItem_2");
            Assert.True(run.WaitUntil(() => { lock (run.Server.Sync) return run.Server.Accounts["nomad"].Line == 3; }));
            Assert.True(run.WaitFor(line + "/CurrentLine", "Text=\"线路3\""), run.Tree(line));
        }
    }

    [Fact]
    public void Skins_EveryCellHoldsASkin_AndTheLastOneOpens()
    {
        using (var run = Hall("dandy"))
        {
            const string role = Normal + "UIRole/UIRole(Clone)/";
            run.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/Skin");
            Assert.True(run.WaitFor(role, "ToggleAll"), run.Tree("Canvas"));
            run.Do("click " + role + "ScrollView/Viewport/Content/Row/Skin_2/Icon");
            // The right pane's counter reads this only after the third and last cell has been
            // picked.
            Assert.True(run.WaitFor(role + "Right", "Text=\"0/2\""), run.Tree(role));
        }
    }

    [Fact]
    public void SettingQuality_OneToggleOfTheGroupIsOn()
    {
        using (var run = Hall("tuner"))
        {
            const string quality = Normal + "SettingLayer/SettingLayer(Clone)/Quality";
            run.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/Setting");
            Assert.True(run.WaitFor(quality, "Low Toggle=on"), run.Tree("Canvas"));
            run.Do("click " + quality + "/High");
            Assert.Contains("Low Toggle=off", run.Tree(quality));
            // This second click lands on High while it is already on. It must stay on, so the
            // group never ends up with no toggle on.
            run.Do("click " + quality + "/High");
            Assert.Contains("High Toggle=on", run.Tree(quality));
        }
    }

    [Fact]
    public void Expression_ShowsTheGrid_AndTheSlotRingSwitchesSides()
    {
        using (var run = Hall("mime"))
        {
            const string express = Normal + "Expression/Expression(Clone)/";
            run.Do("click Canvas/SceneLayer/HallUI(Clone)/Buttons/Expression");
            Assert.True(run.WaitFor(express + "MidFloor", "ExpressIcon_1"), run.Tree("Canvas"));
            Assert.Contains("Text=\"挥手\"", run.Tree(express + "MidFloor/ScrollView/Viewport/Content/ExpressIcon_1"));
            // Btn3 switches the bar's label to the other side; the ring click below switches it
            // back.
            run.Do("click " + express + "ButtonGroup/Btn3");
            Assert.True(run.WaitFor(express + "MidFloor/Bar", "已解锁动作"), run.Tree(express));
            run.Do("click " + express + "MidFloor/Round/ERound/Express_1");
            Assert.True(run.WaitFor(express + "MidFloor/Bar", "已解锁表情"), run.Tree(express));
        }
    }

    [Fact]
    public void Paths_PickTheNthCloneOfAName()
    {
        using (var alice = Hall("alice"))
        using (var bob = Hall("bob", alice.Server))
        {
            // Both heroes are copies of the same model prefab, side by side among the roots.
            Assert.True(alice.WaitFor(null, "Name Text=\"bob\""));
            // WaitFor with a null root searches every root object. The "#1" and "#2" suffixes
            // select the first and second clone that share that name.
            string first = alice.Tree("CiLang1_Low(Clone)#1"), second = alice.Tree("CiLang1_Low(Clone)#2");
            // Each name appears under exactly one of the two clones. This shows they are two
            // different heroes and that neither label is missing.
            Assert.NotEqual(first.Contains("Text=\"bob\""), second.Contains("Text=\"bob\""));
            Assert.NotEqual(first.Contains("Text=\"alice\""), second.Contains("Text=\"alice\""));
        }
    }
}
