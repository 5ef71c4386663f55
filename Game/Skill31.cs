/*
 * Skill component that adds only a log line to the base class's use logic, and plays a
 * self-explode effect at its owner when the effect fires. Awake and Update forward to SkillAwake
 * and SkillUpdate.
 */
using UnityEngine;


public class Skill31 : Skill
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
        // The effect sits 0.1 above the owner's root, e.g. a root at (2, 0, 5) gives (2, 0.1, 5);
        // m_entity must already be set by SkillAwake.
        MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/SelfExplode", m_entity.m_root.position + new Vector3(0, 0.1f, 0));

    }

}
