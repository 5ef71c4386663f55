/*
 * Drives a channelled laser. Each UseSkill disables the entity's action, turns the entity toward
 * the target, keeps the MagicLoop animation running, creates the LaserOnYellow and LaserOnCircle
 * effects if they are absent, and resets a timer. UpdateDelayTime adds 0.05 to the timer every
 * 0.05 seconds. Once the timer passes m_delayTime (0.5), DeleteEffect ends the loop, destroys both
 * effects and re-enables the action, so the laser lasts only while casts keep arriving about every
 * half second.
 */
using DG.Tweening;
using UnityEngine;


public class Skill30 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;


    protected GameObject m_laser;
    protected float m_delayFireTime;

    protected GameObject m_laserOnCircle;

    protected float m_delayTime = 0.5f;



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
        // This ticks for the component's lifetime. Past the threshold, DeleteEffect runs on every
        // tick, and once the effects are gone it only re-enables the action.
        InvokeRepeating("UpdateDelayTime", 0, 0.05f);
    }

    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    public void UpdateDelayTime()
    {
        Debuger.DLog("m_delayFireTime = " + m_delayFireTime);
        m_delayFireTime += 0.05f;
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
            m_entity.m_root.DOLookAt(backData.pos, 0.5f);
        }
        if (!m_entity.m_anim.GetCurrentAnimatorStateInfo(0).IsName("MagicLoop"))
        {
            m_entity.m_anim.Play("MagicLoop");
        }
        if (m_laser == null)
        {
            // The beam is created once and reused across casts. The Hero cast requires the entity
            // to be a Hero, and the beam is lifted 0.1 above the middle point.
            m_laser = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/LaserOnYellow", ((Hero)m_entity).m_middlePoint.position + new Vector3(0, 0.1f, 0));
            m_laser.transform.localEulerAngles = Vector3.zero;
            // Follow is given the entity so each effect keeps tracking it after spawning.
            Follow f = m_laser.AddComponent<Follow>();
            if (f)
            {
                f.SetFollowObject(m_entity.gameObject);
            }
            
        }

        if (m_laserOnCircle == null)
        {
            m_laserOnCircle = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/LaserOnCircle", ((Hero)m_entity).m_root.position);
            m_laserOnCircle.transform.localEulerAngles = Vector3.zero;
            Follow f = m_laserOnCircle.AddComponent<Follow>();
            if (f)
            {
                f.SetFollowObject(m_entity.gameObject);
            }
        }
        m_delayFireTime = 0;
        if (backData != null)
        {
            // Only the beam turns toward the target here, over 0.2 seconds, while the body turns
            // over 0.5 seconds.
            m_laser.transform.DOLookAt(backData.pos, 0.2f);
        }
    }

    protected void DeleteEffect()
    {
        if (m_laser)
        {
            // The exit trigger is tied to the laser existing, so it fires once per channel rather
            // than on every tick.
            m_entity.m_anim.SetTrigger("MagicLoopOut");

            Object.Destroy(m_laser);
            m_laser = null;
        }
        if (m_laserOnCircle)
        {
            Object.Destroy(m_laserOnCircle);
            m_laserOnCircle = null;
        }
        Debuger.DLog("fire destroy 111111111111111111111111111111");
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
