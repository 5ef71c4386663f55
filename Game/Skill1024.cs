/*
 * Keeps the range data from the latest cast. UseSkill calls base and then stores its backData in
 * m_backData. Awake caches the owner's Entity and Transform from this GameObject, Update forwards
 * each frame to SkillUpdate, and the other overrides defer to base.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class Skill1024 : Skill
{
    protected Entity m_entity;//当前拥有者实例
    protected Transform m_root;//技能拥有者的方向位置
    /// <summary>
    /// Replaced on every UseSkill, including with null when no range data is passed.
    /// </summary>
    protected RangeBackData m_backData;
    public Skill1024()
    {
    }

    void Awake()
    {
        SkillAwake();
    }

    void Update()
    {
        SkillUpdate();
    }

    public override void SkillAwake()
    {
        base.SkillAwake();
        m_entity = this.gameObject.GetComponent<Entity>();
        m_root = this.gameObject.GetComponent<Transform>();
    }

    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }
    public override void UseSkill(Entity target, RangeBackData backData)
    {
        Debuger.Log("override UseSkill");
        base.UseSkill(target, backData);
        m_backData = backData;
    }

    protected override void OnCDOk()
    {
        base.OnCDOk();
    }

    protected override void OnGuideEnd()
    {
        base.OnGuideEnd();

    }
    public override void OnEffect(Entity target,RangeBackData backData)
    {
        base.OnEffect(target,backData);
        if(backData != null && !backData.pos.Equals(MapDefine.noPoint))
        {
        }
    }
}
