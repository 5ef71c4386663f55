/*
 * Loads one row of the skill table, looked up by id, into the string store; when nothing matches,
 * the store stays as it was.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillData : Data
{
    public SkillData()
    {

    }
    public void InitDataByID(int id)
    {
        Debuger.Log("InitDataByID id = " + id);
        Dictionary<int, CSVLine> retValue = null;
        retValue = DataManager.Instance.GetTableLineByKey("skill", "id", id);
        Debuger.Log("getData end count = " + (retValue != null ? retValue.Count : 0));
        if (retValue != null && retValue.Count > 0)
        {
            // Only the entry under key 1 of the lookup is copied, and SetValue keeps only int,
            // string, bool and float columns.
            foreach (KeyValuePair<string, object> item in retValue[1])
            {
                SetValue(item.Key, item.Value);
            }
        }
    }
}
