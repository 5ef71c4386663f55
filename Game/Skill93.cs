/*
 * Throw skill with no effect logic of its own. UseSkill stops rotation, plays the Throw animation
 * and points the root at the aimed position when aim data exists. The cooldown, guide and effect
 * callbacks only call the Skill base.
 */
using UnityEngine;

public class Skill93 : Skill
{
	//王芝之块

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

		// A null backData leaves the facing as it was.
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
