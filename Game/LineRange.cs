/// <summary>
/// 直线范围：沿摇杆方向，长度为最远距离
/// </summary>
public class LineRange : RangeBase
{
}
