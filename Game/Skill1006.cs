/*
 * Shows a health buff on the owner. UseSkill spawns the buff effect and attaches it at the owner's
 * bottom point so it follows the owner. Awake caches the owner's Entity and Transform, Update
 * forwards each frame to SkillUpdate, and the other overrides only call base.
 */
using UnityEngine;

//module 玩家英雄弄个专门释放技能的类
public class Skill1006 : Skill
{
    protected Entity m_entity;//当前拥有者实例
    protected Transform m_root;//技能拥有者的方向位置

    public Skill1006()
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

        GameObject healthBuffEffect = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Entity/HealthBuffEffect", m_entity.m_middlePoint.position);
        // After reparenting, the zero local position moves the effect from the middle-point spawn
        // spot onto the bottom point itself.
        healthBuffEffect.transform.SetParent(m_entity.m_bottomPoint);
		healthBuffEffect.transform.localPosition = Vector3.zero;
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
    }
}
