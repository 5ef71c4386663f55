/*
 * Throw skill. UseSkill stops rotation, plays Throw and turns the entity toward the target
 * position. OnEffect then ends a hero's shoot state and, for the local player's entity, sends the
 * shoot direction.
 */
using UnityEngine;

public class Skill28 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;

    private void Awake()
    {
        SkillAwake();
    }

    private void Update()
    {
        SkillUpdate();
    }

    public override void SkillAwake()
    {
        base.SkillAwake();
        m_entity = gameObject.GetComponent<Entity>();
        m_root = gameObject.GetComponent<Transform>();
    }

    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    public override void UseSkill(Entity target, RangeBackData backData)
    {
        Debuger.Log("override UseSkill");
        base.UseSkill(target, backData);
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("Throw");
        if (backData != null)
        {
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
        // The type check guards the Hero cast, so other entity types skip leaving the shoot state.
        if (m_entity.m_entityData.m_entityType == EntityType.HERO)
        {
            ((Hero)m_entity).ExitShootState();
        }
        // An entity flagged m_isMe must be a HeroWithControl, or this cast throws
        // InvalidCastException.
        if (m_entity.m_entityData.m_isMe)
        {
            ((HeroWithControl)m_entity).SendShootDir();
        }
    }
}
