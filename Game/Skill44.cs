/*
 * Skill component that on use stores backData, plays the MaoZi animation and an upward effect at
 * the owner's middle point, and on landing plays a ground effect at the reported position. Unlike
 * the thrown skills, it neither stops rotation nor turns the owner.
 */
using UnityEngine;
using System;


public class Skill44 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;
    protected RangeBackData m_backData;

    #region unity lifecycle

    void Awake()
    {
        SkillAwake();
    }
    void Update ()
    {
        SkillUpdate();
    }

    #endregion

    #region public method

    public override void SkillAwake()
    {
        base.SkillAwake();
        m_entity = gameObject.GetComponent<Entity>();
        m_root = gameObject.GetComponent<Transform>();
    }

    /// <summary>
    /// 子类更新的逻辑
    /// </summary>
    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    public override void UseSkill(Entity target, RangeBackData backData)
    {
        Debuger.Log("override UseSkill");
        // 基类的 UseSkill 里有一些公共的逻辑
        base.UseSkill(target, backData);
        m_backData = backData;
        m_entity.PlayAni("MaoZi");
        MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/LvmaoziUp", m_entity.m_middlePoint.position);


    }

    #endregion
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
        // The effect is skipped when backData is null or its pos is MapDefine.noPoint.
        if (backData != null && !backData.pos.Equals(MapDefine.noPoint))
        {
            // The effect is raised 0.02 above the hit point, e.g. (4, 0, 7) becomes (4, 0.02, 7),
            // so the ground effect sits just over the surface.
            MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/LvmaoziEffect", backData.pos + new Vector3(0,0.02f,0));
        }

    }

}
