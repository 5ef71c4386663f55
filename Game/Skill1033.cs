/*
 * Dashes the caster forward. GetBackData picks the destination by stepping along the caster's
 * forward direction until a blocked map cell or the configured distance. UseSkill faces that
 * destination and plays "Fight". OnEffect faces it again and tweens the caster's root there over
 * 0.5 s.
 */
using DG.Tweening;
using UnityEngine;


//铲击
public class Skill1033 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;
    protected RangeBackData m_backData;
    /*-----------------------------------------*/

    //起始函数，不可做复杂的操作
    private void Awake()
    {
        SkillAwake();
    }

    //循环函数
    void Update()
    {
        SkillUpdate();
    }

    //初始化
    public override void SkillAwake()
    {
        base.SkillAwake();

        m_entity = gameObject.GetComponent<Entity>();
        m_root = gameObject.GetComponent<Transform>();
    }

    //循环
    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    //使用
    public override void UseSkill(Entity target, RangeBackData backData)
    {
        Debuger.Log("override UseSkill");
        base.UseSkill(target, backData);

        m_backData = backData;

        // The facing is applied to m_entity.m_root, the same transform that OnEffect moves.
        if(backData != null)
            m_entity.m_root.LookAt(backData.pos);

        m_entity.PlayAni("Fight");

    }
    //cd结束
    protected override void OnCDOk()
    {
        base.OnCDOk();
    }
    //指向描述结束
    protected override void OnGuideEnd()
    {
        base.OnGuideEnd();

    }

    public override void OnEffect(Entity target, RangeBackData backData)
    {
        base.OnEffect(target, backData);


        if (backData != null)
        {
            // Re-aims in case the caster turned between UseSkill and the release.
            m_entity.m_root.LookAt(backData.pos);
            // The move lasts a fixed 0.5 s whatever the distance, so a longer dash means a faster
            // move.
            m_entity.m_root.DOMove(backData.pos, 0.5f);
        }
        
    }

    //伤害
    protected override void OnHurt()
    {
        base.OnHurt();

    }

    public override void OnBreak()
    {
        base.OnBreak();
        if (m_entity.m_entityData.m_isMe)
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.StopChanting);
        }
    }

    /// <summary>
    /// backDataInput is not read; the dash always follows m_root.forward from the current position.
    /// </summary>
    public override RangeBackData GetBackData(RangeBackData backDataInput)
    {
        RangeBackData data = new RangeBackData();
        // This value is replaced by lastpos before returning; if the very first step is blocked,
        // lastpos is still the caster's position.
        data.pos = m_root.position;

        //前方N米 有障碍就停住
        Vector3 pos = m_root.position;
        //最大距离
        float distance = m_skillData.GetInt("distance") / 100.0f;
        //最后一个位置
        Vector3 lastpos = pos;

        float sdistance = 0;
        // The walk goes in 0.2 m steps up to the "distance" config value divided by 100. For
        // example, 300 gives 3.0 m and about 15 steps; if the 6th step at 1.2 m is blocked, the
        // result is the 1.0 m point.
        while (sdistance < distance)
        {
            sdistance += 0.2f;
            pos += m_root.forward * 0.2f;
            if (!MonoSingleton<MapManager>.instance.IsBlock(pos))
            {
                lastpos = pos;
            }
            else
            {
                // Stops at the first blocked step, so the dash cannot pass through an obstacle to
                // open ground beyond it.
                break;
            }
        }

        data.pos = lastpos;

        return data;
    }
}
