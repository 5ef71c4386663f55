using UnityEngine;
using System.Collections.Generic;

public delegate void ReadCSVFinished(CSVTable result);

/// <summary>
/// Singleton that reads the configuration tables, the text assets Table/&lt;name&gt; (format in
/// CSVTable), and answers lookups on them. A table that was never read, or whose asset is missing,
/// is logged; lookups on it give null (GetList an empty list, GetTableLineByKey an empty
/// dictionary).
/// </summary>
public class CSVHelper : MonoSingleton<CSVHelper>
{
    private const string c_tablePath = "Table/";

    private List<string> readList = new List<string>();
    private Dictionary<string, CSVTable> tables = new Dictionary<string, CSVTable>();

    /// <summary>
    /// 添加需要读取的表，LoadAllTable 时统一读取
    /// </summary>
    public void AddTableNameToRead(string tableName)
    {
        if (!readList.Contains(tableName))
        {
            readList.Add(tableName);
        }
    }

    /// <summary>
    /// Reads every queued table at once, broadcasting Table_Load_Succ (with the name) after each.
    /// Table_Load_All_Succ is broadcast on the next BrodcastManager update, so listeners registered
    /// right after this call still get it.
    /// </summary>
    public void LoadAllTable()
    {
        for (int i = 0; i < readList.Count; i++)
        {
            ReadCSVFile(readList[i], null);
        }
        readList.Clear();
        MonoSingleton<BrodcastManager>.instance.BrosatDelay(BroadCastIDEnum.Table_Load_All_Succ);
    }

    /// <summary>
    /// 读取一张表；已读过的表不再读取。callback 在读完后调用，表不存在时不调用
    /// </summary>
    public void ReadCSVFile(string tableName, ReadCSVFinished callback)
    {
        CSVTable table = null;
        if (!tables.TryGetValue(tableName, out table))
        {
            TextAsset asset = Resources.Load<TextAsset>(c_tablePath + tableName);
            if (asset == null)
            {
                Debuger.Log("<color=red>CSVHelper: table not found: " + c_tablePath + tableName + "</color>");
                return;
            }
            table = new CSVTable(tableName, asset.text);
            tables.Add(tableName, table);
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Table_Load_Succ, tableName);
        }
        if (callback != null)
        {
            callback(table);
        }
    }

    /// <summary>
    /// 获取表，没有读取过的表返回 null
    /// </summary>
    public CSVTable SelectFrom(string tableName)
    {
        CSVTable table = null;
        if (!tables.TryGetValue(tableName, out table))
        {
            Debuger.Log("<color=red>CSVHelper: table not loaded: " + tableName + "</color>");
        }
        return table;
    }

    /// <summary>
    /// 根据 id 获取一行，没有时返回 null
    /// </summary>
    public CSVLine Get_ID_Data(string tableName, int id)
    {
        CSVTable table = SelectFrom(tableName);
        return table == null ? null : table.WhereIDEquals(id);
    }

    /// <summary>
    /// 键值相等的所有行，以 1..n 为键
    /// </summary>
    public Dictionary<int, CSVLine> GetTableLineByKey(string tableName, string key, object keyValue)
    {
        CSVTable table = SelectFrom(tableName);
        return table == null ? new Dictionary<int, CSVLine>() : table.FindTableWithKeyAndValue(key, keyValue);
    }

    /// <summary>
    /// 第一条键值相等的行中 returnKey 列的值；没有该行或该列时返回 null
    /// </summary>
    public object GetTableValueByKey(string tableName, string key, object keyValue, string returnKey)
    {
        Dictionary<int, CSVLine> lines = GetTableLineByKey(tableName, key, keyValue);
        object value = null;
        if (lines.Count > 0)
        {
            lines[1].GetData().TryGetValue(returnKey, out value);
        }
        return value;
    }

    /// <summary>
    /// 键值相等的所有行（表中顺序）
    /// </summary>
    public List<CSVLine> GetList(string tableName, string key, object keyValue)
    {
        return new List<CSVLine>(GetTableLineByKey(tableName, key, keyValue).Values);
    }
}
