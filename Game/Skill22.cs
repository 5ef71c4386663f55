/*
 * Slash attack that, on use, picks one of two swing animations at random and attaches a matching
 * slash effect to the body's middle point, then faces the target point when range data is given.
 * It leaves the entity's turning running. When OnEffect runs, a hero exits its shoot state and the
 * local player sends its shot direction. Awake and Update forward to SkillAwake and SkillUpdate,
 * which cache the entity and transform.
 */
using UnityEngine;

/// <summary>
///  挥砍R攻击22
/// </summary>
public class Skill22 : Skill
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

        // Range(0, 2) on ints returns 0 or 1, each equally likely: 1 gives Fight1 with the R
        // slash, 0 gives Fight2 with the L slash.
        if (UnityEngine.Random.Range(0, 2) == 1)
        {
            m_entity.PlayAni("Fight1");
            GameObject prefab = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/AxeSlash22R", m_entity.m_middlePoint.position);
            // Once parented and zeroed locally, the effect sits on the middle point and moves with
            // it.
            prefab.transform.SetParent(m_entity.m_middlePoint);
            prefab.transform.localPosition = Vector3.zero;
            prefab.transform.localEulerAngles = Vector3.zero;
        }
        else
        {
            m_entity.PlayAni("Fight2");
            GameObject prefab = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/AxeSlash22L", m_entity.m_middlePoint.position);
            prefab.transform.SetParent(m_entity.m_middlePoint);
            prefab.transform.localPosition = Vector3.zero;
            prefab.transform.localEulerAngles = Vector3.zero;
        }

        // Without range data the swing keeps the current facing.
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
