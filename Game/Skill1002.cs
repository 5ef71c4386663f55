/*
 * Implements a poison-bomb skill. It follows the same throw sequence as the other bomb skill but
 * uses a different projectile and impact effect. UseSkill saves the range data, halts the entity,
 * plays "Throw" and faces the center of the target map cell. OnEffect launches the bomb from the
 * hero's weapon point in a single arc to the target. OnHurt then spawns the poison area effect at
 * the saved position. The owner must be a Hero for the cast in OnEffect.
 */
using UnityEngine;
using DG.Tweening;

//炸毒 释放后形成一块区域，然后区域消失
public class Skill1002 : Skill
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
        // Kept for OnHurt, which takes no parameters.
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

        GameObject bullet = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/FlyPoisonBomb", ((Hero)m_entity).m_mainWeaponPoint.position);
        if (backData != null)
        {
            bullet.transform.LookAt(backData.pos);
            // The arc lasts m_delayHurtTime minus m_waitTime, with a height of 0.4.
            bullet.transform.DOJump(backData.pos, 0.4f, 1, m_delayHurtTime - m_waitTime).SetEase(Ease.OutQuad);
        }
        // Removes the bomb after m_delayHurtTime.
        Destroy(bullet, m_delayHurtTime);
    }

    protected override void OnHurt()
    {
        base.OnHurt();

        if (m_backData != null)
        {
            // Creates the area effect at the target position saved by UseSkill.
            MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/PoisonBombEffect", m_backData.pos);
        }
        
    }
}
