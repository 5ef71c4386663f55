/*
 * Casting this skill stops the entity, plays its cast animation and a sound at the entity's
 * position, and then turns the body to face the target. Awake and Update forward to SkillAwake and
 * SkillUpdate, so the references used by UseSkill are cached before any cast.
 */
using UnityEngine;

/// <summary>
/// 追踪球
/// </summary>
public class Skill12 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;//body根节点
    protected Bullet m_bullet;
    protected RangeBackData m_backData;
    void Awake()
    {
        SkillAwake();
    }
    void Update()
    {
        SkillUpdate();
    }
    //override
    public override void SkillAwake()
    {
        base.SkillAwake();
        // UseSkill dereferences m_entity and m_root without checks, so SkillAwake must run first.
        m_entity = gameObject.GetComponent<Entity>();
        m_root = gameObject.GetComponent<Transform>();
    }
    //override
    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    /// <summary>
    /// 使用技能
    /// </summary>
    /// <param name="target"></param>
    /// <param name="backData"></param>
    public override void UseSkill(Entity target, RangeBackData backData)
    {
        Debuger.Log("override UseSkill");
        base.UseSkill(target, backData);
        // Kept for later use by the skill.
        m_backData = backData;

        // Movement and rotation stop before the facing is set, so nothing turns the body
        // afterward. A target overrides the map-cell facing because it is applied last.
        m_entity.MoveStop();
        m_entity.m_action.StopRotate();

        m_entity.PlayAni("Skill1");

        MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Hero/AiXi/bigBall", m_entity.m_root.position, 1.0f);

        // Facing uses the centre of the map cell holding backData.pos.
        if (backData != null)
            m_root.LookAt(MonoSingleton<MapManager>.instance.GetMapPos(backData.pos, MapDirection.Center));

        //如果有目标用，目标代替
        if (target)
            m_root.LookAt(target.m_root);
    }
    protected override void OnCDOk()
    {
        base.OnCDOk();
    }
    protected override void OnGuideEnd()
    {
        base.OnGuideEnd();
    }
    public override void OnEffect(Entity target, RangeBackData backData)
    {
        base.OnEffect(target, backData);
    }
}
