/*
 * Holds hero settings: static fields that any code can reassign at run time, and const car values
 * fixed at build time.
 */
using UnityEngine;

public class HeroDefine
{
    public HeroDefine() { }
    public static int NetSyncTime = 20;
    public static float SearchTargetRadius = 2f;
    public static float LostTargetRadius = 2f;

    public static int NoAngle = -999;
    public const float carValueRate = 1000f;
    public const float carWheelSpeed = 20f;
    public const float carSameDirectionAngle = 90f; // 车身方向与运动夹角在90度范围内表示行驶方向正确
}
