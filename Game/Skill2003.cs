/*
 * Skill component that plays a transfer effect at its owner's position when used, and a bomb
 * effect at the reported position when the effect lands. Awake and Update forward to SkillAwake
 * and SkillUpdate, so the base class's setup and per-frame logic run through these overrides.
 */
using UnityEngine;


public class Skill2003 : Skill
{
    protected Entity m_entity;

    protected Transform m_root;

    #region unity lifecycle


    void Awake()
    {
        SkillAwake();
    }

    // Update is called once per frame
    void Update ()
    {
        SkillUpdate();
    }

    #endregion

    #region public method

    public override void SkillAwake()
    {
        base.SkillAwake();
        // UseSkill and OnEffect read m_entity, so this lookup must run before either of them is
        // called.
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

        MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/Transfer", m_entity.m_root.position);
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
        // With no backData there is no landing position, so no bomb effect is played.
        if(backData != null)
        MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/FreshBombEffect", backData.pos);

    }

}
