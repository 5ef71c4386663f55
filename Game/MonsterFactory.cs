/*
 * MonsterFactory calls Check at Start and again each time checkTime seconds of frame time add up.
 * Its spawn radius is the range of a Light on the same object minus the MonsterAI patrol radius.
 */
using UnityEngine;

public class MonsterFactory : MonoBehaviour {
	
	public GameObject prefab;
	public int monsterNum = 5;
	public float checkTime = 10;//检查刷新时间 每10秒
	public float bornY = 0.2f;
    GameManager gameM;
    Transform m_root;
    bool m_isFirst = true;
    float m_radius;
    float m_maxRadius;
    float m_time;

    void Awake()
    {
        m_root = this.gameObject.GetComponent<Transform>();
        gameM = GameManager.instance;
        m_maxRadius = this.gameObject.GetComponent<Light>().range;
        MonsterAI monsterAi = new MonsterAI();
        // The MonsterAI instance only supplies the patrolRadius default, e.g. a light range of 3
        // gives 3 - 0.5 = 2.5.
        m_radius = m_maxRadius - monsterAi.patrolRadius;
    }
	void Start () {
        Check();
	}
	
	// Update is called once per frame
	void Update () {
        CheckTimeUpdate();
	}

    void CheckTimeUpdate()
    {
        m_time += Time.deltaTime;
        if(m_time > checkTime)
        {
            m_time = 0;
            Check();
        }
    }

    void Check()
    {
    }

    void AddMonster()
    {
    }


}
