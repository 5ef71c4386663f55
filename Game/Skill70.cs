/*
 * Skill component for a pan swing: on use it stops rotation, faces the aim position, plays the
 * PingDiGuo animation and attaches a level-specific slash effect to the owner's middle point.
 * Landing adds nothing beyond the base class.
 */
using UnityEngine;


public class Skill70 : Skill
{
    protected Entity m_entity;

    protected Transform m_root;

    #region unity lifecycle


    void Awake()
    {
        SkillAwake();
    }

    // Update is called once per frame
    void Update ()
    {
        SkillUpdate();
    }

    #endregion

    #region public method

    public override void SkillAwake()
    {
        base.SkillAwake();
        m_entity = gameObject.GetComponent<Entity>();
        m_root = gameObject.GetComponent<Transform>();
    }

    /// <summary>
    /// 子类更新的逻辑
    /// </summary>
    protected override void SkillUpdate()
    {
        base.SkillUpdate();
    }

    public override void UseSkill(Entity target, RangeBackData backData)
    {
        Debuger.Log("override UseSkill");
        // 基类的 UseSkill 里有一些公共的逻辑
        base.UseSkill(target, backData);
        // Rotation is stopped before the root turns toward the aim position; without backData the
        // facing is kept.
        m_entity.m_action.StopRotate();
        if(backData != null)
            m_root.LookAt(backData.pos);

        // The animation plays even without backData; only the slash effect needs it.
        m_entity.PlayAni("PingDiGuo");

        // The prefab name ends in backData.level, so each level needs its own prefab. Without
        // aim data no slash effect is played.
        if (backData == null)
            return;
        GameObject go = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/ChiJiGuoSlash"+ backData.level, m_entity.m_middlePoint.position);
        // Parenting with zero local position and rotation keeps the slash on the middle point as
        // the owner moves and turns.
        go.transform.SetParent(m_entity.m_middlePoint);
        go.transform.localPosition = new Vector3(0, 0, 0);
        go.transform.localEulerAngles = Vector3.zero;

    }

    #endregion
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

    }

}
