/*
 * Slash attack that, on use, stops the entity's turning, picks one of two swing animations at
 * random with a matching slash effect, then faces the target point if range data came with the
 * call. When OnEffect runs, a hero ends its shoot state and the local player sends its shot
 * direction. Awake and Update forward to SkillAwake and SkillUpdate, which cache the entity and
 * transform.
 */
using UnityEngine;

/// <summary>
///  挥砍R攻击  
/// </summary>
public class Skill21 : Skill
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

        // The int overload of Random.Range leaves out its upper bound, so it returns 0 or 1 with
        // even odds: 1 plays Fight1 with the R slash, 0 plays Fight2 with the L slash.
        if (UnityEngine.Random.Range(0, 2) == 1)
        {
            m_entity.PlayAni("Fight1");
            // Parenting to the middle point and zeroing local position and rotation keep the slash
            // centred on the body as it moves.
            GameObject prefab = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/AxeSlash21R", m_entity.m_middlePoint.position);
            prefab.transform.SetParent(m_entity.m_middlePoint);
            prefab.transform.localPosition = Vector3.zero;
            prefab.transform.localEulerAngles = Vector3.zero;
        }
        else
        {
            m_entity.PlayAni("Fight2");
            GameObject prefab = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/AxeSlash21L", m_entity.m_middlePoint.position);
            prefab.transform.SetParent(m_entity.m_middlePoint);
            prefab.transform.localPosition = Vector3.zero;
            prefab.transform.localEulerAngles = Vector3.zero;
        }

        // Facing is set only when range data is passed in.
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
