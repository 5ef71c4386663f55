/*
 * Gathers game-wide constants: animation names, asset paths grouped by region, a PlayerPrefs key,
 * and a few numeric limits and rates. Paths use forward slashes and no file extensions. A few end
 * in a slash and act as folder prefixes that a file name is appended to. Every member is const, so
 * its value is copied into each caller at build time, and changing one means rebuilding those
 * callers.
 */
using UnityEngine;

public class GameDefine {
    /// <summary>
    /// Each animation name is its constant's name minus the anim prefix; for example, animAttack2
    /// holds Attack2.
    /// </summary>
    public const string animIdle = "Idle";

    public const string animDeath = "Death";

    public const string animRun = "Run";

    public const string animAttack1 = "Attack1";

    public const string animAttack2 = "Attack2";

    public const string animHit = "Hit";

    /// <summary>
    /// A marker wrapped in # signs; it contains no slash, so it can never equal any of the path
    /// constants in this class.
    /// </summary>
    public const string BTN_GROUP_RESET = "#Reset#";

    public const float nearDistance = 0.1f;

    /// <summary>
    /// Twice nearDistance, 0.2 against 0.1; a gap of 0.15 is within this one but outside the
    /// tighter one.
    /// </summary>
    public const float nearDistanceForOhter = 0.2f;

    public const string Scene_GameLogin = "Prefabs/UI/Login/GameLogin";

    /// <summary>
    /// Sits under the ReadyTeam folder alongside the matching panels, not under Login with the
    /// login screen.
    /// </summary>
    public const string Scene_Loading = "Prefabs/UI/ReadyTeam/SceneLoading";

    public const string Scene_EQUIPSHOP = "Prefabs/Equip/EquipShop";

    public const string Equip_Icon_Path = "Textures/EquipIcon";

    public const string Chest_Show = "Prefabs/UI/Entity/Chest";


    #region 面板

    /// <summary>
    /// These panel prefabs sit under Prefabs/UI, except RunePanel through AchievementPanel, which
    /// live in Prefabs/Panel.
    /// </summary>
    public const string Scene_HeroLayer = "Prefabs/UI/Hero/HeroLayer";

    public const string Scene_HeroInfoLayer = "Prefabs/UI/Hero/HeroInfoLayer";

    public const string Scene_HighHeroInfo = "Prefabs/UI/Hero/HeroInfo";

    public const string Scene_SettleAccountLayer = "Prefabs/UI/GameUI/SettleAccountLayer";

    public const string Scene_SettingLayer = "Prefabs/UI/Login/SettingLayer";

    public const string Scene_PlayerInfo = "Prefabs/UI/Login/PlayerInfo";

    public const string Scene_PlayerAttire = "Prefabs/UI/Login/PlayerAttire";

    public const string Scene_CreateRole = "Prefabs/UI/Login/CreateRole";

    public const string Scene_PlayerDeadPage = "Prefabs/UI/GameUI/DeadPage";

    public const string Scene_GameOverPage = "Prefabs/UI/GameUI/GameOverPage";

    public const string Scene_Expression = "Prefabs/UI/Expression/Expression";

    public const string Scene_ExpressRound = "Prefabs/UI/Expression/ExpressRound";

    public const string Scene_Flag = "Prefabs/UI/Flag/Flag";

    public const string Scene_RunePanel = "Prefabs/Panel/RunePanel";

    public const string Scene_TalentPanel = "Prefabs/Panel/TalentPanel";

    public const string Scene_TeamPanel = "Prefabs/Panel/TeamPanel";

    public const string Scene_BagPanel = "Prefabs/Panel/BagPanel";

    public const string Scene_SignPanel = "Prefabs/Panel/SignPanel";

    public const string Scene_EveryPanel = "Prefabs/Panel/EveryPanel";

    public const string Scene_FriendPanel = "Prefabs/Panel/FriendPanel";

    public const string Scene_AchievementPanel = "Prefabs/Panel/AchievementPanel";

    public const string Scene_WeaponMainPanel = "Prefabs/UI/Weapon/WeaponMain";

    public const string Scene_WeaponInfoPanel = "Prefabs/UI/Weapon/WeaponInfo";

    public const string Scene_RoleSkinInfoPanel = "Prefabs/UI/Weapon/UIRole";

    public const string Scene_BGMPanel = "Prefabs/UI/Weapon/BGMMain";


    #endregion

    #region 弹出面板

    public const string Panel_Notice = "Prefabs/UI/Notice/PanelNotice";

    public const string Panel_Matching = "Prefabs/UI/ReadyTeam/PanelMatching";

    /// <summary>
    /// A separate prefab from Panel_Matching in the same folder; the two paths differ only by the
    /// trailing 1.
    /// </summary>
    public const string Panel_Matching1 = "Prefabs/UI/ReadyTeam/PanelMatching1";

    public const string Panel_GameExit = "Prefabs/UI/GameUI/PanelGameExit";

    public const string Panel_TipPanel = "Prefabs/UI/Notice/TipPanel";

    public const string Panel_Announcement = "Prefabs/UI/Notice/PanelAnnouncement";

    public const string Panel_StoneBuy = "Prefabs/Parts/StoneBuy";

    public const string Panel_TeamTips = "Prefabs/Parts/TeamTips";

    public const string Panel_FriendMenu = "Prefabs/Parts/FriendMenu";

    public const string Panel_BagUse = "Prefabs/Parts/BagUse";

    public const string Panel_BagExchange = "Prefabs/Parts/BagExchange";

    public const string Panel_WeaponLevelUp = "Prefabs/UI/Weapon/WeaponLevelUp";

    public const string Panel_Lottery = "Prefabs/UI/Weapon/LotteryPanel";

    public const string Panel_FlagInvitePanel = "Prefabs/UI/Notice/FlagInvitePanel";

    public const string Panel_BuyPanel = "Prefabs/UI/Notice/BuyPanel";

    public const string Panel_AchieveRewardList = "Prefabs/Panel/AchieveRewardList";

    #endregion

    #region 一般资源
    /// <summary>
    /// Ends in a slash, so callers append a file name: appending x gives Image/RewardIcon/x.
    /// Image_AD below is a full path instead.
    /// </summary>
    public const string Icon_Reward = "Image/RewardIcon/";

    public const string Image_Common = "Image/Common/";

    public const string Image_AD = "Image/MainUi/jupi";
    #endregion

    #region 配装资源

    public const string Equip_Item = "Prefabs/Equip/EquipItem";


    #endregion

    #region 游戏内资源

    public const string Line = "Prefabs/UI/Entity/Line";


    #endregion

    #region 聊天

    /// <summary>
    /// Also a folder prefix ending in a slash, like Icon_Reward and Image_Common.
    /// </summary>
    public const string Chat_Res = "Image/Chat/";


    #endregion

    #region 通用预制体
    public const string Parts_HeadCell_1 = "Prefabs/UI/ReadyTeam/HeadCell1";

    public const string Parts_HeroShow = "Prefabs/UI/Hero/HeroShow";

    public const string HeroAttribute = "Prefabs/UI/Hero/HeroAttribute"; //试衣房武器属性
    
    public const string Parts_Rune = "Prefabs/Parts/RuneItem";

    public const string Parts_Desc = "Prefabs/Parts/Item_Desc";

    public const string Parts_Podium = "Prefabs/Parts/Podium";

    public const string Parts_FriendItem = "Prefabs/Parts/friendItem";

    public const string Parts_RedPoint = "Prefabs/Parts/RedPoint";

    public const string Parts_ListContainer = "Prefabs/Parts/ListContainer";

    public const string Parts_AwardCell = "Prefabs/Parts/AwardCell";

    public const string Parts_DSBtn = "Prefabs/Parts/DSBtn";

    public const string Parts_ScoreCount = "Prefabs/Parts/ScoreCount";

    public const string Parts_TeamFlag = "Prefabs/Parts/TeamFlag";

    public const string Parts_MatchWaiting = "Prefabs/Parts/MatchWaiting";

    public const string Parts_MoneyNode = "Prefabs/Parts/MoneyNode";

    public const string Parts_SceneBase = "Prefabs/Parts/SceneBase";

    public const string Parts_WatchBattle = "Prefabs/Parts/WatchBattle";
    #endregion

    #region  按钮
    public const string EQUIP_BTN = "Prefabs/Equip/EquipBtn";

    public const string Rune_BTN = "Prefabs/UI/Login/RuneBtn";

    public const string Talent_BTN = "Prefabs/UI/Login/TalentBtn";

    public const string Sign_BTN = "Prefabs/UI/Login/SignBtn";

    public const string Every_BTN = "Prefabs/UI/Login/EveryBtn";

    /// <summary>
    /// These two button paths sit under Prefabs/Item/Parts, a different folder from the
    /// Prefabs/Parts used by the Parts_ constants.
    /// </summary>
    public const string Expression_BTN = "Prefabs/Item/Parts/ExpressionBtn";

    public const string FlagInvite_BTN = "Prefabs/Item/Parts/FlagInviteBtn";
    #endregion

    public const string EQUIP_Prompt = "Prefabs/Equip/EquipPrompt"; //资产不足提示

    public const string TIPS_1 = "Prefabs/UI/TIPS/TIPS1";

    public const string TIPS_NORMAL = "Prefabs/UI/TIPS/TIPS_Normal";

    public const string TIPS_Roll = "Prefabs/UI/TIPS/TIPS_Roll"; //rolling公告
    #region shader资源

    public const string Shader_MaskHold = "Shaders/MaskHold";

    #endregion

    #region PlayerPrefs

    /// <summary>
    /// A key name, not a path, even though it shares its text with the last segment of Equip_Item;
    /// the two are separate constants, so editing one leaves the other unchanged.
    /// </summary>
    public const string Equip_Name = "EquipItem"; //全局默认装备信息

    #endregion

    /// <summary>
    /// Scale factor between two units: multiplying 1.5 by it gives 150, and dividing 150 by it
    /// gives 1.5.
    /// </summary>
    public const float localToNetRate = 100;

    /// <summary>
    /// Fixed at false, so any branch guarded by it is skipped in every build until the value is
    /// edited here.
    /// </summary>
    public const bool IsLocalTest = false;

    /// <summary>
    /// Together with MIN_DANLEV, this bounds an inclusive range of 1 to 6, six values in all;
    /// MIN_DANLEV must stay at or below MAX_DANLEV.
    /// </summary>
    public const int MAX_DANLEV = 6;

    public const int MIN_DANLEV = 1;

    public const int RUNE_SKILL = 20;

    public const int STONE_SKILL = 30;
}
