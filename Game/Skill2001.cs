/*
 * Only forwards to the base Skill. UseSkill, OnCDOk, OnGuideEnd and OnEffect call their base
 * methods and nothing else. Awake and Update pass Unity's lifecycle calls on to SkillAwake and
 * SkillUpdate.
 */
using DG.Tweening;
using UnityEngine;

//霹雳闪 

public class Skill2001 : Skill
{
    protected Entity m_entity;
    protected Transform m_root;

    /*-----------------------------------------*/

    //起始函数，不可做复杂的操作
    private void Awake()
    {
        // Awake runs SkillAwake so the base setup and the component lookups exist before the first
        // Update.
        SkillAwake();
    }

    //循环函数
    void Update()
    {
        // Update is called only while the component is enabled, so the base per-frame logic
        // follows that state.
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
}
