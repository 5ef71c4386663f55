/// <summary>
/// Holds one skill's id, level, slot index, cooldown and counter.
/// </summary>
public class SkillAgent
{
    public int m_skillID;
    public int m_level;  //技能的等级
    public int m_index;  //技能的索引
    public int m_coolDown; //技能的CD
    public int m_count; //技能的计数器
    public int m_soltLevel;  //技能槽的等级
    public SkillAgent()
    {
    }
}
