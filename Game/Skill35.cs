/*
 * Skill component for a three-step combo hammer strike. UseSkill picks the plain or Ex animation
 * from m_stateCount, while OnEffect reads the step from backData.clientParam1, plays the matching
 * sound and effect, and sets cooldown values from the other client params. A repeating 0.1 s timer
 * started in SkillAwake advances m_stateTime, which each use resets; once it passes
 * m_stateTimeMax, the step falls back to 1.
 */
using UnityEngine;
using System;


public class Skill35 : Skill
{
    protected Entity m_entity;

    protected Transform m_root;
    protected float m_stateTime;
    protected int m_stateCount;
    /// <summary>
    /// Seconds without a use, 3 by default, after which UpdateStateTime resets the combo step to 1.
    /// </summary>
    protected float m_stateTimeMax = 3;
    #region unity lifecycle


    void Awake()
    {
        SkillAwake();
        m_stateTime = 0;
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
        m_stateCount = 1;
        // From here on, UpdateStateTime runs every 0.1 s and adds 0.1 to m_stateTime on each call.
        InvokeRepeating("UpdateStateTime", 0f, 0.1f);
    }
    public void UpdateStateTime()
    {
        m_stateTime = m_stateTime + 0.1f;
        if (m_stateTime > m_stateTimeMax)
        {
            ResetState();
        }
    }
    void ResetStateTime()
    {
        m_stateTime = 0;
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
        m_entity.m_action.StopRotate();
        if (backData != null)
            m_root.LookAt(backData.pos);

        Debuger.DLog("111111111111111111111111 override UseSkill"+ m_stateCount);
        // Step 2 plays the Ex animation; any other step plays the plain one.
        if (m_stateCount == 2)
        {
            m_entity.PlayAni("DiShuChuiEx");
        }
        else
        { 
            m_entity.PlayAni("DiShuChui");
        }
       // Each use restarts the idle timer, so the combo drops back to step 1 only after a gap of
       // more than 3 s with no use.
       ResetStateTime();
    }

    #endregion
    public void ResetState()
    {
        m_stateCount = 1;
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
        // The step is clientParam1 scaled by 100 and truncated by the cast, e.g. 0.02 gives 2 and
        // 2.9 would give 2.
        float m_stateCount1 = backData.clientParam1 * 100;
        m_stateCount = (int)(m_stateCount1);
        // PlaySound runs after m_stateCount is updated, so the sound matches the step just
        // received.
        PlaySound();
        m_cd = backData.clientParam2 / 10;
        Debuger.BLog("OnEffect stat:" + m_stateCount.ToString() + "backData:" + backData.clientParam1.ToString());

        // Step 3 is the finisher: the step returns to 1, the camera shakes if it has a
        // CameraControl, the Ex effect plays, and the range time is set to 0 instead of
        // clientParam3 / 10.
        if (m_stateCount == 3)
        {
            ResetState();
            CameraControl cameraControl = Camera.main.GetComponent<CameraControl>();
            if (cameraControl)
            {
                cameraControl.Shake();
            }
            // MapDefine.noPoint marks a missing position, and no effect is spawned for it.
            if(backData != null && !backData.pos.Equals(MapDefine.noPoint))
            {
                
                    GameObject go = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/MuaichuiEx", backData.pos);
            }
            SetCDRangeTime(0);
        }
        else
        {
            if (backData != null && !backData.pos.Equals(MapDefine.noPoint))
            {
                    GameObject go = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/Muaichui", backData.pos);
            }
            SetCDRangeTime(backData.clientParam3 / 10);
        }
    }

    private void PlaySound()
    {
        if(!NeedPlaySound())
        {
            return;
        }
        // Steps 3 and 1 each have their own clip; any other step, such as 2, uses the third one.
        if (m_stateCount == 3)
        {
            m_entity.audioManager.PlaySound((int)AudioType.WeaponEffect, "Sounds/Item/48");
        }
        else if (m_stateCount == 1)
        {
            m_entity.audioManager.PlaySound((int)AudioType.WeaponEffect, "Sounds/Item/35");
        }
        else
        {
            m_entity.audioManager.PlaySound((int)AudioType.WeaponEffect, "Sounds/Item/47");
        }
    }

}
