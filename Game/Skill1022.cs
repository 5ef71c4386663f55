/*
 * Runs a dash with two stages chosen by the range data. UseSkill stops the owner and faces the
 * target. OnEffect turns clientParam1 into a stage number. Stage 1 plays one sound, sets the CD
 * range time from clientParam2/10, and tweens the owner to backData.pos. Any other stage plays a
 * second sound, places the owner there at once if the point is unblocked, and clears the CD range
 * time. GetBackData supplies the forward point.
 */
using UnityEngine;
using DG.Tweening;

//module 玩家英雄弄个专门释放技能的类
public class Skill1022 : Skill
{
    protected Entity m_entity;//当前拥有者实例
    protected Transform m_root;//技能拥有者的方向位置
    /// <summary>
    /// Overwritten on each OnEffect from the incoming data.
    /// </summary>
    protected int m_stateCount;//切换状态的次数

    public Skill1022()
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
        if(target)
        {
            m_root.LookAt(target.m_root);
        }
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
        // The cast truncates, so a product of 1.7 counts as stage 1, while 0.9 or 2.0 takes the
        // else branch. Null data gives 0.
        float count = backData != null ? backData.clientParam1 * 100 : 0;
        m_stateCount = (int)count;
        if(m_stateCount == 1)
        {
            gameObject.GetComponent<Entity>().audioManager.PlaySound(6, "Sounds/Effects/Skill/10221");
            // Stage 1 comes only with backData, since a null backData gives stage 0 above.
            SetCDRangeTime(backData.clientParam2/10);
            if(backData != null)
            {
                m_entity.MoveStop();
                m_entity.m_action.StopRotate();
                m_root.LookAt(backData.pos);
                // A linear move over m_delayEffectExTime. Unlike the other branch, it has no block
                // check.
                m_entity.m_root.DOMove(backData.pos, m_delayEffectExTime).SetEase(Ease.Linear);
            }
        }
        else
        {
            gameObject.GetComponent<Entity>().audioManager.PlaySound(6, "Sounds/Effects/Skill/10222");
            if(backData != null)
            {

                m_entity.MoveStop();
                m_entity.m_action.StopRotate();
                m_root.LookAt(backData.pos);
                // The owner faces the point even when it is blocked, but only moves when it is
                // not.
                if(!MapManager.instance.IsBlock(backData.pos))
                {
                    m_entity.SetTo(backData.pos);
                }
            }
            // Stages other than 1 reset the CD range time to 0.
            SetCDRangeTime(0);

        }
    }

    /// <summary>
    /// Samples every 0.2 along forward up to distance/100 and keeps the last unblocked sample.
    /// Blocked samples are skipped, not treated as a stop.
    /// </summary>
    public override RangeBackData GetBackData(RangeBackData backDataInput)
    {
        RangeBackData rangeBackData = new RangeBackData();
        rangeBackData.pos = m_root.position;
        Vector3 prepos = m_root.position;
        float distance = m_skillData.GetInt("distance") / 100f;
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
        return rangeBackData;
    }
}
