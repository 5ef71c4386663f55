/// <summary>
/// 扇形范围：朝摇杆方向，半径为最远距离
/// </summary>
public class SectorRang : RangeBase
{
}
