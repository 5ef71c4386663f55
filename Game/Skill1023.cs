/*
 * Jumps the owner to a chosen point. CheckBeforeSend refuses a cast whose point is blocked on the
 * map. OnEffect, not UseSkill, stops movement and rotation, plays JumpHigh, faces the point, and
 * moves the owner straight there linearly over m_noMoveTime. Awake caches Entity and Transform,
 * and Update forwards to SkillUpdate.
 */
using UnityEngine;
using DG.Tweening;

public class Skill1023 : Skill
{
    protected Entity m_entity;//当前拥有者实例
    protected Transform m_root;//技能拥有者的方向位置

    public Skill1023()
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
        m_entity.MoveStop();
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("JumpHigh");
        if(backData != null)
        {
            m_root.LookAt(backData.pos);

            // A single straight tween, with no raised midpoint.
            m_root.DOMove(backData.pos,m_noMoveTime).SetEase(Ease.Linear);
        }
    }

    /// <summary>
    /// Returns false to stop the cast when backData.pos is blocked and true otherwise. The entity
    /// argument is not consulted.
    /// </summary>
    public override bool CheckBeforeSend(Entity entity, RangeBackData backData)
    {
        if(MapManager.instance.IsBlock(backData.pos))
        {
            return false;
        }
        return true;
    }
}
