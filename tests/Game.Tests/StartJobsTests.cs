using Xunit;

/// <summary>The start (notes/jobs.md A): from the player's start through sign-in and role creation into the hall.</summary>
public class StartJobsTests
{
    [Fact]
    public void NewAccount_CreatesRole_AndEntersHall()
    {
        using (var run = new GameRun("alice"))
        {
            Assert.True(run.WaitFor("Canvas", "CreateRole"));
            run.Do("type Canvas/NormalLayer/CreateRole/CreateRole(Clone)/PanelBg/InputField Alice");
            run.Do("click Canvas/NormalLayer/CreateRole/CreateRole(Clone)/Button");
            Assert.True(run.WaitFor("Canvas", "HallUI"));
            Assert.True(run.WaitFor("Canvas", "Text=\"Alice\""), run.Tree("Canvas"));
            lock (run.Server.Sync)
            {
                Assert.Equal("Alice", run.Server.Accounts["alice"].Name);
            }
        }
    }
}
