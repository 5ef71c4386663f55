/*
 * Three-stage combo skill whose stage comes from the effect data rather than a local cast count.
 * OnEffect reads the next stage from clientParam1 and the cooldown from clientParam2. For stages 1
 * and 2 it sets a cooldown range; after stage 3 it resets to stage 0 and plays the landing effect.
 * UseSkill plays the animation, and the slash for the first two stages. A repeating 0.1-second
 * tick drops the combo back to stage 0 once about three seconds pass without a cast.
 */
using UnityEngine;
using DG.Tweening;

public class Skill76 : Skill
{
	//龙卷风斩

	protected Entity m_entity;
	protected Transform m_root;

	protected float m_stateTime;
	protected int m_stateCount;
	/// <summary>
	/// Seconds without a cast before the combo resets; with 0.1 ticks that is roughly the 30th or
	/// 31st tick.
	/// </summary>
	protected float m_stateTimeMax = 3f;

	private void Awake()
	{
		SkillAwake ();
        m_stateTime = 0;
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

		m_stateCount = 0;

		// This timer has no early return: after expiry it keeps counting and calls ResetState on
		// each later tick until a cast restarts it.
		InvokeRepeating ("UpdateStateTime", 0, 0.1f);
	}

	public void UpdateStateTime()
	{
		m_stateTime += 0.1f;

		if (m_stateTime > m_stateTimeMax) {
			ResetState ();
		}
	}

	private void ResetStateTime()
	{
		m_stateTime = 0;
	}

	protected override void SkillUpdate()
	{
		base.SkillUpdate ();
	}

	public override void UseSkill( Entity target, RangeBackData backData)
	{
		Debuger.Log("override UseSkill");
		base.UseSkill (target,backData);

		m_entity.m_action.StopRotate ();

		if (backData != null) {
			m_root.LookAt (backData.pos);
		}

		Debuger.DLog ("111111111111111111111111 override UseSkill" + m_stateCount);

		// Stages 0 and 1 each spawn a slash effect, and stage 2 plays only its animation.
		if (m_stateCount == 0)
		{
			m_entity.PlayAni("PingDiGuoSKill1");

			// Dereferences backData.level, so the slash effect is only played with aim data.
			if (backData != null) {
				// The prefab path ends in backData.level, so each level loads its own slash.
				// Parenting at zero local offset keeps it on the middle point as the entity moves.
				GameObject effectObj = EffectManager.instance.PlayEffect ("Prefabs/Effect/Skill/ChiJiGuoSlash" + backData.level, m_entity.m_middlePoint.position);
				effectObj.transform.SetParent (m_entity.m_middlePoint);
				effectObj.transform.localPosition = new Vector3 (0f, 0f, 0f);
				effectObj.transform.localEulerAngles = Vector3.zero;
			}

		}
		else if(m_stateCount == 1)
		{
			m_entity.PlayAni ("PingDiGuoSKill2");

			if (backData != null) {
				GameObject effectObj = EffectManager.instance.PlayEffect ("Prefabs/Effect/Skill/ChiJiGuoSlash" + backData.level, m_entity.m_middlePoint.position);
				effectObj.transform.SetParent (m_entity.m_middlePoint);
				effectObj.transform.localPosition = new Vector3 (0f, 0f, 0f);
				// Rolled 180 degrees about z, so the second slash is the first one turned upside
				// down.
				effectObj.transform.localEulerAngles = new Vector3 (0f, 0f, 180f);
			}
		} 
		else if(m_stateCount == 2)
		{
			m_entity.PlayAni ("PingDiGuoSKill3");
		}

		// Each cast restarts the idle timer so the combo window stays open.
		ResetStateTime ();
	}

	public void ResetState()
	{
		m_stateCount = 0;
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

        // clientParam1 carries the stage divided by 100, so 0.02 becomes 2. The int cast truncates
        // toward zero.
        int tempi = (int)(backData.clientParam1 * 100);
        m_stateCount = tempi;//1,2,3

		PlaySound ();

        // clientParam2 is in tenths of a second, so 25 gives a 2.5-second cooldown.
        m_cd = (float)(backData.clientParam2) / 10;

		Debuger.BLog ("OnEffect stat:" + m_stateCount + "backData:" + backData.clientParam1);

		// Stages 1 and 2 keep the combo open, with a range from clientParam3 in tenths: 15 gives
		// 1.5.
		if(m_stateCount >= 1 && m_stateCount <= 2)
		{
            SetCDRangeTime (backData.clientParam3 / 10f);
        }
		else if(m_stateCount == 3)
		{
			// After the final stage the next cast starts again from stage 0.
			ResetState ();

            //跳上去的effect
            if (backData != null && !backData.pos.Equals(MapDefine.noPoint))
            {
                EffectManager.instance.PlayEffect("Prefabs/Effect/Skill/Pingdiguo", backData.pos + 0.1f * (m_entity.m_root.position - backData.pos).normalized + new Vector3(0, 0.35f, 0));
            }

            // Passes zero here instead of the clientParam3 value used for the earlier stages.
            SetCDRangeTime (0);
		}
	}

    private void PlaySound()
    {
        if(!NeedPlaySound())
        {
            return;
        }
    }
}
