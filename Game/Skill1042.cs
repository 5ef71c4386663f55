/*
 * Charges the caster along a path. GetBackData walks from the caster toward the requested point
 * and stops before blocked map cells, capped by the configured distance. UseSkill stops the caster
 * and plays "Run". When a destination exists, it faces the point, levels it to the caster's height
 * and attaches a rocket fire effect at the feet. It then tweens the caster there at a speed set by
 * the config. GetTarget returns the caster itself.
 */
using DG.Tweening;
using UnityEngine;

//火箭冲锋 [相对Skill1041火箭冲撞区别是没有命中造成伤害后的转角]

public class Skill1042 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;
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

        m_entity.MoveStop();
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("Run");
        if (backData != null)
        {
            m_root.LookAt(backData.pos);
            // Flattening the height makes Distance and DOMove work on a level path; the earlier
            // LookAt saw the unflattened point.
            backData.pos.y = m_root.position.y;
            // The spawned effect is parented to the bottom point with zero local position and
            // rotation, so it rides along under the caster.
            GameObject anim = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/RocketFire", m_entity.m_bottomPoint.position);
            anim.transform.SetParent(m_entity.m_bottomPoint);
            anim.transform.localPosition = Vector3.zero;
            anim.transform.localEulerAngles = Vector3.zero;

            // Speed is the configured distance in metres divided by m_delayEffectExTime. For
            // example, 500 / 100 = 5 m over 0.5 s gives 10 m/s.
            float speed = m_skillData.GetInt("distance") / 100f / m_delayEffectExTime;
            float distance = Vector3.Distance(m_root.position, backData.pos);
            // The duration scales with the actual distance at that fixed speed. For example, 3 m
            // at 10 m/s takes 0.3 s, so a path cut short by a block ends sooner.
            m_entity.m_root.DOMove(backData.pos, distance / speed).SetEase(Ease.Linear);
            
            // Re-aims at the flattened point so the caster faces level, rather than tilted toward
            // the original height.
            m_entity.m_root.LookAt(backData.pos);

            // The fire effect outlives the effect delay by 0.1 s before it is destroyed.
            Destroy(anim, m_delayEffectTime + 0.1f);
        }
    }

    /// <summary>
    /// The caster is its own target.
    /// </summary>
    public override Entity GetTarget()
    {
        return m_entity;
    }

    public override RangeBackData GetBackData(RangeBackData backDataInput)
    {
        RangeBackData data = new RangeBackData();
        data.pos = m_root.position;

        //前方N米 有障碍就停住
        Vector3 pos = m_root.position;
        //最大距离
        float distance = m_skillData.GetInt("distance") / 100.0f;
        //最后一个位置
        Vector3 lastpos = pos;

        float sdistance = 0;

        // Direction comes from the requested point and keeps any height difference. If that point
        // equals the caster's position, the normalized vector is zero, pos never moves, and the
        // caster's position is returned.
        Vector3 dir = (backDataInput.pos - m_root.position).normalized;

        // Steps of 0.2 m up to the config distance. For example, 400 / 100 gives 4 m and about 20
        // steps; the first blocked step ends the walk at the previous clear point.
        while (sdistance < distance)
        {
            sdistance += 0.2f;
            pos += dir * 0.2f;
            if (!MonoSingleton<MapManager>.instance.IsBlock(pos))
            {
                lastpos = pos;
            }
            else
            {
                break;
            }
        }

        data.pos = lastpos;

        return data;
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
    }

    
}
