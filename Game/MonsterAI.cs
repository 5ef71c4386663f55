/*
 * MonsterAI runs a per-frame state machine for the Entity on the same object. In patrol, it walks
 * to a random point near its Awake position each time a wait timer runs out. It switches to fight
 * as soon as any hero is within seekRadius. In fight, it attacks when close enough and otherwise
 * chases. Once it has strayed m_chaseRadius from its birth position, it heads back and enters
 * recover, which ends in patrol on arrival.
 */
using UnityEngine;

public class MonsterAI : MonoBehaviour {

    public float patrolRadius = 0.5f;
    public float seekRadius = 1.0f;
    AIType m_aiType;
    AIState m_aiState;

    float m_patrolTime;
    float m_stayTime;
    public float patrolTimeMin = 3.0f;
    public float patrolTimeMax = 6.0f;
    Entity m_entity;
    Vector3 m_bornPos;
    Entity m_target;
    GameManager gameM;
    Transform m_root;

    /// <summary>
    /// The position where the monster stood when it spotted its target, not the birth position;
    /// recovery walks back here.
    /// </summary>
    Vector3 m_recoverPos;

    float m_fightRadius;
    float m_chaseRadius;

    void Awake()
    {
        gameM = GameManager.instance;
        m_root = this.gameObject.GetComponent<Transform>();
        m_entity = this.gameObject.GetComponent<Entity>();
        // Fixed at Awake; it centers both the patrol square and the chase area.
        m_bornPos = this.gameObject.transform.position;

        GetNextPatrolTime();

        m_aiType = AIType.attackHero;
        m_aiState = AIState.patrol;
        m_fightRadius = 0.3f;
        m_chaseRadius = 1.0f;
    }

    void Start () {
	
	}
	
	void Update () {
        UpdateAI();
	}

    void UpdateAI()
    {
        switch (m_aiState)
        {
            case AIState.patrol:
                UpdateStayTime();

                //seek for target
                Entity target = SeekForTarget();
                if(target)
                {
                    m_recoverPos = m_root.position;
                    m_aiState = AIState.fight;
                }
                break;

            case AIState.fight:
                UpdateFight();
                // Distance is measured from the birth position, not from the target.
                if(!IsInChaseArea())
                {
                    // If the entity cannot move yet, the state stays fight and the return is
                    // retried on the next frame.
                    bool ret = BackToPatrol();

                    if (ret)
                    {
                        m_aiState = AIState.recover;
                    }
                }
                break;
            case AIState.recover:
                if(IsReCovered())
                {
                    m_aiState = AIState.patrol;
                }
                break;
        }
    }

    void UpdateStayTime()
    {
        m_stayTime += Time.deltaTime;

        // m_patrolTime is drawn only once, in Awake, so every wait lasts that same duration, e.g.
        // 4.2 s each time.
        if(m_stayTime>m_patrolTime)
        {
            StartNextPatrol();
            m_stayTime = 0;
        }
    }

    float GetNextPatrolTime()
    {
        m_patrolTime = Random.Range(patrolTimeMin, patrolTimeMax);
        return m_patrolTime;
    }

    Vector3 GetNextPatrolPos()
    {
        // Offsets are chosen per axis, so points fill a square. With radius 0.5, a corner lies
        // about 0.71 from the birth position.
        float posx = m_bornPos.x + Random.Range(-patrolRadius, patrolRadius);
        float posz = m_bornPos.z + Random.Range(-patrolRadius, patrolRadius);

        return new Vector3(posx, m_bornPos.y, posz);
    }
    void StartNextPatrol()
    {
        Vector3 posNext = GetNextPatrolPos();
        m_entity.MoveTo(posNext);
    }

    Entity SeekForTarget()
    {
        // The first hero within range in the dictionary's enumeration order is taken, not the
        // nearest one.
        foreach(Hero hero in gameM.heroM.m_heroList.Values)
        {
            float dis = Vector3.Distance(m_root.position, hero.transform.position);
            if( dis < seekRadius)
            {
                m_target = hero;
                return m_target;
            }
        }
        return null;
    }

    bool IsInPatrolArea()
    {
        float distance = Vector3.Distance(m_root.position, m_bornPos);
        
        return distance < patrolRadius;
    }

    bool IsInChaseArea()
    {
        float distance = Vector3.Distance(m_root.position, m_bornPos);

        return distance < m_chaseRadius;
    }

    bool BackToPatrol()
    {
        if (m_entity.IsCanMove())
        {
            m_entity.MoveTo(m_recoverPos);
            return true;
        }
        return false;
    }
    bool IsReCovered()
    {
        // Arrival uses a 0.1 tolerance, because movement rarely stops exactly on the point.
        return Vector3.Distance(m_root.position, m_recoverPos) < 0.1f;
    }
    bool isInFightRadius()
    {
        return Vector3.Distance(m_root.position, m_target.transform.position) < m_fightRadius;
    }
    void chaseTarget()
    {
        if (m_entity.IsCanMove())
        {
            m_entity.MoveTo(m_target.transform.position);
        }
    }
    void UpdateFight()
    {
        // Unity's null check also matches a destroyed target. That sends the monster back just as
        // if it had left the chase area.
        if(m_target==null)
        {
            if (BackToPatrol())
            {
                m_aiState = AIState.recover;
            }
            return;
        }
        if(isInFightRadius())
        {

            // Attack is called on every frame while the target is in range; the pacing is up to
            // Entity.
            m_entity.Attack(m_target);

        }
        else
        {
            chaseTarget();
        }
    }
}
