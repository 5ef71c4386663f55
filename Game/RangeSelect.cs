/*
 * Unlike the base shape, shorter offsets stay as given; only longer ones are capped at the reach.
 */
using UnityEngine;

/// <summary>
/// 选点范围：摇杆在范围内选一个点，推到底为最远距离
/// </summary>
public class RangeSelect : RangeBase
{
    protected override Vector3 Fit(Vector3 offset)
    {
        return offset.magnitude > Reach ? offset.normalized * Reach : offset;
    }
}
