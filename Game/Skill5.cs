/*
 * Throw skill with no effect of its own. UseSkill plays Throw and, for a hero that has a gun root,
 * aims that gun root at the target position; the other overrides only forward to Skill.
 */
using DG.Tweening;
using UnityEngine;

public class Skill5 : Skill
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
        m_entity.PlayAni("Throw");
        // The && checks the entity type before the Hero cast, and checks the gun root before using
        // it. The body itself is not turned.
        if (m_entity.m_entityData.m_entityType == EntityType.HERO && ((Hero)m_entity).m_gunRoot)
        {
            ((Hero)m_entity).m_gunRoot.LookAt(backData.pos);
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
    }


}
