/*
 * Aims a throw and then leaves shoot state. UseSkill stops rotation, plays Throw, and faces
 * backData.pos when it is given. OnEffect, after base, makes a hero owner exit shoot state and has
 * the local player's owner send its shoot direction. Awake caches the owner's Entity and
 * Transform, and Update forwards to SkillUpdate.
 */
using UnityEngine;
using DG.Tweening;

//module 玩家英雄弄个专门释放技能的类
public class Skill1025 : Skill
{
    protected Entity m_entity;//当前拥有者实例
    protected Transform m_root;//技能拥有者的方向位置

    public Skill1025()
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

        m_entity.m_action.StopRotate();
        m_entity.PlayAni("Throw");
        if(backData != null)
        {
            m_root.LookAt(backData.pos);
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
        // The two checks are independent, so a hero that is the local player runs both, exit
        // first.
        if(m_entity.m_entityData.m_entityType == EntityType.HERO)
        {
            ((Hero)m_entity).ExitShootState();
        }
        if(m_entity.m_entityData.m_isMe)
        {
            ((HeroWithControl)m_entity).SendShootDir();
        }
    }
}
