using UnityEngine;

/// <summary>
/// 范围检测工具类
/// </summary>
public class RangeTools
{
    /// <summary>
    /// UnityEngine.Vector3转UnityEngine.Vector2
    /// </summary>
    /// <param name="vector3">UnityEngine.Vector3对象</param>
    /// <returns></returns>
    public static Vector2 V3ToV2(Vector3 vector3)
    {
        // Drops y: every range check works on the ground XZ plane and ignores height.
        return new Vector2(vector3.x, vector3.z);
    }

    /// <summary>
    /// 扇形范围
    /// </summary>
    /// <param name="role">主角对象</param>
    /// <param name="target">目标对象</param>
    /// <param name="raduis">扇形半径</param>
    /// <param name="angle">扇形张开角度</param>
    /// <returns>true 碰撞 false不碰撞</returns>
    public static bool IsInSector(Transform role, Transform target, float raduis, float angle)
    {
        Vector3 targetDir = target.position - role.position;
        // Vector2.Angle is unsigned (0..180), and angle is the full opening compared against half.
        // For example, 90 accepts targets within 45° either side of forward, strictly.
        float an = Vector2.Angle(V3ToV2(role.forward), V3ToV2(targetDir));

        //检测是否在夹角内
        if (Mathf.Abs(an) < angle / 2 && Vector2.Distance(V3ToV2(role.position), V3ToV2(target.position)) <= raduis)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 圆形范围
    /// </summary>
    /// <param name="role">主角对象</param>
    /// <param name="target">目标对象</param>
    /// <param name="raduis">圆形半径</param>
    /// <returns>true 碰撞 false不碰撞</returns>
    public static bool IsInCircle(Transform role, Transform target, float raduis)
    {
        // 检测是否在距离内
        if (Vector2.Distance(V3ToV2(role.position), V3ToV2(target.position)) <= raduis)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 矩形范围
    /// </summary>
    /// <param name="role">主角对象</param>
    /// <param name="target">目标对象</param>
    /// <param name="lengh">矩形前方长度</param>
    /// <param name="width">矩形宽</param>
    /// <returns>true 碰撞 false不碰撞</returns>
    public static bool IsInRectangle(Transform role, Transform target, float lengh, float width)
    {
        Vector2 targetPos = V3ToV2(target.position);

        // The corners run back-left, front-left, front-right, back-right. The box extends lengh in
        // front of role and is centred on it across width.
        Vector2 p1 = V3ToV2(role.position - role.right * width / 2);
        Vector2 p2 = V3ToV2(role.position - role.right * width / 2 + role.forward * lengh);
        Vector2 p3 = V3ToV2(role.position + role.right * width / 2 + role.forward * lengh);
        Vector2 p4 = V3ToV2(role.position + role.right * width / 2);

        // The target is inside when each pair of opposite edges gives cross products of the same
        // sign. Using >= 0 counts points on an edge as inside.
        if (GetCross(p1, p2, targetPos) * GetCross(p3, p4, targetPos) >= 0 &&
            GetCross(p2, p3, targetPos) * GetCross(p4, p1, targetPos) >= 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 判断向量2是否在1顺时针还是逆时针方向
    /// </summary>
    /// <param name="p1">向量1</param>
    /// <param name="p2">向量2</param>
    /// <param name="p">目标点</param>
    /// <returns>>0顺时针 <0逆时针 =0共线</returns>
    private static float GetCross(Vector2 p1, Vector2 p2, Vector2 p)
    {
        // The z of the 2D cross product (p2-p1)×(p-p1).
        return (p2.x - p1.x) * (p.y - p1.y) - (p.x - p1.x) * (p2.y - p1.y);
    }
}
