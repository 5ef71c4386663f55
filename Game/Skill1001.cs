/*
 * Implements a thrown-bomb skill. UseSkill keeps the range data, stops the entity, plays "Throw"
 * and turns it toward the center of the target map cell. OnEffect spawns a bomb at the hero's main
 * weapon point and jump-tweens it to the target. The bomb is destroyed after m_delayHurtTime.
 * OnHurt then plays the explosion at the stored position. OnEffect casts the owner to Hero.
 */
using System;
using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

public class Skill1001 : Skill //砸雷
{
    protected Entity m_entity;
    protected Transform m_root;
    protected Bullet m_bullet;
    protected RangeBackData m_backData;
    protected float m_waitTime;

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
        m_entity = gameObject.GetComponent<Entity>();
        m_root = gameObject.GetComponent<Transform>();
    }

    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    public override void UseSkill(Entity target, RangeBackData backData)
    {
        Debuger.Log("override UseSkill");
        base.UseSkill(target, backData);
        // Stored here because OnHurt receives no arguments.
        m_backData = backData;
        m_entity.MoveStop();
        m_entity.m_action.StopRotate();

        m_entity.PlayAni("Throw");

        if (backData != null)
        {
            m_root.LookAt(MonoSingleton<MapManager>.instance.GetMapPos(backData.pos, MapDirection.Center));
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

    public override void OnEffect(Entity target, RangeBackData backData)
    {
        base.OnEffect(target, backData);

        GameObject bullet = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/FlyDanceBomb", ((Hero)m_entity).m_mainWeaponPoint.position);
        if (backData != null)
        {
            bullet.transform.LookAt(backData.pos);
            // Makes one hop with an arc height of 0.4, lasting m_delayHurtTime minus m_waitTime.
            bullet.transform.DOJump( backData.pos, 0.4f, 1, m_delayHurtTime-m_waitTime).SetEase(Ease.OutQuad);
        }
        // Destroys the projectile at the same delay after the effect at which its flight ends.
        Destroy(bullet, m_delayHurtTime);
    }

    protected override void OnHurt()
    {
        base.OnHurt();

        if (m_backData != null)
        {
            // Uses the target position saved by UseSkill.
            MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/DanceBombExplode", m_backData.pos);
        }
    }
}
