/*
 * Holds game-wide table data for the scene. On Awake it creates its containers, makes the CSV
 * reader a child of its own object, queues a fixed list of table names, starts loading them all
 * and listens for the load broadcasts. Once tables are loaded, the lookup methods query them by
 * column name and value through CSVHelper.SelectFrom. They return one cell, every matching cell,
 * or the matching lines keyed by int. Hero lookups feed a per-battle preload count, and skill data
 * is built from a skill id on first request and cached until ClearSkillData empties the cache.
 */
using UnityEngine;
using System.Collections.Generic;
using WelvoVo;

public class DataManager : MonoSingleton<DataManager>
{
    /// <summary>
    /// Counts per hero table id, rebuilt by AddLoadingData; a value above 1 means several requested
    /// prototypes resolved to the same id.
    /// </summary>
    public Dictionary<int, int> m_loadHeroDic;
    /// <summary>
    /// Cache of built skill data keyed by skill id; filled on demand by GetSkillData and emptied
    /// only by ClearSkillData.
    /// </summary>
    public Dictionary<int, SkillData> m_skillDataDic;
    public EntityData m_entityCopyData;
    public SettingData m_settingdata;
    /// <summary>
    /// One slot per skill, sized from EntityDefine.maxSkillCount when Awake runs.
    /// </summary>
    public int[] m_skillIconLevel;

    void Start()
    {

    }

    void Awake()
    {
        CSVHelper csvHelper = CSVHelper.instance;
        // Reparenting puts the CSV reader in this object's hierarchy, so Unity destroys it
        // together with this manager's object.
        csvHelper.gameObject.transform.SetParent(this.gameObject.transform);
        m_loadHeroDic = new Dictionary<int, int>();
        m_skillDataDic = new Dictionary<int, SkillData>();
        m_entityCopyData = new EntityData();
        m_settingdata = new SettingData();
        m_skillIconLevel = new int[EntityDefine.maxSkillCount];
        // Table loading starts last, after every field above has been allocated.
        LoadTablePre();
    }

    void LoadTablePre()
    {
        // Each call queues a table name; LoadAllTable at the end of the list starts reading the
        // queued tables.
        CSVHelper.instance.AddTableNameToRead("clientMsg");
        CSVHelper.instance.AddTableNameToRead("hero");
        CSVHelper.instance.AddTableNameToRead("monster");
        CSVHelper.instance.AddTableNameToRead("skill");
        CSVHelper.instance.AddTableNameToRead("tempSkillSlot");
        CSVHelper.instance.AddTableNameToRead("item");
        CSVHelper.instance.AddTableNameToRead("buff");
        CSVHelper.instance.AddTableNameToRead("rankDes");
        CSVHelper.instance.AddTableNameToRead("HeroEvolution");
        CSVHelper.instance.AddTableNameToRead("equipShop");
        CSVHelper.instance.AddTableNameToRead("equipment");
        CSVHelper.instance.AddTableNameToRead("equipRecom");
        CSVHelper.instance.AddTableNameToRead("runeStone");
        CSVHelper.instance.AddTableNameToRead("runeSlot");
        CSVHelper.instance.AddTableNameToRead("talent");
        CSVHelper.instance.AddTableNameToRead("Sign");
        CSVHelper.instance.AddTableNameToRead("Reward");
        CSVHelper.instance.AddTableNameToRead("RewardItem");
        CSVHelper.instance.AddTableNameToRead("achieve");
        CSVHelper.instance.AddTableNameToRead("achieverank");
        CSVHelper.instance.AddTableNameToRead("task");
        CSVHelper.instance.AddTableNameToRead("player_ds");
        CSVHelper.instance.AddTableNameToRead("flag");
        CSVHelper.instance.AddTableNameToRead("seazon");
        CSVHelper.instance.AddTableNameToRead("seazon_mul");
        CSVHelper.instance.AddTableNameToRead("seazonDate");
        CSVHelper.instance.AddTableNameToRead("player_level");
        CSVHelper.instance.AddTableNameToRead("face");
        CSVHelper.instance.AddTableNameToRead("fighthonour");
        CSVHelper.instance.AddTableNameToRead("heroInfo");
        CSVHelper.instance.AddTableNameToRead("introduce");
        CSVHelper.instance.AddTableNameToRead("car");
        CSVHelper.instance.AddTableNameToRead("passiveSkill");
        CSVHelper.instance.AddTableNameToRead("weapon");
        CSVHelper.instance.AddTableNameToRead("heropiece");

        CSVHelper.instance.AddTableNameToRead("roleSound");
        CSVHelper.instance.AddTableNameToRead("BGM");
        CSVHelper.instance.AddTableNameToRead("BGM_compose");
        CSVHelper.instance.AddTableNameToRead("PrizePool");

        CSVHelper.instance.LoadAllTable();
        // Both callbacks are registered after LoadAllTable is called; only the all-tables event
        // leads on to InitData.
        BrodcastManager.instance.RegedistEventCallBack(BroadCastIDEnum.Table_Load_Succ, TableSucc);
        BrodcastManager.instance.RegedistEventCallBack(BroadCastIDEnum.Table_Load_All_Succ, TableAllSucc);

        m_settingdata.Init(string.Empty);
    }

    /// <summary>
    /// Handler for the broadcast sent once every queued table has loaded; the event id and
    /// arguments are ignored.
    /// </summary>
    void TableAllSucc(BroadCastIDEnum eventID, params object[] args)
    {
        InitData();
    }

    void TableSucc(BroadCastIDEnum eventID, params object[] args)
    {

    }

    void InitData()
    {

    }

    /// <summary>
    /// 读取指定表格
    /// </summary>
    public void LoadTable(string tableName, ReadCSVFinished callback)
    {
        CSVHelper.instance.ReadCSVFile(tableName, callback);
    }

    /// <summary>
    /// 根据查询表格的键和键值查找返回值
    /// key：表格键名     keyValue:键名檀树      returnKey：返回值的键名
    /// </summary>
    public object GetTableValueByKey(string tableName, string key, object keyValue, string returnKey)
    {
        object returnData = null;
        // The lookup returns the matching lines keyed by int; only the line stored under key 1 is
        // read, and its returnKey cell comes back unchanged as an object. Null is returned when
        // the lookup gives null or an empty dictionary, or when that cell is null.
        Dictionary<int, CSVLine> tmpList = CSVHelper.instance.SelectFrom(tableName).FindTableWithKeyAndValue(key, keyValue);
        if (tmpList != null)
        {
            if (tmpList.Count > 0)
            {
                if (tmpList[1] != null && tmpList[1][returnKey] != null)
                {
                    returnData = tmpList[1][returnKey];
                }
            }
        }
        return returnData;
    }

    /// <summary>
    /// 根据查询表格的键和键值查找返回值
    /// key：表格键名     keyValue:键名檀树      returnKey：返回值的键名
    /// </summary>
    public List<object> GetTableValuesByKey(string tableName, string key, object keyValue, string returnKey)
    {
        // Always returns a list, empty when nothing matches, so callers can iterate without a null
        // check.
        List<object> returnList = new List<object>();
        Dictionary<int, CSVLine> tmpList = CSVHelper.instance.SelectFrom(tableName).FindTableWithKeyAndValue(key, keyValue);
        if (tmpList != null)
        {
            if (tmpList.Count > 0)
            {
                // Adds one cell per matching line, in the dictionary's enumeration order; null
                // cells are added as null.
                foreach (int id in tmpList.Keys)
                {
                    returnList.Add(tmpList[id][returnKey]);
                }
            }
        }
        return returnList;
    }

    /// <summary>
    /// 获取传入查询的对应表的查询到的对应键和值的值
    /// </summary>
    public Dictionary<int, CSVLine> GetTableLineByKey(string tableName, string key, object keyValue)
    {
        // Returns the lookup result as is, so null or an empty dictionary reaches the caller
        // unchanged.
        Dictionary<int, CSVLine> tmpList = CSVHelper.instance.SelectFrom(tableName).FindTableWithKeyAndValue(key, keyValue);
        return tmpList;
    }

    /// <summary>
    /// 打印表格
    /// </summary>
    public void PrintTable(string tableName)
    {
        CSVTable csvTable = CSVHelper.instance.SelectFrom(tableName);
        // A null table prints nothing, not even the start and end markers.
        if (csvTable != null)
        {
            Debuger.Log("/////////////Print Table <" + tableName + "> start:");
            csvTable.Print();
            Debuger.Log("/////////////Print Table <" + tableName + "> end");
        }
    }

    /// <summary>
    /// 打印单行表格
    /// </summary>
    public void PrintTableLine(CSVLine csvLine)
    {
        csvLine.Print();
    }

    /// <summary>
    /// 添加那些需要在战斗前预加载的数据
    /// </summary>
    public void AddLoadingData(List<int> heroProtoId)
    {
        // The dictionary is rebuilt on every call, so counts from an earlier call do not carry
        // over.
        m_loadHeroDic.Clear();
        for (int i = 0; i < heroProtoId.Count; i++)
        {
            // Each prototype id is matched against the hero table's propId column and yields the
            // id column of every matching line.
            List<object> modelIdList = GetTableValuesByKey("hero", "propId", heroProtoId[i], "id");
            if (modelIdList != null)
            {
                for (int j = 0; j < modelIdList.Count; j++)
                {
                    // The (int) unboxing needs each cell to hold a boxed int, otherwise it throws
                    // InvalidCastException. Example: prototypes [7, 7], each matching one line
                    // with id 101, leave m_loadHeroDic[101] == 2.
                    if (m_loadHeroDic.ContainsKey((int)modelIdList[j]))
                    {
                        m_loadHeroDic[(int)modelIdList[j]] = m_loadHeroDic[(int)modelIdList[j]] + 1;
                    }
                    else
                    {
                        m_loadHeroDic.Add((int)modelIdList[j], 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 添加技能
    /// </summary>
    public void AddSkillData(int skillId)
    {
        // A repeated id keeps the existing cached data rather than rebuilding it.
        if (!m_skillDataDic.ContainsKey(skillId))
        {
            SkillData data = new SkillData();
            data.InitDataByID(skillId);
            m_skillDataDic.Add(skillId, data);
        }
    }

    /// <summary>
    /// 获取技能数据
    /// </summary>
    public SkillData GetSkillData(int skillId)
    {
        // The first request for an id builds and caches its data; later requests return the same
        // instance.
        if (!m_skillDataDic.ContainsKey(skillId))
        {
            AddSkillData(skillId);
        }
        return m_skillDataDic[skillId];
    }

    /// <summary>
    /// 清除技能数据
    /// </summary>
    public void ClearSkillData()
    {
        // After clearing, the next GetSkillData call for any id builds fresh data.
        m_skillDataDic.Clear();
    }
}
