/*
 * Skill component for a melee slash: on use it stops the owner's rotation, faces the aim position,
 * plays the Huluobo animation and attaches a slash effect to the owner's middle point. Landing
 * adds nothing beyond the base class.
 */
using UnityEngine;


public class Skill34 : Skill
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
        // Rotation is stopped first, then the root turns toward the aim position; without backData
        // the current facing is kept.
        m_entity.m_action.StopRotate();
        if(backData != null)
            m_root.LookAt(backData.pos);

        m_entity.PlayAni("Huluobo");
        GameObject go = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/HuluoboSlash", m_entity.m_middlePoint.position);
        // Parenting to the middle point and zeroing local position and rotation makes the slash
        // move and turn with the owner instead of staying where it spawned.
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
