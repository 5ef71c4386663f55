/*
 * Attaches an effect to the caster and targets the caster's own spot. GetBackData returns the
 * caster's current position and ignores the input. UseSkill stores that data. OnEffect spawns
 * "LionRoar" at the caster's middle point and parents it there, so the effect travels with the
 * caster.
 */
using DG.Tweening;
using UnityEngine;

public class Skill1038 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;

    /// <summary>
    /// Stored by UseSkill; the OnEffect here reads its own backData parameter instead.
    /// </summary>
    protected RangeBackData m_backData;

    /*-----------------------------------------*/

    //起始函数，不可做复杂的操作
    private void Awake()
    {
        SkillAwake();
    }

    //循环函数
    void Update()
    {
        SkillUpdate();
    }

    //初始化
    public override void SkillAwake()
    {
        base.SkillAwake();

        m_entity = gameObject.GetComponent<Entity>();
        m_root = gameObject.GetComponent<Transform>();
    }

    //循环
    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    //使用
    public override void UseSkill(Entity target, RangeBackData backData)
    {
        Debuger.Log("override UseSkill");
        base.UseSkill(target, backData);

        m_backData = backData;
    }
    //cd结束
    protected override void OnCDOk()
    {
        base.OnCDOk();
    }
    //指向描述结束
    protected override void OnGuideEnd()
    {
        base.OnGuideEnd();

    }

    public override void OnEffect(Entity target, RangeBackData backData)
    {
        base.OnEffect(target, backData);

        GameObject buff = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/LionRoar", m_entity.m_middlePoint.position);
        // Parenting to m_middlePoint makes the effect follow the caster's movement.
        buff.transform.SetParent(m_entity.m_middlePoint);
        // Resetting the local position keeps the effect exactly on the parent point after
        // SetParent.
        buff.transform.localPosition = Vector3.zero;
    }

    //伤害
    protected override void OnHurt()
    {
        base.OnHurt();

        
    }

    /// <summary>
    /// backDataInput is ignored, so the skill's position is wherever the caster stands when this is
    /// called.
    /// </summary>
    public override RangeBackData GetBackData(RangeBackData backDataInput)
    {
        RangeBackData data = new RangeBackData();
        data.pos = m_root.position;

        return data;
    }
}
