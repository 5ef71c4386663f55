/*
 * Throws a fire bottle. UseSkill spawns FireBottleYellow at the hero's gun fire root, arcs it to
 * the target position over m_delayHurtTime and destroys it after that same time. OnHurt plays
 * ThumperExplode at the stored target position.
 */
using DG.Tweening;
using UnityEngine;

public class Skill4 : Skill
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
        // The Hero cast requires the owning entity to be a Hero.
        GameObject obj = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/FireBottleYellow", ((Hero)m_entity).m_gunFireRoot.position);
        if (backData != null)
        {
            // The arc is a single hop with a height of 0.6. Without range data, the bottle stays
            // where it spawned until it is destroyed.
            obj.transform.DOJump(backData.pos, 0.6f, 1, m_delayHurtTime);
        }
        Object.Destroy(obj, m_delayHurtTime);
        // This is kept so OnHurt, which receives no arguments, knows where to explode; a null
        // value skips the explosion.
        m_backData = backData;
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

    protected override void OnHurt()
    {
        base.OnHurt();
        if (m_backData != null)
        {
            MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/ThumperExplode", m_backData.pos);
        }
    }
}
