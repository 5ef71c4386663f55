/*
 * Holds the game's Chinese UI text as static readonly string fields, grouped by screen or feature
 * under short header comments. The class has no logic; callers read the fields directly. Some
 * values carry Unity rich-text color tags. Others contain composite-format placeholders such as
 * {0} and {1}, which a caller fills through string.Format with matching arguments. Because the
 * fields are static readonly rather than const, other code reads the current value at run time
 * instead of compiling a copy in.
 */
using UnityEngine;

public class StringDefine
{
    /// <summary>
    /// Waiting messages shown before a scene opens; the second one is for waiting on other players.
    /// </summary>
    public static readonly string WaitToScene = "正在进入";
    public static readonly string WaitToScene1 = "正在等待其他的玩家";
    /// <summary>
    /// Presence labels in rich-text color tags; the 8-digit hex color includes an alpha byte and
    /// the 6-digit ones do not, and both forms are valid in Unity rich text.
    /// </summary>
    public static readonly string OnLine = "<color=#59EE59FF>在线</color>";
    public static readonly string OffLine = "<color=#FF6C93>离线</color>";
    /// <summary>
    /// The caller formats {0} with an elapsed-time string, giving online {0} ago; OffLine2 keeps
    /// only the elapsed time and ago.
    /// </summary>
    public static readonly string OffLine1 = "<color=#FF6C93>{0}前在线</color>";
    public static readonly string OffLine2 = "<color=#FF6C93>{0}前</color>";

    /// <summary>
    /// Team status labels, idle and in game, colored with the same hex values as the online and
    /// offline labels.
    /// </summary>
    public static readonly string TeamFree = "<color=#59EE59FF>空闲中</color>";
    public static readonly string TeamGameing = "<color=#FF6C93>游戏中</color>";

    public static readonly string Sure = "确定";
    public static readonly string Cancel = "取消";

    /// <summary>
    /// Match mode names, regular competitive and brawl; nothing in this class ties the 0 and 1
    /// suffixes to any mode value.
    /// </summary>
    public static readonly string Team0 = "常规竞技";
    public static readonly string Team1 = "大乱斗";

    //登陆界面
    public static readonly string GameLogin_tips1 = "名字不能为空！";
    /// <summary>
    /// Login checks for an empty password, an empty account, a mismatched confirmation password,
    /// and a prompt to choose a name.
    /// </summary>
    public static readonly string GameLogin_tips2 = "密码为空!";
    public static readonly string GameLogin_tips3 = "账号为空!";
    public static readonly string GameLogin_tips4 = "确认密码不准确!";
    public static readonly string GameLogin_tips5 = "起个名字吧!";

    //测试网络
    public static readonly string GameReconnectLoadScene = "系统检测你已在游戏中\n，请直接进入游戏";
    /// <summary>
    /// Connection messages for an unstable network, a login taken over on another device, and a
    /// connection still in progress.
    /// </summary>
    public static readonly string Net_Connection_Disconnect = "网络不稳定\n请检查网络后，重新进入游戏!";
    public static readonly string Replace_Login = "您的账户已在其他设备登陆！";
    public static readonly string Net_Connecting = "网络连接中，请稍候！";

    //版本更新提示 Version_TIPS
    public static readonly string Version_TIPS = "版本已更新，请重新下载！";


    //匹配提示
    public static readonly string MatchFit1 = "匹配中";
    /// <summary>
    /// MatchFit1 reads matching in progress; this one reads start matching.
    /// </summary>
    public static readonly string MatchFit2 = "开始匹配";

    //开始匹配
    public static readonly string IsExitGame = "是否退出游戏";
    public static readonly string MatchGame = "匹配游戏";

    //选择
    public static readonly string BattleStatusChange = "<color=red>{0}</color> 进化到最终阶段\n，游戏开启猎杀模式！";
    /// <summary>
    /// {0} is the number of players still left in hunt mode.
    /// </summary>
    public static readonly string BattleLeftChange = "猎杀模式剩余<color=red>{0}</color>人";
    /// <summary>
    /// {0} is a player name and {1} an evolution count; arguments A and 2 announce A as first to
    /// finish evolution number 2.
    /// </summary>
    public static readonly string BattleEnvolution = "<color=yellow>{0}</color>首先完成了第<color=yellow>{1}</color>次进化，距离胜利又近了一步";

    //Equipment
    public static readonly string Equip_Type0 = "推荐";
    /// <summary>
    /// Shop tab labels: Equip_Type0 to Equip_Type4 read recommended, main weapon, secondary weapon,
    /// equipment and skill.
    /// </summary>
    public static readonly string Equip_Type1 = "主武器";
    public static readonly string Equip_Type2 = "副武器";
    public static readonly string Equip_Type3 = "装备";
    public static readonly string Equip_Type4 = "技能";

    /// <summary>
    /// Shown when every equipment slot is full and another purchase is tried.
    /// </summary>
    public static readonly string Equip_Tips1 = "装备位已满，不能继续购买！";
    public static readonly string Equip_Expect = "预购";

    //hero
    public static readonly string baseAttribute = "基础属性";
    public static readonly string attackAttribute = "攻击属性";

    //攻击范围
    public static readonly string attackRange = "攻击范围";
    /// <summary>
    /// near and far read short range and long range, the values paired with the attackRange label.
    /// </summary>
    public static readonly string near = "近程";
    public static readonly string far = "远程";

    //属性
    public static readonly string bloodSpeed1 = "每5秒回血";
    public static readonly string attackThrow = "物理穿透";
    public static readonly string magicThrow = "法术穿透";
    public static readonly string attackBlood = "物理吸血";
    public static readonly string magicBlood = "法术吸血";

    //子弹技能
    public static readonly string activeSkill = "主动技能";
    /// <summary>
    /// Skill description headings: active skill, passive effect and unique passive.
    /// </summary>
    public static readonly string passivityEffect = "被动效果";
    public static readonly string onlyPassivity = "唯一被动";

    //个人属性
    public static readonly string maxHp = "最大生命";
    /// <summary>
    /// Several of these share text with ROLE_ fields further down, such as attack and ROLE_AT; they
    /// are separate fields, so editing one leaves the other unchanged.
    /// </summary>
    public static readonly string attack = "物理攻击";
    public static readonly string magicAttack = "魔法攻击";
    public static readonly string attackDefend = "物理防御";
    public static readonly string magicDefend = "魔法防御";
    public static readonly string attackSpeed = "攻击速度";
    public static readonly string bloodSpeed = "回血速度";
    public static readonly string critProb = "暴击几率";
    public static readonly string critCoeff = "暴击系数";
    public static readonly string moveSpeed = "移动速度";
    public static readonly string coolDowm = "冷却缩减";

    //chest
    public static readonly string Chest1 = "宝箱已失效";
    /// <summary>
    /// Chest messages form groups: Chest1 to Chest3 for failures (expired chest, invalid character,
    /// too far), Chest10 to Chest12 for item skills and Chest20 to Chest22 for equipment, each of
    /// these two as success, slots full, already claimed.
    /// </summary>
    public static readonly string Chest2 = "角色失效";
    public static readonly string Chest3 = "距离不够";

    public static readonly string Chest10 = "领取宝箱中道具技能成功";
    public static readonly string Chest11 = "道具技能栏已满";
    public static readonly string Chest12 = "道具技能已被领取";

    public static readonly string Chest20 = "领取宝箱中装备成功";
    public static readonly string Chest21 = "装备栏已满";
    public static readonly string Chest22 = "装备已被领取";

    #region 角色信息

    /// <summary>
    /// Labels for the role information panel, each naming one attribute such as name, class, level
    /// or hit points.
    /// </summary>
    public static readonly string ROLE_NAME = "角色名称";
    public static readonly string ROLE_School = "角色职业";
    public static readonly string ROLE_Level = "角色等级";

    public static readonly string ROLE_HP = "生命值";
    public static readonly string ROLE_AT_DF = "物理防御";
    public static readonly string ROLE_ATTACK_SUCK_BLOOD_EXTRA = "额外吸血";

    public static readonly string ROLE_AT_DF_REDUCE = "物理穿透值";
    public static readonly string ROLE_MT_DF_PERCENT_REDUCE = "魔法穿透比例";
    public static readonly string ROLE_COOLDOWN_REDUCE = "冷却缩减";

    public static readonly string ROLE_SKILL_SUCK_BLOOD = "法术吸血";
    public static readonly string ROLE_ATTACK_SUCK_BLOOD = "吸血";

    /// <summary>
    /// Labels for the cap and the recovery of the character's own shield.
    /// </summary>
    public static readonly string ROLE_SHEILD_MAX = "自身护盾上限";
    public static readonly string ROLE_SHEILD_RECOVER = "自身护盾恢复";

    public static readonly string ROLE_REDUCE_CRIT_RATE = "减少暴击几率";
    public static readonly string ROLE_REDUCE_CRIT_HURT = "减少暴击伤害";

    /// <summary>
    /// Energy value, energy cap and energy recovery speed labels.
    /// </summary>
    public static readonly string ROLE_ENERGY = "能量值";
    public static readonly string ROLE_ENERGY_MAX = "能量上限";
    public static readonly string ROLE_ENERGY_RECOVER = "能量恢复速度";

    #endregion

    //second
    public static readonly string ROLE_LEVEL = "当前等级";
    /// <summary>
    /// ROLE_AT reads physical attack and ROLE_MT_DF magic defense, the same text as attack and
    /// magicDefend above.
    /// </summary>
    public static readonly string ROLE_AT = "物理攻击";
    public static readonly string ROLE_MT_DF = "魔法防御";
    public static readonly string ROLE_CRIT_RATE = "暴击机率";
    public static readonly string ROLE_CRIT_COEFF = "暴击系数";
    public static readonly string ROLE_MT_DF_REDUCE = "魔法穿透值";
    public static readonly string ROLE_BOOLD_SPEED = "回血速度";
    public static readonly string ROLE_MT = "魔法攻击";
    public static readonly string ROLE_ATTACK_SPEED = "攻击速度";

    /// <summary>
    /// The text is the critical damage label.
    /// </summary>
    public static readonly string ROLE_CRIT_RATE_EXTRA = "暴击伤害";
    public static readonly string ROLE_AT_DF_PERCENT_REDUCE = "物理穿透比例";
    public static readonly string ROLE_MOVE_SPEED = "移动速度";

    public static readonly string ROLE_SHEILD = "护盾";
    public static readonly string ROLE_SELF_SHEILD = "自身护盾";

    //first
    public static readonly string All = "全部";
    /// <summary>
    /// Class filter labels: All, then warrior, assassin, mage, tank and marksman numbered 1 to 5.
    /// </summary>
    public static readonly string ROLE_School1 = "战士";
    public static readonly string ROLE_School2 = "刺客";
    public static readonly string ROLE_School3 = "法师";
    public static readonly string ROLE_School4 = "肉盾";
    public static readonly string ROLE_School5 = "射手";

    //毒圈
    public static readonly string Poision_time = "离下一次安全区生效还剩：";
    /// <summary>
    /// 个人信息段位提示文字
    /// </summary>
    public static readonly string PLAYER_INFO_DANTIPS1 = "游戏获取积分提升段位！";
    /// <summary>
    /// PLAYER_INFO_DANTIPS1 says points from games raise the rank; these two say whether the player
    /// has reached the shown rank.
    /// </summary>
    public static readonly string PLAYER_INFO_DANTIPS2 = "您已经达到该段位！";
    public static readonly string PLAYER_INFO_DANTIPS3 = "您还未达到该段位！";

    /// <summary>
    /// Rank tier names as DAN_LEV1 to DAN_LEV6: bronze, silver, gold, platinum, diamond and
    /// strongest king.
    /// </summary>
    public static readonly string DAN_LEV1 = "青铜";
    public static readonly string DAN_LEV2 = "白银";
    public static readonly string DAN_LEV3 = "黄金";
    public static readonly string DAN_LEV4 = "铂金";
    public static readonly string DAN_LEV5 = "钻石";
    public static readonly string DAN_LEV6 = "最强王者";

    public static readonly string LEV1 = "I";
    public static readonly string LEV2 = "II";
    public static readonly string LEV3 = "III";
    public static readonly string LEV4 = "IV";
    public static readonly string LEV5 = "V";

    /// <summary>
    /// Season labels, including the fallbacks for no current season and no rank.
    /// </summary>
    public static readonly string MatchTime = "赛季";
    public static readonly string NoMatchTime = "暂无赛季";
    public static readonly string NoMatchLv = "暂无段位";
    /// <summary>
    /// Confirmation shown after text is copied to the clipboard.
    /// </summary>
    public static readonly string CopySuccess = "已复制到粘贴板";

    public static readonly string CurrentStage = "当前段位";
    public static readonly string NewStage = "新段位";
    //结算界面icon文字提示
    public static readonly string GetCongradulate = "恭喜你获得";
    /// <summary>
    /// The angle brackets belong to the text itself, which says the player has not yet joined a
    /// group.
    /// </summary>
    public static readonly string HaveNotGroup = "<暂未加入皮革厂>";

    public static readonly string PointTarget = "目标：获得巨皮！";

    public static readonly string MyPiDes = "坚持到最后一秒！";
    public static readonly string HePiDes = "夺取巨皮赢得胜利！";

    public static readonly string JuPi = "巨皮";
    /// <summary>
    /// {0} is the experience gained; 50 gives 获得经验 +50.
    /// </summary>
    public static readonly string GetExp = "获得经验 +{0}";

    /// <summary>
    /// {0} is the rank number; 3 gives 第3名, third place.
    /// </summary>
    public static readonly string TheRank = "第{0}名";

    public static readonly string DoFlag = "请选择一个Flag";
    /// <summary>
    /// {0} is the remaining count and {1} the daily limit, both in yellow; 2 and 5 give 2/5.
    /// </summary>
    public static readonly string TodayTimeLeft = "今日剩余次数：<color=yellow>{0}/{1}</color>";
    public static readonly string AddFlag = "点击宝箱注入Flag之力";
    /// <summary>
    /// {0} is a percentage number and the % sign is literal text, so pass 30 rather than 0.3 to
    /// show 30%.
    /// </summary>
    public static readonly string StrikeChance = "（有{0}%概率暴击）";
    public static readonly string TimeLeft = "冷却时间：<color=yellow>{0}秒</color>";
    /// <summary>
    /// {0} is a player name and {1} the amount of Flag power put into the chest.
    /// </summary>
    public static readonly string RecordText = "<color=yellow>{0}</color>给宝箱注入了{1}点Flag之力！";
    /// <summary>
    /// Same text as OffLine2 without the color tag.
    /// </summary>
    public static readonly string MinAgo = "{0}前";
    public static readonly string AddFlagTip = "注入了{0}点Flag之力！！";
    public static readonly string Strike = "产生暴击，";
    public static readonly string Success = "任务已成功";
    public static readonly string NoSuccess = "任务未成功";
    public static readonly string Cooling = "冷却中";
    /// <summary>
    /// Messages for no chest being available and for the injection limit being reached.
    /// </summary>
    public static readonly string NoBox = "当前没有宝箱可注入";
    public static readonly string NoFlagInjex = "注入次数已达极限";
    /// <summary>
    /// {0} is the name of the player sending the invitation.
    /// </summary>
    public static readonly string FlagInvite1 = "{0}邀请你帮忙开启宝箱";
    public static readonly string FlagInvite2 = "清除其余邀请信息";

    public static readonly string RandUpdate = "随机进化";
    /// <summary>
    /// {0} is the remaining battle time as text supplied by the caller.
    /// </summary>
    public static readonly string BattleTimeLeft = "剩余时间{0}";
    /// <summary>
    /// {0} is the current rank and {1} the score, both in yellow.
    /// </summary>
    public static readonly string BattleSelfScore = "当前排名<color=yellow>第{0}</color>,积分为<color=yellow>{1}</color>";

    /// <summary>
    /// Hero card lines for hit points and stamina; two spaces separate each label from its value.
    /// </summary>
    public static readonly string heroInfo1 = "生命值  {0}";
    public static readonly string heroInfo2 = "体力值  {0}";
    public static readonly string heroInfo3 = "被动:";

    /// <summary>
    /// {0} is the killer's name; only the words around it are forced to white, so the name keeps
    /// the Text component's own color.
    /// </summary>
    public static readonly string killTxt = "<color=white>你被</color> {0} <color=white>击杀了!</color>";
    public static readonly string killTxt1 = "你意外死亡了";

    public static readonly string NeedPoint = "合成需要积分";
    public static readonly string CompundPath = "合成途径：";

    public static readonly string Click = "点击";
    public static readonly string LockLevel = "级解锁";
    public static readonly string Activity = "激活";
    public static readonly string NoActivity = "已激活";

    public static readonly string GameTime = "游戏场次";
    public static readonly string HuntNum = "总击杀数";
    public static readonly string MostHuntNum = "最高击杀";
    public static readonly string MostHuntContinue = "最高连杀";
    public static readonly string MostPoint = "最高皮数";
    public static readonly string ReceivePaise = "获赞次数";

    /// <summary>
    /// Hint that a name holds at most seven characters; this class does not enforce the limit.
    /// </summary>
    public static readonly string PlayerName = "名字最多七个字";
    public static readonly string Id = "身份id：";

    public static readonly string CoseToOne = "私聊";
    public static readonly string NoDoIt = "此功能暂不可用";
    public static readonly string Open = "开启";
    public static readonly string Close = "关闭";
    public static readonly string Fix = "固定";

    /// <summary>
    /// Control option labels: Fix and Move, then smart and wheel casting in long and short forms.
    /// </summary>
    public static readonly string Move = "移动";
    public static readonly string IntelligentCast = "智能施法";
    public static readonly string RoundCast = "轮盘施法";
    public static readonly string Intelligent = "智能";
    public static readonly string Round = "轮盘";

    //社交相关border
    public static readonly string friendAdd = "添加好友";
    public static readonly string friendInfo = "个人信息";
    public static readonly string friendChat = "对话";
    /// <summary>
    /// friendInteract holds the same text as the DS section further down.
    /// </summary>
    public static readonly string friendInteract = "DS";
    public static readonly string friendRefuse = "拒绝";
    public static readonly string friendAccept = "接受";
    public static readonly string friendShield = "屏蔽";
    public static readonly string friendMore = "更多";
    public static readonly string friendDel = "删除";
    public static readonly string friendShieldTips = "已经添加到屏蔽列表！";

    /// <summary>
    /// Same words as TeamGameing without its color tag.
    /// </summary>
    public static readonly string friend_state1 = "游戏中";

    public static readonly string PowerNotEnough = "能量不足";
    /// <summary>
    /// Chat channel labels: whole server, family, team, nearby and self.
    /// </summary>
    public static readonly string AllServer = "全服";
    public static readonly string Family = "家族";
    public static readonly string MakeTeam = "组队";
    public static readonly string Neighborhood = "附近";
    public static readonly string Myself = "自己";

    public static readonly string OverGet = "已领取";
    public static readonly string OKGet = "可领取";
    public static readonly string Get = "领取";
    public static readonly string Reward = "奖励";

    /// <summary>
    /// {0} is the achievement level.
    /// </summary>
    public static readonly string AchievementRankLv = "成就{0}级";
    public static readonly string BigRune = "大符石";
    public static readonly string SmallRune = "小符石";

    //网络信息border
    public static readonly string Net_Local_Break = "请检查本地网络连接！";
    /// <summary>
    /// The text says the server is under maintenance.
    /// </summary>
    public static readonly string Net_TimeOut = "服务器维护中！";
    //任务相关
    public static readonly string Task_Explain1 = "再完成{0}个任务即可领取额外奖励";
    /// <summary>
    /// Task_Explain1 takes {0} as the number of tasks still needed for the bonus; this one is shown
    /// once all of today's tasks are done.
    /// </summary>
    public static readonly string Task_Explain2 = "今日任务已全部完成！";
    public static readonly string Task = "任务";
    public static readonly string Task_Unfinished = "未完成";
    //符石相关
    public static readonly string Rune_Buy = "购买";
    public static readonly string Rune_Change = "更换";
    public static readonly string Rune_Unlock = "开启";
    /// <summary>
    /// {0} is the number of 皮 spent.
    /// </summary>
    public static readonly string Rune_Cost = "消耗{0}皮";

    //ds相关
    public static readonly string DS_Num = "今日剩余DS次数：{0}";
    public static readonly string DS_Num_TIPS = "剩余次数不足！";
    /// <summary>
    /// Three placeholders with no spacing except 对 between {0} and {1}, so any spaces must come
    /// from the arguments.
    /// </summary>
    public static readonly string DS_TIPS = "{0}对{1}{2}";
    /// <summary>
    /// Flavor lines for DS actions; nothing in this class links a line to a particular action.
    /// </summary>
    public static readonly string DS_TIPS1 = "烈焰中舞动的火花，将赐予邪恶异性交往以天罚！";
    public static readonly string DS_TIPS2 = "一棍把你顶上天，让你和太阳肩并肩。";
    public static readonly string DS_TIPS3 = "感受被便便淹没的恐惧吧！";
    /// <summary>
    /// {0} is the amount of negative emotion added.
    /// </summary>
    public static readonly string DS_Value = "负面情绪值+{0}";

    //team相关
    public static readonly string Team_ing = "组队中";
    public static readonly string Team_Invivation = "组队邀请";
    public static readonly string Team_Invivation_info = "邀请您一起进行组队战斗";
    public static readonly string Team_Invivationed = "已发出邀请";
    public static readonly string Team_invivation_Gameing = "已在队伍中";
    public static readonly string Team_Invivation_Cancel = "拒绝邀请";
    public static readonly string Team_Invivation_Sure = "接受邀请";
    public static readonly string Team_Invivation_Over = "已邀请";
    /// <summary>
    /// {0} is the player to remove from the room, shown in yellow.
    /// </summary>
    public static readonly string Team_kick = "是否要将<color=yellow>{0}</color>请出房间？";
    public static readonly string Team_kick2 = "您已经被请出房间！";
    public static readonly string Team_kick3 = "您没有操作权限";
    public static readonly string Team_Add_Friend = "已经添加好友，请等待对方通过！";
    /// <summary>
    /// {0} is the number of days left on the countdown.
    /// </summary>
    public static readonly string Team_Match_time = "倒计时：{0}天";
    public static readonly string Team_Quit = "是否离开小队？";

    /// <summary>
    /// Face_Locked reads already unlocked and Face_Lock is the unlock action.
    /// </summary>
    public static readonly string Face_Locked = "已解锁";
    public static readonly string Face_Lock = "解锁";
    public static readonly string Face_Active = "动作";

    public static readonly string Friend_Have_Send = "已向该玩家发出好友申请";
    public static readonly string Friend_Have = "该玩家是您的好友";
    public static readonly string Friend_SignDef = "该玩家还未填写个人简介";
    public static readonly string System_Tips = "系统提示";
    /// <summary>
    /// {0} is the item to exchange; Bag_Exchenge1 ends in a colon so the caller can append what was
    /// received.
    /// </summary>
    public static readonly string Bag_Exchenge = "是否兑换{0}";
    public static readonly string Bag_Exchenge1 = "成功兑换：";

    public static readonly string Talent_Main = "主天赋";
    public static readonly string Talent_Assist = "辅天赋";

    /// <summary>
    /// Window titles; Title_Flag begins with a space, which is part of its text.
    /// </summary>
    public static readonly string Title_Set = "设置";
    public static readonly string Title_Bag = "背包";
    public static readonly string Title_Rune = "符石";
    public static readonly string Title_Achievement = "成就";
    public static readonly string Title_Weapon = "武器";
    public static readonly string Title_Talent = "天赋";
    public static readonly string Title_Friend = "皮友";
    public static readonly string Title_Expression = "表情";
    public static readonly string Title_Flag = " Flag";

    /// <summary>
    /// Weapon panel labels end in a colon, some with a trailing space, so a value can follow
    /// directly; Second supplies the unit for the cooldown.
    /// </summary>
    public static readonly string WeaponCD = "冷却: ";
    public static readonly string Second = "秒";
    public static readonly string WeaponATK = "武器伤害:";
    public static readonly string WeaponUp = "升级: ";
    public static readonly string WeaponNoEffect = "该武器无特效";
    public static readonly string WeaponNoCD = "无CD";

    /// <summary>
    /// Crafting requirements by BGM grade, D through S.
    /// </summary>
    public static readonly string BGMNeedD = "需要D级BGM";
    public static readonly string BGMNeedC = "需要C级BGM";
    public static readonly string BGMNeedB = "需要B级BGM";
    public static readonly string BGMNeedA = "需要A级BGM";
    public static readonly string BGMNeedS = "需要S级BGM";
    /// <summary>
    /// Measure word placed after a count; 3 followed by Number gives 3个.
    /// </summary>
    public static readonly string Number = "个";
    public static readonly string NumberLess = "请先放置所需材料！";
    public static readonly string BGMPieceLess = "单个材料数量不足！";

    /// <summary>
    /// Lottery messages for no refreshes left today and too few tickets to draw.
    /// </summary>
    public static readonly string LotteryRefreshOver = "今日刷新次数已用完！";
    public static readonly string LotteryCantStart = "抽奖券不足，无法抽奖！";

    /// <summary>
    /// Server line selection: a warning for an unselectable line, the line label, and load states
    /// smooth, busy and full.
    /// </summary>
    public static readonly string Line_Tips = "线路不可选，请重新选择";
    public static readonly string Line_Name = "线路";
    public static readonly string Line_State1 = "畅通";
    public static readonly string Line_State2 = "繁忙";
    public static readonly string Line_State3 = "爆满";
}
