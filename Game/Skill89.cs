/*
 * Throw skill that also ends shooting once its effect lands. UseSkill stops rotation, plays Throw
 * and faces the aimed position when one is given. OnEffect takes a Hero out of its shoot state,
 * and the locally controlled entity sends its shoot direction.
 */
using UnityEngine;

public class Skill89 : Skill
{
	//王芝含冤/一个点 新技能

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

		// Without aim data the entity keeps its current facing.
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

		// The entity-type check guards the Hero cast, so other entity types skip ExitShootState.
		if (m_entity.m_entityData.m_entityType == EntityType.HERO)
		{
			((Hero)m_entity).ExitShootState ();
		}

		// Only the local entity is cast to HeroWithControl to send its direction.
		if (m_entity.m_entityData.m_isMe) {
			((HeroWithControl)m_entity).SendShootDir ();
		} 

	}

}
