/*
 * Throw skill whose effect step also hands control back from shooting. UseSkill stops rotation,
 * plays Throw and faces the aimed position when one is given. OnEffect then ends a Hero's shoot
 * state and, for the local entity, sends its shoot direction.
 */
using UnityEngine;

public class Skill73 : Skill
{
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

		m_entity.PlayAni ("Throw");

		if (backData != null) {
			m_root.LookAt (backData.pos);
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

		// The Hero cast is guarded by the entity type, so other entity types skip ExitShootState.
		if (m_entity.m_entityData.m_entityType == EntityType.HERO)
		{
			((Hero)m_entity).ExitShootState ();
		}

		// Only the entity flagged as local is cast to HeroWithControl and sends a direction.
		if (m_entity.m_entityData.m_isMe) {
			((HeroWithControl)m_entity).SendShootDir ();
		} 
	}
}
