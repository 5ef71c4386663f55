/// <summary>
/// Aim shape of a skill, from its skill row: rangeType (a rangeTypeEnum value, 0 for none) and
/// distance, the reach in hundredths. radius is the size of the drawn range, twice the reach, so
/// callers take radius / 2 as the reach.
/// </summary>
public class RangeData
{
    public rangeTypeEnum type;
    public float radius;

    public RangeData(SkillData skillData)
    {
        type = (rangeTypeEnum)skillData.GetInt("rangeType");
        radius = skillData.GetInt("distance") / 100f * 2;
    }

    /// <summary>
    /// 技能摇杆是否显示摇杆点：有瞄准范围的技能显示
    /// </summary>
    public bool isHaveThumbType()
    {
        return type != rangeTypeEnum.NoneRangeType;
    }

    /// <summary>
    /// 摇杆是否控制瞄准：选点、直线、扇形由摇杆控制，圆形范围以自身为中心
    /// </summary>
    public bool isUseThumb()
    {
        return type == rangeTypeEnum.RangeSelectType || type == rangeTypeEnum.LineRangeType || type == rangeTypeEnum.SectorRangType;
    }
}
