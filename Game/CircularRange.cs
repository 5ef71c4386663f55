using UnityEngine;

/// <summary>
/// 圆形范围：以自身为中心，摇杆不改变瞄准，pos 为自身位置
/// </summary>
public class CircularRange : RangeBase
{
    protected override Vector3 Fit(Vector3 offset)
    {
        return Vector3.zero;
    }
}
