/*
 * Extends the string store with an entity's identity and a change handler that every typed setter
 * calls before it stores the value. The Init and Add methods copy the row under key 1 of a table
 * lookup into the store through SetValue, so each column reaches the handler when one is set.
 * HandlerAllData replays every stored value through the setters by copying into the shared
 * DataManager copy and back. ClearData resets values to "0" without notifying the handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EntityData : Data
{
    public uint m_entityID;
    public EntityType m_entityType;
    public bool m_isMe;
    private Entity m_entity;
    /// <summary>
    /// Set by SetHandler and removed by ClearHandler; while it is null, the setters only store.
    /// </summary>
    private EntityDataHandler m_handler;
    public bool m_isView;

    public EntityData()
    {
        m_entityID = 0;

    }
    /// <summary>
    /// Loads the monster, hero or item row for id. Other types set only m_entityType. Only the
    /// entry under key 1 is read.
    /// </summary>
    public void InitDataByID(EntityType entityType, int id)
    {
        Debuger.DLog("InitDataByID entityType = " + entityType);
        Debuger.DLog("InitDataByID id = " + id);
        m_entityType = entityType;
        Dictionary<int, CSVLine> retValue = null;
        if (entityType == EntityType.MONSTER)
        {
            retValue = DataManager.Instance.GetTableLineByKey("monster", "id", id);
        }
        else if (entityType == EntityType.HERO)
        {
            retValue = DataManager.Instance.GetTableLineByKey("hero", "id", id);
        }
        else if (entityType == EntityType.ITEM)
        {
            retValue = DataManager.Instance.GetTableLineByKey("item", "id", id);
        }
        // A null or empty lookup leaves the store unchanged apart from m_entityType.
        if (retValue != null && retValue.Count > 0)
        {
            foreach (KeyValuePair<string, object> item in retValue[1])
            {
                SetValue(item.Key, item.Value);
            }
        }
        if (this.GetInt("167") > 0)
        {
        }
    }

    /// <summary>
    /// 添加数据表行数据
    /// </summary>
    /// <param name="entityType"></param>
    /// <param name="id"></param>
    public void AddDataByID(EntityType entityType, string tableName, int id)
    {
        Dictionary<int, CSVLine> retValue = null;
        retValue = DataManager.Instance.GetTableLineByKey(tableName, "id", id);
        if (retValue != null && retValue.Count > 0)
        {
            foreach (KeyValuePair<string, object> item in retValue[1])
            {
                // The id column is skipped, so merging a second table's row keeps the entity's
                // existing id value.
                if (item.Key == "id") { continue; }
                SetValue(item.Key, item.Value);
            }
        }
    }

    /// <summary>
    /// Works like InitDataByID, but only for monster and hero tables and without logging; any other
    /// type sets only m_entityType.
    /// </summary>
    public void InitDataByBuff(EntityType entityType, int id)
    {
        m_entityType = entityType;
        Dictionary<int, CSVLine> retValue = null;
        if (entityType == EntityType.MONSTER)
        {
            retValue = DataManager.Instance.GetTableLineByKey("monster", "id", id);
        }
        else if (entityType == EntityType.HERO)
        {
            retValue = DataManager.Instance.GetTableLineByKey("hero", "id", id);
        }
        if (retValue != null && retValue.Count > 0)
        {
            foreach (KeyValuePair<string, object> item in retValue[1])
            {
                SetValue(item.Key, item.Value);
            }
        }
    }

    public override void SetInt(string key, int value)
    {
        // The handler receives the new value while m_dic still holds the previous one, so during
        // the call the getters return the old value.
        if (m_handler != null)
        {
            m_handler(key, value);
        }
        base.SetInt(key, value);
    }

    public override void SetFloat(string key, float value)
    {
        if (m_handler != null)
        {
            m_handler(key, value);
        }
        base.SetFloat(key, value);
    }

    public override void SetBool(string key, bool value)
    {
        if (m_handler != null)
        {
            m_handler(key, value);
        }
        base.SetBool(key, value);
    }

    public override void SetString(string key, string value)
    {
        if (m_handler != null)
        {
            m_handler(key, value);
        }
        base.SetString(key, value);
    }

    //回调句柄
    public void SetHandler(EntityDataHandler handler)
    {
        Debuger.Log("SetHandler entityid = " + m_entityID + ", handler = " + handler);
        m_handler = handler;
    }
    //清空回调句柄
    public void ClearHandler()
    {
        m_handler = null;
    }

    public void HandlerAllData()
    {
        // Clearing first zeros every value left in the shared copy, and copying this store in
        // overwrites each of its keys. Copying back then calls SetInt or SetString on this for
        // every key, so the handler fires for every entry. Leftover keys from earlier copies also
        // come back, with value "0".
        DataManager.Instance.m_entityCopyData.ClearData();
        DataManager.Instance.m_entityCopyData.CopyData(this);
        CopyData(DataManager.Instance.m_entityCopyData);
    }
    public void ClearData()
    {
        int cnt = m_dic.Keys.Count;
        // Keys are copied to an array first, because assigning through the indexer while
        // enumerating Keys would invalidate the enumerator.
        string[] keys = new string[cnt];
        m_dic.Keys.CopyTo(keys, 0);
        for (int i = 0; i < keys.Length; i++)
        {
            if (m_dic.ContainsKey(keys[i]))
            {

                // Values become the string "0". GetInt and GetFloat then return 0, but GetBool
                // logs a parse error and returns false.
                m_dic[keys[i]] = "0";
            }

        }

    }
}
