/*
 * Keeps pooled Unity objects in lists keyed by string, each entry flagged as in use or free, and
 * warms the pool at startup. The preload builds a list of entity types and counts, creates each
 * entity through EntityManager, then destroys them all through WorkDestroy, and only afterwards
 * sets m_poolReady. PoolAdd registers an object, PoolGet hands out the first free entry, and
 * PoolSet or PoolFree change an entry's flag by matching the object reference.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PoolPreAgent
{
	public int m_id;//实体ID
	public EntityType m_entityType;//实体类型
	public int m_num;//预加载数量
	public PoolPreAgent(int id,EntityType entityType, int num)
	{
		m_id = id;
		m_entityType = entityType;
		m_num = num;
	}
}

public class PoolAgent
{
	public bool isUse;
	public UnityEngine.Object obj;
	public PoolAgent()
	{
		isUse = false;
		obj = null;
	}
}

public class ObjectPoolManager : MonoSingleton<ObjectPoolManager>
{	
	public bool m_poolReady;
	public Dictionary<string,List<PoolAgent>> m_pool;
	private List<PoolPreAgent> m_preLoadList;	//预起始加载，数量限制

	//对象初始化函数
	void Awake () 
	{
		m_poolReady = false;
		m_pool = new Dictionary<string, List<PoolAgent>>();
		m_preLoadList = new List<PoolPreAgent>();
		// Deferred with Invoke rather than run inside Awake.
		Invoke("PoolPreLoad",0);
	}

	//初始化函数 
	void Start () 
	{		
	}
	// 帧函数
	void Update () 
	{

	}

	//进入大厅和战斗前预加载的limit设置
	private void PoolPreLoad()
	{
		m_preLoadList.Add(new PoolPreAgent(1,EntityType.HERO,3));
		m_preLoadList.Add(new PoolPreAgent(11,EntityType.HERO,3));
		m_preLoadList.Add(new PoolPreAgent(21,EntityType.HERO,3));
		m_preLoadList.Add(new PoolPreAgent(1000,EntityType.HERO,2));
		m_preLoadList.Add(new PoolPreAgent(5000,EntityType.MONSTER,10));

		// Adds one entry per row key of the item table, two of each; every key must parse as an
		// integer, or int.Parse throws.
		PoolPreAddTable("item",EntityType.ITEM,2);

		for(int i = 0; i < m_preLoadList.Count; i++)
		{
			for(int j = 0; j < m_preLoadList[i].m_num; j++)
			{					
				EntityData entityData = new EntityData();
				entityData.m_isMe = false;
				// Temporary ids are i*10+j, so the monster entry at index 4 uses ids 40 to 49.
				// They stay distinct only while every count is at most 10, and the same formula
				// finds them again for WorkDestroy.
				entityData.m_entityID = (uint)(i * 10 + j);
				entityData.SetInt("gridX",1);
				entityData.SetFloat("gridY",1);
				entityData.SetInt("dir",1);
				entityData.InitDataByID(m_preLoadList[i].m_entityType,m_preLoadList[i].m_id);

				string path = MonoSingleton<EntityManager> .instance.GetResPath(entityData);
				if (m_pool.ContainsKey(path)) 
				{
					// Creation is skipped once the pool for that resource path already holds the
					// target count.
					if (m_pool [path].Count < m_preLoadList[i].m_num) 
					{
						MonoSingleton<EntityManager> .instance.CreateEntityType (entityData);
					}
				} 
				else
				{
					MonoSingleton<EntityManager> .instance.CreateEntityType (entityData);
				}
			}
		}
		//回收
		for(int i = 0; i < m_preLoadList.Count; i++)
		{
			for(int j = 0; j < m_preLoadList[i].m_num; j++)
			{
				MonoSingleton<EntityManager> .instance.WorkDestroy((uint)(i * 10 + j));
			}
		}
		m_poolReady = true;
	}

	private void PoolPreAddTable(string tableName,EntityType entityType,int num)
	{
		Dictionary<string,CSVLine> csvData = MonoSingleton<CSVHelper>.instance.SelectFrom(tableName).GetData();
		foreach(var item in csvData)
		{
			m_preLoadList.Add(new PoolPreAgent(int.Parse(item.Key),entityType,num));
		}
	}

	public void PoolAdd(string key,UnityEngine.Object obj,bool isUse = true)
	{
		// Lists are created on demand. isUse defaults to true, so PoolGet does not hand the object
		// out until PoolFree or PoolSet clears the flag.
		if (!m_pool.ContainsKey(key))
		{
			m_pool[key] = new List<PoolAgent>();
		}	

		PoolAgent agent = new PoolAgent();
		agent.obj = obj;
		agent.isUse = isUse;

		m_pool[key].Add(agent);
	}

	public void PoolSet(string key,UnityEngine.Object obj,bool isUse)
	{
		if (m_pool.ContainsKey(key) && obj != null)
		{			
			for (int i = 0; i < m_pool[key].Count; ++i)
			{
				if (m_pool[key][i].obj == obj)
				{
					m_pool[key][i].isUse = isUse;
					break;
				}
			}
		}
	}

	public UnityEngine.Object PoolGet(string key)
	{
		UnityEngine.Object obj = null;
		if (m_pool.ContainsKey(key))
		{
			for (int i = 0; i < m_pool[key].Count; i++)
			{
				// Takes the first free entry and marks it used; returns null when the key is
				// missing or every entry is taken.
				if (!m_pool[key][i].isUse)
				{
					obj = m_pool[key][i].obj;
					m_pool[key][i].isUse = true;
					break;
				}
			}
		}

		return obj;
	}

	public void PoolFree(string key,UnityEngine.Object obj)
	{
		if (m_pool.ContainsKey(key) && obj != null)
		{			
			for (int i = 0; i < m_pool[key].Count; ++i)
			{
				// Matches by reference; an object that is not in the list is ignored.
				if (m_pool[key][i].obj == obj) 
				{
					m_pool[key][i].isUse = false;
					break;
				}
			}
		}
	}
}
