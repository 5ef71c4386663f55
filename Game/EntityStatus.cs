/*
 * Tracks which status ids are active on the Entity on the same GameObject and runs start and end
 * effects when that set changes. SetStatus expands a packed status value through
 * CommonTools.GetDataByBit, starts ids that are new, ends ids that are gone and then replaces the
 * stored set. IsStatusOn reads that set. The effects either gray out skills by broadcast, for the
 * local entity only, or change the entity's transparency and the visibility of its buff effects.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class EntityStatus : MonoBehaviour
{
	Transform m_root;
	Entity m_entity;
	Vector3 m_originalScale;
	/// <summary>
	/// Only the keys matter, as the active status ids; the stored value is never read.
	/// </summary>
	Dictionary<int,int> m_data = new Dictionary<int, int>();

	void Awake()
	{
		Init();
	}
	
	// Use this for initialization
	void Start(){

	}
	
	// Update is called once per frame
	void Update(){
	
	}

	public void Init()
	{
		m_root = gameObject.transform;
		m_entity = gameObject.GetComponent<Entity>();
		m_originalScale = Vector3.zero;
	}

	public void SetStatus(int status)
	{
		Debuger.DLog("<color=yellow> SetStatus : status = </color>"+status);

		int[] statusArray = CommonTools.GetDataByBit(status);
		for(int i = 0;i < statusArray.Length;i++)
		{
			//开始状态
			if(!m_data.ContainsKey(statusArray[i]))
			{
				OnStatusStart(statusArray[i]);
			}
		}

		// Runs against the previous set, before it is cleared. With {1, 2} stored and new ids 2
		// and 4, OnStatusStart(4) and OnStatusEnd(1) are called, and the set becomes {2, 4}.
		foreach(KeyValuePair<int,int> current in m_data)
		{
			bool hasOne = false;
			for(int i = 0;i < statusArray.Length;i++)
			{
				if(statusArray[i] == current.Key)
				{
					hasOne = true;
				}
			}

			if(!hasOne)
			{
				OnStatusEnd(current.Key);
			}
		}

		m_data.Clear();
		for(int i = 0;i < statusArray.Length;i++)
		{
			m_data[statusArray[i]] = 999;
		}
	}
	
	//当状态开启时
	private void OnStatusStart(int statusId)
	{
		Debuger.DLog("<color=yellow> OnStateStart : statusId = </color>"+ statusId);

		switch(statusId)
		{
			case 1:
				if(m_entity.m_entityData.m_isMe)
				{
					MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_AllSkillGray,new object[]{true});
				}
				
				break;
			case 2:
				if(m_entity.m_entityData.m_isMe)
				{
					// The local entity gets ChangeToHalfAlpha, while other entities first hide
					// their buff effects and then get ChangeToAlpha; case 2 in OnStatusEnd undoes
					// both.
					m_entity.ChangeToHalfAlpha();
				}
				else
				{
					m_entity.m_buff.HideBuffEffect();
					m_entity.ChangeToAlpha();
				}

				break;
			case 3:

				break;
			case 4:
				if(m_entity.m_entityData.m_isMe)
				{
					MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_AllSkillGray,new object[]{true,true});
				}

				break;
			default:
				break;
		}
	}

	//当状态结束时
	private void OnStatusEnd(int statusId)
	{
		Debuger.DLog("<color=yellow>OnStateEnd : statusId = </color>"+ statusId);

		switch(statusId)
		{
			case 1:
				if(m_entity.m_entityData.m_isMe)
				{
					MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_AllSkillGray,new object[]{false});
				}
				
				break;
			case 2:
				if(m_entity.m_entityData.m_isMe)
				{
					m_entity.ChangeToNoAlpha();
				}
				else
				{
					m_entity.ChangeToNoAlpha();
					m_entity.m_buff.ShowBuffEffect();
				}

				break;
			case 3:

				break;
			case 4:
				if(m_entity.m_entityData.m_isMe)
				{
					MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_AllSkillGray,new object[]{false,false});
				}

				break;
			default:
				break;
		}
	}

	public bool IsStatusOn(int statusId)
	{
		return m_data.ContainsKey(statusId);
	}
}
