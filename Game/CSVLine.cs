/*
 * Holds one table row as column-name-to-value pairs, filled and read through the string indexer.
 * Writing through the indexer only adds: if the key is already present, the write is logged in red
 * and the first value is kept. GetData hands out the live dictionary. Enumeration yields each
 * entry as a boxed KeyValuePair<string, object>, which loaders such as EntityData cast back.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine.Assertions;

public class CSVLine : IEnumerable
{
    Dictionary<string, object> dataContainer = new Dictionary<string, object>();

    public CSVLine()
    {
    }

    void AddItem(string key, object value)
    {
        if (dataContainer.ContainsKey(key))
        {
            Debuger.Log(string.Format("<color=red>CSVLine AddItem: there is a same key you want to add. key = {0}</color>", key));
            return;
        }

        dataContainer.Add(key, value);
    }

    public Dictionary<string, object> GetData()
    {
        return dataContainer;
    }

    public object this[string key]
    {
        get
        {
            // Reading a missing key throws KeyNotFoundException from the dictionary; there is no
            // default value.
            return dataContainer[key];
        }
        set
        {
            AddItem(key, value);
        }
    }

    public IEnumerator GetEnumerator()
    {
        foreach (var item in dataContainer)
        {
            yield return item;
        }
    }

    public void Print()
    {
        string s = string.Empty;
        foreach (var item in dataContainer)
        {
            s += item.Key + "=" + item.Value + " ";
        }
        s += "\n";
        Debuger.Log(s);
    }
}
