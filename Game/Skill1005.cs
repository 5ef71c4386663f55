/*
 * Throws a bomb. UseSkill stores the range data, plays Throw, and faces the center of the target's
 * map cell. OnEffect spawns a projectile at the hero's weapon point and arcs it to backData.pos.
 * OnHurt then plays the explosion at the position stored by UseSkill.
 */
using UnityEngine;
using DG.Tweening;

//module 玩家英雄弄个专门释放技能的类
public class Skill1005 : Skill
{
    protected Entity m_entity;//当前拥有者实例
    protected Transform m_root;//技能拥有者的方向位置
    protected Bullet m_bullet;
    /// <summary>
    /// Saved by UseSkill so OnHurt, which takes no arguments, knows where to explode.
    /// </summary>
    protected RangeBackData m_backData;
    /// <summary>
    /// Subtracted from m_delayHurtTime to get the arc's duration. This class never assigns it, so
    /// it stays 0 here.
    /// </summary>
    protected float m_waitTime;
    public Skill1005()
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
        m_backData = backData;

        m_entity.MoveStop();
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("Throw");
        if(backData != null)
        {
            // Faces the Center point of the map cell for backData.pos, not the raw position.
            m_root.LookAt(MapManager.instance.GetMapPos(backData.pos, MapDirection.Center));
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
        GameObject obj = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/FlyFreshBomb", ((Hero)m_entity).m_mainWeaponPoint.position);
        // backData.pos is read only when range data is present.
        if(backData != null) obj.transform.LookAt(backData.pos);
        if(backData != null)
        {
            // One hop, 0.4 high. With m_delayHurtTime 0.6 and m_waitTime 0 the arc lasts 0.6.
            obj.transform.DOJump(backData.pos, 0.4f, 1, m_delayHurtTime-m_waitTime).SetEase(Ease.OutQuad);
        }
        // The projectile lives for m_delayHurtTime, so it disappears at the hurt moment when
        // OnHurt shows the explosion.
        GameObject.Destroy(obj,m_delayHurtTime);
    }

    protected override void OnHurt()
    {
        base.OnHurt();
        if(m_backData != null)
        {
            MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/FreshBombEffect", m_backData.pos);
        }
    }
}
