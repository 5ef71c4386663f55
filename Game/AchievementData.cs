/*
 * Keeps the achievement list for the UI by merging the achieve config table with the server's
 * per-achievement state. Creating the singleton loads the config tables and sends message 5702.
 * ForamtData stores a server snapshot, rebuilds the two ordered lists and the achievement red-dot
 * count, and broadcasts AchievementChange. The reward handlers ChangeAchieveLv and
 * ChangeAchieveData show the reward and broadcast again, and GetGrade sends message 5701.
 * achieveProto is null until ForamtData has stored a snapshot, so the getters that read it need
 * ForamtData to have run first.
 */
using System.Collections.Generic;
using UnityEngine;
using WelvoVo;

public class AchievementData{

    private static AchievementData _instance;

    /// <summary>
    /// After SortAchieveData has run, config rows are in display order: done but unrewarded, then
    /// open, then rows with no server entry, then rewarded. Before the first sort it holds only
    /// rows with an empty pre_achieve.
    /// </summary>
    private List<CSVLine> achieveData;
    /// <summary>
    /// Open achievements followed by rows that have no server entry; GetConfigData(true) returns
    /// this list.
    /// </summary>
    private List<CSVLine> runingData;
    /// <summary>
    /// Rows of achieverank with the first row dropped, so ChangeAchieveLv reads the row for grade g
    /// at index g-1.
    /// </summary>
    private List<CSVLine> rankData;

    /// <summary>
    /// 界面打开与否
    /// </summary>
    public AchievementPanel panel;

    /// <summary>
    /// Last server snapshot. It is null until ForamtData runs, and ChangeAchieveData edits its
    /// achieve_info list in place.
    /// </summary>
    private LOGIC_SC_ACHIEVE_DTA_PROTO achieveProto;

    public AchievementData()
    {
        achieveData = CSVHelper.instance.SelectFrom("achieve").ToList();
        // Keeps only rows whose pre_achieve is empty. Rows that have one come back later through
        // SortAchieveData when the server lists their id. The i-- re-reads the slot the removal
        // shifted down, so two adjacent chained rows are both removed.
        for (int i = 0; i < achieveData.Count; i++)
        {
            if (!string.IsNullOrEmpty((string)achieveData[i]["pre_achieve"]))
            {
                achieveData.Remove(achieveData[i]);
                i--;
            }
        }
        rankData = CSVHelper.instance.SelectFrom("achieverank").ToList();
        // Drops the first table row; the grade-1 indexing in ChangeAchieveLv and the id scan in
        // GetRankData work on the rows that remain.
        rankData.RemoveAt(0);
        runingData = new List<CSVLine>();

        // Sent when the singleton is first created; achieveProto stays null until a snapshot is
        // passed to ForamtData.
        LOGIC_CS_GET_ACHIEVE_DATA_PROTO _proto = new LOGIC_CS_GET_ACHIEVE_DATA_PROTO();
        NetworkManager.instance.SendMsg(5702, _proto);
    }

    public static AchievementData instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AchievementData();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Buckets each server entry by is_done and is_rwd. Done and unrewarded goes to doneList and
    /// adds one red dot; done and rewarded goes to overList; not done and unrewarded goes to
    /// otherList. A not-done entry with is_rwd set lands in none of them. Every matched row is
    /// removed from achieveData, so what remains there are rows with no server entry.
    /// </summary>
    private void SortAchieveData()
    {
        List<CSVLine> doneList = new List<CSVLine>();
        List<CSVLine> otherList = new List<CSVLine>();
        List<CSVLine> overList = new List<CSVLine>();
        // The red count is reset first, so repeated calls don't pile up. Example: achieve_grade 3,
        // reward_grade 3 and two done-unrewarded entries give a count of 3.
        RedManager.instance.SetRedNum(RedManager.RedType.Achievement, string.Empty, 0);
        if (achieveProto.achieve_grade >= achieveProto.reward_grade)
            RedManager.instance.AddRedNum(RedManager.RedType.Achievement, string.Empty);
        for (int i = 0; i < achieveProto.achieve_info.Count; i++)
        {
            ACHIEVE_INFO_PROTO item = achieveProto.achieve_info[i];
            CSVLine data = achieveData.Find(data1=>{
                return (int)data1["id"] == item.achieve_id;
            });
            // A server id missing from achieveData, such as a chained row filtered out in the
            // constructor, is fetched by id so it can still be shown.
            if (data == null)
            {
                data = CSVHelper.instance.Get_ID_Data("achieve", item.achieve_id);
                achieveData.Add(data);
            }
            if(item.achieve_id == 301)
            {
                Debuger.CLog("2");
            }
            if (item.is_done == 1)
            {
                if (item.is_rwd == 0)
                {
                    RedManager.instance.AddRedNum(RedManager.RedType.Achievement, string.Empty);
                    doneList.Add(data);
                }
                else
                {
                    overList.Add(data);
                }
            }
            else if (item.is_rwd == 0)
            {
                otherList.Add(data);
            }
            achieveData.Remove(data);
        }

        doneList.Sort(SortList);
        otherList.Sort(SortList);
        overList.Sort(SortList);
        // The filtered list is open entries sorted by id, then the leftover rows in their existing
        // order.
        runingData.Clear();
        runingData.AddRange(otherList);
        runingData.AddRange(achieveData);

        // otherList is inserted first and doneList second, so doneList ends up at the front.
        // Example: done {7}, open {2,5}, leftover {9} and rewarded {1} give 7,2,5,9,1.
        achieveData.InsertRange(0, otherList);
        achieveData.InsertRange(0, doneList);
        achieveData.AddRange(overList);

        for (int i = 0; i < overList.Count; i++)
        {
            CSVLine one = achieveData.Find(data => { return (int)data["id"] == (int)overList[i]["id"]; });
            if (achieveData != null)
            {
                achieveData.Remove(one);
                achieveData.Add(one);
            }
        }
    }

    private void ClearPre(CSVLine _data)
    {
        if (string.IsNullOrEmpty(_data["pre_achieve"].ToString()))
            return;
        int id = int.Parse(_data["pre_achieve"].ToString());
        CSVLine data = achieveData.Find(one =>
        {
            return (int)one["id"] == id;
        });
        if (data != null)
            achieveData.Remove(data);
        var line = CSVHelper.instance.Get_ID_Data("achieve", id);
        ClearPre(line);
    }
    /// <summary>
    /// Ascending-id comparer used for the three buckets.
    /// </summary>
    private int SortList(CSVLine a, CSVLine b)
    {
        if ((int)a["id"] > (int)b["id"])
            return 1;
        else if ((int)a["id"] < (int)b["id"])
            return -1;
        return 0;
    }

    /// <summary>
    /// 整理数据
    /// </summary>
    /// <param name="_achieveProto"></param>
    public void ForamtData(LOGIC_SC_ACHIEVE_DTA_PROTO _achieveProto)
    {
        // Must be stored before SortAchieveData, which reads only this field.
        achieveProto = _achieveProto;
        SortAchieveData();
        BrodcastManager.instance.Brosat(BroadCastIDEnum.AchievementChange);
    }

    /// <summary>
    /// 成就阶级更改
    /// </summary>
    /// <param name="_proto"></param>
    public void ChangeAchieveLv(LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO _proto)
    {
        // Only result 1 shows the reward and broadcasts. Grade g reads rankData[g-1], so grade 1
        // shows the reward of the first kept rank row.
        if (_proto.result == 1)
        {
            Podium.instance.Show(rankData[_proto.grade-1]["reward"].ToString(), null, Podium.Style.bule, false);

            BrodcastManager.instance.Brosat(BroadCastIDEnum.AchievementChange);
        }
    }

    public void ChangeAchieveData(LOGIC_SC_RES_ACHIEVE_RWD_PROTO _proto)
    {
        if (_proto.result == 1)
        {
            // Replaces the stored entry for this id with the server's updated one and removes one
            // red dot. SortAchieveData is not re-run, so the ordered lists keep their old order
            // until the next ForamtData.
            ACHIEVE_INFO_PROTO proto = achieveProto.achieve_info.Find(data => { return data.achieve_id == _proto.achieve_info.achieve_id; });

            RedManager.instance.RemoveRedNum(RedManager.RedType.Achievement, string.Empty);
            CSVLine line = achieveData.Find(data => { return (int)data["id"] == _proto.achieve_id; });
            Podium.instance.Show(line["reward"].ToString(), null, Podium.Style.bule, false);
            achieveProto.achieve_info.Remove(proto);
            achieveProto.achieve_info.Add(_proto.achieve_info);
            BrodcastManager.instance.Brosat(BroadCastIDEnum.AchievementChange, _proto.achieve_id);
        }
    }

    /// <summary>
    /// Both lists are returned by reference, so callers see the changes made by later sorts.
    /// </summary>
    public List<CSVLine> GetConfigData(bool isFilter = false)
    {
        if (isFilter)
            return runingData;
        return achieveData;
    }

    public LOGIC_SC_ACHIEVE_DTA_PROTO GetServerData()
    {
        return achieveProto;
    }

    public ACHIEVE_INFO_PROTO GetAchieveData(int _achieve_id)
    {
        return achieveProto.achieve_info.Find(data => data.achieve_id == _achieve_id);
    }

    /// <summary>
    /// T must be List&lt;CSVLine&gt; when isAll is set and CSVLine otherwise, or the cast throws
    /// InvalidCastException. Otherwise it returns the first rank row whose id exceeds
    /// achieve_grade: with grade 2 and ids 1..5 it returns id 3, and past the last row it returns
    /// default(T).
    /// </summary>
    public T GetRankData<T>(bool isAll = false)
    {
        if (isAll)
            return (T)(object)rankData;
        for (int i = 0; i < rankData.Count; i++)
        {
            if ((int)rankData[i]["id"] > achieveProto.achieve_grade)
            {
                return (T)(object)rankData[i];
            }
        }
        return default(T);
    }

    /// <summary>
    /// -1 means the reward_grade from the server snapshot, which then has to be set.
    /// </summary>
    public void GetGrade(int _grade = -1)
    {
        LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO proto = new LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO();
        proto.grade = _grade == -1 ? GetServerData().reward_grade : _grade;
        NetworkManager.instance.SendMsg(5701, proto);
    }
}
