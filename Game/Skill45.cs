/*
 * Skill component for a throw: on use it stores backData, plays Throw and faces the aim position,
 * and on landing it plays a ground effect at the reported position. Unlike Skill40, it does not
 * stop rotation before turning.
 */
using UnityEngine;
using System;


public class Skill45 : Skill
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
        m_entity.PlayAni("Throw");
        if (backData != null)
        {
            m_root.LookAt(backData.pos);
        }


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
        // No effect plays without a real landing point; MapDefine.noPoint marks a missing one.
        if (backData != null && !backData.pos.Equals(MapDefine.noPoint))
        {
            // The effect is lifted 0.01 above the hit point, e.g. y = 0 becomes 0.01, so it sits
            // just over the ground.
            GameObject go = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/XianrenzhangEffect", backData.pos + new Vector3(0,0.01f,0));
        }

    }

}
