/// <summary>
/// Sets the int codes for game entities: AI modes, facing and map directions, property IDs, states,
/// status kinds, target, entity and work types, hero search options, land forms and monster ranks.
/// It also declares two callbacks, one taking a property key and value and one a SkillEvent.
/// </summary>
public delegate void EntityDataHandler(string key, object value);
public delegate void EntitySkillHandler(SkillEvent e);

public enum AIState
{
    patrol = 0,
    fight = 1,
    recover = 2,
}

public enum AIType
{
    peace = 0,
    attackHero = 1,
    attackAll = 2,
}

/// <summary>
/// Values 0 to 7 follow the names clockwise from UP, so (value + 4) % 8 gives the opposite: RIGHT 2
/// gives LEFT 6.
/// </summary>
public enum EntityDirection
{
    UP = 0,
    RIGHT_UP = 1,
    RIGHT = 2,
    RIGHT_DOWNR = 3,
    DOWND = 4,
    LEFT_DOWN = 5,
    LEFT = 6,
    LEFT_UP = 7,
}

/// <summary>
/// Some numbers carry two names: 1 (APP_PROPID_BASE, ROLE_MODEL), 7 (ROLE_MAX_COMPROP, ROLE_BASE)
/// and 157 (ROLE_MAX_BASEPROP, PLAYER_BASE). ToString cannot tell such a pair apart, and two switch
/// labels for one number do not compile.
/// </summary>
public enum EntityProp
{
    UNIT_POS = 0,
    APP_PROPID_BASE = 1,
    ROLE_MODEL = 1,
    ROLE_NAME = 2,
    ROLE_LEVEL = 3,
    ROLE_HP = 4,
    ROLE_MAX_HP = 5,
    ROLE_BUFF = 6,
    ROLE_MAX_COMPROP = 7,
    ROLE_BASE = 7,
    ROLE_DIR = 8,
    ROLE_CAMPID = 9,
    ROLE_SPECIAL_STATE = 10,
    /// <summary>
    /// The numbering jumps from 10 to 18; 11 to 17, 43 to 47, 72 to 77, 88 to 107, 110 to 117, 122
    /// and 134 to 156 have no name, so casting those ints gives unnamed values.
    /// </summary>
    ROLE_AT = 18,
    ROLE_MT = 19,
    ROLE_AT_DF = 20,
    ROLE_MT_DF = 21,
    ROLE_ATTACK_SPEED = 22,
    ROLE_BOOLD_SPEED = 23,
    ROLE_CRIT_RATE = 24,
    ROLE_CRIT_COEFF = 25,
    ROLE_MOVE_SPEED = 26,
    ROLE_AT_DF_REDUCE = 27,
    ROLE_MT_DF_REDUCE = 28,
    ROLE_AT_DF_PERCENT_REDUCE = 29,
    ROLE_MT_DF_PERCENT_REDUCE = 30,
    ROLE_ATTACK_SUCK_BLOOD = 31,
    ROLE_COOLDOWN_REDUCE = 32,
    ROLE_SKILL_SUCK_BLOOD = 33,
    ROLE_SHEILD_MAX = 34,
    ROLE_SHEILD_RECOVER = 35,
    ROLE_REDUCE_CRIT_RATE = 36,
    ROLE_REDUCE_CRIT_HURT = 37,
    ROLE_ENERGY = 38,
    ROLE_ENERGY_MAX = 39,
    ROLE_ENERGY_RECOVER = 40,
    ROLE_REDUCE_HURT = 41,
    ROLE_ADD_HURT = 42,
    /// <summary>
    /// Up to ROLE_COOLDOWN_REDUCE_EXTRA 62, each _EXTRA sits 30 above its base stat (ROLE_AT 18 to
    /// 48). Later ones break that offset: ROLE_SKILL_SUCK_BLOOD is 33, but its _EXTRA is 64.
    /// </summary>
    ROLE_AT_EXTRA = 48,
    ROLE_MT_EXTRA = 49,
    ROLE_AT_DF_EXTRA = 50,
    ROLE_MT_DF_EXTRA = 51,
    ROLE_ATTACK_SPEED_EXTRA = 52,
    ROLE_BOOLD_SPEED_EXTRA = 53,
    ROLE_CRIT_RATE_EXTRA = 54,
    ROLE_CRIT_COEFF_EXTRA = 55,
    ROLE_MOVE_SPEED_EXTRA = 56,
    ROLE_AT_DF_REDUCE_EXTRA = 57,
    ROLE_MT_DF_REDUCE_EXTRA = 58,
    ROLE_AT_DF_PERCENT_REDUCE_EXTRA = 59,
    ROLE_MT_DF_PERCENT_REDUCE_EXTRA = 60,
    ROLE_ATTACK_SUCK_BLOOD_EXTRA = 61,
    ROLE_COOLDOWN_REDUCE_EXTRA = 62,
    ROLE_MAX_HP_EXTRA = 63,
    ROLE_SKILL_SUCK_BLOOD_EXTRA = 64,
    ROLE_SHEILD_MAX_EXTRA = 65,
    ROLE_SHEILD_RECOVER_EXTRA = 66,
    ROLE_REDUCE_CRIT_RATE_EXTRA = 67,
    ROLE_REDUCE_CRIT_HURT_EXTRA = 68,
    ROLE_ENERGY_MAX_EXTRA = 69,
    ROLE_REDUCE_HURT_EXTRA = 70,
    ROLE_ADD_HURT_EXTRA = 71,
    /// <summary>
    /// These sit 60 above their base stat from ROLE_AT 18 (78) to ROLE_MOVE_SPEED 26 (86);
    /// ROLE_MAX_HP_PERCENT 87 does not follow that offset.
    /// </summary>
    ROLE_AT_PERCENT = 78,
    ROLE_MT_PERCENT = 79,
    ROLE_AT_DF_PERCENT = 80,
    ROLE_MT_DF_PERCENT = 81,
    ROLE_ATTACK_SPEED_PERCENT = 82,
    ROLE_BOOLD_SPEED_PERCENT = 83,
    ROLE_CRIT_RATE_PERCENT = 84,
    ROLE_CRIT_COEFF_PERCENT = 85,
    ROLE_MOVE_SPEED_PERCENT = 86,
    ROLE_MAX_HP_PERCENT = 87,
    ROLE_ATTACK_ADDTION_AT = 108,
    ROLE_ATTACK_ADDTION_MT = 109,
    ROLE_MAIN_WEAPON_ID = 118,
    ROLE_SHEILD = 119,
    ROLE_SELF_SHEILD = 120,
    ROLE_MAIN_WEAPON_LEVEL = 121,
    ROLE_HOST_ID = 123,
    /// <summary>
    /// No number is known for ROLE_ADDHP to ROLE_USE_SKILL_GROUP_INDEX and PLAYER_MUFANGYU to
    /// ITEM_TOUCH; they take free ones.
    /// </summary>
    ROLE_ADDHP = 124,
    ROLE_ADDPVP_HP = 125,
    ROLE_SKELL_LIST = 126,
    ROLE_TYPE = 127,
    ROLE_DIE = 128,
    ROLE_REBORN = 129,
    ROLE_REBORN_TIME = 130,
    ROLE_AREA_NUM = 131,
    ROLE_IS_PARTNER = 132,
    ROLE_USE_SKILL_GROUP_INDEX = 133,
    ROLE_MAX_BASEPROP = 157,
    PLAYER_BASE = 157,
    PLAYER_XP = 158,
    PLAYER_NEXT_XP = 159,
    PLAYER_PET_ID = 160,
    PLAYER_HERO_ID = 161,
    PLAYER_HERO_PROTO_ID = 162,
    PLAYER_MONEY = 163,
    PLAYER_EVOLUTION_POINT = 164,
    PLAYER_GRASS_ID = 165,
    PLAYER_EVOLUTION_LEVEL = 166,
    PLAYER_EVOLUTION_ID = 167,
    PLAYER_POINT = 168,
    PLAYER_ACCUMULATE_POINT = 169,
    PLAYER_SKILL_POINT = 170,
    PLAYER_SUPER_ENERGY = 171,
    PLAYER_SUPER_ENERGY_MAX = 172,
    PLAYER_MUFANGYU = 173,
    ITEM_F_TYPE = 174,
    ITEM_VIEW_TYPE = 175,
    ITEM_EFFECT_NAME = 176,
    ITEM_LET_MY_GO = 177,
    ITEM_QUALITY = 178,
    ITEM_TOUCH = 179,
}

/// <summary>
/// Starts at 5000, above every EntityProp value. Its ROLE_MODEL is 5002, not EntityProp's 1, so a
/// cast between the two enums does not keep the name.
/// </summary>
public enum EntityPropLogic
{
    LOGIC_PROPID_BASE = 5000,
    PLAYER_FIGHT_FLAG = 5001,
    ROLE_MODEL = 5002,
}

public enum EntityState
{
    IDLE = 0,
    MOVE = 1,
    SKILL_TO_EFFECT = 2,
    DYING = 3,
    DEAD = 4,
    FALL = 5,
}

internal enum EntityStatusType
{
    SPECIAL_STATE_TYPE_CANNOT_USE_SKILL = 1,
    SPECIAL_STATE_TYPE_HIDE = 2,
    SPECIAL_STATE_TYPE_CANNOT_MOVE = 3,
    SPECIAL_STATE_TYPE_CANNOT_ATTACK = 4,
    SPECIAL_STATE_TYPE_CANNOT_BE_USE_SKILL = 5,
    SPECIAL_STATE_TYPE_CANNOT_BE_ATTACK = 6,
    SPECIAL_STATE_TYPE_CANNOT_BE_HURT = 7,
    SPECIAL_STATE_TYPE_CANNOT_ADD_BUFF = 8,
}

/// <summary>
/// Same numbers as SkillTargetType (SELF 1, ALLY 2, ENEMY 3), so a cast between them keeps the
/// name.
/// </summary>
public enum EntityTarget
{
    SELF = 1,
    ALLY = 2,
    ENEMY = 3,
}

/// <summary>
/// NULL is 0, so an unset field reads as NULL, not HERO.
/// </summary>
public enum EntityType
{
    NULL = 0,
    HERO = 1,
    NPC = 2,
    MONSTER = 3,
    ITEM = 4,
}

public enum EntityWork
{
    NULL = 0,
    CREATE = 1,
    DESTROY = 2,
    SKILL_UPDATE = 3,
}

/// <summary>
/// ALL is 2, not HERO | MONSTER (which is 1), so these are single choices, not flags.
/// </summary>
public enum HeroSearchObjectType
{
    HERO = 0,
    MONSTER = 1,
    ALL = 2,
}

public enum HeroSearchType
{
    DISTANCE = 1,
    HP = 2,
}

public enum HeroType
{
    HERO = 0,
    HERO_WITH_CONTROL = 1,
}

internal enum LandFormEnum
{
    Block = 0,
    Flatground = 1,
    Mountain = 2,
}

/// <summary>
/// Center takes 0, so each direction is one above its EntityDirection match: RIGHT 2 becomes Right
/// 3.
/// </summary>
public enum MapDirection
{
    Center = 0,
    Up = 1,
    RightUp = 2,
    Right = 3,
    RightDown = 4,
    Down = 5,
    LeftDown = 6,
    Left = 7,
    LeftUp = 8,
}

public enum MonsterType
{
    Normal = 0,
    Special = 1,
    Boss = 2,
    /// <summary>
    /// The "type" a box monster has, as Monster.IsBox reads it.
    /// </summary>
    TREASURE_CHEST = 3,
}
