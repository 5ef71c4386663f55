/*
 * Acts as the base component for timed skills. UseSkill loads the countdown m_time from m_cd and
 * stamps m_timeForEffect, and Update then runs UpdateTime, which calls ReduceTime. ReduceTime
 * reports one-time crossings: cooldown finished, extra effect, hurt and guide end. These reach the
 * owner as SkillEvent values through the EntitySkillHandler delegate, while optional UI delegates
 * receive the remaining time every frame. Timing values come from a skill data row in milliseconds
 * through InitSkillData, reached by SetLevel, with the row id taken from the class name. UseSkill
 * reads m_skillData, so data must be loaded before it is called.
 */
using UnityEngine;

public class Skill : MonoBehaviour
{
    protected Entity m_entity;
    public SkillData m_skillData;
    /// <summary>
    /// The remaining cooldown in seconds. A value of 0 means the skill is ready.
    /// </summary>
    public float m_time;
    protected int m_count;
    protected int m_level;
    protected float m_cd;
    /// <summary>
    /// A replacement cooldown applied when the current countdown ends. Any value of 0 or less means
    /// none is set.
    /// </summary>
    protected float m_nextCd;

    protected float m_delayEffectTime;
    protected float m_delayEffectExTime;
    protected float m_delayHurtTime;
    protected float m_guideTime;
    protected EntitySkillHandler m_handler;
    private SkillCDShowHandler m_cdShowhanler;
    private SkillCDRangeHandler m_cdRangehandler;
    public bool m_isDelayDestroy;

    private bool m_isEffectAvailable;
    private bool m_isEffectExAvailable;
    private bool m_isHurtAvailable;

    /// <summary>
    /// The Time.time of the last UseSkill. All effect and hurt delays are measured from it.
    /// </summary>
    private float m_timeForEffect;
    private bool m_isCDTextShow;
    private float m_skillPower;//技能消耗的能量
    /// <summary>
    /// A second countdown, set by SetCDRangeTime and reported to the range delegate.
    /// </summary>
    private float m_rangeTime;
    private float m_rangeTotalTime;
    protected float m_noMoveTime;
    protected float m_noRotateTime;
    // Use this for initialization
    void Awake()
    {
        SkillAwake();
    }
    void Start()
    {
        SkillStart();
    }
    // Update is called once per frame
    void Update()
    {
        SkillUpdate();
    }

    #region 技能具体实现
    public virtual void SkillAwake()
    {
        m_entity = gameObject.GetComponent<Entity>();
        SkillResetData();
    }

    /// <summary>
    /// Leaves m_cd, m_nextCd, m_count, m_delayEffectExTime and m_delayHurtTime unchanged.
    /// </summary>
    protected void SkillResetData()
    {
        m_time = 0;
        m_level = 0;
        m_guideTime = 0;
        m_delayEffectTime = 0;
        m_skillPower = 0;
        m_rangeTime = 0;
        m_rangeTotalTime = 0;
        m_noMoveTime = 0;
        m_noRotateTime = 0;
        m_isDelayDestroy = false;
        m_isEffectAvailable = false;
        m_isEffectExAvailable = false;
        m_isHurtAvailable = false;
        m_isCDTextShow = true;
    }

    protected virtual void SkillStart()
    {
        
    }

    protected virtual void SkillUpdate()
    {
        UpdateTime();
    }
    public void SetSkillHandler(EntitySkillHandler handler)
    {
        m_handler = handler;
    }
    public void SetSkillCDShowHandler(SkillCDShowHandler handler, bool isCDTextShow, SkillCDRangeHandler rangeHandler)
    {
        m_cdShowhanler = handler;
        m_isCDTextShow = isCDTextShow;
        m_cdRangehandler = rangeHandler;
    }
    //是技能的真正使用，存放技能使用后的一些操作
    public virtual void UseSkill(Entity target, RangeBackData backData)
    {
        // Starts the countdown at the full current m_cd.
        ResetCD();

        //启动技能
        m_isEffectAvailable = true;
        m_isEffectExAvailable = true;
        m_isHurtAvailable = true;

        // Records the time from which ReduceTime measures the effect and hurt delays.
        m_timeForEffect = Time.time;

        // With no Entity on the object, no movement or rotation lock is applied.
        if (m_entity)
        {
            m_entity.SetNoMoveTime(m_noMoveTime);
            m_entity.SetNoRotateTime(m_noRotateTime);
        }

        int skillId = m_skillData.GetInt("id");

        //特定技能的声音，不受距离限制
        if (skillId >= 1027 && skillId <= 1033)
        {
            GetComponent<Entity>().audioManager.PlaySound(1, skillId);
        }
        else  if(NeedPlaySound())
        {
            // Ids in this range play sound type 7 keyed by protoID, except for the listed
            // protoIDs. Any other id plays type 1 keyed by the skill id.
            if (skillId >= 351 && skillId <= 485)
            {
                int _protoID = m_skillData.GetInt("protoID");

                if (_protoID != 35 && _protoID != 37 && _protoID != 38 && _protoID != 39 && _protoID != 47 && _protoID != 48)
                {
                    GetComponent<Entity>().audioManager.PlaySound(7, _protoID);
                }
            }
            else
            {
                GetComponent<Entity>().audioManager.PlaySound(1, skillId);
            }
        }
    }

    //判断技能是否需要播放，加入距离要求
    public bool NeedPlaySound()
    {
        if (MonoSingleton<HeroManager>.instance.m_heroWC == null)
        {
            return true;
        }

        // The squared distance is compared with 9, so the cutoff is 3 units. With no hero present,
        // sound always plays.
        float distance = Vector3.SqrMagnitude(MonoSingleton<HeroManager>.instance.m_heroWC.transform.position - transform.position);
        if (distance > 9)
        {
            return false;
        }

        return true;
    }

    protected virtual void UpdateTime()
    {
        bool isCDOk;
        bool isSkillEnd;
        bool isEffect;
        bool isEffectEx;
        bool isHurt;

        // ReduceTime also updates the effect flags and may swap in m_nextCd.
        m_time = ReduceTime(m_time, out isCDOk, out isSkillEnd, out isEffect, out isEffectEx, out isHurt);

        if (m_rangeTime > 0)
        {
            m_rangeTime -= Time.deltaTime;
        }
        else
        {
            m_rangeTime = 0;
        }

        // Events fire in a fixed order within a frame: cooldown, extra effect, hurt, then guide
        // end.
        if (isCDOk)
        {
            OnCDOk();
        }
        if (isEffectEx)
        {
            OnEffectEx();
        }
        if (isHurt)
        {
            OnHurt();
        }
        if (isSkillEnd)
        {
            OnGuideEnd();
        }


        //如果更新CD显示的函数不为空，就调用
        if (m_cdShowhanler != null)
        {
            // Sends the remaining time and the fraction m_time / m_cd. For example, 1.5 of 3 gives
            // 0.5.
            m_cdShowhanler(m_time, m_time * 1.0f / m_cd, m_isCDTextShow);
        }
        if (m_cdRangehandler != null)
        {
            m_cdRangehandler(m_rangeTime, m_rangeTotalTime);
        }
    }

    /// <summary>
    /// Decreases the countdown and sets each out flag for a single frame only. Cooldown-ok fires
    /// when time drops from above 0 to 0. Each delay fires on the first frame after its deadline,
    /// once per use, because its flag is cleared. Hurt waits for both the effect delay and the hurt
    /// delay, so 0.2 plus 0.5 gives 0.7 s.
    /// </summary>
    protected float ReduceTime(float time,out bool isCDOk, out bool isSkillEnd, out bool isEffect, out bool isEffectEx, out bool isHurt)
    {
        float temp = time;

        isCDOk = false;
        isEffect = false;
        isEffectEx = false;
        isHurt = false;
        isSkillEnd = false;

        time -= Time.deltaTime;
        if (time < 0)
        {
            time = 0;
        }

        // Requiring temp > 0 stops the event from repeating every frame while time stays at 0.
        if (temp > 0 && time == 0)
        {
            isCDOk = true;

            // The swapped-in m_cd applies from the next ResetCD onward.
            if (m_nextCd > 0)
            {
                m_cd = m_nextCd;
                ClearNextCD();
            }
        }
        if (Time.time > m_timeForEffect + m_delayEffectTime && m_isEffectAvailable)
        {
            m_isEffectAvailable = false;
            isEffect = true;
        }
        if (Time.time > m_timeForEffect + m_delayEffectExTime && m_isEffectExAvailable)
        {
            m_isEffectExAvailable = false;
            isEffectEx = true;
        }
        if (Time.time > m_timeForEffect + m_delayHurtTime + m_delayEffectTime && m_isHurtAvailable)
        {
            m_isHurtAvailable = false;
            isHurt = true;
        }
        // Fires once, when time crosses m_cd minus m_guideTime. With m_cd 3 and m_guideTime 1, END
        // comes 1 s after use.
        if (temp >= m_cd-m_guideTime && time < m_cd-m_guideTime)
        {
            isSkillEnd = true;
        }

        return time;
    }

    //检测是否是技能释放的时候，根据时间来判断
    public bool IsCDOk()
    {
        Debuger.Log("m_time = " + m_time);
        // An exact comparison works because ReduceTime clamps time to 0.
        return m_time == 0;
    }
    //检测技能的能量是否足够
    public bool IsPowerEnough()
    {
        // Reads the hero's energy, not this entity's, so a hero must exist.
        float power = MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)EntityProp.ROLE_ENERGY + "");
        if (power >= m_skillPower)
        {
            return true;
        }
        return false;
    }
    //设置技能的CD时间
    public void SetCD(float cdTime)
    {
        m_cd = cdTime;
    }

    public void SetNextCD(float nextCd)
    {
        m_nextCd = nextCd;
    }

    public void ClearNextCD()
    {
        // Uses -1 so that the m_nextCd > 0 test in ReduceTime fails.
        m_nextCd = -1;
    }

    //设置次数
    public void SetCount(int count)
    {
        m_count = count;
    }

    public int GetCount()
    {
        return m_count;
    }
    //根据速率来调整技能的CD时间
    public void SetCDBySpeed(float speed)
    {
        //设置基础的CD时间
        float coldTime = GetTimeValue(m_skillData.GetInt("coldTime"));

        //计算实际的CD时间
        float cd = coldTime / speed;

        SetCD(cd);
    }
    //设置技能伤害延迟的时间
    protected void SetDelayHurtTime(float delayHurtTime)
    {
        m_delayHurtTime = delayHurtTime;
    }
    //设置消耗的能量
    protected void SetPowerNum(float skillPower)
    {
        m_skillPower = skillPower;
    }
    //设置技能特效播放延迟时间
    protected void SetDelayEffectTime(float delayEffectTime)
    {
        m_delayEffectTime = delayEffectTime;
    }
    protected void SetDelayEffectExTime(float delayEffectExTime)
    {
        m_delayEffectExTime = delayEffectExTime;
    }
    //设置技能引导的时间
    protected void SetGuideTime(float guideTime)
    {
        m_guideTime = guideTime;
    }
    //技能释放CD成功
    protected void ResetCD()
    {
        m_time = m_cd;
    }

    public float GetCD()
    {
        return m_cd;
    }

    //直接设置技能CD时间，会改变图标上的显示
    public void SetTime(float time)
    {
        // When time exceeds m_cd, m_cd is raised to match. For example, m_cd 2 and SetTime(5) give
        // m_cd 5 and a fraction of 1.
        m_time = time;
        if (time > m_cd)
        {
            SetCD(time);
        }
        if (m_cdShowhanler != null)
        {
            m_cdShowhanler(m_time, m_time * 1.0f / m_cd, m_isCDTextShow);
        }
    }
    //清除图标上的遮罩
    public void ClearMask()
    {
        // Sends a zero time and zero fraction to clear the icon overlay.
        if (m_cdShowhanler != null)
        {
            m_cdShowhanler(0, 0, m_isCDTextShow);
        }
    }

    protected void SetCDRangeTime(float totalTime)
    {
        m_rangeTotalTime = totalTime;
        m_rangeTime = m_rangeTotalTime;
    }

    protected virtual void OnCDOk()
    {
        if (m_handler != null)
        {
            m_handler(SkillEvent.CD);
        }
    } 
    protected virtual void OnEffect()
    {
        if (m_handler != null)
        {
            m_handler(SkillEvent.EFFECT);
        }
    }

    protected virtual void OnEffectEx()
    {
        if (m_handler != null)
        {
            m_handler(SkillEvent.EFFECT_EX);
        }
    }

    /// <summary>
    /// Reports EFFECT like the parameterless overload. Subclasses override this one to act on the
    /// target and the range data.
    /// </summary>
    public virtual void OnEffect(Entity target, RangeBackData backData)
    {
        if (m_handler != null)
        {
            m_handler(SkillEvent.EFFECT);
        }
    }

    protected virtual void OnHurt()
    {
        if (m_handler != null)
        {
            m_handler(SkillEvent.HURT);
        }
    
        //爆炸技能播放爆炸声音
        int skillId = m_skillData.GetInt("id");
        // Every skill except id 1022 plays sound type 6 keyed by its id.
        if (skillId != 1022)
        {
            GetComponent<Entity>().audioManager.PlaySound(6, skillId);
        }
    }

    protected virtual void OnGuideEnd()
    {
        if (m_handler != null)
        {
            m_handler(SkillEvent.END);
        }
    }
    public virtual void OnBreak()
    {
        // Cancels any effect and hurt events still pending for this use, while the cooldown keeps
        // running.
        m_isEffectAvailable = false;
        m_isEffectExAvailable = false;
        m_isHurtAvailable = false;
        if (m_handler != null)
        {
            m_handler(SkillEvent.BREAK);
        }
    }
    #endregion

    #region 可重载函数
    public int GetSkillID()
    {
        // For example, "Skill1001" becomes "1001" and then 1001. The base class name alone leaves
        // an empty string, which int.Parse rejects.
        string typeName = GetType().ToString();
        typeName = typeName.Replace("Skill", string.Empty);
        int id = int.Parse(typeName);
        return id;
    }

    protected void InitSkillData(int id, int level)
    {
        // A level above 0 appends two digits, so id 1001 at level 2 becomes 100102.
        if (level > 0)
        {
            id = id * 100 + level;
        }
        m_skillData = MonoSingleton<DataManager>.instance.GetSkillData(id);
        SetCD(GetTimeValue(m_skillData.GetInt("coldTime")));
        SetGuideTime(GetTimeValue(m_skillData.GetInt("guideTime")));
        SetDelayEffectTime(GetTimeValue(m_skillData.GetInt("delayEffect")));
        SetDelayEffectExTime(GetTimeValue(m_skillData.GetInt("delayEffectEx")));
        SetDelayHurtTime(GetTimeValue(m_skillData.GetInt("delayHurt")));
        // Energy cost is used as stored, while the other values are converted from milliseconds.
        SetPowerNum(m_skillData.GetInt("costEnergy"));
        SetNoMoveTime(GetTimeValue(m_skillData.GetInt("noMoveTime")));
        SetNoRotateTime(GetTimeValue(m_skillData.GetInt("noRotateTime")));
    }

    protected float GetTimeValue(int num)
    {
        // Converts milliseconds to seconds, so 1500 becomes 1.5.
        return num * 1.0f / 1000;
    }

    public bool IsGuideCanMove()
    {
        return m_skillData.GetInt("move") == 1;
    }

    public virtual Entity GetTarget()
    {
        // Target types 1 and 2 both return the hero, and any other value returns null.
        if (m_skillData.GetInt("target") == 1)
        {
            return MonoSingleton<HeroManager>.instance.m_heroWC;
        }
        else if (m_skillData.GetInt("target") == 2)
        {
            return MonoSingleton<HeroManager>.instance.m_heroWC;
        }
        return null;
    }

    public virtual RangeBackData GetBackData(RangeBackData backDataInput)
    {
        return null;
    }

    public virtual bool CheckBeforeSend(Entity entity, RangeBackData backData)
    {
        return true;
    }

    public void SetDelayDestroy()
    {
        m_isDelayDestroy = true;
        // Detaches the UI delegates so a pending destroy no longer updates the icon.
        m_cdShowhanler = null;
        m_isCDTextShow = true;
        m_cdRangehandler = null;
        // Invoke looks the method up by name, so renaming DestroySelf breaks this call.
        Invoke("DestroySelf", m_cd);
    }

    public bool IsNeedDelayEffect()
    {
        return m_delayEffectTime > 0;
    }

    protected virtual void DestroySelf()
    {
        // Removes only this component, not the GameObject.
        Destroy(this);
    }

    public void SetLevel(int level)
    {
        m_level = level;
        // Reloads every timing value for the new level.
        InitSkillData(GetSkillID(), m_level);
    }

    public int GetLevel()
    {
        return m_level;
    }

    public void SetNoMoveTime(float time)
    {
        m_noMoveTime = time;
    }

    public void SetNoRotateTime(float time)
    {
        m_noRotateTime = time;
    }



    #endregion
}
