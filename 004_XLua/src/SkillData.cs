using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillData : Data
{
    public SkillData()
    {

    }
    /// <summary>
    /// Loads the skill row for id. Only the entry under key 1 is read.
    /// </summary>
    public void InitDataByID(int id)
    {
        Debuger.Log("InitDataByID id = " + id);
        Dictionary<int, CSVLine> retValue = null;
        retValue = DataManager.Instance.GetTableLineByKey("skill", "id", id);
        Debuger.Log("getData end count = " + retValue.Count);
        if (retValue != null && retValue[1] != null)
        {
            foreach (KeyValuePair<string, object> item in retValue[1])
            {
                SetValue(item.Key, item.Value);
            }
        }
    }
}
