/*
 * Drives a looping spin skill. UseSkill disables the entity's normal action, starts the RotateLoop
 * animation and restarts a timer. UpdateDelayTime adds 0.1 to that timer every 0.1 seconds. Once
 * the timer passes m_delayTime, DeleteEffect fires RotateLoopOut and re-enables the action, so the
 * spin lasts only while UseSkill keeps being called.
 */
using DG.Tweening;
using UnityEngine;


public class Skill25 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;


    protected GameObject m_laser;
    protected float m_delayFireTime;

    protected float m_delayTime = 0.4f;
    protected bool m_isUseSkill;

    protected GameObject m_laserOnCircle;



    private void Awake()
    {
        SkillAwake();
    }

    private void Update()
    {
        SkillUpdate();
    }

    public override void SkillAwake()
    {
        base.SkillAwake();
        m_entity = gameObject.GetComponent<Entity>();
        m_root = gameObject.GetComponent<Transform>();
        m_delayFireTime = 0;
        // This runs for the component's whole lifetime. Once past the threshold, it calls
        // DeleteEffect on every tick until UseSkill resets the timer.
        InvokeRepeating("UpdateDelayTime", 0, 0.1f);
    }

    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    public void UpdateDelayTime()
    {
        m_delayFireTime += 0.1f;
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
        }
        // Skipping Play when RotateLoop is already running keeps repeated casts from restarting
        // the animation.
        if (!m_entity.m_anim.GetCurrentAnimatorStateInfo(0).IsName("RotateLoop"))
        {
            m_entity.m_anim.Play("RotateLoop");
        }
        
        m_isUseSkill = true;
        m_delayFireTime = 0;
    }

    protected void DeleteEffect()
    {
        // The flag limits the exit trigger to once per cast, while SetActive(true) below repeats
        // on every tick.
        if (m_isUseSkill)
        {
            m_isUseSkill = false;
            m_entity.m_anim.SetTrigger("RotateLoopOut");
        }
        m_entity.m_action.SetActive(true);
    }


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
