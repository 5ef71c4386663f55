/*
 * Implements the dash skill. GetBackData probes forward from the entity in 0.2-unit steps and
 * stops at the first blocked map point, so the result is the last free position. OnEffect stops
 * movement and rotation and plays the "Jump" animation. It then faces the destination and tweens
 * there in two linear halves through a raised midpoint, taking m_noMoveTime in total, the same
 * time as the movement lock set by UseSkill.
 */
using UnityEngine;
using DG.Tweening;

public class Skill1000 : Skill//传送，是一个特殊的技能
{
    protected Entity m_entity;
    protected Transform m_root;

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
    }

    public override void OnEffect(Entity target, RangeBackData backData)
    {
        base.OnEffect(target, backData);

        m_entity.MoveStop();
        m_entity.m_action.StopRotate();
        m_entity.PlayAni("Jump");

        if (backData != null)
        {
            m_root.LookAt(backData.pos);
            // Flattens the destination to the current height. LookAt runs first, so it uses the
            // original y.
            backData.pos.y = m_root.position.y;

            // Takes the midpoint of the path: moving from x = 0 to x = 4 gives 2.
            float pointX = m_root.position.x + (backData.pos.x - m_root.position.x) / 2;

            float pointZ = m_root.position.z + (backData.pos.z - m_root.position.z) / 2;
            Vector3 point = new Vector3(pointX, m_root.position.y + 0.1f, pointZ);

            Sequence sequence = DOTween.Sequence();
            // Each half takes m_noMoveTime / 2.
            sequence.Append(m_root.DOMove(point, m_noMoveTime / 2, false).SetEase(Ease.Linear));
            sequence.Append(m_root.DOMove(backData.pos, m_noMoveTime / 2).SetEase(Ease.Linear));
        }
    }

    public override Entity GetTarget()
    {
        return m_entity;
    }

    public override RangeBackData GetBackData(RangeBackData backDataInput)
    {
        RangeBackData backData = new RangeBackData();
        backData.pos = m_root.position;
        Vector3 posTemp = m_root.position;
        // distance is stored in hundredths, so 300 gives 3 units and at most 15 probes. If the
        // first probe is blocked, the current position is returned.
        float distance = m_skillData.GetInt("distance") / 100.0f;
        Vector3 backPos = posTemp;
        for (float i = 0; i < distance; i += 0.2f)
        {
            posTemp += m_root.forward * 0.2f;
            if (!MonoSingleton<MapManager>.instance.IsBlock(posTemp))
            {
                backPos = posTemp;
            }
            else
            {
                break;
            }
        }
        backData.pos = backPos;
        return backData;
    }

    protected override void OnCDOk()
    {
        base.OnCDOk();
    }

    protected override void OnGuideEnd()
    {
        base.OnGuideEnd();
    }
}
