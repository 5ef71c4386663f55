/*
 * Holds entity settings: const names of effect attachment points, and static fields that are
 * neither const nor readonly, so any code can change them at run time.
 */
using UnityEngine;

public class EntityEffectPoint
{
    /// <summary>
    /// The two hand points end in WeaponPoint; the other five share the EffectPoint suffix.
    /// </summary>
    public const string rightHand = "WeaponPoint";
    public const string leftHand = "WeaponPointSecondary";
    public const string rightFoot = "RFootEffectPoint";
    public const string leftFoot = "LFootEffectPoint";
    public const string bottom = "BEffectPoint";
    public const string middle = "MEffectPoint";
    public const string top = "TEffectPoint";
}

public class EntityDefine {
    public EntityDefine() { }
    public static int maxSkillCount = 32;
    public static float viewDisdance = 5;
    public static int entityPosErrorNum = 3;
    public static bool isUseLocalView = true;
    public static float LocalViewX = 25;
    public static float LocalViewY = 25;
}
