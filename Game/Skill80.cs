/*
 * Skill with no behaviour of its own. Awake caches the entity and transform, and the remaining
 * overrides only log or defer to Skill, so casting, cooldown and effects come entirely from the
 * base class.
 */
using UnityEngine;

public class Skill80 : Skill
{
	//两手球1/ 第三段技能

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

	/// <summary>
	/// Only logs and calls the base; there is no rotation stop, animation or facing change.
	/// </summary>
	public override void UseSkill( Entity target, RangeBackData backData)
	{
		Debuger.Log("override UseSkill");
		base.UseSkill (target,backData);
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
