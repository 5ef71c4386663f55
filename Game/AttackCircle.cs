/*
 * Tests whether a target lies inside a sector, a full circle or a rectangle set by a player's
 * transform, working only on the ground plane (x and z, with y ignored). The sector and circle
 * tests fan triangles out from the player's position, each MIN_ANGLE degrees wide, and stop at the
 * first triangle that holds the target by an area-sum check. The rectangle test builds four
 * corners from the player's rotation and checks the target against opposite edge pairs with cross
 * products. MIN_ANGLE is the only state, and it is shared by the sector and circle tests.
 */
using UnityEngine;

public class AttackCircle
{
    /// <summary>
    /// Public and writable, so changing it changes the wedge width of both sector and circle tests;
    /// a value of zero makes the division in targetInCircle throw.
    /// </summary>
    public static uint MIN_ANGLE = 15;//默认的扇形角度
    public static bool targetInSector(Transform player, float radius, float angle, Transform target)//扇形范围场景
    {
        //基础数据
        Vector3 position = player.position;//player位置
        Vector3 forward = player.forward;//player正朝向
        // The sector is cut into MIN_ANGLE wedges and the last wedge is trimmed to fit: 100 degrees
        // gives 7 wedges, the last one 10 degrees wide, and under 15 degrees gives one narrow
        // wedge.
        int divid = Mathf.CeilToInt(angle / MIN_ANGLE);//总分割份数
        bool flag = false;
        for (int i = 1; i <= divid; i++)
        {
            // Left edge of wedge i, rotated around y from forward: with angle 90, wedge 1 spans
            // -45 to -30 degrees and wedge 6 spans 30 to 45. An angle of 0 gives zero wedges, so
            // the loop never runs and the result is false.
            Vector3 v0 = Quaternion.Euler(0, -angle / 2 + MIN_ANGLE * (i - 1), 0) * forward * radius + position;//每一份与position组成的三角形左侧点
            // Mathf.Min keeps the last wedge's right edge at +angle/2 so the fan never reaches
            // past the sector.
            Vector3 v1 = Quaternion.Euler(0, Mathf.Min(-angle / 2 + MIN_ANGLE * i, angle / 2), 0) * forward * radius + position;//每一份与position组成的三角形右侧点
            flag = isINTriangle(target.position, position, v0,v1);
            if (flag)
                break;
        }
        return flag;
    }

    public static bool targetInCircle(Transform player, float radius, Transform target)
    {
        bool flag = false;
        Vector3 position = player.position;//player位置
        Vector3 forward = player.forward;//player正朝向
        // With MIN_ANGLE 15 this gives 24 wedges; integer division means a width that does not
        // divide 360 covers only DIVIDE * MIN_ANGLE degrees.
        uint DIVIDE = (uint)(360 / MIN_ANGLE);//圆分割份数，数值越大，误差越小
        for (int i = 0; i < DIVIDE; i++)
        {
            var v0 = Quaternion.Euler(0, MIN_ANGLE * i, 0) * forward * radius + position;//每一份与position组成的三角形左侧点
            var v1 = Quaternion.Euler(0, MIN_ANGLE * (i + 1), 0) * forward * radius + position;//每一份与position组成的三角形右侧点

            flag = isINTriangle(target.position, position, v0, v1);
            if (flag)
                break;
        } 
        return flag;
    }

    private static bool isINTriangle(Vector3 point, Vector3 v0, Vector3 v1, Vector3 v2)
    {
        var px = point.x;
        var py = point.z;
        var x0 = v0.x;
        var y0 = v0.z;
        var x1 = v1.x;
        var y1 = v1.z;
        var x2 = v2.x;
        var y2 = v2.z;

        // The point is inside when its three sub-triangle areas add up to the whole area. For the
        // triangle (0,0),(2,0),(0,2) of area 2, point (0.5,0.5) sums to 0.5+0.5+1 = 2 (inside),
        // while (2,2) sums to 2+2+2 = 6 (outside). The 0.01 tolerance is in absolute squared world
        // units.
        float Sa = triangleArea(x0, y0, x1, y1, x2, y2);
        float Sa1 = triangleArea(x0, y0, x1, y1, px, py) + triangleArea(x0, y0, px, py, x2, y2) + triangleArea(px, py, x1, y1, x2, y2);
        if (Mathf.Abs(Sa - Sa1) <= 0.01f)
            return true;
        else
            return false;
    }
    private static float triangleArea(float v0x, float v0y, float v1x, float v1y, float v2x, float v2y)
    {
        // Shoelace formula: half the absolute cross product of two edges, so vertex order does not
        // matter.
        return Mathf.Abs((v0x * v1y + v1x * v2y + v2x * v0y - v1x * v0y - v2x * v1y - v0x * v2y) / 2);
    }

    public static bool targetInRect(Transform player,float width,float height,Transform target)
    {
        bool flag = false;
        Quaternion dir = player.rotation;
        // The rectangle starts at the player's position and extends forward by height, with
        // width/2 to each side. The Debug.DrawLine calls only draw its outline in the editor.
        Vector3 left = player.position + (dir * Vector3.left) * (width / 2);
        Debug.DrawLine(player.position, left, Color.red);
        Vector3 right = player.position + (dir * Vector3.right) * (width / 2);
        Debug.DrawLine(player.position, right, Color.red);
        Vector3 ahead1 = left + (dir * Vector3.forward) * (height);
        Debug.DrawLine(left, ahead1, Color.red);
        Vector3 ahead2 = right + (dir * Vector3.forward) * (height);
        Debug.DrawLine(right, ahead2, Color.red);
        Debug.DrawLine(ahead1, ahead2, Color.red);

        var point = target.position;
        // The corners are passed in order around the rectangle, so v0/v2 and v1/v3 are opposite
        // corners.
        if (isINRect(point, ahead1, ahead2, right,left))
        {
            flag = true;
        }
        return flag;
    }

    private static float Multiply(float p1x, float p1y, float p2x, float p2y, float p0x, float p0y)
    {
        // Cross product of (p1 - p0) and (p2 - p0); its sign tells on which side of the line
        // through p0 and p2 the point p1 lies.
        return ((p1x - p0x) * (p2y - p0y) - (p2x - p0x) * (p1y - p0y));
    }

    private static bool isINRect(Vector3 point, Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3)
    {
        // Opposite edges are checked in pairs: a product of the two side values that is at most
        // zero means the point lies between those two edges. Both pairs must pass, and a zero (a
        // point on an edge) counts as inside.
        var px = point.x;
        var py = point.z;
        var x0 = v0.x;
        var y0 = v0.z;
        var x1 = v1.x;
        var y1 = v1.z;
        var x2 = v2.x;
        var y2 = v2.z;
        var x3 = v3.x;
        var y3 = v3.z;
        //三角形点与点互相差乘为0为边界点，<0为在矩形外
        if (Multiply(px, py, x0, y0, x1, y1) * Multiply(px, py, x3, y3, x2, y2) <= 0 && Multiply(px, py, x3, y3, x0, y0) * Multiply(px, py, x2, y2, x1, y1) <= 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
