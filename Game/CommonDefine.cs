public delegate void BackFunc(object obj);
public delegate bool BackFuncB(object obj);
/// <summary>
/// Subscribers receive the raw args array and must know the count and types each event id sends.
/// </summary>
public delegate void EventHandleCallBack(BroadCastIDEnum eventID, params object[] args);

public enum AtlasType
{
    Bar = 0,
    Button = 1,
    Element = 2,
    Frame = 3,
    Nine = 4,
    Friend = 5,
    Minimap = 6,
    Icon_GradeIcon = 7,
    Game_Stone = 8,
    Flag = 9,
    FlagIcon = 10,
    Hall = 11,
    Frame_Stone = 12,
    Icon_Reward = 13,
    Icon_Rune = 14,
    Icon_Strone = 15,
    Icon_Talent = 16,
    Icon_Achievement = 17,
    Icon_SmallHonourIcon = 18,
    GameOverPage = 19,
}

public enum AudioType
{
    PickUpWeapon = 0,
    ItemUse = 1,
    FallIntoTrap = 2,
    Dead = 3,
    Relive = 4,
    MouthCannon = 5,
    SkillEffect = 6,
    WeaponEffect = 7,
    Other = 8,
}

/// <summary>
/// Numbering starts at 1 with explicit values; keep existing numbers fixed and append new ids at
/// the end.
/// </summary>
public enum BroadCastIDEnum
{
    Skill_InitEnd = 1,
    SKill_SpecSkillchange = 2,
    Skill_AllSkillGray = 3,
    Skill_OneSkillChange = 4,
    SKill_OneSkillGray = 5,
    Hero_MyHeroDie = 6,
    MiniMapUpdate_hero = 7,
    MiniMapUpdate_vision = 8,
    MiniMapUpdate_Ad = 9,
    MiniMapUpdate_evolve = 10,
    MiniMapUpdate_buff = 11,
    MiniMapUpdate_poision = 12,
    MiniMapUpdate_skyFire = 13,
    MiniMapUpdate_skyFireEx = 14,
    MiniMapUpdate_boss = 15,
    MiniMapUpdate_mouster = 16,
    MiniMapUpdate_Camp = 17,
    MiniMapUpdate_PositionScale = 18,
    Net_DISCONNECTED = 19,
    Net_DISCONNECTED_TIP = 20,
    Net_Local_Break = 21,
    Hero_KillNum = 22,
    Hero_DieNum = 23,
    Player_Money_Change = 24,
    Equip_Reserve = 25,
    Equip_Change = 26,
    Equip_Show_Inlet = 27,
    Sign_Refresh = 28,
    Player_Attrib_Change = 29,
    Cose_Message = 30,
    Table_Load_Succ = 31,
    Table_Load_All_Succ = 32,
    longerTouchSkillTips = 33,
    longerTouchEquipTips = 34,
    longerTouchBuffTips = 35,
    PassiveSkillTips = 36,
    Hero_EquipTips = 37,
    PassiveSkillTipsOnlyOne = 38,
    HeroCloseOneWeapon = 39,
    MyBuffStartAndEnd = 40,
    Player_Update = 41,
    Red_Change = 42,
    AchievementChange = 43,
    OutsideClick = 44,
    GameStatus = 45,
    PlayerPoint = 46,
    PlayerPoint_Cur = 47,
    PlayerSkillPoint = 48,
    DS_UPDATA = 49,
    DS_Fight_Map = 50,
    Team_StartMatching = 51,
    Team_StopMatching = 52,
    Team_UpData = 53,
    Team_Out_Room = 54,
    StartChanting = 55,
    StopChanting = 56,
    GameView_WatchBattle = 57,
    Bag_UpData = 58,
    Bag_Init = 59,
    Rune_UpData = 60,
    TopStone_Progress = 61,
    Stone_One = 62,
    Guide_Start = 63,
    Guide_End = 64,
}

/// <summary>
/// chat_type of a private message; the channel types start at 2 (EnumMessageType).
/// </summary>
public enum ChatType
{
    toOne = 1,
}

/// <summary>
/// Chat channels in the order of CoseLayer's tabs; HallUI sends chat_type 2 and up to
/// CoseMessageData.
/// </summary>
public enum EnumMessageType
{
    ALL_SERVER = 2,
    FAMILY = 3,
    WORLD_RAID_GROUP = 4,
    NEIGHBOUR = 5,
}

public enum EquipType
{
    WEAPON = 1,
    HEAD = 2,
    CLOTHES = 3,
    SHOES = 4,
}

/// <summary>
/// Slots of the expression wheel: 1 to 3 on the right half (4 to 6 on the left), 0 for none.
/// </summary>
public enum ExpressLevel
{
    NotAvailable = 0,
    One = 1,
    Two = 2,
    Three = 3,
}

/// <summary>
/// Inner and outer radius of the wheel's ring in its local units; the prefab is not in the
/// project, so they are chosen to fit the 600-wide floor that holds it.
/// </summary>
public enum ExpressLvWidth
{
    MaxMin = 60,
    MaxMax = 250,
}

/// <summary>
/// Expression.cs reads 1 as unlockable (red dot) and 2 as owned.
/// </summary>
public enum ExpressStatus
{
    NotAvailable = 0,
    Active = 1,
    Activated = 2,
}

/// <summary>
/// Three cards are dealt.
/// </summary>
public enum Flag_CardIndex
{
    Denominator = 3,
}

/// <summary>
/// flag_result of a finished task.
/// </summary>
public enum Flag_CardString
{
    NoSuccess = 0,
}

/// <summary>
/// is_in_flag of LOGIC_SC_GET_FLAG_DATA_RET.
/// </summary>
public enum Flag_Finish_Status
{
    No_Doing = 0,
    Is_Doing = 1,
    Task_Finish = 2,
}

/// <summary>
/// Index of the page tabs.
/// </summary>
public enum Flag_Page
{
    Page1 = 0,
    Page2 = 1,
}

/// <summary>
/// What Flag's FlagBtn does. Task and Finish_Fail are the Is_Doing and Task_Finish values of
/// is_in_flag; with no flag yet (Fail) the button chooses the selected card, which is Success.
/// </summary>
public enum Flag_Status
{
    Fail = 0,
    Task = 1,
    Finish_Fail = 2,
    Success = Fail,
}

/// <summary>
/// The title over the current card; Flag passes 2 (Other) to hide it.
/// </summary>
public enum Flag_status
{
    Doing = 0,
    FinishTrue = 1,
    Other = 2,
}

public enum FriendType
{
    Friend = 0,
    Add = 1,
    Apply = 2,
    Shield = 3,
    Chat = 4,
}

/// <summary>
/// FIGHT_SC_UPDATE_GAME_STATE state 3, which PlayerDeadPage and PanelScoreRank also test as a
/// number.
/// </summary>
public enum GameState
{
    GS_PLAG = 3,
}

public enum ItemType
{
    BUFF = 1,
    SKILL_ICON = 2,
    CHEST = 3,
    BOX = 4,
    GRASS = 5,
    EFFECT = 6,
    EQUIP = 7,
    WEAPON = 8,
    RUNE = 9,
}

public enum ItemViewType
{
    ALL = 0,
    SELF_ONLY = 1,
}

/// <summary>
/// Values descend from TopLayer to SceneLayer with gaps, so a new layer can be placed between two
/// existing ones.
/// </summary>
public enum LayerType
{
    TopLayer = 900,
    TipLayer = 850,
    InfoLayer = 800,
    NormalLayer = 300,
    BackgroudLayer = 200,
    SceneLayer = 100,
}

public enum MemberListType
{
    Friend = 0,
    Team = 1,
    Bearby = 2,
}

public enum PanelType
{
    PanelPalyerInfo = 0,
    PanelNotice = 1,
    PanelMatching = 2,
    PanelGameExit = 3,
    PanelTip = 4,
    BuyPanel = 5,
    HeroAttribute = 6,
    HeroInfoPanel = 7,
    AchieveRewardList = 8,
    DSSelect = 9,
    DSNotice = 10,
    PanelAnnouncement = 11,
    TeamTips = 12,
    BagUse = 13,
    BagExchange = 14,
    WeaponLevelUp = 15,
    FriendMeun = 16,
    LotteryPanel = 17,
    FlagInvitePanel = 18,
}

/// <summary>
/// 1, 2 and 4 have no name. The names after wildWar repeat a number: a fight end sets monkey
/// (battle_type 1, a 3v3 team, so the group page) or battle.
/// </summary>
public enum ReadTeamMode
{
    Null = 0,
    FightMode = 3,
    wildWar = 5,
    monkey = FightMode,
    battle = wildWar,
}

public enum ResourceQuality
{
    LOW = 0,
    NORMAL = 1,
}

public enum SceneType
{
    Main = 0,
    Hall = 1,
    Game = 2,
    Loading = 3,
}

public enum SettingProp
{
    IS_FIX_TELEROD = 0,
    IS_AUTO_TEAM_INVITED = 1,
    QUALITY_LEVEL = 2,
    MUSIC_VOICE = 3,
    EFFECT_VOICE = 4,
    IS_MUTE_OPEN = 5,
    AUTO_AIM_TYPE = 6,
}

/// <summary>
/// Index into ExpressData.m_csvLines: the hero's own rows (actions) first, then the shared ones.
/// </summary>
public enum TableKind
{
    ExpressAction = 0,
    ExpressFace = 1,
}

/// <summary>
/// A struct is copied on assignment, so changing an element taken from a list or array does not
/// update the stored one; the default has name and teamName null.
/// </summary>
public struct TeamRoleData
{
    public long player_id;
    public bool is_leader;
    public int level;
    public int skin_id;
    public string name;
    public int grade;
    public int star;
    public bool isNull;
    public bool isAlone;
    public int index;
    public string teamName;
    public int model;
    public int winNum;
    public bool isKick;
    public bool isFriend;
}

public enum TipsType
{
    normal = 0,
    bloom = 1,
    roll = 2,
}

/// <summary>
/// result of FIGHT_SC_USE_SKILL; any other value is a refusal.
/// </summary>
public enum UseSkillResult
{
    SUCCESS = 0,
}
