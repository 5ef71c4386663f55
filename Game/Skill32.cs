/*
 * Skill component whose overrides all defer to the base class; its only behavior of its own is a
 * log line when the skill is used. Awake and Update route Unity's lifecycle into SkillAwake and
 * SkillUpdate.
 */
using UnityEngine;


public class Skill32 : Skill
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
        // No visual effect of its own is played when the skill lands.
        base.OnEffect(target, backData);

    }

}
