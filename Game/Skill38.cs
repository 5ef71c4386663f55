/*
 * Skill component for a held, channelled attack whose effects stay up only while it keeps being
 * used. Each UseSkill disables the owner's action component, keeps the LiuLiuQiuLoop animation
 * playing, spawns one effect that follows the bottom point, shows the weapon's TailEffect child
 * and zeroes m_delayFireTime. A repeating 0.1 s timer from SkillAwake adds to that time; once it
 * passes m_delayTime, DeleteEffect tears everything down and re-enables actions, so repeated uses
 * keep the channel alive.
 */
using UnityEngine;
using DG.Tweening;

public class Skill38 : Skill
{
    protected Entity m_entity;

    protected Transform m_root;

    protected GameObject m_effect;
    protected GameObject m_tailEffect;
    protected float m_delayFireTime;
    /// <summary>
    /// Seconds after the last use before DeleteEffect removes the effects.
    /// </summary>
    protected float m_delayTime = 0.4f;

    /// <summary>
    /// Set by UseSkill so that DeleteEffect fires the LiuLiuQiuLoopOut trigger only once per
    /// channel, not on every idle tick.
    /// </summary>
    protected bool m_isUseSkill;
	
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

    /// <summary>
    /// 子类更新的逻辑
    /// </summary>
    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    public void UpdateDelayTime()
    {
        m_delayFireTime = m_delayFireTime + 0.1f;
        if (m_delayFireTime > m_delayTime)
        {
            // This runs on every tick while idle; the guards in DeleteEffect make repeat calls
            // only re-hide TailEffect and re-enable the action component.
            DeleteEffect();
        }
    }

    public override void UseSkill(Entity target, RangeBackData backData)
    {
        base.UseSkill(target, backData);
        if (m_entity && m_entity.m_action)
        {
            m_entity.m_action.StopRotate();
            m_entity.m_action.SetActive(false);
        }
        // The animation plays only when it is not already in the loop state, so repeated uses
        // during a channel neither restart it nor replay the sound.
        if (!m_entity.m_anim.GetCurrentAnimatorStateInfo(0).IsName("LiuLiuQiuLoop"))
        {
            m_entity.m_anim.Play("LiuLiuQiuLoop");
            if(NeedPlaySound())
            {
                m_entity.audioManager.PlaySound((int)AudioType.WeaponEffect, 38);
            }
        }
            

        // Only one follow effect exists at a time; it tracks m_bottomPoint until DeleteEffect
        // destroys it and clears the field.
        if (m_effect == null)
        {
            m_effect = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/Liuliuqiu", ((Hero)m_entity).m_root.position);
            Follow follow = m_effect.AddComponent<Follow>();
            if (follow)
            {
                follow.SetFollowObject(m_entity.m_bottomPoint.gameObject);
            }
        }

        if (((Hero)m_entity).m_mainWeaponPoint != null)
        {
            GameObject go = CommonTools.FindChildGameObject(((Hero)m_entity).m_mainWeaponPoint.gameObject, "TailEffect");
            if (go)
            {
               go.SetActive(true);
            }
        }

        m_isUseSkill = true;

        // Zeroing the idle time keeps the effects alive for another m_delayTime.
        m_delayFireTime = 0;
    }

    protected void DeleteEffect()
    {

        if (m_effect)
        {
            GameObject.Destroy(m_effect);
            m_effect = null;
        }

        if (m_entity != null)
        {
            if (((Hero)m_entity).m_mainWeaponPoint != null)
            {
                GameObject go = CommonTools.FindChildGameObject(((Hero)m_entity).m_mainWeaponPoint.gameObject, "TailEffect");
                if (go)
                {
                   go.SetActive(false);
                }
                if (m_isUseSkill)
                {
                    m_isUseSkill = false;
                    if(m_entity.m_anim)
                        m_entity.m_anim.SetTrigger("LiuLiuQiuLoopOut");
                }
            }

            if(m_entity.m_action)
                m_entity.m_action.SetActive(true);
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

    protected override void DestroySelf()
    {
        // The effects and the disabled action component are restored before the base teardown
        // runs.
        DeleteEffect();
        base.DestroySelf();
    }
}
