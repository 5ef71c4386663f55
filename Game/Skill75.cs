/*
 * Ground-strike skill. UseSkill stops rotation, faces the aimed position and then plays
 * PingDiGuoEx. OnEffect later spawns the impact effect near that position and plays its sound.
 */
using UnityEngine;

public class Skill75 : Skill
{
	//평지과

	protected Entity m_entity;
	protected Transform m_root;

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

		// Facing is set before the animation starts, so the strike plays toward the target.
		if (backData != null) {
			m_root.LookAt (backData.pos);
		}

		m_entity.PlayAni ("PingDiGuoEx");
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

        // MapDefine.noPoint marks a position with no valid target, and no effect is spawned for
        // it.
        if(backData != null && !backData.pos.Equals(MapDefine.noPoint))
        {
            // The effect is pulled 0.1 units from the target toward the caster and raised 0.35;
            // caster at (0,0,0) and target at (5,0,0) gives (4.9,0.35,0).
            EffectManager.instance.PlayEffect("Prefabs/Effect/Skill/Pingdiguo", backData.pos + 0.1f * (m_entity.m_root.position - backData.pos).normalized + new Vector3(0, 0.35f, 0));
        }

        if(NeedPlaySound())
        {
            m_entity.audioManager.PlaySound( 7, 37);
        }
	}
}
