/*
 * Throw skill. UseSkill stops the entity's rotation, plays the Throw animation and, when aim data
 * is given, turns the root toward the aimed position. The cooldown, guide and effect callbacks
 * only defer to Skill.
 */
using UnityEngine;

public class Skill72 : Skill
{
	//玄女炸弹-----玄女投掷炸弹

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

	}
}
