/*
 * Channelled skill with a short hold. UseSkill pauses the action component, enters the looping
 * animation, spawns a ground effect that follows the entity and shows the weapon's tail effect. A
 * repeating 0.1-second timer runs DeleteEffect about 0.4 seconds after the last cast. Casts closer
 * together than that keep one effect alive, because each one resets the count. DeleteEffect turns
 * the action component back on and fires the loop-exit trigger once per cast.
 */
using UnityEngine;

public class Skill79 : Skill
{
	//两手球 / 二段技能

	protected Entity m_entity;
	protected Transform m_root;
	protected GameObject m_effect;
	protected GameObject m_tailEffect;
    protected float m_delayFireTime;
    protected bool m_isUseSkill;

	protected GameObject m_laserOnCircle;
	/// <summary>
	/// With 0.1 ticks the limit is passed after roughly four or five ticks.
	/// </summary>
	protected float m_delayTime = 0.4f;
    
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

		InvokeRepeating("UpdateDelayTime", 0, 0.1f);
    }

    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

	public void UpdateDelayTime()
	{
		// The count freezes after expiry, so teardown happens once until the next cast resets it.
		if(m_delayFireTime > m_delayTime)
		{
			return;
		}

		m_delayFireTime += 0.1f;
		Debuger.DLog("m_delayFireTime = " + m_delayFireTime);
		if(m_delayFireTime > m_delayTime)
		{
			DeleteEffect ();
		}
	}

    public override void UseSkill( Entity target, RangeBackData backData)
    {
        base.UseSkill(target, backData);

		if (m_entity && m_entity.m_action) {
			m_entity.m_action.StopRotate();
			m_entity.m_action.SetActive(false);
		}

		// Clears a pending exit trigger so a prior teardown cannot end the loop being restarted.
		m_entity.m_anim.ResetTrigger("LiuLiuQiuLoopOut");
		// Restarting only when not already looping avoids resetting the animation and repeating
		// the sound on quick recasts.
		if(!m_entity.m_anim.GetCurrentAnimatorStateInfo(0).IsName("LiuLiuQiuLoop"))
		{
			m_entity.m_anim.Play("LiuLiuQiuLoop");

			if(NeedPlaySound())
			{
				m_entity.audioManager.PlaySound(  7,38);
			}
		}

		// Reused across casts until DeleteEffect destroys it and sets the field back to null.
		if (m_effect == null) {
			m_effect = EffectManager.instance.PlayEffect ("Prefabs/Effect/Skill/Liuliuqiu",((Hero)m_entity).m_root.position);

			Follow follow = m_effect.AddComponent<Follow> ();
			if (follow) {
				follow.SetFollowObject(m_entity.m_bottomPoint.gameObject);
			}
		}

		// The tail effect stays visible while channelling, and DeleteEffect hides it again.
		if(((Hero)m_entity).m_mainWeaponPoint != null)
		{
			GameObject obj = CommonTools.FindChildGameObject (((Hero)m_entity).m_mainWeaponPoint.gameObject, "TailEffect");
			if(obj)
			{
				obj.SetActive (true);
			}
		}

		m_isUseSkill = true;
		// Resets the countdown so the effect lasts 0.4 seconds from this cast, not the first.
		m_delayFireTime = 0;
    }

	protected void DeleteEffect()
	{
		if(m_effect)
		{
			Debuger.DLog ("fire destroy !!!!!!!!!!!!!!!!!!");
			Destroy (m_effect);
			m_effect = null;
		}

		if (m_entity != null && ((Hero)m_entity).m_mainWeaponPoint != null) {

			GameObject obj = CommonTools.FindChildGameObject (((Hero)m_entity).m_mainWeaponPoint.gameObject, "TailEffect");
			if(obj)
			{
				obj.SetActive (false);
			}

			// Setting the exit trigger only when a cast is pending keeps repeated teardowns from
			// firing it again.
			if(m_isUseSkill)
			{
				m_isUseSkill = false;
				if(m_entity.m_anim)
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
	/// Runs the teardown first so the effect and paused action component are not left behind.
	/// </summary>
	protected override void DestroySelf()
	{
		DeleteEffect ();

		base.DestroySelf ();
	}

}
