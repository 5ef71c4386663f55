/*
 * Thrown skill: on use it stops the entity's turning, plays the Throw animation and looks at the
 * target point when one is given. OnEffect ends a hero's shoot state and has the local player send
 * its shot direction. Awake and Update route into SkillAwake and SkillUpdate, which cache the
 * entity and transform before either step runs.
 */
using UnityEngine;

/// <summary>
/// 抛物线翻花炸弹
/// </summary>
public class Skill17 : Skill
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
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("Throw");
        // When backData is null the throw keeps the current facing.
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
        // Independent of the hero check; the cast expects the local entity to be a
        // HeroWithControl.
        if (m_entity.m_entityData.m_isMe)
        {
            ((HeroWithControl)m_entity).SendShootDir();
        }

    }
}
