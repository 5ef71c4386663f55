/*
 * Runs an automatic fighter for the managed hero on a fixed tick. Each tick drops invalid targets,
 * attacks a target within skill 0's range, and steps the hero along a grid path. Targeting and
 * pathing share state through the hero's m_target, the m_path waypoint list and a CreatePathAgent
 * that carries a pending destination from NormalSkillAI to UpdatePath. Targets come from
 * SearchTargetInRadius, which scans the hero and monster managers. The path is consumed one grid
 * cell at a time as the hero reaches each waypoint's cell.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds at most one pending path destination; a new request overwrites an earlier one that has not
/// yet been consumed.
/// </summary>
class CreatePathAgent
{
    /// <summary>
    /// Written by NormalSkillAI, then read and reset by UpdatePath.
    /// </summary>
    public Vector3 targetPos;
    public CreatePathAgent()
    {
        // noPoint means no path request is pending.
        targetPos = MapDefine.noPoint;
    }
}

/// <summary>
/// AI逻辑
/// </summary>
public class HeroAi : MonoBehaviour
{
    /// <summary>
    /// Remaining waypoints as grid coordinates, head first; null means no path, which is also the
    /// condition NormalSkillAI checks before requesting a new one.
    /// </summary>
    List<Vector2> m_path;
    /// <summary>
    /// Read once here and never refreshed, so the hero must already be set in HeroManager when this
    /// component awakes, or every later use of m_heroWC fails.
    /// </summary>
    Entity m_heroWC;
    PathTools m_pathTools;
    CreatePathAgent m_createPathAgent;

    void Awake()
    {
        HeroAiAwake();
    }

    void Start()
    {
    }

    void Update()
    {
    }

    void HeroAiAwake()
    {
        m_path = null;

        m_heroWC = HeroManager.instance.m_heroWC;
        m_pathTools = new PathTools();
        // The path finder is built over the map's block array once, at awake time.
        m_pathTools.Init(MapManager.instance.m_blockArray);

        m_createPathAgent = new CreatePathAgent();
    }

    void HeroAiStart()
    {
        // Once started, the AI ticks every 0.1 s after a 1 s delay.
        InvokeRepeating("HeroAiUpdate", 1f, 0.1f);
    }

    /// <summary>
    /// The order matters: targets are validated before fighting, and an in-range attack clears the
    /// path before UpdatePath runs, so the hero does not also step along an old path in that tick.
    /// </summary>
    void HeroAiUpdate()
    {
        UpdateAutoSkill();
        UpdateFight();
        UpdatePath();
    }

    void UpdateAutoSkill() {
        // The hero must never target itself; a target outside the glass view is dropped.
        if (HeroManager.instance.m_heroWC.m_target == HeroManager.instance.m_heroWC)
        {
            HeroManager.instance.m_heroWC.m_target = null;
        }

        if (HeroManager.instance.m_heroWC.m_target != null)
        {
            if (!m_heroWC.IsGlassViewVisible(HeroManager.instance.m_heroWC.m_target))
            {
                HeroManager.instance.m_heroWC.m_target = null;
            }
        }
    }

    #region search target
    /// <summary>
    /// An attack happens only when the target is alive, is not the hero itself and lies within
    /// skill 0's range; reaching range also ends any path so the hero stops walking.
    /// </summary>
    void UpdateFight()
    {
        if (m_heroWC.m_target)
        {
            if (m_heroWC.m_target != m_heroWC && m_heroWC.m_target.IsAlive())
            {
                if (IsInSkillRadius(m_heroWC.m_target,0))
                {
                    NormalSkillAI();

                    ClearPath();
                }
            }else
            {
                // A dead target or the hero itself is cleared here; no replacement is chosen in
                // this tick.
                m_heroWC.m_target = null;
            }                
        }
    }
    #endregion

    #region findpath
    void UpdatePath()
    {
        // A pending target is consumed only when it is not blocked; otherwise the request stays
        // pending and is retried next tick.
        if (m_createPathAgent.targetPos!= MapDefine.noPoint)
        {
            if (!MapManager.instance.IsBlock(m_createPathAgent.targetPos))
            {
                // The path runs from the hero's current root position to the requested point; the
                // request is cleared whatever GetPath returns, and a result without waypoints
                // leaves the hero standing.
                m_path = m_pathTools.GetPath(HeroManager.instance.m_heroWC.m_root.position, m_createPathAgent.targetPos);
                m_createPathAgent.targetPos = MapDefine.noPoint;
            }
        }



        // noPoint also marks a GridToPos result that is not a usable position.
        Vector3 nextPos = MapDefine.noPoint;

        if (m_path != null && m_path.Count > 0)
        {
            //移动中，可能跨过c叉点
            if (MapManager.instance.GetMapGridPos(m_heroWC.m_root.position, MapDirection.Center) == m_path[0])
            {
                // Only the head is removed per call, so at most one reached waypoint is dropped
                // each tick.
                m_path.RemoveAt(0);
            }

            if (m_path.Count > 0)
            {
                // Waypoints are stored as floats and truncated to int grid indices, e.g. (3.0,
                // 7.0) becomes cell 3, 7.
                nextPos = MapManager.instance.GridToPos((int)m_path[0].x,(int) m_path[0].y);
                if (nextPos != MapDefine.noPoint)
                {
                    if (!MapManager.instance.IsBlock(nextPos))
                    {
                        // Blocked or invalid waypoints stay at the head of the list and the hero
                        // does not move.
                        m_heroWC.MoveTo(nextPos);
                    }
                }
            }
        }
    }
    #endregion

    #region clearPath
    /// <summary>
    /// Setting the path to null also lets NormalSkillAI request a fresh path on its next
    /// out-of-range call.
    /// </summary>
    public void ClearPath()
    {
        m_path = null;
    }

    public void ClearTarget()
    {
        m_heroWC.m_target = null;
    }
    #endregion

    //停止AI
    public void StopAI()
    {
        ClearPath();
        ClearTarget();
    }

    //设置目标
    public void SetTarget(Entity target)
    {
        // The target is stored without checks; UpdateAutoSkill and UpdateFight drop it on the next
        // tick if it is the hero itself, outside the glass view or dead.
        m_heroWC.m_target = target;
    }

    #region normalSkill
    /// <summary>
    /// Validates the current target, searches for one if none is left, then either uses skill 0
    /// when in range and off cooldown or requests a path toward the target.
    /// </summary>
    public void NormalSkillAI()
    {
        Debuger.Log("<color=red>NormalSkillAI</color>");

        // Same self-target and visibility checks as UpdateAutoSkill, repeated so a stale target is
        // not attacked.
        if (HeroManager.instance.m_heroWC.m_target == HeroManager.instance.m_heroWC)
        {
            HeroManager.instance.m_heroWC.m_target = null;
        }

        if (HeroManager.instance.m_heroWC.m_target != null)
        {
            if (!m_heroWC.IsGlassViewVisible(HeroManager.instance.m_heroWC.m_target))
            {
                HeroManager.instance.m_heroWC.m_target = null;
            }
        }

        if (HeroManager.instance.m_heroWC.m_target == null)
        {
            // With no target, the nearest living visible enemy within the search radius is picked,
            // heroes before monsters.
            Entity target = SearchTargetInRadius(HeroDefine.SearchTargetRadius, HeroSearchType.DISTANCE, HeroSearchObjectType.ALL);

            if (target != null)
            {
                Debuger.Log("search target id =" + target.m_entityData.m_entityID);

                HeroManager.instance.m_heroWC.m_target = target;
            }
        }

        if (HeroManager.instance.m_heroWC.m_target != null)
        {
            if (IsInSkillRadius(HeroManager.instance.m_heroWC.m_target, 0))
            {
                // When the cooldown is not ready nothing is done in this call, and the next call
                // retries.
                if (HeroManager.instance.m_heroWC.GetSkill(0).IsCDOk())
                {
                    Debuger.Log("<color=red>WantToUseSkill 11111111111111</color>");

                    RangeBackData rangeData = new RangeBackData();
                    rangeData.pos = HeroManager.instance.m_heroWC.m_target.m_root.position;
                    // Skill 0 is aimed at the target's current root position.
                    HeroManager.instance.m_heroWC.WantToUseSkill(0, HeroManager.instance.m_heroWC.m_target, rangeData);
                }else
                {
                    Debuger.Log("<color=green>cd no ok 11111111111111</color>");
                }
            }
            else
            {
                // Out of range: a path is requested only when none exists, so an existing path is
                // not recomputed each tick.
                if (m_path == null)
                {
                    Debuger.Log("Path!!!!!!!!!!!!!!!!!!!!!!!");
                    // The destination is the target's position at request time; if the target
                    // moves, the hero still walks to the old spot until the path is cleared.
                    m_createPathAgent.targetPos = HeroManager.instance.m_heroWC.m_target.m_root.position;
                }
                
            }
        }
    }
    #endregion
    #region skill

    /// <summary>
    /// 目标是否在范围内
    /// </summary>
    public bool IsInSkillRadius(Entity target, int skillIndex)
    {
        // Distance is taken from the hero's m_root to the target's own transform, not to the
        // target's m_root.
        float distance = Vector3.Distance(HeroManager.instance.m_heroWC.m_root.position, target.transform.position);         

        // Configured skill distance is in hundredths of world units, e.g. 350 means 3.5.
        if (distance<HeroManager.instance.m_heroWC.GetSkillData(skillIndex).GetFloat("distance")/100)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same distance/100 test as the index overload, with the skill data passed in instead of
    /// looked up by skill index.
    /// </summary>
    public bool IsInSkillRadius(Entity target, SkillData skillData)
    {
        float distance = Vector3.Distance(HeroManager.instance.m_heroWC.m_root.position, target.transform.position);
        if (distance < skillData.GetFloat("distance") / 100)
        {
            return true;
        }

        return false;
    }

    #endregion



    /// <summary>
    /// 根据类型查找目标
    /// </summary>
    public Entity SearchTargetInRadius(float radius, HeroSearchType searchType, HeroSearchObjectType searchObject)
    {
        // Holds the best candidate so far; the monster loop always starts with it null, because a
        // hero found under ALL has already been returned and MONSTER skips the hero loop.
        Entity temp = null;
        // Other heroes count only if alive, not hidden and in the glass view; the local player's
        // hero is skipped.
        if ((HeroSearchObjectType.HERO == searchObject) || HeroSearchObjectType.ALL == searchObject)
        {
            // Entries are read back through iter.Key, so each key's value is the hero being
            // tested.
            foreach (var iter in HeroManager.instance.m_heroList)
            {
                if (HeroManager.instance.m_heroList[iter.Key].m_entityData.m_isMe==false && HeroManager.instance.m_heroList[iter.Key].IsAlive() && !HeroManager.instance.m_heroList[iter.Key].IsHide())
                {
                    if (m_heroWC.IsGlassViewVisible(HeroManager.instance.m_heroList[iter.Key]))
                    {
                        if (HeroSearchType.DISTANCE == searchType)
                        {
                            float distance = Vector3.Distance(HeroManager.instance.m_heroWC.m_root.position, HeroManager.instance.m_heroList[iter.Key].transform.position);
                            if (distance < radius)
                            {
                                if (temp == null)
                                {
                                    temp = HeroManager.instance.m_heroList[iter.Key];
                                }
                                else
                                {                                    
                                    // DISTANCE keeps the closest in range; HP keeps the lowest
                                    // ROLE_HP, ties keeping the earlier one.
                                    if (distance < Vector3.Distance(HeroManager.instance.m_heroWC.m_root.transform.position, temp.transform.position))
                                    {
                                        temp = HeroManager.instance.m_heroList[iter.Key];
                                    }
                                }
                            }
                        }
                        else if (HeroSearchType.HP == searchType)
                        {
                            // HP mode still applies the radius first and then compares ROLE_HP;
                            // e.g. heroes at 4 and 8 units with HP 500 and 200, inside radius 10,
                            // yield the one with 200.
                            float distance = Vector3.Distance(HeroManager.instance.m_heroWC.m_root.position, HeroManager.instance.m_heroList[iter.Key].transform.position);
                            if (distance < radius)
                            {
                                if (temp == null)
                                {
                                    temp = HeroManager.instance.m_heroList[iter.Key];
                                }
                                else
                                {                                   
                                    if (HeroManager.instance.m_heroList[iter.Key].m_entityData.GetInt(EntityProp.ROLE_HP+string.Empty) < temp.m_entityData.GetInt(EntityProp.ROLE_HP + string.Empty))
                                    {
                                        temp = HeroManager.instance.m_heroList[iter.Key];
                                    }
                                }
                            }
                        }
                    }                   
                }
            }
        }
        // HERO returns here even when nothing was found, so it never falls back to monsters.
        if (HeroSearchObjectType.HERO == searchObject)
        {
            return temp;
        }

        // With ALL, any hero found wins over every monster, even a closer monster.
        if (HeroSearchObjectType.ALL == searchObject && null != temp)
        {
            return temp;
        }

        if (HeroSearchObjectType.MONSTER == searchObject || HeroSearchObjectType.ALL == searchObject)
        {
            foreach (var iter in MonsterManager.instance.m_monsterList)
            {
                // Monsters need only be alive and visible; no glass view check applies to them.
                if (MonsterManager.instance.m_monsterList[iter.Key].IsAlive() && MonsterManager.instance.m_monsterList[iter.Key].IsVisible())
                {
                    if (HeroSearchType.DISTANCE == searchType)
                    {
                        // Monster distance and HP comparisons follow the same rules as the hero
                        // loop, including the strict radius and the earlier winner on ties.
                        float distance = Vector3.Distance(HeroManager.instance.m_heroWC.m_root.position, MonsterManager.instance.m_monsterList[iter.Key].transform.position);
                        if (distance < radius)
                        {
                            if (temp == null)
                            {
                                temp = MonsterManager.instance.m_monsterList[iter.Key];
                            }
                            else
                            {
                                if (distance < Vector3.Distance(HeroManager.instance.m_heroWC.m_root.transform.position, temp.transform.position))
                                {
                                    temp = MonsterManager.instance.m_monsterList[iter.Key];
                                }
                            }
                        }
                    }
                    else if (HeroSearchType.HP == searchType)
                    {
                        float distance = Vector3.Distance(HeroManager.instance.m_heroWC.m_root.position, MonsterManager.instance.m_monsterList[iter.Key].transform.position);
                        if (distance < radius)
                        {
                            if (temp == null)
                            {
                                temp = MonsterManager.instance.m_monsterList[iter.Key];
                            }
                            else
                            {
                                if (MonsterManager.instance.m_monsterList[iter.Key].m_entityData.GetInt(EntityProp.ROLE_HP + string.Empty) < temp.m_entityData.GetInt(EntityProp.ROLE_HP + string.Empty))
                                {
                                    temp = MonsterManager.instance.m_monsterList[iter.Key];
                                }
                            }
                        }
                    }
                }
            }
        }

        // Null when nothing lies strictly within the radius.
        return temp;
    }

}
