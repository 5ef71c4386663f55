/*
 * Swing attack that, on use, plays Fight1 or Fight2 at random with no slash effect, then faces the
 * target point when range data is given. When OnEffect runs, a hero exits its shoot state and the
 * local player sends its shot direction. Awake and Update forward to SkillAwake and SkillUpdate,
 * which cache the entity and transform.
 */
using UnityEngine;

/// <summary>
///  挥砍R攻击  24
/// </summary>
public class Skill24 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;//body根节点

    void Awake()
    {
        SkillAwake();
    }
    void Update()
    {
        SkillUpdate();
    }
    //override
    public override void SkillAwake()
    {
        base.SkillAwake();
        m_entity = gameObject.GetComponent<Entity>();
        m_root = gameObject.GetComponent<Transform>();
    }
    //override
    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    /// <summary>
    /// 使用技能
    /// </summary>
    /// <param name="target"></param>
    /// <param name="backData"></param>
    public override void UseSkill(Entity target, RangeBackData backData)
    {
        Debuger.Log("override UseSkill");
        base.UseSkill(target, backData);

        // Range(0, 2) on ints yields 0 or 1, so each swing animation has even odds.
        if (UnityEngine.Random.Range(0, 2) == 1)
        {
            m_entity.PlayAni("Fight1");
        }
        else
        {
            m_entity.PlayAni("Fight2");
        }


        // A null backData leaves the entity facing where it already was.
        if (backData != null)
            m_root.LookAt(backData.pos);
    }
    protected override void OnCDOk()
    {
        base.OnCDOk();
    }
    protected override void OnGuideEnd()
    {
        base.OnGuideEnd();
    }
    public override void OnEffect(Entity target, RangeBackData backData)
    {
        base.OnEffect(target, backData);

        if (m_entity.m_entityData.m_entityType == EntityType.HERO)
        {
            ((Hero)m_entity).ExitShootState();
        }
        if (m_entity.m_entityData.m_isMe)
        {
            ((HeroWithControl)m_entity).SendShootDir();
        }

    }
}
