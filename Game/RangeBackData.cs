using UnityEngine;

/// <summary>
/// Result of a skill aim, sent with the skill use. From DrawRange, pos is the aimed world point;
/// from the server (EntityManager), the cast's point. The client params are skill-specific values
/// that go to the server multiplied by 100.
/// </summary>
public class RangeBackData
{
    public rangeTypeEnum type = rangeTypeEnum.NoneRangeType;
    public Vector3 pos = Vector3.zero;
    public int level;
    public float clientParam1;
    public float clientParam2;
    public float clientParam3;
    public float clientParam4;

    public override string ToString()
    {
        return string.Format("RangeBackData type:{0} pos:{1} level:{2} clientParam:{3},{4},{5},{6}", type, pos, level, clientParam1, clientParam2, clientParam3, clientParam4);
    }
}
