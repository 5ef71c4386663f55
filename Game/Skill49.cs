/*
 * Skill component for a plain attack: on use it stops rotation, faces the aim position, plays the
 * Fight animation and, for an owner with m_isMe set, plays the model's attack sound. Landing adds
 * nothing beyond the base class.
 */
using UnityEngine;


public class Skill49 : Skill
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
        if (backData != null)
            m_root.LookAt(backData.pos);

        m_entity.PlayAni("Fight");

        // This fetches the same Entity component that SkillAwake stored in m_entity.
        Entity hero = gameObject.GetComponent<Entity>();
        if (hero.m_entityData.m_isMe)
        {
            // The clip path is built from the owner's modelDir string, e.g. modelDir X gives
            // Sounds/Character/X/attack, so each model needs its own attack clip.
            hero.audioManager.PlaySound((int)AudioType.MouthCannon, "Sounds/Character/" + hero.m_entityData.GetString("modelDir") + "/attack");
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

    }

}
