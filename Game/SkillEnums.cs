/// <summary>
/// Declares skill codes and two cooldown callbacks. One takes elapsed and total time. The other
/// takes a time, and when invoked without them, amount is 0 and isShowText true.
/// </summary>
public delegate void SkillCDRangeHandler(float time, float totalTime);
public delegate void SkillCDShowHandler(float time, float amount = 0f, bool isShowText = true);

public enum SkillAutoType
{
    NORMAL = 0,
    AUTO = 1,
}

public enum SkillEvent
{
    CD = 0,
    EFFECT = 1,
    EFFECT_EX = 2,
    HURT = 3,
    END = 4,
    BREAK = 5,
}

/// <summary>
/// YES is 1 and NO is 2, so default(SkillGuideMoveType), 0, names neither.
/// </summary>
public enum SkillGuideMoveType
{
    YES = 1,
    NO = 2,
}

public enum SkillGuideStopType
{
    YES = 1,
    NO = 2,
}

public enum SkillGuideType
{
    INSTANT = 1,
    STRENGTH = 2,
    CONTINUE = 3,
}

public enum SkillReleaseType
{
    PlACE = 1,
    PERSON = 2,
    SELF = 3,
}

public enum SkillSearchType
{
    NEAR = 1,
    HEALTH = 2,
}

public enum SkillTargetType
{
    SELF = 1,
    ALLY = 2,
    ENEMY = 3,
}

public enum SkillType
{
    NORMAL_ATTACK = 1,
    NORMAL = 2,
    POS = 3,
    GUIDE = 4,
    /// <summary>
    /// protoIDs of the two arcing bullets (Bullet.FlyUpdate).
    /// </summary>
    Skill_26 = 26,
    Skill_29 = 29,
}
