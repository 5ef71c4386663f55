/// <summary>
/// 实体工作的通信代理
/// </summary>
public class WorkAgent
{
    public EntityData m_entityData;  //复制的需要的实体的实体数据
    public uint m_entityID;  //实体的ID
    public SkillAgent m_skillAgent;  //技能代理
    public EntityWork m_workType; //工作类型
    public WorkAgent()
    {
    }
}
