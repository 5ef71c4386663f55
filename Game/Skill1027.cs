/*
 * Channels a skill. UseSkill stores the target data and plays "Sing". For the local player's
 * entity it also broadcasts StartChanting, carrying m_delayEffectTime as the channel time.
 * OnEffect ends the channel with "SingEnd" and, when target data exists, adds a buff effect on the
 * caster. OnBreak fires the "BreakSing" animator trigger, and for the local player broadcasts
 * StopChanting to close what StartChanting opened.
 */
using DG.Tweening;
using UnityEngine;

//烈炎酝酿

public class Skill1027 : Skill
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

        // Only the locally controlled entity raises the event, so other entities' channels stay
        // silent; the payload is a one-element object array holding m_delayEffectTime.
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

        
        if (backData != null)
        {
            // The caster-side buff effect depends only on backData being non-null; its position is
            // not used.
            m_entity.m_buff.AddEntityBuffEffect(m_entity, "MEffectPoint", "ThunderOut");
        }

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
        // Sets the animator trigger directly rather than calling PlayAni, to leave the sing loop.
        m_entity.m_anim.SetTrigger("BreakSing");
        if (m_entity.m_entityData.m_isMe)
        {
            // Sent only under the same m_isMe condition as StartChanting, so start and stop events
            // pair up for the local player.
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.StopChanting);
        }
    }
}
