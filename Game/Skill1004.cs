/*
 * Moves the owner instantly. GetBackData finds the farthest unblocked forward sample within the
 * configured distance. OnEffect stops movement and rotation, plays an effect and a sound at the
 * departure spot, places the owner at backData.pos, and turns it toward the target if there is
 * one. UseSkill only logs before calling base.
 */
using UnityEngine;

//module 玩家英雄弄个专门释放技能的类
public class Skill1004 : Skill
{
    protected Entity m_entity;//当前拥有者实例
    protected Transform m_root;//技能拥有者的方向位置

    public Skill1004()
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
    }
    public override void OnEffect(Entity target,RangeBackData backData)
    {
        base.OnEffect(target,backData);

        m_entity.MoveStop();
        m_entity.m_action.StopRotate();

        // Played before the position change, so the effect and the sound happen where the owner
        // starts.
        MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/Fresh", m_entity.m_middlePoint.position);

        MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Hero/CiLang/fresh",m_entity.m_root.position,1);

        // Sets the position directly with no tween. The point comes from GetBackData.
        m_entity.transform.position = backData.pos;
        if(target)
        {
            m_root.LookAt(target.m_root);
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

    /// <summary>
    /// Samples every 0.2 along forward up to distance/100 and keeps the last unblocked one. Blocked
    /// samples are skipped rather than ending the scan. A zero distance returns the owner's
    /// position.
    /// </summary>
    public override RangeBackData GetBackData(RangeBackData backDataInput)
    {
        RangeBackData rangeBackData = new RangeBackData();
        rangeBackData.pos = m_root.position;
        Vector3 prepos = m_root.position;
        float distance = m_skillData.GetInt("distance")/100f;
        Vector3 pos = prepos;
        float tempCount = 0f;
        while(tempCount < distance)
        {
            tempCount += 0.2f;
            prepos += m_root.forward*0.2f;
            if(!MonoSingleton<MapManager>.instance.IsBlock(prepos))
            {
                pos = prepos;
            }
        }
        rangeBackData.pos = pos;
        return rangeBackData;
    }
}
