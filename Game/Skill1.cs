/*
 * Straight-line bullet skill that, on use, turns a hero's gun toward the target point and plays a
 * muzzle flash attached to the gun's fire point. Awake and Update forward to SkillAwake and
 * SkillUpdate, which cache the entity and transform that UseSkill reads. The cooldown, guide-end
 * and effect overrides only call the base class.
 */
using UnityEngine;

/// <summary>
/// 直线子弹发射
/// </summary>
public class Skill1 : Skill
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
        // Aiming needs both a hero and an assigned gun root; other entities keep their facing.
        if (m_entity.m_entityData.m_entityType == EntityType.HERO && ((Hero)m_entity).m_gunRoot)
        {
            ((Hero)m_entity).m_gunRoot.LookAt(backData.pos);
        }

        // Only a hero has the muzzle the flash plays at.
        if (m_entity.m_entityData.m_entityType != EntityType.HERO)
        {
            return;
        }
        // The flash is spawned at the fire point, then parented and zeroed locally so it stays on
        // the muzzle as the gun moves and turns.
        GameObject prefab = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/GatlinFireSmall", ((Hero)m_entity).m_gunFireRoot.position);
        prefab.transform.SetParent(((Hero)m_entity).m_gunFireRoot);
        prefab.transform.localPosition = Vector3.zero;
        prefab.transform.localEulerAngles = Vector3.zero;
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
