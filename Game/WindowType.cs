/// <summary>
/// Lists window and scene ids, with 0 meaning no window; members without explicit values keep
/// counting up from the last one.
/// </summary>
public enum WindowType
{
    Null=0,
    GameLogin = 1,//游戏登录成功
    HallUI = 2,//大厅界面
    CreateRole = 3,//创建角色
    SceneHome = 4,
    TeamSelectHero = 5,
    SceneLoading = 6, 

    RandSelHeros = 7,
    /// <summary>
    /// This gets the implicit value 8, following RandSelHeros = 7, so adding a member above it
    /// shifts every later id.
    /// </summary>
    EquipShop,
    HeroLayer,
    HeroInfoLayer,
    PlayerInfo,

    Expression,
    ExpressRound,
    Flag,
    PlayerAttire,
    SettleAccountLayer,

    RunePanel,
    TalentPanel,
    SignPanel,
    EveryPanel,
    SettingLayer,

    FriendPanel,
    AchievementPanel,
    PlayerDeadPage,
    GameOverPage,
    TeamPanel,

    Illustrations,
    BagPanel,
    WeaponMainUI,
    WeaponInfoUI,
    UIRole,
    BgmMain
}
