/*
 * Jumps the owner forward. GetBackData walks along the owner's facing and stops at the first
 * blocked sample. UseSkill stops movement and rotation, plays Jump, and tweens the owner to that
 * point in two linear halves through a midpoint 0.1 above the owner, for a total of m_noMoveTime.
 * GetTarget returns the owner itself, and the other overrides only call base.
 */
using UnityEngine;
using DG.Tweening;

//module 玩家英雄弄个专门释放技能的类
public class Skill1020 : Skill
{
    protected Entity m_entity;//当前拥有者实例
    protected Transform m_root;//技能拥有者的方向位置

    public Skill1020()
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

        m_entity.MoveStop();
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("Jump");
        if(backData != null)
        {
            m_root.LookAt(backData.pos);
            // Flattening y to the owner's height keeps the landing at the current height instead
            // of the chosen point's height.
            backData.pos.y = m_root.position.y;
            // Halfway in x and z, raised 0.1. For example, owner (0,0,0) and point (4,0,2) give
            // (2,0.1,1).
            Vector3 midPos = new Vector3(m_root.position.x + (backData.pos.x - m_root.position.x) / 2, m_root.position.y +0.1f, m_root.position.z + (backData.pos.z - m_root.position.z) / 2);
            Sequence seq = DOTween.Sequence();
            // Each leg takes m_noMoveTime/2, so the whole jump lasts m_noMoveTime.
            seq.Append(m_root.DOMove(midPos, m_noMoveTime / 2).SetEase(Ease.Linear));
            seq.Append(m_root.DOMove(backData.pos, m_noMoveTime / 2).SetEase(Ease.Linear));
        }
    }

    public override Entity GetTarget()
    {
        return m_entity;
    }

    /// <summary>
    /// Steps 0.2 along forward up to distance/100. Because the scan breaks on the first blocked
    /// sample, the landing never goes past an obstacle. If the first sample is blocked, the result
    /// is the owner's own position.
    /// </summary>
    public override RangeBackData GetBackData(RangeBackData backDataInput)
    {
        RangeBackData rangeBackData = new RangeBackData();
        rangeBackData.pos = m_root.position;
        Vector3 prepos = m_root.position;
        float distance = m_skillData.GetInt("distance")/100f;
        Vector3 pos = prepos;
        float tempCount = 0f;
        while(tempCount < distance)
        {
            tempCount += 0.2f;
            prepos += m_root.forward*0.2f;
            if(!MapManager.instance.IsBlock(prepos))
            {
                pos = prepos;
            }
            else
            {
                break;
            }
        }
        rangeBackData.pos = pos;
        return rangeBackData;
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
    }
}
