/*
 * Tracks spawned items by entity ID, building each from the object pool and sending it back there
 * on removal. Awake starts CheckNear on a 0.1-second repeat. CheckNear finds the closest touchable
 * or rune item that reports itself near, and it messages items only when that nearest item
 * changes. Removal adds an effect and a sound when the controlled hero stands within 0.5 units of
 * the item.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemManager : MonoSingleton<ItemManager>
{
    public Dictionary<uint, Item> m_itemList;
    private Item m_nearItem;

    private void Awake()
    {
        m_itemList = new Dictionary<uint, Item>();
        // InvokeRepeating calls CheckNear by name, first after 0.1 seconds and then every 0.1
        // seconds.
        InvokeRepeating("CheckNear", 0.1f, 0.1f);
    }

    /// <summary>
    /// 获取物品
    /// </summary>
    public Item GetItem(uint entityID)
    {
        if (!m_itemList.ContainsKey(entityID))
        {
            return null;
        }
        return m_itemList[entityID];
    }

    /// <summary>
    /// 添加物品
    /// </summary>
    public Item AddItem(EntityData entityData)
    {
        Debuger.Log("AddItem");
        GameObject itemBody = null;
        string path = MonoSingleton<EntityManager>.instance.GetResPath(entityData);
        // A pooled object for this resource path is reused and reactivated. Otherwise a bare
        // object named Item is created and registered with the pool under the same path.
        itemBody = (GameObject)MonoSingleton<ObjectPoolManager>.instance.PoolGet(path);
        if (itemBody)
        {
            itemBody.SetActive(true);
        }
        else
        {
            itemBody = new GameObject("Item");
            itemBody.transform.SetParent(this.gameObject.transform);
            MonoSingleton<ObjectPoolManager>.instance.PoolAdd(path, itemBody, true);
        }

        // Reparents it under the node GameManager keeps for this entity type, when such a node
        // exists.
        Transform nodeTF = GameManager.instance.GetNodeBYType(entityData.m_entityType);
        if (nodeTF)
        {
            itemBody.transform.SetParent(nodeTF);
        }
        Item item = itemBody.GetComponent<Item>();
        if (item == null)
        {
            item = itemBody.AddComponent<Item>();
        }
        item.InitData(entityData);
        // Any older item with this ID is removed first, because Dictionary.Add throws on a
        // duplicate key.
        RemoveItem(entityData.m_entityID);
        m_itemList.Add(entityData.m_entityID, item);
        return item;
    }

    /// <summary>
    /// 销毁物品
    /// </summary>
    public void RemoveItem(uint entityID)
    {
        if (m_itemList.ContainsKey(entityID))
        {
            // The effect and sound play only when the controlled hero exists, is within 0.5 units
            // of the item and the item has an m_item object.
            if(MonoSingleton<HeroManager>.instance.m_heroWC && 
                Vector3.Distance(MonoSingleton<HeroManager>.instance.m_heroWC.m_root.position, m_itemList[entityID].m_root.position) < 0.5f &&
                m_itemList[entityID].m_item )
            {
                MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Item/ItemDestroy", m_itemList[entityID].m_item.transform.position);
                MonoSingleton<HeroManager>.instance.m_heroWC.audioManager.PlaySound(8, "Sounds/Effects/Other/pickpi");
            }
            // An open chest is closed before the object returns to the pool.
            if (m_itemList[entityID].IsChest() && m_itemList[entityID].IsChestOpen())
            {
                m_itemList[entityID].CloseChest();
            }

            MonoSingleton<EntityManager>.instance.DeactiveEntityToPool(m_itemList[entityID]);
            m_itemList.Remove(entityID);
        }
    }

    void Check()
    {
        IEnumerator<KeyValuePair<uint, Item>> e = m_itemList.GetEnumerator();
        while (e.MoveNext())
        {

        }
    }

    /// <summary>
    /// 更新
    /// </summary>
    void Update()
    {

    }

    public void CheckNear()
    {
        Item item = null;
        // The 9999 start value is replaced by the first candidate's distance. After that, only a
        // strictly smaller distance takes over, so on a tie the earlier entry wins.
        float distance = 9999;
        IEnumerator<KeyValuePair<uint, Item>> e = m_itemList.GetEnumerator();
        while (e.MoveNext())
        {
            Item _item = e.Current.Value;
            if(_item && (_item.IsTouch() || _item.IsRune()))
            {
                if (_item.IsNear())
                {
                    if (item == null)
                    {
                        item = _item;
                        distance = _item.GetNearDistance();
                    }
                    else
                    {
                        float tmpDis = _item.GetNearDistance();
                        if (tmpDis < distance)
                        {
                            item = _item;
                            distance = tmpDis;
                        }
                    }
                }
            }
        }

        // Messages are sent only on change. If A was nearest last tick and B is nearest now, A
        // gets SendNearMessage(false) and B gets SendNearMessage(). If nothing is near, the old
        // item gets false and the field clears.
        if (m_nearItem == null)
        {
            if (item != null)
            {
                m_nearItem = item;
                m_nearItem.SendNearMessage();
            }
        }
        else
        {
            if (item != null)
            {
                if (m_nearItem != item)
                {
                    m_nearItem.SendNearMessage(false);
                    m_nearItem = item;
                    m_nearItem.SendNearMessage();
                }
            }
            else
            {
                m_nearItem.SendNearMessage(false);
                m_nearItem = null;
            }
        }
    }
}
