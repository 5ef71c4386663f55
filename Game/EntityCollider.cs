/*
 * Reacts to trigger contacts on this collider for the Entity found among its parents. A Bullet
 * tag, on enter or on exit, can ask the bullet to explode on the entity. A Buillding tag hides the
 * building's Top child on enter and shows it again on exit.
 */
using UnityEngine;

///
///为自身碰撞检测功能使用
///
public class EntityCollider : MonoBehaviour 
{
	private Entity m_entity;
	
	void Awake()
	{
		m_entity = gameObject.transform.GetComponentInParent<Entity>() ;
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void InitData()
	{
		m_entity = gameObject.transform.GetComponentInParent<Entity>() ;
	}

	void OnTriggerEnter(Collider other)
	{
		Debuger.DLog("OnTriggerEnter");
		if(other.tag == "Bullet")
		{
			TriggerBullet(other);
		}
		else if(other.tag == "Buillding")
		{
			TriggerBuillding(other,true);
		}
	}
	void OnTriggerStay(Collider other) 
	{
	}
	void OnTriggerExit(Collider other) 
	{
		if(other.tag == "Bullet")
		{
			TriggerBullet(other);
		}
		else if(other.tag == "Buillding")
		{
			TriggerBuillding(other,false);
		}
	}
	
	private void TriggerBullet(Collider other)
	{
		Bullet bullet =  other.GetComponentInParent<Bullet>();
		// The Entity is looked up again on every hit rather than relying on the lookup made in
		// Awake.
		InitData();

		//自己在主机上，但是子弹不是
		if(m_entity.m_entityData.m_isMe == false && bullet.IsBelongToMe() == false )
		{
			return;
		}

		if(m_entity.IsDeath())
			return;

		// The explode message goes out only for a bullet not owned by this entity, and only when
		// this entity is the local one or the bullet belongs to the local side.
		if(bullet && m_entity && bullet.IsBelongTo(m_entity) == false)
		{
			uint target = m_entity.m_entityData.m_entityID;
			bullet.SendExplodeMessage(target, 0, 0);
		}
	}
	
	private void TriggerBuillding(Collider other,bool isEnter)
	{
	    Transform trans = other.gameObject.transform.parent.Find("Top");
        if (trans)
        {
			if(isEnter)
			{
            	trans.gameObject.SetActive(false);
			}
			else
			{
            	trans.gameObject.SetActive(true);
			}
        }
	}
}
