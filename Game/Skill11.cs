/*
 * Attack skill that, on use, fires the animator's Skill1 trigger and, given range data, logs and
 * faces the target point. When OnEffect runs, a hero leaves its shoot state unless the skill row's
 * autoUse is 1, and the local player sends its shot direction. Awake and Update forward to
 * SkillAwake and SkillUpdate, which cache the entity and transform.
 */
using UnityEngine;

/// <summary>
/// 攻击1
/// </summary>
public class Skill11 : Skill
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

        m_entity.m_anim.SetTrigger("Skill1");

        if (backData != null)
        {
            Debuger.DLog(backData.pos);
            m_root.LookAt(backData.pos);
        }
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
        // autoUse 1 keeps the hero shooting after the effect; 0 or any other value ends the shoot
        // state.
        if (m_entity.m_entityData.m_entityType == EntityType.HERO && m_skillData.GetInt("autoUse") != 1)
        {
            ((Hero)m_entity).ExitShootState();
        }
        if (m_entity.m_entityData.m_isMe)
        {
            ((HeroWithControl)m_entity).SendShootDir();
        }
    }
}
