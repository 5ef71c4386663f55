/*
 * Performs a jump attack. GetBackData walks forward from the owner to pick a landing point.
 * UseSkill plays JumpFight and tweens the owner there in two linear legs through a slightly raised
 * midpoint. OnEffect plays the hit effect at the landing position that UseSkill stored in
 * m_backData, not at its own argument, so UseSkill has to run first for each cast.
 */
using UnityEngine;
using DG.Tweening;

//module 玩家英雄弄个专门释放技能的类
public class Skill1003 : Skill
{
    protected Entity m_entity;//当前拥有者实例
    protected Transform m_root;//技能拥有者的方向位置
    /// <summary>
    /// Written by UseSkill and read by OnEffect. It refers to the same object UseSkill receives, so
    /// the y change made there also shows up here.
    /// </summary>
    private RangeBackData m_backData;//技能参数 给出预计的参数
    /// <summary>
    /// Set to 0.5 in Awake. It is both the distance threshold and the amount the landing point is
    /// pulled back toward the owner in GetBackData.
    /// </summary>
    protected float m_disdance; //跳过去的距离

    public Skill1003()
    {
    }

    void Awake()
    {
        SkillAwake();
        m_disdance = 0.5f;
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

        m_entity.MoveStop();
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("JumpFight");
        if(backData != null)
        {
            // The owner faces the point as received, then its y is set to the owner's height for
            // later reads.
            m_root.LookAt(backData.pos);
            backData.pos.y = m_root.position.y;
            // The jump ends at clientParam1/clientParam2 as x/z at MapDefine.defaultY, not at
            // backData.pos itself.
            Vector3 middlePos = new Vector3(backData.clientParam1 , MapDefine.defaultY,backData.clientParam2 );
            // Halfway in x and z, 0.2 above the owner. For example, owner (0,0,0) and end (2,0,4)
            // give (1,0.2,2).
            Vector3 midPos = new Vector3(m_root.position.x + (middlePos.x - m_root.position.x) / 2, m_root.position.y+0.2f, m_root.position.z + (middlePos.z - m_root.position.z) / 2);
            Sequence seq = DOTween.Sequence();
            // Each leg takes half of m_delayEffectTime, so the landing finishes at
            // m_delayEffectTime.
            seq.Append(m_root.DOMove(midPos, m_delayEffectTime / 2).SetEase(Ease.Linear));
            seq.Append(m_root.DOMove(middlePos, m_delayEffectTime / 2).SetEase(Ease.Linear));
        }
    }

    public override Entity GetTarget()
    {
        return m_entity;
    }

    /// <summary>
    /// Steps 0.2 along forward until the running count reaches distance, which is configured in
    /// hundredths (100 gives 1.0, about five samples). It keeps the last unblocked sample, and
    /// blocked samples do not stop the scan. With distance 0 the point is the owner's position.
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
        }
        rangeBackData.pos = pos;
        // Closer than 0.5: land on the point itself. Otherwise land 0.5 short, back toward the
        // owner. For example, owner (0,0,0) and pos (0,0,3) give (0,0,2.5).
        if(Vector3.Distance(m_entity.m_root.position,rangeBackData.pos) < m_disdance)
        {
            rangeBackData.clientParam1 = rangeBackData.pos.x;
            rangeBackData.clientParam2 = rangeBackData.pos.z;
        }
        else
        {
            Vector3 outVec = (m_root.position - rangeBackData.pos).normalized * m_disdance + rangeBackData.pos;
            rangeBackData.clientParam1 = outVec.x;
            rangeBackData.clientParam2 = outVec.z;
        }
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
        MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/JumpHit", m_backData.pos);
    }
}
