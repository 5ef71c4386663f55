/*
 * Skill component for a held water-gun attack. Each UseSkill disables the owner's action
 * component, turns the owner level toward the aim point over 0.2 s with DOTween, keeps the
 * XiangBaBangLoop animation playing, spawns one laser that follows the middle point, aims it, and
 * zeroes m_delayFireTime. A repeating 0.1 s timer from SkillAwake raises that time; once it passes
 * m_delayTime, DeleteEffect ends the loop, destroys the effects and re-enables actions.
 */
using UnityEngine;
using DG.Tweening;

public class Skill39 : Skill
{
    protected Entity m_entity;

    protected Transform m_root;

    protected GameObject m_laser;
    protected float m_delayFireTime;
    protected float m_delayTime = 0.3f;
    
	protected GameObject m_laserOnCircle;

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

        m_delayFireTime = 0;
        InvokeRepeating("UpdateDelayTime", 0f, 0.1f);
    }

    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    public void UpdateDelayTime()
    {
        m_delayFireTime = m_delayFireTime + 0.1f;
        if (m_delayFireTime > m_delayTime)
        {
            DeleteEffect();
        }
    }

    public override void UseSkill(Entity target, RangeBackData backData)
    {
        base.UseSkill(target, backData);
        m_entity.m_action.StopRotate();
        m_entity.m_action.SetActive(false);
        if (backData != null)
        {
            // Setting the target's y to the owner's height makes DOLookAt a pure turn with no
            // tilt; this writes into backData.pos itself, so the laser's DOLookAt below also aims
            // at that height.
            backData.pos.y = m_entity.m_root.position.y;
            m_entity.m_root.DOLookAt(backData.pos, 0.2f);
        }

        // The animation and sound start only when entering the loop state, so uses during a
        // channel do not restart them.
        if (!m_entity.m_anim.GetCurrentAnimatorStateInfo(0).IsName("XiangBaBangLoop"))
        {
            m_entity.m_anim.Play("XiangBaBangLoop");
            if(NeedPlaySound())
            {
                m_entity.audioManager.PlaySound((int)AudioType.WeaponEffect, 39);
            }
        }
            

        if (m_laser == null)
        {
            m_laser = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/WaterGunEffect", ((Hero)m_entity).m_middlePoint.position + new Vector3(0, 0.3f, 0));
            m_laser.transform.localEulerAngles = Vector3.zero;
            Follow follow = m_laser.AddComponent<Follow>();
            if (follow)
            {
                follow.SetFollowObject(m_entity.m_middlePoint.gameObject);
            }
        }


        m_delayFireTime = 0;
        // backData is read here only when present, as in the earlier check.
        if (backData != null) m_laser.transform.DOLookAt(backData.pos, 0.2f);
    }

    protected void DeleteEffect()
    {
        if (m_laser)
        {
            // The LoopOut trigger is tied to the laser existing, so it fires once per channel even
            // though DeleteEffect runs on every idle tick.
            m_entity.m_anim.SetTrigger("XiangBaBangLoopOut");
            GameObject.Destroy(m_laser);
            m_laser = null;
        }
        if (m_laserOnCircle)
        {
            GameObject.Destroy(m_laserOnCircle);
            m_laserOnCircle = null;
        }
        m_entity.m_action.SetActive(true);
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
    protected override void DestroySelf()
    {
        DeleteEffect();
        base.DestroySelf();
    }
}
