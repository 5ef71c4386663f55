/*
 * Skill component that on use stops rotation, faces the aim position and plays the ShenSuoQuanTou
 * animation, and on landing plays a LabaEffect in front of its owner.
 */
using UnityEngine;
using System;


public class Skill43 : Skill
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
        if(backData != null)
            m_root.LookAt(backData.pos);

        m_entity.PlayAni("ShenSuoQuanTou");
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
        // The landing position only decides whether the effect plays; the effect itself is placed
        // at the owner, not at backData.pos.
        if (backData != null && !backData.pos.Equals(MapDefine.noPoint))
        {
            GameObject go = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/LabaEffect", m_entity.m_root.position + new Vector3(0,0.5f,0));
            // The effect and the point it faces are both 0.5 above the root, with the target 1
            // unit further along the root's forward axis, so the effect points the way the owner
            // faces with no tilt.
            go.transform.LookAt(m_entity.m_root.position + new Vector3(0, 0.5f, 0) + m_entity.m_root.forward.normalized*1f);
        }

    }

}
