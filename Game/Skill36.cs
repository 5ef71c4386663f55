/*
 * Skill component for an extending punch. On use it stops rotation, faces the aim position, plays
 * the ShenSuoQuanTou animation on the owner and the Fight state on the weapon's Body animator.
 * When the effect lands, it plays an impact effect turned back toward the owner.
 */
using UnityEngine;
using System;


public class Skill36 : Skill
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
        // The owner is cast to Hero, so this path requires a Hero owner; each step of the weapon
        // lookup is checked, and a missing point, Body child or Animator just skips the weapon
        // animation.
        if (((Hero)m_entity).m_mainWeaponPoint && ((Hero)m_entity).m_mainWeaponPoint.gameObject)
        {
            GameObject go = CommonTools.FindChildGameObject(((Hero)m_entity).m_mainWeaponPoint.gameObject,"Body");
            if(go)
            {
                Animator ator = go.GetComponent<Animator>();
                if (ator)
                {
                    ator.Play("Fight");
                }
            }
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
        if(backData != null)
            m_root.LookAt(backData.pos);
        if (backData != null && !backData.pos.Equals(MapDefine.noPoint))
        {
            GameObject go = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/Shensuoquantou", backData.pos + new Vector3(0, 0.2f, 0));

            // The effect spawns 0.2 above the hit point, turns to face the owner's middle point,
            // then moves 0.4 along that facing, so it ends 0.4 closer to the owner.
            go.transform.LookAt(m_entity.m_middlePoint);
            go.transform.position += go.transform.forward.normalized * 0.4f;
        }

    }

}
