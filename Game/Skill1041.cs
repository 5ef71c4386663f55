/*
 * Turns the caster toward a chosen position for a throw, then hands off shooting state on release.
 * UseSkill stops rotation, plays "Throw" and faces the position. Unlike the throw skills, it does
 * not call MoveStop. OnEffect makes a hero caster leave its shoot state. For the local player, it
 * then sends the shoot direction through HeroWithControl.
 */
using DG.Tweening;
using UnityEngine;


//火箭冲撞
public class Skill1041 : Skill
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

        //转向
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("Throw");
        if(backData != null)
        {
            // Faces the raw position, including any height difference between caster and target.
            m_root.LookAt(backData.pos);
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

        // Checks the entity type before casting to Hero, so non-hero casters skip the shoot-state
        // exit.
        if (m_entity.m_entityData.m_entityType == EntityType.HERO)
        {
            (m_entity as Hero).ExitShootState();
        }

        // For the local player the entity is cast to HeroWithControl without a type check, so the
        // local caster must be that type.
        if (m_entity.m_entityData.m_isMe)
        {
            (m_entity as HeroWithControl).SendShootDir();
        }
    }

    
}
