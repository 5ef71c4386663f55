/*
 * Each LateUpdate scans all monsters, then all heroes, that belong to a camp other than the root
 * entity's. For each group it records the nearest position and the lowest-HP position within the
 * skill distance, then points the arrow at the nearest enemy hero. Init must run first; until
 * m_Root is set, CheckTarget returns immediately. Only the hero pass sets m_Target, so the arrow
 * ignores monsters.
 */
using UnityEngine;

/// <summary>
/// 箭头感知范围
/// </summary>
public class RangeCheckPointOld : MonoBehaviour
{
    /// <summary>
    /// distance and leastBlood use -100 as "nothing found yet"; InitCheckPos restores that value.
    /// </summary>
    float distance;
    float distanceTemp;
    float leastBlood;
    float leastBloodTemp;
    /// <summary>
    /// -1 disables the lowest-HP search until SetSkillDis gives a non-negative range.
    /// </summary>
    float m_SkillDis;

    Transform m_Root;
    Transform m_Arrow;
    Entity m_RootEntity;

    Transform m_Target;
    public Vector3 NearestTargetPos { get; private set; }
    public Vector3 LeastBloodTargetPos { get; private set; }
    public Vector3 MonsterNearestTargetPos { get; private set; }
    public Vector3 MonsterLeastBloodTargetPos { get; private set; }

    void LateUpdate()
    {
        CheckTarget(true);
    }

    // 初始化
    public void Init(Transform startTarget)
    {
        InitCheckPos();
        m_SkillDis = -1;
        m_Root = startTarget;
        InitDataPos();

        m_RootEntity = m_Root.GetComponent<Entity>();

        m_Arrow = transform.Find("Core");
    }

    public void SetSkillDis(float dis)
    {
        m_SkillDis = dis;
    }

    void Check(Entity entity, bool isMonster)
    {
        if (entity.IsAlive())
        {
            if (entity.m_entityData.m_isMe || entity.IsBox())
            {
                return;
            }

            // 记录
            distanceTemp = Vector3.Distance(m_Root.position, entity.m_root.position);

            // 不同阵营才会去检测
            if (m_RootEntity.m_entityData.GetInt((int)EntityProp.ROLE_CAMPID + string.Empty) != entity.m_entityData.GetInt((int)EntityProp.ROLE_CAMPID + string.Empty))
            {
                // 最近的位置
                if (distance <= 0 || distance > distanceTemp && m_Root.position != entity.m_root.position)
                {
                    distance = distanceTemp;
                    if (!isMonster)
                    {
                        m_Target = entity.m_root;
                        NearestTargetPos = m_Target.position;
                    }
                    else
                    {
                        MonsterNearestTargetPos = entity.m_root.position;
                    }
                }

                // 最少血量玩家
                if (m_SkillDis >= 0 && m_SkillDis >= distanceTemp)
                {
                    leastBloodTemp = entity.m_entityData.GetInt((int)EntityProp.ROLE_HP + string.Empty);
                    // The first candidate is taken even with 0 HP; after that, only a positive,
                    // lower HP replaces it. HPs 50, 0, 30 end at 30.
                    if (leastBlood < -99 || leastBloodTemp > 0 && leastBlood > leastBloodTemp)
                    {
                        leastBlood = leastBloodTemp;
                        if (!isMonster)
                        {
                            LeastBloodTargetPos = entity.m_root.position;
                        }
                        else
                        {
                            MonsterLeastBloodTargetPos = entity.m_root.position;
                        }
                    }
                }
            }
        }
    }

    void InitCheckPos()
    {
        distance = -100;
        distanceTemp = -100;

        leastBlood = -100;
        leastBloodTemp = -100;
    }

    void InitDataPos()
    {
        NearestTargetPos = Vector3.zero;
        LeastBloodTargetPos = Vector3.zero;
        MonsterNearestTargetPos = Vector3.zero;
        MonsterLeastBloodTargetPos = Vector3.zero;
    }

    // 计算箭头角度
    public void CheckTarget(bool isArrowPoint = false)
    {
        if (m_Root == null)
        {
            return;
        }
        // 目标target
        m_Target = null;

        // All four result positions reset to zero each call, so a side with no valid enemy reports
        // Vector3.zero.
        InitCheckPos();
        InitDataPos();

        // 获取所有 Entity
        foreach (var item in MonoSingleton<MonsterManager>.instance.m_monsterList)
        {
            Check(item.Value, true);
        }

        // The reset between passes keeps monster distances and HP from competing with heroes.
        // After the loops, distance holds the nearest hero's value.
        InitCheckPos();

        foreach (var item in MonoSingleton<HeroManager>.instance.m_heroList)
        {
            Check(item.Value, false);
        }

        if (isArrowPoint)
        {
            // 隐身状态下不显示
            bool b1 = m_RootEntity.m_status.IsStatusOn((int)EntityStatusType.SPECIAL_STATE_TYPE_HIDE);
            // 死亡状态下不显示
            bool b2 = m_RootEntity.IsAlive();

            // 射箭
            if (m_Target != null && distance > 2)
            {
                m_Arrow.gameObject.SetActive(b2 && !b1);
                PointNearTarget();
            }
            else
            {
                m_Arrow.gameObject.SetActive(false);
            }
        }
    }

    void PointNearTarget()
    {
        transform.position = m_Root.position;
        // LookRotation faces from the target toward the root, and 90° of yaw is added for the
        // top-down sprite.
        Quaternion q = Quaternion.LookRotation(m_Root.position - m_Target.position, m_Target.up);
        Vector3 v = q.eulerAngles;
        // 俯视图角度
        Vector3 rotation = new Vector3(v.x, v.y + 90, v.z);

        Quaternion t = Quaternion.Euler(rotation);

        // Slerp by 0.5 each frame closes half the remaining rotation per frame, which smooths
        // turns.
        transform.rotation = Quaternion.Slerp(transform.rotation, t, 0.5f);
    }
}
