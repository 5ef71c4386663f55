/*
 * Throws a projectile effect at a chosen position and plays an explosion effect there. UseSkill
 * stops the caster, plays "Throw" and faces the map-center point of the spot. OnEffect spawns the
 * flying effect at the hero's main weapon point and arcs it to the spot. OnHurt plays "BoomEffect"
 * at the position UseSkill stored, so UseSkill must come first in a cast.
 */
using DG.Tweening;
using UnityEngine;

//烈焰爆弹

public class Skill1036 : Skill
{
    /// <summary>
    /// OnEffect casts this to Hero to reach m_mainWeaponPoint, so the caster has to be a Hero.
    /// </summary>
    protected Entity m_entity;
    protected Transform m_root;
    protected Bullet m_bullet;

    /// <summary>
    /// Saved so OnHurt, which has no parameters, can locate the explosion.
    /// </summary>
    protected RangeBackData m_backData;

    /// <summary>
    /// Shortens the flight time below m_delayHurtTime; at 0 the flight fills the whole hurt delay.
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

        if (backData != null)
        {
            // The caster faces the point that GetMapPos returns with MapDirection.Center, while
            // the projectile targets the raw position.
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
        if (backData != null)
            bullet.transform.LookAt(backData.pos);
        if (backData != null)
        {
            // One hop of height 0.4 with OutQuad easing. For example, with a hurt delay of 0.5 s
            // and m_waitTime 0.1 the arc lands at 0.4 s, before the destroy at 0.5 s.
            bullet.transform.DOJump(backData.pos, 0.4f, 1, m_delayHurtTime - m_waitTime).SetEase(Ease.OutQuad);
        }
        // Scheduled whether or not backData exists, so the effect object is removed either way.
        Destroy(bullet, m_delayHurtTime);
    }

    //伤害
    protected override void OnHurt()
    {
        base.OnHurt();

        // With no stored position, no explosion effect is spawned.
        if (m_backData != null)
            MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/BoomEffect", m_backData.pos);
    }
}
