/*
 * Throws a projectile effect at a chosen position and plays an impact effect there. UseSkill stops
 * the caster, plays "Throw" and turns it toward the chosen spot. OnEffect spawns the flying effect
 * at the hero's main weapon point and arcs it to the spot. OnHurt plays the impact effect at the
 * position UseSkill stored. UseSkill therefore has to run before OnHurt in the same cast, or there
 * is no impact.
 */
using DG.Tweening;
using UnityEngine;

//雪球

public class Skill1026 : Skill
{
    /// <summary>
    /// Found in SkillAwake on the same GameObject; OnEffect casts it to Hero to read
    /// m_mainWeaponPoint, so this skill needs a Hero caster.
    /// </summary>
    protected Entity m_entity;
    protected Transform m_root;
    protected Bullet m_bullet;

    /// <summary>
    /// Kept because OnHurt takes no parameters and still needs the chosen position for the impact
    /// effect.
    /// </summary>
    protected RangeBackData m_backData;

    /// <summary>
    /// Subtracted from m_delayHurtTime to give the flight duration; at its default of 0 the
    /// projectile flies for the whole hurt delay.
    /// </summary>
    protected float m_waitTime;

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

        m_entity.MoveStop();
        //转向
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("Throw");
        if(backData != null)
        {
            // The caster faces the point MapManager returns for this position with
            // MapDirection.Center, while OnEffect aims the projectile at the raw position.
            m_root.LookAt(MonoSingleton<MapManager>.instance.GetMapPos(backData.pos,  MapDirection.Center));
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
        GameObject bullet = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/FlyBomb", (m_entity as Hero).m_mainWeaponPoint.position);
        if(backData != null)
            bullet.transform.LookAt(backData.pos);
        if(backData != null)
        {
            // Tween settings are jump power 0.4, one hop and an OutQuad ease. For example, with
            // m_delayHurtTime 0.6 and m_waitTime 0 the arc lands at 0.6 s, the same moment the
            // object is destroyed.
            bullet.transform.DOJump(backData.pos, 0.4f, 1, m_delayHurtTime - m_waitTime).SetEase(Ease.OutQuad);
        }
        // Destruction is scheduled even when backData is null and no tween runs, so the spawned
        // effect does not linger.
        Destroy(bullet, m_delayHurtTime);
    }

    //伤害
    protected override void OnHurt()
    {
        base.OnHurt();

        // Uses the same null rule as UseSkill: with no chosen position, no impact effect is
        // spawned.
        if(m_backData != null)
            MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/FreshBombEffect", m_backData.pos);
    }
}
