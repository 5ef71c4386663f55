/*
 * Tracks live monsters by entity id, creating them through EntityManager and returning them to its
 * pool when they are removed or replaced.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterManager : MonoSingleton<MonsterManager>
{

	public Dictionary<uint,Monster> m_monsterList;

	//对象初始化函数
	void Awake () 
	{
		m_monsterList = new Dictionary<uint,Monster>();
	}

	//初始化函数 
	void Start () 
	{
		
	}
	// 帧函数
	void Update () 
	{

	}


	public Monster AddMonster(EntityData entityData)
	{
		Monster monster = MonoSingleton<EntityManager>.instance.CreateEntity <Monster>(entityData);
		if (monster == null)
		{
			Debuger.Log("monster is null!!!!");
		}
		// Any existing monster with the same id is pooled and dropped first, because
		// Dictionary.Add throws on a duplicate key; a null monster is still stored.
		RemoveMonster (entityData.m_entityID);
		if(monster == null)
		{
			Debuger.Log("monster is null!!!!");
		}
		m_monsterList.Add (entityData.m_entityID, monster);	
		return monster;
	}
		
	public Monster GetMonster(uint entityID)
	{
		if (!m_monsterList.ContainsKey (entityID)) 
		{
			return null;
		}
		return m_monsterList[entityID];
	}

	public void RemoveMonster(uint entityID)
	{
		if (m_monsterList.ContainsKey (entityID)) 
		{			
			MonoSingleton<EntityManager> .instance.DeactiveEntityToPool(m_monsterList [entityID]);
			m_monsterList.Remove (entityID);
		}
	}
	//为了ai测试阶段特效，去掉其他非关系AI的飞机exp
	public void ShowShadowSimple(bool isShow = true)
	{
		foreach(var item in m_monsterList)
		{
			// Unity's object test skips entries whose monster is null or destroyed.
			if (m_monsterList [item.Key]) 
			{
				m_monsterList [item.Key].ShowShadowSimple (isShow);
			}
		}
	}
}
