/// <summary>
/// Numbers range shapes from 0 for none up to 6, each value set explicitly.
/// </summary>
public enum rangeTypeEnum
{
    NoneRangeType = 0,
    LineRangeType = 1,
    CircularRangeType = 2,
    RangeSelectType = 3,
    SectorRangType = 4,
    DeclineRangType = 5,
    IncreaseRangType = 6
}
