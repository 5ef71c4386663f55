/*
 * Dash skill with a short channel. GetBackData finds the aimed point by stepping from the entity
 * toward the input position in 0.2-unit steps, stopping at the distance limit or a blocked map
 * cell. UseSkill tweens the entity there at a speed that makes the full configured distance take
 * m_delayEffectExTime. It then enters the looping animation and spawns a ground effect that
 * follows the entity. A 0.1-second timer runs DeleteEffect about 0.6 seconds after the last cast.
 */
using UnityEngine;
using DG.Tweening;

public class Skill78 : Skill
{
	//두손구슬 一段技能

	protected Entity m_entity;
	protected Transform m_root;
	protected GameObject m_effect;
	protected GameObject m_tailEffect;
	protected float m_delayFireTime;
	protected bool m_isUseSkill;

	protected GameObject m_laserOnCircle;
	/// <summary>
	/// With 0.1 ticks the limit is passed after roughly six or seven ticks following a cast.
	/// </summary>
	protected float m_delayTime = 0.6f;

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

		InvokeRepeating ("UpdateDelayTime", 0, 0.1f);
	}

	protected override void SkillUpdate()
	{
		base.SkillUpdate ();
	}

	public void UpdateDelayTime()
	{
		// Once expired the count stops, so DeleteEffect runs once per expiry.
		if(m_delayFireTime > m_delayTime)
		{
			return;
		}

		m_delayFireTime += 0.1f;

		if(m_delayFireTime > m_delayTime)
		{
			DeleteEffect ();
		}
	}

	public override void UseSkill( Entity target, RangeBackData backData)
	{
		base.UseSkill (target,backData);

		if(m_entity && m_entity.m_action)
		{
			m_entity.m_action.StopRotate();
			m_entity.m_action.SetActive(false);
		}

		if(backData != null)
		{
			// distance is in hundredths of a unit. For example, 300 with m_delayEffectExTime 0.5
			// gives 3 / 0.5 = 6 units per second.
			float moveSpeed = (float)((float)m_skillData.GetInt ("distance") /100.0f) / m_delayEffectExTime;
			// Travel time scales with the actual distance, so a path shortened by a block is
			// covered faster: 1.8 units at 6 units per second takes 0.3 seconds.
			float backWardTime =Vector3.Distance (m_root.position, backData.pos) / moveSpeed;

			// Linear easing keeps the speed constant along the dash.
			m_entity.m_root.DOMove (backData.pos, backWardTime).SetEase (Ease.Linear);
		}

		m_entity.m_anim.ResetTrigger("LiuLiuQiuLoopOut");
		if(!m_entity.m_anim.GetCurrentAnimatorStateInfo(0).IsName("LiuLiuQiuLoop"))
		{
			m_entity.m_anim.Play("LiuLiuQiuLoop");

			if(NeedPlaySound())
			{
				m_entity.audioManager.PlaySound(  7,38);
			}
		}

		// A single effect instance is reused until DeleteEffect destroys it and nulls the field.
		if (m_effect == null) {
			m_effect = EffectManager.instance.PlayEffect ("Prefabs/Effect/Skill/Liuliuqiu",((Hero)m_entity).m_root.position);

			Follow follow = m_effect.AddComponent<Follow> ();
			if (follow) {
				follow.SetFollowObject(m_entity.m_bottomPoint.gameObject);
			}
		}

		// This cast does not show the weapon's tail effect; DeleteEffect still hides it if a
		// weapon point exists.
		m_isUseSkill = true;
		m_delayFireTime = 0;
    }
    protected void DeleteEffect()
	{
		if (m_effect) {
			Destroy (m_effect);
			m_effect = null;

		}

		if (m_entity != null && ((Hero)m_entity).m_mainWeaponPoint != null) {

			GameObject obj = CommonTools.FindChildGameObject (((Hero)m_entity).m_mainWeaponPoint.gameObject, "TailEffect");
			if(obj)
			{
				obj.SetActive (false);
			}

			// The flag limits the exit trigger to once per cast.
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

	/// <summary>
	/// Returns a new RangeBackData whose pos is the farthest free sampled point along the aim line;
	/// its other fields keep their defaults.
	/// </summary>
	public override RangeBackData GetBackData(RangeBackData backDataInput)
	{
		RangeBackData temp =new RangeBackData();
		temp.pos = m_root.position;

		Vector3 newPos = m_root.position;

		float length = ((float)m_skillData.GetInt("distance"))/100f;

		Vector3 goalPos = newPos;
		float tempDis =0f;
		// Unit direction toward the requested point. If that point equals the entity's position it
		// normalizes to zero, and goalPos stays at the start.
		Vector3 endPos = (backDataInput.pos - m_root.position).normalized;
		// Walks the full configured length however near the requested point is. With length 1.0,
		// samples fall about every 0.2, and a block at 0.6 leaves goalPos at 0.4.
		while(tempDis < length)
		{	
			tempDis += 0.2f;
			newPos += endPos * 0.2f;
			if(!MonoSingleton<MapManager>.instance.IsBlock(newPos))
			{
				goalPos = newPos;
			}
			else
			{
				// Stops at the first blocked sample, so free space beyond a block is never
				// reached.
				break;
			}

		}

		temp.pos = goalPos;

		return temp;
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
	/// Removes the effect and restores the action component before the base teardown.
	/// </summary>
	protected override void DestroySelf()
	{
		DeleteEffect ();

		base.DestroySelf ();
	}
}
