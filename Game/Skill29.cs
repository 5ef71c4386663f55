/*
 * Throws at a target. UseSkill stops rotation, plays Throw, faces the target position and spawns a
 * LightningWithAura effect there; without range data it only stops rotation and plays Throw.
 * OnEffect ends a hero's shoot state and has the local player's entity send its shoot direction.
 */
using DG.Tweening;
using UnityEngine;

public class Skill29 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;

    protected RangeBackData m_backData;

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
        if (backData != null)
        {
            // The effect is placed at the target position rather than at the entity, and this
            // class neither keeps nor destroys it.
            MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/LightningWithAura", backData.pos);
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
        if (m_entity.m_entityData.m_entityType == EntityType.HERO)
        {
            ((Hero)m_entity).ExitShootState();
        }
        // An m_isMe entity must be a HeroWithControl, or the cast throws InvalidCastException. The
        // check above likewise gates the Hero cast on EntityType.HERO.
        if (m_entity.m_entityData.m_isMe)
        {
            ((HeroWithControl)m_entity).SendShootDir();
        }
    }
}
