/*
 * Runs a channelled skill on a Hero. UseSkill pauses the entity's action component and enters the
 * looping animation. It also spawns a ground effect that follows the entity's bottom point and
 * shows the weapon's tail effect. A repeating 0.1-second timer counts up from the last UseSkill
 * call. Once the count passes m_delayTime, DeleteEffect tears everything down and turns the action
 * component back on. A new cast before then resets the count, so repeated casts keep one loop
 * alive, and OnBreak and DestroySelf reach the same teardown.
 */
using UnityEngine;
using DG.Tweening;

public class Skill71 : Skill
{
	//--------------瓶子技能

	protected Entity m_entity;
	protected Transform m_root;
	protected GameObject m_effect;
	protected GameObject m_tailEffect;
	protected float m_delayFireTime;
	protected bool m_isUseSkill;

	protected GameObject m_laserOnCircle;
	/// <summary>
	/// Idle time after the last cast before teardown, counted in 0.1-second ticks, so the limit is
	/// passed after roughly 31 or 32 ticks.
	/// </summary>
	protected float m_delayTime = 3.1f;

	private void Awake()
	{
		SkillAwake ();
	}

	private void Update()
	{
		SkillUpdate ();
	}

	public override void SkillAwake()
	{
		base.SkillAwake ();

		m_entity = gameObject.GetComponent<Entity> ();
		m_root = gameObject.GetComponent<Transform> ();
        m_delayFireTime = 0;

        // Starts counting at once and keeps ticking for the component's lifetime; the early return
        // in UpdateDelayTime makes the ticks idle once expired.
        InvokeRepeating("UpdateDelayTime", 0, 0.1f);
    }

	protected override void SkillUpdate()
	{
		base.SkillUpdate ();
	}

    public void UpdateDelayTime()
	{
		// After expiry the count stops growing, so DeleteEffect fires once per expiry rather than
		// on every later tick.
		if(m_delayFireTime > m_delayTime)
		{
			return;
		}

        m_delayFireTime += 0.1f;

        if (m_delayFireTime > m_delayTime)
        {
            DeleteEffect();
        }
    }

    public override void UseSkill( Entity target, RangeBackData backData)
	{
		base.UseSkill (target,backData);

        // The action component stays off while channelling; DeleteEffect is what turns it back on.
        if(m_entity && m_entity.m_action)
        {
            m_entity.m_action.StopRotate();
            m_entity.m_action.SetActive(false);
        }

        // Clears any pending exit trigger so an earlier teardown cannot end the loop that is being
        // restarted here.
        m_entity.m_anim.ResetTrigger("LiuLiuQiuLoopOut");
        // Restarting only when the loop is not already playing avoids jumping back to its first
        // frame and replaying the sound on repeated casts.
        if (!m_entity.m_anim.GetCurrentAnimatorStateInfo(0).IsName("LiuLiuQiuLoop"))
        {
            m_entity.m_anim.Play("LiuLiuQiuLoop");

            if(NeedPlaySound())
            {
                m_entity.audioManager.PlaySound( 7, 38);
            }
        }

        // Only one effect instance exists at a time; repeated casts reuse it until DeleteEffect
        // destroys it and nulls the field.
        if (m_effect == null)
        {
			m_effect = EffectManager.instance.PlayEffect ("Prefabs/Effect/Skill/Liuliuqiu",((Hero)m_entity).m_root.position);

			Follow follow = m_effect.AddComponent<Follow> ();
			if (follow) {
				follow.SetFollowObject(m_entity.m_bottomPoint.gameObject);
			}
		}

		if(((Hero)m_entity).m_mainWeaponPoint != null)
		{
			GameObject obj = CommonTools.FindChildGameObject (((Hero)m_entity).m_mainWeaponPoint.gameObject, "TailEffect");
			if(obj)
			{
				obj.SetActive (true);
			}
		}

        // Marks that teardown must fire the exit trigger, and restarts the idle countdown from
        // zero.
        m_isUseSkill = true;
		m_delayFireTime = 0;
	}

	protected void DeleteEffect()
	{
		Debuger.DLog ("DeleteEffect !!!!!!!!!!!!!!!!!!");

		if (m_effect) 
		{
			Destroy (m_effect);
			m_effect = null;

		}

		// The tail effect and the exit trigger are only handled when the Hero has a main weapon
		// point.
		if (m_entity != null && ((Hero)m_entity).m_mainWeaponPoint != null) {

			GameObject obj = CommonTools.FindChildGameObject (((Hero)m_entity).m_mainWeaponPoint.gameObject, "TailEffect");
			if(obj)
			{
				obj.SetActive (false);
			}

			// The flag makes the exit trigger fire once per cast, so a second teardown such as
			// OnBreak after expiry does not trigger it again.
			if(m_isUseSkill)
            {
                m_isUseSkill = false;
                if (m_entity.m_anim)
                {
                    m_entity.m_anim.SetTrigger("LiuLiuQiuLoopOut");
                }
            }
		}

        if(m_entity && m_entity.m_action)
        {
            m_entity.m_action.SetActive(true);
        }
	}

	public override void OnBreak()
	{
		base.OnBreak ();

		DeleteEffect ();
	}

	protected override void OnCDOk ()
	{
		base.OnCDOk ();

	}

	protected override void OnGuideEnd ()
	{
		base.OnGuideEnd ();
	}

    public override void OnEffect(Entity target, RangeBackData backData)
	{
		base.OnEffect (target,backData);

	}


	/// <summary>
	/// Tears down the effect and restores the action component before the base class destroys the
	/// skill.
	/// </summary>
	protected override void DestroySelf()
	{
		DeleteEffect ();

		base.DestroySelf ();
	}
}
