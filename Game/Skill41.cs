/*
 * Skill component for a throw that also ends the owner's shooting state. UseSkill stops rotation,
 * plays Throw and faces the aim position. OnEffect makes a HERO owner leave its shoot state and,
 * when m_entityData.m_isMe is set, sends the shot direction.
 */
using UnityEngine;


public class Skill41 : Skill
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
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("Throw");
        if (backData != null)
            m_root.LookAt(backData.pos);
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
        // These are two separate checks: every HERO leaves the shoot state, but only an owner with
        // m_isMe sends the direction, and that cast requires it to be a HeroWithControl.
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
