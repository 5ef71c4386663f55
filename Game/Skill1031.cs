/*
 * Runs a plain channel. UseSkill stores the target data, plays "Sing" and, for the local player,
 * broadcasts StartChanting with m_delayEffectTime as payload. OnEffect plays "SingEnd" after the
 * base release. OnBreak sets the "BreakSing" trigger and, for the local player, broadcasts
 * StopChanting.
 */
using DG.Tweening;
using UnityEngine;


//电棍术
public class Skill1031 : Skill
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

        m_entity.PlayAni("Sing");

        // The m_isMe guard keeps the chant event to the locally controlled caster.
        if (m_entity.m_entityData.m_isMe)
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.StartChanting, new object[] { m_delayEffectTime });
        }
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

        // Called after base.OnEffect, so the closing animation follows the base release step.
        m_entity.PlayAni("SingEnd");
    }

    //伤害
    protected override void OnHurt()
    {
        base.OnHurt();

    }

    public override void OnBreak()
    {
        base.OnBreak();
        // Interrupting uses the animator trigger directly to leave the "Sing" loop.
        m_entity.m_anim.SetTrigger("BreakSing");
        if (m_entity.m_entityData.m_isMe)
        {
            // The same local-player condition as the start broadcast, so both events pair up.
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.StopChanting);
        }
    }
}
