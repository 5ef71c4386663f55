/*
 * Aimed skill with no animation of its own. UseSkill stops rotation and faces the aimed position
 * when one is given. OnEffect exits a Hero's shoot state and, for the locally controlled entity,
 * sends the shoot direction.
 */
using UnityEngine;

public class Skill92 : Skill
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

		// Unlike the throw skills, no animation is started here; only rotation and facing change.
		m_entity.m_action.StopRotate ();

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

		// The type check guards the Hero cast so other entities skip it.
		if (m_entity.m_entityData.m_entityType == EntityType.HERO)
		{
			((Hero)m_entity).ExitShootState ();
		}

		// Only the local entity is treated as HeroWithControl and sends its direction.
		if (m_entity.m_entityData.m_isMe) {
			((HeroWithControl)m_entity).SendShootDir ();
		} 
	}
}
