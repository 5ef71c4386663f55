/*
 * Aims a throw. After base.UseSkill it stops rotation, plays Throw, and turns toward backData.pos
 * when range data exists. Null data leaves the facing alone. Awake caches the owner's Entity and
 * Transform, Update forwards to SkillUpdate, and the remaining overrides call base.
 */
using UnityEngine;

//module 玩家英雄弄个专门释放技能的类
public class Skill1016 : Skill
{
    protected Entity m_entity;//当前拥有者实例
    protected Transform m_root;//技能拥有者的方向位置

    public Skill1016()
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
            // The facing comes from the range point, not from the target argument.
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
    }
}
