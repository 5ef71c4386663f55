/*
 * Only forwards to the base Skill. Each hook calls its base method, and UseSkill also keeps the
 * target data in m_backData. Awake and Update route Unity's lifecycle calls to SkillAwake and
 * SkillUpdate.
 */
using DG.Tweening;
using UnityEngine;


//怒吼
public class Skill1034 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;
    protected RangeBackData m_backData;
    /*-----------------------------------------*/

    //起始函数，不可做复杂的操作
    private void Awake()
    {
        // Routes Unity's Awake into SkillAwake, so the base setup and the cached components exist
        // before the first Update.
        SkillAwake();
    }

    //循环函数
    void Update()
    {
        // Update runs only while this component is enabled, so the base per-frame logic pauses
        // when it is disabled.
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

        // Stored for later hooks; nothing in this class reads it back.
        m_backData = backData;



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


        
    }

    //伤害
    protected override void OnHurt()
    {
        base.OnHurt();

    }

    public override void OnBreak()
    {
        base.OnBreak();
    }

    
}
