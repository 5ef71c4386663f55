/*
 * Drives one map actor, hero or monster, from spawn to death and revival. Awake attaches helper
 * components and caches child transforms. InitData must run after that: it stores the EntityData,
 * registers EntityDataHandler for property changes, places the actor from grid coordinates, and
 * fills the skill slots. Each frame, Update counts down the no-move and no-rotate timers, drops a
 * target that is no longer alive, and stops a move that has reached its destination. The shared
 * m_state field is written by movement, skills, Die, Revive and SetFall, and is read by IsAlive,
 * IsCanMove, CheckDistance and GetDestination.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.AI;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Base for heroes and monsters; subclasses extend the virtual Entity* hooks. An entity whose type
/// is HERO must be a Hero instance, because Revive and the weapon cases of EntityDataHandler cast
/// this to Hero.
/// </summary>
public class Entity : MonoBehaviour
{
    public Transform m_root;
    /// <summary>
    /// Property bag set by InitData. Numeric EntityProp values are turned into string keys with +
    /// string.Empty, so ROLE_HP is stored under its decimal digits.
    /// </summary>
    public EntityData m_entityData;

    /// <summary>
    /// Only IDLE, MOVE and SKILL_TO_EFFECT count for IsCanMove. DYING, DEAD and FALL make IsAlive
    /// false.
    /// </summary>
    protected EntityState m_state;
    protected NavMeshAgent m_nav;
    public Animator m_anim;

    public BloodSlider m_bloodSlider;
    BottomLightRing m_BottomLightRing;

    public Transform m_topPoint;
    public Transform m_middlePoint;
    public Transform m_bottomPoint;

    public Collider Collider { get; private set; }
   
    /// <summary>
    /// One slot per skill index, sized EntityDefine.maxSkillCount and created on the first
    /// InitSkillData; a null slot holds no skill. UseSkill, ReleaseSkill, BreakSkill and
    /// WantToUseSkill index it without a range check.
    /// </summary>
    private Skill[] m_skillList;
    /// <summary>
    /// Slot of the last skill that UseSkill fired, or -1 when none; SkillHandler resets it on
    /// EFFECT_EX and BREAK.
    /// </summary>
    protected int m_lashSkillIndex;

    public EntityAction m_action;

    public Entity m_target;

    protected EntityNetControl m_entityNetControl;

    public EntityBuff m_buff;

    /// <summary>
    /// Y component of localScale, captured in EntityAwake and used as a uniform scale by
    /// ChangeToNoAlpha and the Revive tween.
    /// </summary>
    public float m_scale;

    public EntityStatus m_status;

    protected Light m_heroLight;

    public MapDirection m_direction;

    private Tween m_moveTween;

    protected bool m_isAutoRotate;

    /// <summary>
    /// Mirrors m_nav.speed through SetSpeed and SetSpeedMax; MoveTo refuses to move while it is
    /// zero or less.
    /// </summary>
    public float m_speed;

    public EntityBuffEffect m_buffEffect;

    public Transform m_mainBip;

    public AudioManager audioManager;

    //阻止时间
    private float m_noMoveTime;
    //不可转向时间
    private float m_noRotateTime;

    private void Awake()
    {
        EntityAwake();
    }

    private void Start()
    {
        EntityStart();
    }

    private void Update()
    {
        EntityUpdate();
    }

    public void ResetNoMoveTime()
    {
        m_noMoveTime = 0;
    }
    public void ResetNoRotateTime()
    {
        m_noRotateTime = 0;
    }
    /// <summary>
    /// Overwrites rather than adds: setting 0.5 while 2 seconds remain leaves 0.5. IsCanMove
    /// returns false while the value is above zero.
    /// </summary>
    public void SetNoMoveTime(float time)
    {
        m_noMoveTime = time;
    }
    public void SetNoRotateTime(float time)
    {
        m_noRotateTime = time;
    }

    /// <summary>
    /// Clamped at zero so the "&gt; 0" checks end exactly: 0.01 left minus a 0.016 frame gives
    /// -0.006, which is stored as 0.
    /// </summary>
    void UpdateNoMoveTime()
    {
        m_noMoveTime -= Time.deltaTime;
        if (m_noMoveTime < 0)
        {
            m_noMoveTime = 0;
        }
    }
    /// <summary>
    /// Same countdown as UpdateNoMoveTime; IsCanRotate returns false while the value is above zero.
    /// </summary>
    void UpdateNoRotateTime()
    {
        m_noRotateTime -= Time.deltaTime;
        if (m_noRotateTime < 0)
        {
            m_noRotateTime = 0;
        }
    }

    /// <summary>
    /// Requires an Animator, a NavMeshAgent and children at Points/Top, Points/Middle and
    /// Points/Bottom. The Find-then-GetComponent chains throw if a point is missing. The helper
    /// components are reused when the prefab already carries them.
    /// </summary>
    public virtual void EntityAwake()
    {
        m_root = gameObject.GetComponent<Transform>();
        m_anim = gameObject.GetComponent<Animator>();
        m_nav = gameObject.GetComponent<NavMeshAgent>();
		// With avoidance turned off, agents do not steer around one another.
		m_nav.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
        //points
        m_topPoint = m_root.Find("Points/Top").GetComponent<Transform>();
        m_middlePoint = m_root.Find("Points/Middle").GetComponent<Transform>();
        m_bottomPoint = m_root.Find("Points/Bottom").GetComponent<Transform>();

        // The Bip child is optional; when it is absent m_mainBip stays null and CheckLayer returns
        // at once.
        if (CommonTools.FindChildGameObject(gameObject, "Bip"))
        {
            m_mainBip = CommonTools.FindChildGameObject(gameObject, "Bip").transform;
        }
       
        //EntityAction
        m_action = AddComponentWithCheck<EntityAction>(gameObject);
        // EntityAction gets a back reference to this entity, so the entity must exist before
        // RotateTo is used in MoveTo.
        m_action.Init(this);

        //EntityBuff
        m_buff = AddComponentWithCheck<EntityBuff>(gameObject);
        m_buff.Init();
        m_buff.ClearBuffEffect();

        //EntityStatus
        m_status = AddComponentWithCheck<EntityStatus>(gameObject);
        m_status.Init();
        // Read before any alpha or scale change, so ChangeToNoAlpha and Revive restore the
        // prefab's own height scale.
        m_scale = gameObject.transform.localScale.y;

        //业务逻辑
        m_lashSkillIndex = -1;
        m_target = null;
        m_isAutoRotate = true;

        //EntityBuffEffect
        m_buffEffect = AddComponentWithCheck<EntityBuffEffect>(gameObject);
        m_buffEffect.Init();

        //EntityNetControl
        m_entityNetControl = AddComponentWithCheck<EntityNetControl>(gameObject);

        audioManager = AddComponentWithCheck<AudioManager>(gameObject);

    }

    /// <summary>
    /// Sets the layer of the Bip hierarchy by entity type: 8 for heroes and for monsters that are
    /// not treasure chests, 0 for chests. Other types are left as they are. Runs at the end of
    /// EntityInit because it needs m_entityData.
    /// </summary>
    protected virtual void CheckLayer()
    {
        if (!m_mainBip)
        {
            return;
        }
        
        if (m_entityData.m_entityType == EntityType.MONSTER)
        {
            if (!IsBox())
            {
                CommonTools.SetLayer(m_mainBip.gameObject, true, 8);
            }
            else
            {
                CommonTools.SetLayer(m_mainBip.gameObject, true, 0);
            }      
        }
        else if (m_entityData.m_entityType == EntityType.HERO)
        {
            CommonTools.SetLayer(m_mainBip.gameObject, true, 8);
        }
        
    } 

    public virtual void EntityStart()
    {
    }

    /// <summary>
    /// Subclasses that override this must call the base method, or the timers stop counting down
    /// and arrival is no longer detected. The timers tick before the checks that read them.
    /// </summary>
    public virtual void EntityUpdate()
    {
        UpdateNoMoveTime();
        UpdateNoRotateTime();
        CheckTarget();
        CheckDistance();
    }

    /// <summary>
    /// Clears m_target once it reaches DYING, DEAD or FALL, so skills fired later get a null
    /// target.
    /// </summary>
    protected void CheckTarget()
    {
        if (m_target && !m_target.IsAlive())
        {
            m_target = null;
        }
    }
    
    /// <summary>
    /// GetComponent first, so calling it again, or on a prefab that already has the component,
    /// never adds a second copy.
    /// </summary>
    T AddComponentWithCheck<T>(GameObject gameObject) where T : MonoBehaviour
    {
        T component = gameObject.GetComponent<T>();
        if(component == null)
        {
            component = gameObject.AddComponent<T>();
        }
        return component;
    }

    Component AddComponentWithCheck(GameObject gameObject , Type type)
    {
        Component component = gameObject.GetComponent(type);
        if (component == null)
        {
            component = gameObject.AddComponent(type);
        }
        return component;
    }

    #region 实体数据操作

    /// <summary>
    /// Call this once after Awake. The grid cells come from the integer keys "gridX" and "gridY". A
    /// cell that maps to MapDefine.noPoint is only logged, and the entity is still placed there.
    /// "dir" counts 45° steps: dir 2 gives a 90° yaw.
    /// </summary>
    public virtual void InitData(EntityData entityData)
    {
        m_entityData = entityData;
        // From here on, every property change on m_entityData is routed to EntityDataHandler.
        m_entityData.SetHandler(EntityDataHandler);

        Vector3 pos = MonoSingleton<MapManager>.instance.GridToPos(entityData.GetInt("gridX"), entityData.GetInt("gridY"));
        Debuger.Log(pos);
        if (pos == MapDefine.noPoint)
        {
            Debuger.Log("<color=red>Grid error!! gridX=" + entityData.GetInt("gridX") + " gridY=" + entityData.GetInt("gridY") + "</>");
        }
        EntityInit(pos, entityData.GetInt("dir") * 45);
        // Skills are set up before the name, and SetName needs the blood slider that EntityInit
        // created just above.
        InitSkillData();
        if(m_entityData.m_entityType == EntityType.HERO)
        { 
            // Heroes read their name from the ROLE_NAME key; monsters read it from the plain
            // "name" key.
            SetName(m_entityData.GetString ((int)EntityProp.ROLE_NAME+string.Empty), entityData.m_isMe);
        }
        else if (m_entityData.m_entityType == EntityType.MONSTER)
        {
            SetName(m_entityData.GetString("name"), entityData.m_isMe);
        }
       
    }

    /// <summary>
    /// The dir argument is a world point for LookAt, not a direction. Warp moves the NavMeshAgent
    /// along with the transform so the agent does not pull the body back to its old position. Range
    /// arrows are added only for the player's own entity, and the light ring only outside the hall
    /// scene.
    /// </summary>
    public virtual void EntityInit(Vector3 pos, Vector3 dir)
    {
        m_state = EntityState.IDLE;
        m_root.position = pos;
        m_root.LookAt(dir);
        m_nav.Warp(pos);
        AddBloodSlider();

        InitCollider();

        if (!IsInHallScene())
        {
            if (m_entityData.m_isMe)
            {
                AddRangeCheckPoint();
                AddRangeCheckPointEx();
            }
            AddBottomLightRing();
        }
        CheckLayer();
      
    }

    /// <summary>
    /// Runs the main overload with Vector3.forward, then replaces the resulting rotation with a
    /// pure yaw of angleByY degrees.
    /// </summary>
    public virtual void EntityInit(Vector3 pos, float angleByY)
    {
        EntityInit(pos, Vector3.forward);
        m_root.localEulerAngles = new Vector3(0, angleByY, 0);
    }

    /// <summary>
    /// Looks for a child named "Collider". When the child is missing, the Collider property becomes
    /// null; when it exists, the child is activated and its EntityCollider, if any, is initialised.
    /// </summary>
    void InitCollider()
    {
        Transform tempTrans = gameObject.transform.Find("Collider");
        Collider = tempTrans ? tempTrans.GetComponent<Collider>() : null;
        if (tempTrans)
        {
            tempTrans.gameObject.SetActive(true);
            EntityCollider entityCollider = tempTrans.gameObject.GetComponent<EntityCollider>();
            if (entityCollider)
            {
                entityCollider.InitData();
            }
        }
    }

    /// <summary>
    /// The array is allocated only once, so a later InitData keeps the existing skill components
    /// and just re-binds their handler. The broadcast happens only for the player's own entity.
    /// </summary>
    void InitSkillData()
    {
        if (m_skillList == null)
        {
            m_skillList = new Skill[EntityDefine.maxSkillCount];
        }
        for(int i = 0; i < m_skillList.Length; i++)
        {
            if (m_skillList[i])
            {
                m_skillList[i].SetSkillHandler(SkillHandler);
            }
        }
        
        if (m_entityData.m_isMe)
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_InitEnd);
        }
    }

    /// <summary>
    /// skillID 0 empties the slot; the old skill is released through ClearMask and SetDelayDestroy
    /// rather than destroyed at once. Any other ID adds a component whose class name is "Skill"
    /// plus the ID, so 1203 becomes Skill1203. An existing slot is replaced only when its ID or
    /// level differs. cd is in milliseconds: 2500 becomes 2.5 seconds.
    /// </summary>
    public virtual void UpdateSkillData(int skillID, int level ,int index ,float cd = 0, int count = 0, int soltLevel = 0)
    {
        if (skillID == 0)
        {
            if (m_skillList[index])
            {
                m_skillList[index].ClearMask();
                m_skillList[index].SetDelayDestroy();
                m_skillList[index] = null;
            }
        }
        else
        {
            if (m_skillList[index] == null)
            {
                m_skillList[index] = gameObject.AddComponent(Type.GetType("Skill" + skillID)) as Skill;
                if (m_skillList[index])
                {
                    m_skillList[index].SetLevel(level);
                }
            }
            else
            {
                // Same ID and level: the component is kept, and only the handler, count and timers
                // below are refreshed.
                if (skillID != m_skillList[index].GetSkillID() || level != m_skillList[index].GetLevel())
                {
                    m_skillList[index].ClearMask();
                    m_skillList[index].SetDelayDestroy();
                    m_skillList[index] = null;
                    m_skillList[index] = gameObject.AddComponent(Type.GetType("Skill" + skillID)) as Skill;
                    if (m_skillList[index])
                    {
                        m_skillList[index].SetLevel(level);
                    }
                }
            }

            if (m_skillList[index])
            {
                m_skillList[index].SetSkillHandler(SkillHandler);
                m_skillList[index].SetCount(count);
                // A zero cd leaves the next cooldown untouched, but SetTime still receives 0.
                if (cd != 0)
                {
                    m_skillList[index].SetNextCD(cd / 1000);
                }
                m_skillList[index].SetTime(cd / 1000);
            }
            
        }
        
        // Only the player's own entity records the slot level in DataManager and tells listeners
        // that skills changed.
        if (m_entityData.m_isMe)
        {
            MonoSingleton<DataManager>.instance.m_skillIconLevel[index] = soltLevel;
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_InitEnd);
        }
    }

    /// <summary>
    /// Moves skills from another entity onto this one. The first pass fills only slots that are
    /// empty here, using the source's ID, level, CD, count and the current slot level. The second
    /// pass copies the running timer and the delay-destroy flag for every slot filled on both
    /// sides. EvolutionChangeModel uses this so the new model keeps its cooldowns.
    /// </summary>
    public void CopySkillData(Entity entity)
    {
        if (entity)
        {
            for (int i = 0; i < EntityDefine.maxSkillCount; i++)
            {
                if (entity.m_skillList[i] != null && m_skillList[i] == null)
                {
                    UpdateSkillData(entity.m_skillList[i].GetSkillID(), entity.m_skillList[i].GetLevel(), i, entity.m_skillList[i].GetCD(), entity.m_skillList[i].GetCount(),MonoSingleton<DataManager>.instance.m_skillIconLevel[i]);
                }
            }

            for (int i = 0; i < EntityDefine.maxSkillCount; i++)
            {
                if (entity.m_skillList[i] != null && m_skillList[i] !=null)
                {
                    m_skillList[i].m_time = entity.m_skillList[i].m_time;
                    m_skillList[i].m_isDelayDestroy = entity.m_skillList[i].m_isDelayDestroy;
                }
            }
            if (m_entityData.m_isMe)
            {
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_InitEnd);
            }
        }
    }

    /// <summary>
    /// Arrival is tested on the horizontal plane by flattening the destination's y to the body's y.
    /// Body (3,0,4.05) with destination (3,0.5,4) is 0.05 away, which is under 0.1, so MoveStop
    /// runs.
    /// </summary>
    private void CheckDistance()
    {
        if (m_state == EntityState.MOVE)
        {
            Vector3 point = m_nav.destination;
            point.y = m_root.position.y;
            if (m_entityData.m_isMe)
            {
                if (Vector3.Distance(m_root.position, point) < 0.1f)
                {
                    MoveStop();
                }
            }
            else
            {
                if (Vector3.Distance(m_root.position, point) < 0.1f)
                {
                    MoveStop();
                }
            }
        }
    }

    /// <summary>
    /// Cancels a move whose destination the MapManager reports as blocked.
    /// </summary>
    public void CheckDestination()
    {
        if(m_state == EntityState.MOVE && MonoSingleton<MapManager>.instance.IsBlock(m_nav.destination))
        { 
            MoveStop();
        }
    }
    #endregion

    #region 实体行为

    /// <summary>
    /// Does nothing for an entity that is not alive. Only MOVE drops back to IDLE, so a
    /// SKILL_TO_EFFECT state survives. The agent is still halted and the Run animation turned off.
    /// </summary>
    public virtual void MoveStop()
    {
        if (!IsAlive())
        {
            return;
        }
        if (!m_entityData.m_isMe)
        {
            Debuger.DLog("m_nav.Stop");
        }

        if (IsAlive() && m_state == EntityState.MOVE)
        {
            m_state = EntityState.IDLE;
        }

        m_nav.isStopped = true;
        SetRun(false);
    }

    /// <summary>
    /// Monsters skip the IsCanMove gate; other entities may also move while buff 38 is on. The y of
    /// the destination is pinned to the body's height so the agent steers on the flat plane.
    /// </summary>
    public virtual void MoveTo(Vector3 destination)
    {

        if (!IsAlive())
        {
            Debuger.DLog("IsAlive return false");
            return;
        }
        if(m_entityData.m_entityType != EntityType.MONSTER && !IsCanMove() && !m_buff.IsBuffOn(38))
        {
            Debuger.DLog("IsCanMove return false"); 
            return;
        }
        if (m_speed <= 0 )
        { 
            Debuger.DLog("speed return false");
            return;
        }
        destination.y = m_root.gameObject.transform.position.y;


        if (IsCanRotate() && m_isAutoRotate)
        {
            m_action.RotateTo(destination - m_root.position);
        }
        // While in SKILL_TO_EFFECT the agent still moves, but the state stays the same.
        // CheckDistance therefore will not stop it, and IsCanMove still allows it.
        if (IsAlive() && m_state != EntityState.SKILL_TO_EFFECT)
        {
            SetRun(true);
            m_state = EntityState.MOVE;
        }
        // The agent is halted first and resumed only when the destination is not blocked. A
        // blocked target leaves the state as MOVE with a stopped agent until CheckDestination or
        // MoveStop clears it.
        m_nav.isStopped = true;
        m_nav.SetDestination(destination);
        if (!MonoSingleton<MapManager>.instance.IsBlock(destination))
        {
            m_nav.Resume();
        }

    }
    /// <summary>
    /// Returns the agent's destination only while moving; in any other state it returns
    /// MapDefine.noPoint.
    /// </summary>
    public Vector3 GetDestination()
    {
        if (m_state == EntityState.MOVE)
        {
            return m_nav.destination;
        }
        return MapDefine.noPoint;

    }

    void SetRun(bool isRun)
    {
        m_anim.SetBool("Run", isRun);
    }

    /// <summary>
    /// Fires skill slot 0 at m_target through UseSkill; the target parameter is not read.
    /// </summary>
    public void Attack(Entity target)
    {

        if (!IsAlive())
        {
            return;
        }
        UseSkill(0, null);
    }

    /// <summary>
    /// skillIndex must lie within the slot array. The player's own entity fires only when IsCDOk
    /// passes; other entities fire without the cooldown check. A skill that needs a delayed effect
    /// puts the entity into SKILL_TO_EFFECT until SkillHandler receives EFFECT_EX or BREAK.
    /// </summary>
    public void UseSkill(int skillIndex, RangeBackData backData)
    {
        if (!IsAlive())
        {
            return;
        }

        Debuger.Log(skillIndex);
        Skill skill = m_skillList[skillIndex];
        if (skill)
        {
            if (m_entityData.m_isMe)
            {
                if (skill.IsCDOk())
                {
                    skill.UseSkill(m_target,backData);
                    Debuger.DLog("IsNeedDelayEffect");
                    if (skill.IsNeedDelayEffect())
                    {
                        Debuger.DLog("m_state = EntityState.SKILL_TO_EFFECT");
                        m_state = EntityState.SKILL_TO_EFFECT;
                    }
                    m_lashSkillIndex = skillIndex;
                }
            }
            else
            {
                skill.UseSkill(m_target,backData);
                if (skill.IsNeedDelayEffect())
                {
                    m_state = EntityState.SKILL_TO_EFFECT;
                }
                m_lashSkillIndex = skillIndex;
            }
            
        }
    }

    /// <summary>
    /// Applies the effect of the skill in the given slot to m_target; an empty slot is ignored.
    /// </summary>
    public void ReleaseSkill(int skillIndex,RangeBackData backData)
    {
        if (!IsAlive())
        {
            return;
        }
        Debuger.Log(skillIndex);
        Skill skill = m_skillList[skillIndex];
        if (skill)
        {
            skill.OnEffect(m_target,backData);
        }
    }

    /// <summary>
    /// Interrupts the skill in the given slot; an empty slot is ignored.
    /// </summary>
    public void BreakSkill(int skillIndex)
    {
        if (!IsAlive())
        {
            return;
        }
        Debuger.Log(skillIndex);
        Skill skill = m_skillList[skillIndex];
        if (skill)
        {
            skill.OnBreak();
        }
    }

    /// <summary>
    /// The slot must hold a skill, because its protoID is read before any check. The target ID is 0
    /// when there is no target. Positions and client parameters are sent as hundredths and
    /// truncated toward zero: x 12.345 becomes 1234, and -0.015 becomes -1.
    /// </summary>
    public void WantToUseSkill(int skillIndex , Entity target,RangeBackData backData)
    {
        int skillID = m_skillList[skillIndex].m_skillData.GetInt("protoID");
        uint targetID = 0;
        int posX = 0;
        int posY= 0;
        int clientParam1 = 0;
        int clientParam2 = 0;
        int clientParam3 = 0;
        int clientParam4 = 0;
        if (target)
        {
            targetID = target.m_entityData.m_entityID;
        }
        if (backData != null)
        {
            posX = (int)(backData.pos.x * 100);
            posY = (int)(backData.pos.z * 100);
            clientParam1 = (int)(backData.clientParam1 * 100);
            clientParam2 = (int)(backData.clientParam2 * 100);
            clientParam3 = (int)(backData.clientParam3 * 100);
            clientParam4 = (int)(backData.clientParam4 * 100);
        }
        
        m_entityNetControl.WantToUseSkill(skillID, targetID, posX, posY, clientParam1, clientParam2, clientParam3, clientParam4);
    }



    /// <summary>
    /// Callback bound to every skill. EFFECT_EX and BREAK end the skill phase: a living entity
    /// returns to IDLE and the last-skill index is cleared. CD, END and other events are ignored.
    /// </summary>
    public void SkillHandler(SkillEvent e)
    {
        Debuger.DLog(e);
        switch (e)
        {
            case SkillEvent.CD:
                break;
            case SkillEvent.EFFECT_EX:
            case SkillEvent.BREAK:
                if (IsAlive())
                {
                    m_state = EntityState.IDLE;
                }
                m_lashSkillIndex = -1;
                break;
            case SkillEvent.END:
                break;
            default:
                break;
        }
    }

    #endregion

    #region 实体状态

    //能否移动
    public bool IsCanMove()
    {
        // Movement is allowed in IDLE, MOVE and SKILL_TO_EFFECT. Status 3 or a running no-move
        // timer overrides this and blocks movement.
        bool flag = false;
        if (m_state == EntityState.IDLE || m_state == EntityState.MOVE)
        {
            flag = true;
        }
        else if (m_state == EntityState.SKILL_TO_EFFECT)
        {
            flag = true;
        }

        if (m_status.IsStatusOn(3))
        {
            flag = false;
        }

        if (m_noMoveTime > 0)
        {
            flag = false;
        }


        return flag;
    }

    public virtual bool IsCanRotate()
    {
        // Rotation is allowed in every state and blocked only while the no-rotate timer is
        // positive.
        bool flag = true;
        if (m_state == EntityState.SKILL_TO_EFFECT)
        {
            flag = true;
        }

        if (m_noRotateTime > 0)
        {
            flag = false;
        }

        return flag;
    }

    public bool IsAlive()
    {
        // DYING and FALL count as not alive even though IsDeath is false for them.
        if (m_state == EntityState.DYING || m_state == EntityState.DEAD || m_state == EntityState.FALL)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// True only in DEAD; Die sets this state last.
    /// </summary>
    public bool IsDeath()
    {
        return (m_state == EntityState.DEAD);
    }

    public bool IsVisible()
    {
        // Hidden by either standing in grass (IsInGrass) or having status 2 on (IsHide).
        return !IsInGrass() && !IsHide();
    }

    public bool IsHide()
    {
        bool flag = true;
        // True exactly when status 2 is on.
        return m_status.IsStatusOn(2) == flag;
    }

    /// <summary>
    /// Tells whether this entity can see the other through area numbers. The other is visible when
    /// it has no area (&lt;= 0), when its units digit is 1, or when both numbers share the same
    /// value divided by 10. Examples: self 0 and other 31 gives true (units digit 1); self 42 and
    /// other 40 gives true (4 equals 4); self 52 and other 40 gives false.
    /// </summary>
    public bool IsGlassViewVisible(Entity entity)
    {
        int grassID = m_entityData.GetInt((int)EntityProp.ROLE_AREA_NUM + string.Empty);
        int entityGrassID = entity.m_entityData.GetInt((int)EntityProp.ROLE_AREA_NUM + string.Empty);
        if (grassID <= 0)
        {
            if (entityGrassID <= 0)
            {
                return true;
            }
            else
            {
                if (entityGrassID % 10 == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        else
        {
            if (entityGrassID <= 0)
            {
                return true;
            }
            else
            {
                if (grassID / 10 == entityGrassID / 10)
                {
                    return true;
                }
                else
                {
                    if (entityGrassID % 10 == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Does nothing when already DEAD. MoveStop runs first, while the state still counts as alive,
    /// so the agent halts and Run is turned off. A fall skips the Death animation. The blood slider
    /// is pushed 100 units up in its own space, and Revive puts it back at zero.
    /// </summary>
    public virtual void Die(UInt32 killerID =0, int reliveTime = 0)
    {
        if (m_state == EntityState.DEAD)
        {
            return;
        }
        MoveStop();

	    if (m_state != EntityState.FALL)
        {
            m_anim.Play("Death");
        }
       
        if (m_bloodSlider != null && m_bloodSlider.gameObject != null)
        {
            m_bloodSlider.gameObject.transform.Translate(0f, 100f, 0f, Space.Self);
        }

        // Only for the player's own entity and only while the game is not over. A killerID of 0
        // plays the trap sound, any other value the die sound, and then the death page opens with
        // the killer and the relive time.
        if (m_entityData.m_isMe&&!GameManager.instance.IsGameOver)
        {
            if (killerID == 0)
            {
                audioManager.PlaySound(2, "Sounds/Character/" + m_entityData.GetString("modelDir") + "/trap");
            }
            else
            {
                audioManager.PlaySound(3, "Sounds/Character/" + m_entityData.GetString("modelDir") + "/die");
            }
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Hero_MyHeroDie);
            MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.PlayerDeadPage, killerID, reliveTime);
        }

        if (m_entityData.m_entityType == EntityType.HERO)
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_hero);
        }
        else if(m_entityData.m_entityType == EntityType.MONSTER)
        {
            // A monster updates the minimap only when its "isMapShow" is 1.
            if(m_entityData.GetInt("isMapShow")==1)
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_mouster);
        }

       
        m_state = EntityState.DEAD;
    }

    /// <summary>
    /// Teleports both the transform and the NavMeshAgent so that they stay in step.
    /// </summary>
    public void SetTo(Vector3 destination)
    {
        m_root.position = destination;
        m_nav.Warp(destination);
    }
    #region 动作行为

    public bool IsPlayingAni(string aniNam)
    {
        // Checks the base layer (0) only.
        return m_anim.GetCurrentAnimatorStateInfo(0).IsName(aniNam);
    }

    public void PlayAni(string aniName)
    {
        m_anim.Play(aniName);
    }

    #endregion

    #region 点击服务
    /// <summary>
    /// Reuses a "BloodSlider(Clone)" child already under the top point, so repeated init does not
    /// stack sliders. Local position is reset to zero, which also undoes the offset that Die adds.
    /// The slider is hidden in the hall scene.
    /// </summary>
    void AddBloodSlider()
    {
        GameObject tempGameObject = CommonTools.FindChildGameObject(m_topPoint.gameObject, "BloodSlider(Clone)");
        if (tempGameObject == null)
        {
            GameObject prefab = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Entity/BloodSlider", false);
            tempGameObject = GameObject.Instantiate(prefab) as GameObject;
            tempGameObject.transform.SetParent(m_topPoint);
        }
        tempGameObject.transform.localPosition = Vector3.zero;
        m_bloodSlider = tempGameObject.GetComponent<BloodSlider>();

        m_bloodSlider.IsHideBloodSlider(IsInHallScene());
    }

    /// <summary>
    /// Reuses an existing ring under the bottom point. The ring is laid flat by a 90° X rotation
    /// and shrunk to 0.004 scale. It shows only for other players' heroes while
    /// MainManager.curTeamMode is 2.
    /// </summary>
    void AddBottomLightRing()
    {
        GameObject tempGameObject = CommonTools.FindChildGameObject(m_bottomPoint.gameObject, UIDefine.ENTITY_BOTTOMLIGH_CLONE);
        if (tempGameObject == null)
        {
            GameObject prefab = MonoSingleton<ResourceManager>.instance.Load<GameObject>(UIDefine.ENTITY_BOTTOMLIGH_PATH, false);
            tempGameObject = GameObject.Instantiate(prefab) as GameObject;
            tempGameObject.transform.SetParent(m_bottomPoint);
        }
        tempGameObject.transform.localPosition = Vector3.zero;

        tempGameObject.transform.rectTransform().anchoredPosition  = Vector2.zero;
        tempGameObject.transform.localRotation = Quaternion.Euler(new Vector3(90,0,0));
        tempGameObject.transform.localScale = new Vector3(0.004f,0.004f, 0.004f);
        
        m_BottomLightRing = tempGameObject.GetComponent<BottomLightRing>();
        if(m_BottomLightRing == null)
        {
            m_BottomLightRing = tempGameObject.AddComponent<BottomLightRing>();
        }
        m_BottomLightRing.isThisShow(!m_entityData.m_isMe && m_entityData.m_entityType.Equals(EntityType.HERO) && MainManager.curTeamMode==2);
    }

    /// <summary>
    /// Needs a scene object named "Assistant". A single Arrow1 clone under it is shared, and the
    /// most recent Init call points it at this root.
    /// </summary>
    void AddRangeCheckPoint()
    {
        GameObject assistantGameObject = GameObject.Find("Assistant");
        GameObject tempGameObject = CommonTools.FindChildGameObject(assistantGameObject, "Arrow1(Clone)");
        if (tempGameObject == null)
        {
            GameObject prefab = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Help/Arrow1", false);
            if (prefab)
            {
                tempGameObject = GameObject.Instantiate(prefab) as GameObject;
                tempGameObject.transform.SetParent(assistantGameObject.transform);
                tempGameObject.transform.localPosition = Vector3.zero;
                tempGameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            }
        }
        RangeCheckPointOld tempComponent = tempGameObject.GetComponent<RangeCheckPointOld>();
        if (tempComponent == null)
        { 
            tempComponent = tempGameObject.AddComponent<RangeCheckPointOld>();
        }
        tempComponent.Init(m_root);
    }

    /// <summary>
    /// Needs a scene object named "ControlCanvas". The arrow is kept under the name
    /// "ArrowPointNearest" so later calls find and reuse it. SetAsLastSibling draws it over the
    /// canvas's other children.
    /// </summary>
    void AddRangeCheckPointEx()
    {
        GameObject controlCanvasGameObject = GameObject.Find("ControlCanvas");
        Transform arrowTrans = controlCanvasGameObject.transform.Find("ArrowPointNearest");
        if (arrowTrans == null)
        {
            GameObject prefab = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Help/Arrow", false);
            if (prefab)
            {
                arrowTrans = (GameObject.Instantiate(prefab) as GameObject).transform;
                arrowTrans.SetParent(controlCanvasGameObject.transform);
                arrowTrans.name = "ArrowPointNearest";
                arrowTrans.SetAsLastSibling() ;
                arrowTrans.localPosition = Vector3.zero;
            }
        }
        RangeCheckPoint tempComponent = arrowTrans.GetComponent<RangeCheckPoint>();
        if(tempComponent == null)
        {
            tempComponent = arrowTrans.gameObject.AddComponent<RangeCheckPoint>();
        }
        tempComponent.Init(m_root);
    }
	
	/// <summary>
	/// Spawns the light prefab under the top point at zero local offset and keeps it in
	/// m_heroLight.
	/// </summary>
	void AddHeroLight()
    {
        Light light = MonoSingleton<ResourceManager>.instance.Load<Light>("Prefabs/Light/HeroLight", false);
        m_heroLight = GameObject.Instantiate(light);
        m_heroLight.transform.SetParent(m_topPoint);
        m_heroLight.transform.localPosition = new Vector3(0,0,0);
    }

    /// <summary>
    /// Needs m_bloodSlider with a child named "Name". The text is always set at font size 27. Only
    /// the player's own entity in the hall scene is shown green; every other case is white.
    /// </summary>
    public void SetName(string _name, bool _isSelf)
    {
        Text tempText = m_bloodSlider.transform.Find("Name").GetComponent<Text>();
        if (tempText)
        {
            tempText.fontSize = 27;
            tempText.text = _name;
            Color _color = Color.white;
            if (IsInHallScene())
            {
                _color = Color.green;
            }
            tempText.color = _isSelf ? (_color) : (IsInHallScene() ? Color.white : Color.white);
        }
    }

    #endregion


    #region 数据获取

    public Vector2 GetMapGridPos()
    {
        // Converts the current world position to grid coordinates using the cell centre.
        return MonoSingleton<MapManager>.instance.GetMapGridPos(m_root.position, MapDirection.Center);
    }

    /// <summary>
    /// Maps yaw onto eight 45° steps, 0 to 7. 100° gives 2.22, which rounds to 2. 350° gives 7.78,
    /// which rounds to 8 and wraps to 0.
    /// </summary>
    public int GetDirection()
    {
        int direct = Mathf.RoundToInt((m_root.localEulerAngles.y) % 360 / 45);
        if (direct == 8)
        {
            direct = 0;
        }
        return direct;
    }

    public int GetMapDirection()
    {
        // Same step shifted to the range 1 to 8.
        return GetDirection() + 1;
    }

    /// <summary>
    /// Range-checked read of a slot; it returns null both out of range and for an empty slot.
    /// </summary>
    public Skill GetSkill(int index)
    {
        if (index >= 0 && index < m_skillList.Length)
        {
            return m_skillList[index];
        }
        return null;
    }
    /// <summary>
    /// Returns the first slot whose protoID matches, or -1 when none does.
    /// </summary>
    public int GetSkillIndex(int skillId)
    {
        for(int i = 0; i < m_skillList.Length; i++)
        {
            if (m_skillList[i] != null && m_skillList[i].m_skillData.GetInt("protoID") == skillId)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Range-checked; it returns null for an empty slot as well.
    /// </summary>
    public SkillData GetSkillData(int index)
    {
        if (index >= 0 && index < m_skillList.Length && m_skillList[index] != null)
        {
            return m_skillList[index].m_skillData;
        }
        return null;
    }
    #endregion

    #region 特殊行为接口

    /// <summary>
    /// Puts the entity back in IDLE and the blood slider back in place. For the player's own entity
    /// it closes the death page if that page is open. It also plays the revive effect and sound,
    /// tweens the Bip back to m_scale over 0.1 seconds, refreshes a hero's weapon, and resets the
    /// own hero's camera factor.
    /// </summary>
    public virtual void Revive()
    {
        m_anim.Play("Idle");
        m_state = EntityState.IDLE;
        if (m_bloodSlider != null && m_bloodSlider.gameObject != null)
        {
            m_bloodSlider.gameObject.transform.localPosition = Vector3.zero;
        }
        if (m_entityData.m_isMe)
        {
            bool open = MonoSingleton<WindowManager>.instance.IsScene(WindowType.PlayerDeadPage.ToString());
            if (open)
            {
                MonoSingleton<WindowManager>.instance.CloseCurrent();
            }
        }
        
        MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Entity/ReviveLight", m_root.position);
        MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Hero/Common/relive", m_root.position, 1.0f);
        if(m_entityData.m_entityType == EntityType.HERO)
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_hero);
        }

        m_mainBip.DOScale(m_scale, 0.1f).SetEase(Ease.OutQuad);
        if (m_entityData.m_entityType == EntityType.HERO)
        {
            ((Hero)this).RefreshWeapon();
        }
        if (m_entityData.m_isMe)
        {
            if (MonoSingleton<HeroManager>.instance.m_heroWC && MonoSingleton<HeroManager>.instance.m_heroWC.m_cameraControl)
            {
                MonoSingleton<HeroManager>.instance.m_heroWC.m_cameraControl.ResetFactor();

            }
        }
    }

    /// <summary>
    /// The effect is spawned at the bottom point, then moved under the middle point at zero offset
    /// so it follows the body.
    /// </summary>
    public void LevelUp()
    {
        GameObject tempGameObject = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Entity/LevelUp", m_bottomPoint.position);
        tempGameObject.transform.SetParent(m_middlePoint);
        tempGameObject.transform.localPosition = new Vector3(0, 0, 0);
        MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Hero/Common/levelUp", m_root.position, 1.0f);
    }

    /// <summary>
    /// The model swap runs 0.1 seconds later, after the current property callback has finished.
    /// Invoke finds the method by its name string, so renaming EvolutionChangeModel would silently
    /// break it.
    /// </summary>
    public void Evolution()
    {
        Invoke("EvolutionChangeModel", 0.1f);
    }

    /// <summary>
    /// True only for a monster whose "type" is MonsterType.TREASURE_CHEST.
    /// </summary>
    public bool IsBox(){
        if (m_entityData.m_entityType == EntityType.MONSTER && m_entityData.GetInt("type") == (int)MonsterType.TREASURE_CHEST)
        { 
            return true;
        }
        return false;
    }

    /// <summary>
    /// Rebuilds this hero with a new model. The old record is removed, a fresh EntityData is built
    /// at the current cell facing dir 1 (45°), the new object is created and moved to the exact
    /// position, all data is copied over, and skills are transferred. A dead entity makes its
    /// replacement die too.
    /// </summary>
    public void EvolutionChangeModel()
    {
        MonoSingleton<HeroManager>.instance.RemoveHero(m_entityData.m_entityID);
        Vector2 gridPos = MonoSingleton<MapManager>.instance.GetMapGridPos(m_root.position, MapDirection.Center);
        EntityData entityData = new EntityData();
        entityData.m_isMe = m_entityData.m_isMe;
        entityData.m_entityID = m_entityData.m_entityID;
        entityData.m_entityType = m_entityData.m_entityType;
        entityData.SetInt("gridX", (int)gridPos.x);
        entityData.SetInt("gridY", (int)gridPos.y);
        entityData.SetInt("dir", 1);
        entityData.InitDataByID(entityData.m_entityType, m_entityData.GetInt((int)EntityProp.ROLE_MODEL + string.Empty));
        GameObject gameObject = MonoSingleton<EntityManager>.instance.CreateEntityType(entityData);
        gameObject.transform.position = m_root.position;
        entityData.CopyData(m_entityData);
        Entity entity = MonoSingleton<EntityManager>.instance.GetEntity(entityData.m_entityID);
        if (entity)
        {
            entity.CopySkillData(this);
        }
        if (m_state == EntityState.DEAD)
        {
            entity.Die(0, 0);
        }

        GameObject effect = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Entity/ChangeHorseBuff", m_middlePoint.position);
        // The player's own entity also collects garbage and unloads assets, and refreshes the
        // express table when in the hall.
        if (entityData.m_isMe)
        {
            CommonTools.GCAndUnload();
            if (IsInHallScene()) {
                ExpressData.instance.SetTableData();
            }
        }
    }

    /// <summary>
    /// Toggles a direct child by name; a missing child is ignored.
    /// </summary>
    void SetChildActive(string name , bool isActive)
    {
        Transform tempTransform = gameObject.transform.Find(name);
        if (tempTransform)
        {
            tempTransform.gameObject.SetActive(isActive);
        }
    }
    public bool IsInGrass()
    {
        // In grass when the area number is positive with units digit 0: 30 gives true, 31 gives
        // false.
        return ( m_entityData.GetInt((int)EntityProp.ROLE_AREA_NUM + string.Empty) > 0 && m_entityData.GetInt((int)EntityProp.ROLE_AREA_NUM + string.Empty) % 10 == 0);
    }
    public void ChangeToAlpha()
    {
        // Hides the entity by collapsing its scale to zero.
        gameObject.transform.localScale = new Vector3(0, 0, 0);
    }
    public void ChangeToHalfAlpha()
    {
        // Restores full scale first, then applies the alpha.
        ChangeToNoAlpha();
        CommonTools.AddAlpha(gameObject); 
    }
    public void ChangeToNoAlpha()
    {
        // Brings back the uniform m_scale captured in EntityAwake and removes the alpha.
        gameObject.transform.localScale = new Vector3(m_scale, m_scale, m_scale);
        CommonTools.RemoveAlpha(gameObject); 
    }
    public virtual void SetSpeedMax()
    {
        // Sets both m_speed and the agent speed to 0.8.
        float moveSpeed = 0.8f;
        m_speed = moveSpeed;
        m_nav.speed = moveSpeed;
    }

    public virtual void SetSpeed(float speed)
    {
        // Keeps m_speed and the agent speed equal; MoveTo checks m_speed.
        m_speed = speed;
        m_nav.speed = speed;
    }

    public void SetFall()
    {
        // Stops any DOTween running on the root, then enters FALL: IsAlive turns false and Die
        // skips the Death animation.
        m_root.DOKill();
        m_state = EntityState.FALL;
    }

    public void SetAni(string name , bool isTrue)
    {
        m_anim.SetBool(name,isTrue); 
    }

    bool IsInHallScene()
    {
        // Compares the active scene's name with the Hall enum name.
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString());
    }

    public bool IsAlly(Entity entity)
    {
        // Allies share the same ROLE_CAMPID value.
        return (m_entityData.GetInt((int)EntityProp.ROLE_CAMPID + string.Empty) == entity.m_entityData.GetInt((int)EntityProp.ROLE_CAMPID + string.Empty));
    }

    /// <summary>
    /// After half a second it looks the hero up again by ID. A flag of -1 is ignored, 1 shows the
    /// state, and any other value hides it.
    /// </summary>
    IEnumerator SetHallStatus(UInt32 entityID, int flag)
    {
        yield return new WaitForSeconds(0.5f);
        
        if (!flag.Equals(-1))
        {
            Hero hero = MonoSingleton<HeroManager>.instance.GetHero(entityID);
            if (hero)
                hero.m_bloodSlider.ShowGameStates(flag.Equals(1));
        }

    }
    #endregion

    #region 数据回调
    /// <summary>
    /// Only keys that parse as integers are handled; named keys such as "gridX" are ignored. For
    /// the player's own entity, every numeric change is broadcast before the switch. The numeric
    /// cases unbox value as int, so it must be a boxed int.
    /// </summary>
    public void EntityDataHandler(string key, object value)
    {
        int iKey=0;
        if(int.TryParse(key, out iKey))
        {
            if(m_entityData.m_isMe)
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Player_Attrib_Change, key, value);
            switch (int.Parse(key))
            {
                case (int)EntityProp.ROLE_HP:
                    // Extra HP is the sum of ROLE_ADDHP and ROLE_ADDPVP_HP. Only monsters die here
                    // when the new value is 0 or below.
                    float p = m_entityData.GetInt((int)EntityProp.ROLE_ADDHP + string.Empty) + m_entityData.GetInt((int)EntityProp.ROLE_ADDPVP_HP + string.Empty);
                    m_bloodSlider.UpdatehSlider((int)value, m_entityData.GetInt((int)EntityProp.ROLE_HP + string.Empty), m_entityData.GetInt((int)EntityProp.ROLE_MAX_HP + string.Empty), p);
                    if ((int)value <= 0 && m_entityData.m_entityType == EntityType.MONSTER)
                    {
                        Die(0, 0);
                    }
                    break;

                case (int)EntityProp.ROLE_MAX_HP:
                    // This overload receives no extra-HP amount.
                    m_bloodSlider.UpdatehSlider(m_entityData.GetInt((int)EntityProp.ROLE_HP + string.Empty), m_entityData.GetInt((int)EntityProp.ROLE_HP + string.Empty), (int)value);
                    break;

                // Speed arrives in thousandths: 3500 becomes 3.5. For other entities, values of 0
                // or below are ignored; the player's own entity accepts them, and a 0 then makes
                // MoveTo refuse to move.
                case (int)EntityProp.ROLE_MOVE_SPEED:
                    if (!m_entityData.m_isMe)
                    {
                        if ((int)value > 0)
                        {
                            SetSpeed((int)value / 1000f);
                        }
                    }
                    else
                    {
                        SetSpeed((int)value / 1000f);
                    }
                    break;

                case (int)EntityProp.ROLE_BUFF:
                    m_buff.SetBuff(value.ToString());
                    break;

                case (int)EntityProp.ROLE_SPECIAL_STATE:
                    m_status.SetStatus((int)value);
                    break;

                case (int)EntityProp.ROLE_LEVEL:
                    // This if governs only the next if. The level-up effect needs a non-zero
                    // stored level, a stored level below the new one, and a new level other than
                    // 1: stored 3 and new 4 plays it, stored 0 and new 5 does not. The slider
                    // update below runs in every case.
                    if (m_entityData.GetInt((int)EntityProp.ROLE_LEVEL + string.Empty)!=0)
                    if (m_entityData.GetInt((int)EntityProp.ROLE_LEVEL + string.Empty) < (int)value && (int)value != 1)
                    {
                        LevelUp();              
                    }
                    if ((int)value > 0)
                    {
                        m_bloodSlider.SetLevel((int)value);
                        if(m_entityData.m_isMe)
                            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Equip_Show_Inlet);
                    }
                    break;

                case (int)EntityProp.PLAYER_XP:
                    // XP bar ratio: 150 XP out of 600 gives 0.25.
                    m_bloodSlider.SetXP((float)(int)value / (float)m_entityData.GetInt((int)EntityProp.PLAYER_NEXT_XP + string.Empty));
                    break;
                case (int)EntityProp.PLAYER_NEXT_XP:
                    Debuger.DLog("<color=yellow> PLAYER_NEXT_XP" + value + "</color>");
                    int curXP = m_entityData.GetInt((int)EntityProp.PLAYER_XP + string.Empty);
                    // Same ratio, recomputed with the new threshold.
                    float per = (float)m_entityData.GetInt((int)EntityProp.PLAYER_XP + string.Empty) / (float)(int)value;
                    m_bloodSlider.SetXP(per);
                    break;

                case (int)EntityPropLogic.ROLE_MODEL:
                    Debuger.DLog("ROLE_MODEL:" + m_entityData.GetInt((int)EntityProp.ROLE_MODEL + string.Empty));
                    // Copies a positive value into the EntityProp.ROLE_MODEL key.
                    if ((int)value > 0)
                    {
                        m_entityData.SetInt((int)EntityProp.ROLE_MODEL + string.Empty, (int)value);
                    }
                    break;
                case (int)EntityProp.ROLE_MODEL:
                    Debuger.DLog("ROLE_MODEL:" + m_entityData.GetInt((int)EntityProp.ROLE_MODEL + string.Empty));
                    int oldModel = m_entityData.GetInt((int)EntityProp.ROLE_MODEL + string.Empty);
                    // Only heroes with a known previous model are handled. The old and new rows of
                    // the hero table are compared, and a different modelDir or model starts
                    // Evolution. Model 1001 stores the previous model under "DirverModel". Because
                    // Evolution is delayed, InitDataByID runs before the model swap.
                    if (oldModel > 0 && m_entityData.m_entityType == EntityType.HERO)
                    {
                        Dictionary<int, CSVLine> oldLine = MonoSingleton<DataManager>.instance.GetTableLineByKey("hero", CSVData.KEY_ID, m_entityData.GetInt((int)EntityProp.ROLE_MODEL + string.Empty));
                        Dictionary<int, CSVLine> newLine = MonoSingleton<DataManager>.instance.GetTableLineByKey("hero", CSVData.KEY_ID, (int)value);
                        if (!oldLine[1]["modelDir"].Equals(newLine[1]["modelDir"]) || !oldLine[1]["model"].Equals(newLine[1]["model"]))
                        {
                            if ((int)value == 1001)
                            {
                                m_entityData.SetInt("DirverModel", oldModel);
                            }
                            Evolution();
                        }
                        m_entityData.InitDataByID(m_entityData.m_entityType, (int)value);
                    }

                    break;

                case (int)EntityProp.ROLE_NAME:
                    if (m_entityData.m_entityType == EntityType.HERO)
                    {
                        SetName(value.ToString(), m_entityData.m_isMe);
                    }
                    break;

                case (int)EntityProp.PLAYER_GRASS_ID:

                    break;

                case (int)EntityProp.ROLE_SHEILD:

                    break;

                case (int)EntityProp.ROLE_SKELL_LIST:

                    break;

                case (int)EntityProp.ROLE_TYPE:

                    break;

                case (int)EntityProp.ROLE_DIE:
                    break;

                case (int)EntityProp.ROLE_REBORN:
                    break;

                case (int)EntityProp.ROLE_REBORN_TIME:
                    break;

                case (int)EntityProp.ROLE_AREA_NUM:
                    Debuger.DLog("<color=yellow>" + value + "</color>");
                    // The player's own entity re-evaluates grass for everyone. Any other entity is
                    // checked against the own hero's area, which requires m_heroWC.
                    if (m_entityData.m_isMe)
                    {
                        MonoSingleton<HeroManager>.instance.CheckGrassView((int)value);
                    }
                    else
                    {
                        if (MonoSingleton<HeroManager>.instance.m_heroWC)
                        {
                            MonoSingleton<HeroManager>.instance.ChangeGrassView(MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)EntityProp.ROLE_AREA_NUM + string.Empty), this, (int)value);
                        }
                    }
                    break;

                case (int)EntityProp.ROLE_IS_PARTNER:
                    break;

                case (int)EntityProp.ROLE_MAIN_WEAPON_ID:
                    Debuger.DLog("ROLE_MAIN_WEAPON_ID:" + (int)value);
                    // The weapon needs both ID and level, so each case pairs the new value with
                    // the stored counterpart.
                    if (m_entityData.m_entityType == EntityType.HERO)
                    {
                        ((Hero)(this)).UpdateMainWeapon((int)value + string.Empty, m_entityData.GetInt((int)EntityProp.ROLE_MAIN_WEAPON_LEVEL + string.Empty));
                    }
                    break;

                case (int)EntityProp.ROLE_MAIN_WEAPON_LEVEL:
                    Debuger.DLog("ROLE_MAIN_WEAPON_LEVEL:" + (int)value);
                    if (m_entityData.m_entityType == EntityType.HERO)
                    {
                        ((Hero)(this)).UpdateMainWeapon(m_entityData.GetInt((int)EntityProp.ROLE_MAIN_WEAPON_ID + string.Empty) + string.Empty, (int)value);
                    }
                    break;

                case (int)EntityProp.ROLE_ADDHP:
                    // Extra HP is the stored PvP amount plus the new ROLE_ADDHP value.
                    float pp = m_entityData.GetInt((int)EntityProp.ROLE_ADDPVP_HP + string.Empty) + (int)value;
                    m_bloodSlider.UpdatehSlider(m_entityData.GetInt((int)EntityProp.ROLE_HP + string.Empty), m_entityData.GetInt((int)EntityProp.ROLE_HP + string.Empty), m_entityData.GetInt((int)EntityProp.ROLE_MAX_HP + string.Empty), pp);
                    break;

                case (int)EntityProp.ROLE_ADDPVP_HP:
                    // Mirror of the case above: the stored ROLE_ADDHP plus the new PvP amount.
                    float addHp = m_entityData.GetInt((int)EntityProp.ROLE_ADDHP + string.Empty) + (int)value;
                    m_bloodSlider.UpdatehSlider(m_entityData.GetInt((int)EntityProp.ROLE_HP + string.Empty), m_entityData.GetInt((int)EntityProp.ROLE_HP + string.Empty), m_entityData.GetInt((int)EntityProp.ROLE_MAX_HP + string.Empty), addHp);
                    break;

                case (int)EntityProp.ROLE_ENERGY:
                    Debuger.DLog("ROLE_ENERGY:" + (int)value);
                    float percent = (int)value;
                    // The current energy and its stored maximum are passed on; the ratio is left
                    // to the slider.
                    m_bloodSlider.UpdateLoadSlider(percent, m_entityData.GetInt((int)EntityProp.ROLE_ENERGY_MAX + string.Empty));
                    break;

                case (int)EntityProp.ROLE_ENERGY_MAX:
                    Debuger.DLog("ROLE_ENERGY_MAX:" + (int)value);
                    float per1 = (int)value;
                    m_bloodSlider.UpdateLoadSlider(m_entityData.GetInt((int)EntityProp.ROLE_ENERGY + string.Empty), per1);
                    break;
                case (int)EntityProp.PLAYER_SUPER_ENERGY:
                    Debuger.DLog("PLAYER_SUPER_ENERGY:" + (int)value);
                    // Broadcasts progress only when the maximum is positive, which avoids dividing
                    // by zero: 30 of 120 gives 0.25.
                    if ( m_entityData.GetInt((int)EntityProp.PLAYER_SUPER_ENERGY_MAX + string.Empty) > 0) {
                        int lv = m_entityData.GetInt((int)EntityProp.PLAYER_SUPER_ENERGY_MAX + string.Empty);
                        float superPer = (int)value * 1f / lv;
                        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.TopStone_Progress, superPer);
                    }
                    
                    break;
                case (int)EntityProp.PLAYER_SUPER_ENERGY_MAX:
                    Debuger.DLog("PLAYER_SUPER_ENERGY_MAX:" + (int)value);
                    break;
                case (int)EntityProp.PLAYER_POINT:
                    if (m_entityData.m_entityType == EntityType.HERO)
                    {
                        // Heroes show points on their slider; only the player's own entity
                        // broadcasts them.
                        m_bloodSlider.UpdateRevolution((int)value);
                        if(m_entityData.m_isMe)
                            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.PlayerPoint_Cur, (int)value);
                    }
                        
                    break;
                case (int)EntityProp.PLAYER_ACCUMULATE_POINT:
                    if (m_entityData.m_entityType == EntityType.HERO && m_entityData.m_isMe)
                    {
                        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.PlayerPoint, (int)value);
                        int curP = m_entityData.GetInt((int)EntityProp.PLAYER_POINT + string.Empty);
                        // The pickup sound plays on the own hero when the stored current points
                        // are below the new accumulated value.
                        if (curP < (int)value)
                        {
                            MonoSingleton<HeroManager>.instance.m_heroWC.audioManager.PlaySound((int)AudioType.Other, "Sounds/Effects/Other/pickpi");
                        }
                    }
                    break;
                case (int)EntityProp.PLAYER_SKILL_POINT:
                    if (m_entityData.m_entityType == EntityType.HERO && m_entityData.m_isMe)
                    {
                        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.PlayerSkillPoint, (int)value);
                    }
                        
                    break;
                case (int)EntityProp.PLAYER_MUFANGYU:
                    break;

                case (int)EntityProp.ROLE_CAMPID:
                    if (m_entityData.m_isMe)
                    {
                        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_Camp);
                    }

                    // Outside the hall the player's own entity is yellow. Allies, found by
                    // comparing with the own hero's camp, are blue at alpha 60/255 and light ring
                    // 1. Enemies are red at alpha 150/255 and light ring 2. The player's own ring
                    // is left unchanged. m_BottomLightRing exists here because EntityInit adds it
                    // under the same not-in-hall condition.
                    if (!IsInHallScene())
                    {
                        int indexType = 0;

                        Color outsideColor = Color.white;
                        if (m_entityData.m_isMe)
                        {
                            outsideColor = Color.yellow;
                        }
                        else if (((int)value).Equals(MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt(((int)EntityProp.ROLE_CAMPID + string.Empty))))
                        {
                            outsideColor = new Color(0f / 255f, 0f / 255f, 255f / 255f, 60f / 255f);
                            indexType = 1;
                        }
                        else
                        {
                            outsideColor = new Color(255f / 255f, 0f / 255f, 0f / 255f, 150f / 255f);
                            indexType = 2;
                        }

                        m_bloodSlider.SetOutSideBloodColor(outsideColor);

                        if (indexType != 0)
                        {
                            m_BottomLightRing.SetBottomLight(indexType);
                        }
                    }
                    break;
                case (int)EntityPropLogic.PLAYER_FIGHT_FLAG:
                   // Runs the delayed hall-status update for this entity's ID.
                   StartCoroutine(SetHallStatus(m_entityData.m_entityID, (int)value));
                    break;
                default:
                    break;
            }
        }


    }
    #endregion
}
