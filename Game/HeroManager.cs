/*
 * Keeps the live heroes in a dictionary keyed by entity ID, creating them through EntityManager
 * and sending them back to its pool on removal. The cycling helpers walk the dictionary in its
 * enumeration order and wrap from the last entry to the first. CheckGrassView recalculates grass
 * visibility on demand: it sets the local hero's alpha itself and hands every other hero to
 * ChangeGrassView. m_heroWC, the controlled hero, is what GetNextAllyHero asks about allies, and
 * CheckGrassView returns at once while it is null or destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HeroManager : MonoSingleton<HeroManager>
{
    public Dictionary<uint, Hero> m_heroList;
    public HeroWithControl m_heroWC;

    private void Awake()
    {
        m_heroList = new Dictionary<uint, Hero>();
    }

    /// <summary>
    /// 获取英雄
    /// </summary>
    public Hero GetHero(uint entityID)
    {
        if (!m_heroList.ContainsKey(entityID))
        {
            return null;
        }
        return m_heroList[entityID];
    }

    public Hero GetNextHero(Hero hero)  // 切换使用下一个
    {
        // Returns the entry after hero in enumeration order. With entries A, B, C, the hero B
        // gives C, and C wraps to A. A hero that is not in the list gives null, and a list holding
        // only hero gives hero itself.
        Hero _hero = null;
        bool _isFindeHero = false;
        foreach (var item in m_heroList)
        {
            // The flag is tested before the match check, so the entry taken is the one after the
            // match and never the match itself.
            if (_isFindeHero)
            {
                _hero = item.Value;
                break;
            }
            if (item.Value == hero)
            {
                _isFindeHero = true;
            }
        }

        // This is reached only when the match was the last entry, so the first entry is taken
        // instead.
        if (_isFindeHero && _hero == null)
        {
            foreach (var item in m_heroList)
            {
                _hero = item.Value;
                break;
            }
        }

        return _hero;
    }

    public Hero GetNextAllyHero(Hero hero)
    {
        // Same walk as GetNextHero, but only entries that m_heroWC.IsAlly accepts can be picked,
        // so non-allies after the match are skipped. If no ally follows the match, the search
        // wraps to the first ally in the list. That can be hero itself when it is an ally, and
        // with no ally at all the result is null.
        Hero _hero = null;
        bool _isFindeHero = false;
        foreach (var item in m_heroList)
        {
            if (m_heroWC.IsAlly(item.Value) && _isFindeHero)
            {
                _hero = item.Value;
                break;
            }
            if (item.Value == hero)
            {
                _isFindeHero = true;
            }
        }

        if (_isFindeHero && _hero==null)
        {
            foreach (var item in m_heroList)
            {
                if (m_heroWC.IsAlly(item.Value))
                {
                    _hero = item.Value;
                    break;
                }
            }
        }

        return _hero;
    }

    /// <summary>
    /// 添加英雄
    /// </summary>
    public Hero AddHero(EntityData entityData)
    {
        EntityManager entityManager = MonoSingleton<EntityManager>.instance;
        Hero hero;
        if (entityData.m_isMe)
        {
            hero = entityManager.CreateEntity<HeroWithControl>(entityData);
        }
        else
        {
            hero = entityManager.CreateEntity<Hero>(entityData);
        }
        // Any hero already stored under this ID goes back to the pool first, because
        // Dictionary.Add throws on a duplicate key.
        RemoveHero(entityData.m_entityID);
        m_heroList.Add(entityData.m_entityID, hero);
        return hero;
    }

    /// <summary>
    /// 销毁英雄
    /// </summary>
    public void RemoveHero(uint entityID)
    {
        if (m_heroList.ContainsKey(entityID))
        {
            MonoSingleton<EntityManager>.instance.DeactiveEntityToPool(m_heroList[entityID]);
            m_heroList.Remove(entityID);
        }
    }

    void Check()
    {
        IEnumerator<KeyValuePair<uint, Hero>> e = m_heroList.GetEnumerator();
        while (e.MoveNext())
        {
            if (!m_heroList[e.Current.Key].IsAlive())
            {

            }
        }
    }

    public void CheckGrassView(int myGlassId)
    {
        // Unity's object truth test also treats a destroyed controlled hero as absent.
        if(! m_heroWC) { return; }
        IEnumerator<KeyValuePair<uint, Hero>> e = m_heroList.GetEnumerator();
        while (e.MoveNext())
        {
            if (m_heroList[e.Current.Key])
            {
                if (m_heroList[e.Current.Key].m_entityData.m_isMe)
                {
                    //只看自己
                    if (myGlassId < 0)
                    {
                        // With a negative myGlassId, the local hero's look follows IsHide alone:
                        // half alpha when hidden, no alpha otherwise.
                        if (m_heroList[e.Current.Key].IsHide())
                        {
                            m_heroList[e.Current.Key].ChangeToHalfAlpha();
                        }
                        else
                        {
                            m_heroList[e.Current.Key].ChangeToNoAlpha();
                        }
                    }
                    else
                    {
                        // A myGlassId of 0 or more uses its units digit. For example, 21 ends in 1
                        // and gives no alpha, while 23 gives half alpha; 0 also lands on half
                        // alpha here.
                        if(myGlassId % 10 == 1)
                        {
                            m_heroList[e.Current.Key].ChangeToNoAlpha();
                        }
                        else
                        {
                            m_heroList[e.Current.Key].ChangeToHalfAlpha();
                        }
                    }
                }
                else
                {
                    // Other heroes pass 0 as the override, so ChangeGrassView uses the ID stored
                    // on each hero.
                    ChangeGrassView(myGlassId,m_heroList[e.Current.Key], 0);
                }
            }
        }
    }

    /// <summary>
    /// Picks ChangeToAlpha, ChangeToHalfAlpha or ChangeToNoAlpha for entity from the viewer's ID
    /// and the entity's ID. IDs with the same value of id / 10 count as one group, and a units
    /// digit of 1 is its own case. A nonzero value replaces the stored ID.
    /// </summary>
    public void ChangeGrassView(int myGlassId, Entity entity , int value)
    {
        int _glassId = entity.m_entityData.GetInt(165 + "");
        if (value != 0)
        {
            _glassId = value;
        }

        if (myGlassId <= 0)   //myGlassId == -1 我在水面
        {
            if (_glassId <= 0)
            {
                if (entity.IsHide())
                {
                    entity.ChangeToAlpha();
                }
                else
                {
                    entity.ChangeToNoAlpha();
                }
            }
            else
            {
                // Viewer at 0 or below and entity above 0: a units digit of 1 gives half alpha,
                // and any other digit gives full transparency. For example, 31 gives half and 32
                // turns transparent.
                if (_glassId % 10 == 1)
                {
                    entity.ChangeToHalfAlpha();
                }
                else
                {
                    entity.ChangeToAlpha();
                }
            }
        }
        else
        {
            if (_glassId <= 0)
            {
                if (entity.IsHide())
                {
                    entity.ChangeToAlpha();
                }
                else
                {
                    entity.ChangeToNoAlpha();
                }
            }
            else
            {
                // Same group, for example viewer 23 and entity 21 (both 2): a hidden entity turns
                // fully transparent, otherwise 21 shows with no alpha and 22 at half alpha.
                if ((int)(myGlassId / 10) == (int)(_glassId / 10))
                {
                    if (entity.IsHide())
                    {
                        entity.ChangeToAlpha();
                    }
                    else
                    {
                        if (_glassId % 10 == 1)
                        {
                            entity.ChangeToNoAlpha();
                        }
                        else
                        {
                            entity.ChangeToHalfAlpha();
                        }
                    }
                }
                else
                {
                    // Different groups, for example viewer 23 and entity 31: 31 shows with no
                    // alpha, while 32 turns fully transparent.
                    if (_glassId % 10 == 1)
                    {
                        entity.ChangeToNoAlpha();
                    }
                    else
                    {
                        entity.ChangeToAlpha();
                    }
                }
            }
        }
    }

    public void ShowShadowSimple(bool isShow = true)
    {
        // Forwards the flag to every hero that Unity still reports as alive.
        IEnumerator<KeyValuePair<uint, Hero>> e = m_heroList.GetEnumerator();
        while (e.MoveNext())
        {
            if (m_heroList[e.Current.Key])
            {
                m_heroList[e.Current.Key].ShowShadowSimple(isShow);
            }
        }
    }


    // Update is called once per frame
    void Update()
    {
    }
}
