/*
 * Holds the shop's equipment tables together with the player's owned items, reserved item and
 * gold, and derives prices, recommendations and display text from them. Awake loads three CSV
 * tables and builds the attribute label lookups. It then precomputes each shop item's full recipe
 * price and indexes the active skill ids. TypeUpdata fills three tier lists, grouped by type_x,
 * which the UI reads through GetData and GetBtnName. CountCost, IsFull and GatherIds all walk the
 * buyEquipment1–3 recipe tree through GetIDS and discount components already owned. equipRecom
 * stays empty until CreateRecomData runs, so GetPromptData only offers recommendations after that.
 */
using System.Collections.Generic;
using WelvoVo;
using UnityEngine;

/// <summary>
/// 装备数据
/// </summary>
public class EquipData : MonoSingleton<EquipData>
{

    /// <summary>
    /// Maps each skill id listed in an equipment row's activeSkill column to that row's id as a
    /// string; GetSkillIcon reads it.
    /// </summary>
    Dictionary<string, string> skillIds;
    /// <summary>
    /// 种类+type_x升序排序
    /// </summary>
    List<CSVLine>[] lineData;

    /// <summary>
    /// Attribute and skill columns, read by GetAttrib, IsMainEquip, GetEquipTypeByID and
    /// GatherSkillids.
    /// </summary>
    private CSVTable equipmentTable;
    /// <summary>
    /// Shop rows with id, type, type_x, buyMoney and the buyEquipment1–3 recipe columns; every
    /// price and recipe walk reads this table.
    /// </summary>
    private CSVTable equipTable;
    private CSVTable equipRecomTable;		//装备推荐
    /// <summary>
    /// Keys are 1-based positions in the hero's recommended list rather than item ids; TypeUpdata
    /// and GetPromptData look them up from 1 upward.
    /// </summary>
    private Dictionary<int, CSVLine> equipRecom;	//装备推荐数据

    /// <summary>
    /// Item id to full recipe price from Count, which is buyMoney plus the full price of every
    /// component; CountCost starts from this value.
    /// </summary>
    private Dictionary<int, int> prices;


    /// <summary>
    /// Stays 0 until CreateRecomData first runs, and is cached so the recommendation list is
    /// rebuilt only when the hero's propId changes.
    /// </summary>
    private int heroId;						//当前英雄ID

    /// <summary>
    /// Owned-item slot limit checked by IsFull.
    /// </summary>
    int haveMax = 5;

    /// <summary>
    /// 框保留物品
    /// </summary>
    public int reserveId { get; set; }
    /// <summary>
    /// 拥有物品ID
    /// </summary>
    public List<int> haveIds { get; set; }

    /// <summary>
    /// 当前金币
    /// </summary>
    public int CurrGold { get; set; }

    void Awake()
    {
        skillIds = new Dictionary<string, string>();
        equipmentTable = CSVHelper.instance.SelectFrom("equipment");
        equipTable = CSVHelper.instance.SelectFrom("equipShop");
        equipRecomTable = CSVHelper.instance.SelectFrom("equipRecom");
        equipRecom = new Dictionary<int, CSVLine>();		//装备推荐的数据

        haveIds = new List<int>();
        reserveId = 0;
        lineData = new List<CSVLine>[3];
        lineData[0] = new List<CSVLine>();
        lineData[1] = new List<CSVLine>();
        lineData[2] = new List<CSVLine>();

        dicAtt = new Dictionary<string, string>();
        dicAtt.Add("activeSkill", StringDefine.activeSkill);
        dicAtt.Add("passivityEffect", StringDefine.passivityEffect);
        dicAtt.Add("maxHp", StringDefine.maxHp);
        dicAtt.Add("attack", StringDefine.attack);
        dicAtt.Add("magicAttack", StringDefine.magicAttack);
        dicAtt.Add("attackDefend", StringDefine.attackDefend);
        dicAtt.Add("magicDefend", StringDefine.magicDefend);
        dicAtt.Add("attackSpeed", StringDefine.attackSpeed);
        dicAtt.Add("bloodSpeed", StringDefine.bloodSpeed);
        dicAtt.Add("critProb", StringDefine.critProb);
        dicAtt.Add("critCoeff", StringDefine.critCoeff);
        dicAtt.Add("moveSpeed", StringDefine.moveSpeed);
        dicAtt.Add("coolDowm", StringDefine.coolDowm);

        // Fixes the order in which GetAttrib prints attributes, because dicAtt's enumeration order
        // is not relied on.
        attArr = new string[] { "activeSkill", "passivityEffect", "maxHp", "attack", "magicAttack", "attackDefend", "magicDefend", "attackSpeed", "bloodSpeed", "critProb", "critCoeff", "moveSpeed", "coolDowm" };
        // One shared two-slot buffer, overwritten and returned by every GetAttrib call.
        attribStr = new string[] { string.Empty, string.Empty };
        // Both steps read tables loaded above, so they must stay after the SelectFrom calls.
        CountPrice();

        GatherSkillids();
    }

    /// <summary>
    /// 收集skillids
    /// </summary>
    void GatherSkillids()
    {
        string allIDs = string.Empty;
        foreach(KeyValuePair<string,CSVLine> pair in equipmentTable.GetData())
        {
            allIDs = (string)pair.Value["activeSkill"];
            // activeSkill holds ';'-separated ids; for "101;;102" the empty middle entry is
            // skipped.
            string[] arr = allIDs.Split(';');
            for(int i=0;i<arr.Length;i++)
            {
                // The first row encountered keeps a skill; later rows listing the same skill do
                // not overwrite it.
                if (!arr[i].Equals(string.Empty) && !skillIds.ContainsKey(arr[i]))
                {
                    skillIds[arr[i]] = pair.Value["id"] + string.Empty;
                }
            }
        }
    }

    public string GetSkillIcon(string _skillids)
    {
        string str = string.Empty;
        // On an unknown skill id, TryGetValue resets str to null, so callers get null rather than
        // an empty string.
        skillIds.TryGetValue(_skillids, out str);
        return str;
    }

    /// <summary>
    /// 计算物品价格
    /// </summary>
    void CountPrice()
    {
        prices = new Dictionary<int, int>();
        Dictionary<string, CSVLine> dicLines = equipTable.GetData();
        foreach(KeyValuePair<string,CSVLine> pair in dicLines)
        {
            // Dictionary.Add throws ArgumentException if two shop rows share an id.
            prices.Add((int)pair.Value["id"], Count((int)pair.Value["id"]));
        }
    }

    public void ResetData()
    {
        // Gold, heroId and the recommendation list are left as they are.
        haveIds.Clear();
        reserveId = 0;
    }

    /// <summary>
    /// 创建推荐数据
    /// </summary>
    public void CreateRecomData()
    {
        // Repeated calls for the same hero keep the cached equipRecom.
        if (heroId == HeroManager.instance.m_heroWC.m_entityData.GetInt("propId"))
        {
            return;
        }
        heroId = HeroManager.instance.m_heroWC.m_entityData.GetInt("propId");
        bool isFind = false;
        foreach(KeyValuePair<string,CSVLine> pair in equipRecomTable.GetData())
        {
            // A heroID cell may name several heroes separated by ';'; int.Parse throws on any
            // non-numeric entry, including an empty one.
            string[] arr = pair.Value["heroID"].ToString().Split(';');
            for(int i=0;i<arr.Length;i++)
            {
                if (heroId == int.Parse(arr[i]))
                {								//先判断改英雄ID是否存在
                    // When the hero's row has an empty equipmentID, equipRecom is not cleared and
                    // keeps its previous contents.
                    if (!pair.Value["equipmentID"].ToString().Equals(string.Empty))
                    {
                        string[] st = pair.Value["equipmentID"].ToString().Split(';');	//转换成所需推荐ID组
                        equipRecom.Clear();
                        for (int j = 0; j < st.Length; j++)
                        {
                            int needid = int.Parse(st[j]);

                            if (!equipRecom.ContainsKey(needid))
                            {
                                CSVLine line = equipTable.WhereIDEquals(needid);
                                if (line != null)
                                {
                                    // For equipmentID "301;305;402" this gives {1:row301,
                                    // 2:row305, 3:row402}; an id with no shop row leaves its
                                    // position empty.
                                    equipRecom.Add(j + 1, line);						//保存数据
                                }
                            }
                        }
                    }
                    // Only the first row naming the hero is used; both breaks end the search.
                    isFind = true;
                    break;
                }
            }
            if (isFind)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Source for the last TypeUpdata; for type 0 it is the equipRecom dictionary itself.
    /// </summary>
    private Dictionary<int, CSVLine> typeLine;
    /// <summary>
    /// 改变类型
    /// </summary>
    public void TypeUpdata(int _typeID)
    {
        // Type 0 selects the hero's recommended list instead of a shop type.
        if (_typeID == 0)
        {
            CreateRecomData();
            typeLine = equipRecom;
        }
        else
        {
            typeLine = equipTable.FindTableWithKeyAndValue("type", _typeID);
        }
        lineData[0].Clear();
        lineData[1].Clear();
        lineData[2].Clear();

        // Looks up int keys 1 through Count and skips any that are absent.
        for (int i = 1; i <= typeLine.Count; i++)
        {
            CSVLine cl = null;
            typeLine.TryGetValue(i, out cl);
            if (cl != null)
            {
                int x = (int)cl["type_x"];
                // type_x must be 1–3; any other value indexes outside the three tier lists and
                // throws.
                lineData[x - 1].Add(cl);
            }
        }
        for (int i = 0; i < lineData.Length; i++)
        {
            // Ascending id order inside each tier is what GetBtnName's index and the UI slot order
            // both rely on.
            lineData[i].Sort((CSVLine a, CSVLine b) =>
            {
                int n1 = (int)a["id"];
                int n2 = (int)b["id"];
                return n1.CompareTo(n2);
            });
        }
    }

    /// <summary>
    /// Appends all components of _id depth-first in recipe order, without _id itself, and keeps
    /// duplicates. For A=B+C with B=D the result is [B, D, C]. Every nonzero id reached must have a
    /// shop row.
    /// </summary>
    private void GetIDS(int _id, ref List<int> ids)
    {
        if(_id==0)
        {
            return;
        }
        CSVLine cl = Get_ID_Data(_id);
        if ((int)cl["buyEquipment1"] != 0)
        {
            ids.Add((int)cl["buyEquipment1"]);
            GetIDS((int)cl["buyEquipment1"], ref ids);
        }
        if ((int)cl["buyEquipment2"] != 0)
        {
            ids.Add((int)cl["buyEquipment2"]);
            GetIDS((int)cl["buyEquipment2"], ref ids);
        }
        if ((int)cl["buyEquipment3"] != 0)
        {
            ids.Add((int)cl["buyEquipment3"]);
            GetIDS((int)cl["buyEquipment3"], ref ids);
        }
    }

    /// <summary>
    /// 是否满
    /// </summary>
    public bool IsFull(object curId = null)
    {
        // With fewer than five owned items there is always room.
        if (haveIds.Count < haveMax)
        {
            return false;
        }
        else if (haveIds.Count >= haveMax)
        {
            //如果满
            int num = 0;
            List<int> ids = new List<int>();
            for (int i = 0; i < haveIds.Count; i++)
            {
                CSVLine line = Get_ID_Data(haveIds[i]);
                // Owned tier-3 items are counted; the ids of lower-tier items are kept as possible
                // components of curId.
                if ((int)line["type_x"] == 3)
                {
                    num += 1;
                }
                else
                {
                    ids.Add((int)line["id"]);
                }
            }
            // All slots hold tier-3 items, so the result is full whatever curId is.
            if (num >= haveMax)
            {
                return true;
            }
            else
            {
                //如果已经对前5个中的任何一个物品已经拥有，返回false
                if (curId != null)
                {
                    List<int> needIds = new List<int>();
                    // curId must box an int for this cast. If an owned lower-tier item is part of
                    // curId's recipe, buying curId consumes it and frees a slot.
                    GetIDS((int)curId, ref needIds);
                    for (int i = 0; i < ids.Count; i++)
                    {
                        if (needIds.IndexOf(ids[i]) != -1)
                        {
                            return false;
                        }
                    }
                }
            }
        }

        // Full: with an item considered, none of its components is owned; with none, the slots
        // count as full only when every owned item is top tier (above).
        return curId != null;
    }

    /// <summary>
    /// 获取推荐数据
    /// </summary>
    public List<CSVLine> GetPromptData()
    {
        List<CSVLine> result = new List<CSVLine>();
        // Called without an item, so it is true only when every slot holds a tier-3 item.
        if (IsFull())
        {
            return result;
        }

        // A reserved item not yet owned takes priority over recommendations.
        if (reserveId != 0 && haveIds.IndexOf(reserveId) == -1)
        {
            GatherIds(reserveId, ref result);
            result.Remove(x => IsFull(reserveId));
            return result;
        }

        // Otherwise uses the first recommended tier-3 item not yet owned, in list position order.
        for (int i = 1; i <= equipRecom.Count; i++)
        {
            CSVLine line;
            equipRecom.TryGetValue(i, out line);
            if (line != null && (int)line["type_x"] == 3 && haveIds.IndexOf((int)line["id"]) == -1)
            {
                int id = (int)line["id"];
                GatherIds(id, ref result);
                result.Remove(x => IsFull(id));
                break;
            }
        }

        return result;
    }

    void ClearRepeat(ref List<int> _list)
    {
        // Removes duplicates; HashSet enumeration order is not guaranteed to match the input
        // order. The list is replaced with a new one, which is why it is passed by ref.
        HashSet<int> set = new HashSet<int>(_list);
        int[] temp = new int[set.Count];
        set.CopyTo(temp);
        _list = new List<int>(temp);
    }

    public void GatherIds(int targetID, ref List<CSVLine> _result)
    {
        if (targetID == 0)
        {
            return;
        }
        List<int> ids = new List<int>();
        ids.Add(targetID);
        // The target plus every component at any depth, deduplicated.
        GetIDS(targetID, ref ids);
        ClearRepeat(ref ids);

        for (int i = 0; i < haveIds.Count; i++)
        {
            // Owned items drop out. A lower-tier owned item also drops its own components, since
            // they are already inside it. For T=A+B with A=C+D, owning A leaves T and B.
            if (ids.IndexOf(haveIds[i]) != -1)
            {
                ids.Remove(haveIds[i]);

                CSVLine line = Get_ID_Data(haveIds[i]);
                if ((int)line["type_x"] < 3)
                {
                    List<int> delIds = new List<int>();
                    GetIDS(haveIds[i], ref delIds);
                    ClearRepeat(ref delIds);

                    for (int j = 0; j < delIds.Count; j++)
                    {
                        if (ids.IndexOf(delIds[j]) != -1)
                        {
                            ids.Remove(delIds[j]);
                        }
                    }
                }
            }
        }

        for (int i = 0; i < ids.Count; i++)
        {
            // Price after owned-component discounts; only items the current gold covers are
            // offered.
            int price = CountCost(ids[i]);
            if (price <= CurrGold)
            {
                CSVLine line = Get_ID_Data(ids[i]);
                if (_result.IndexOf(line) == -1)
                {
                    // If the target itself is affordable, it replaces everything gathered so far
                    // and is returned alone.
                    if ((int)line["id"] == targetID)
                    {
                        _result.Clear();
                        _result.Add(line);
                        return;
                    }
                    _result.Add(line);
                }
            }
        }
        // Descending id order.
        _result.Sort((CSVLine a, CSVLine b) => { int n1 = (int)a["id"]; return ((int)b["id"]).CompareTo(n1); });
    }

    public string GetBtnName(CSVLine cl)
    {
        // x is the zero-based tier, and y is the row's index in the sorted tier list (-1 if
        // absent). A type_x 2 row at index 4 gives "EquipItem_1_4".
        int x = (int)cl["type_x"] - 1;

        int y = lineData[x].IndexOf(cl);
        return "EquipItem_" + x + "_" + y;
    }

    public List<CSVLine> GetData(int x)
    {
        // Returns the live list, which the next TypeUpdata clears and refills.
        return lineData[x];
    }

    public CSVLine GetData(int x, int y)
    {
        return lineData[x][y];
    }

    public List<CSVLine>[] GetData()
    {
        return lineData;
    }

    /// <summary>
    /// 根据ID获取Data
    /// </summary>
    public CSVLine Get_ID_Data(int _id)
    {
        // Reads the shop table, not equipmentTable.
        CSVLine line = equipTable.WhereIDEquals(_id);
        return line;
    }

    /// <summary>
    /// 根据类型更新描述
    /// </summary>
    private string[] attArr;
    private string[] attribStr;
    private Dictionary<string, string> dicAtt;
    public string[] GetAttrib(int _id, bool isPrompt = false)
    {
        // The row must exist in equipmentTable. Slot 0 collects stat lines and slot 1 collects
        // effect text.
        CSVLine itemData = equipmentTable.WhereIDEquals(_id);
        attribStr[0] = string.Empty;
        attribStr[1] = string.Empty;
        string str = (string)itemData["activeSkill"];
        // For a skill item, slot 0 gets only the first skill's description and no stats are
        // listed.
        if (!str.Equals(string.Empty))
        {
            string[] temp = str.Split(';');
            object obj = CSVHelper.instance.GetTableValueByKey("skill", "id", int.Parse(temp[0]), "desc");
            if (obj != null)
            {
                attribStr[0] = obj.ToString();
            }
        }
        else
        {
            // activeSkill is empty on this path, so only passivityEffect reaches the effect case
            // below; values that are empty or "0" are skipped.
            for (int i = 0; i < attArr.Length; i++)
            {
                string temp = itemData[attArr[i]].ToString();
                if (temp != string.Empty && temp != "0")
                {
                    string attnName = string.Empty;
                    dicAtt.TryGetValue(attArr[i], out attnName);
                    switch (attArr[i])
                    {
                        case "activeSkill":
                        case "passivityEffect":
                            string tempC = string.Empty;
                            attribStr[1] += attnName + ":\n";
                            string[] arr = temp.Split(';');
                            for (int j = 0; j < arr.Length; j++)
                            {
                                object obj = CSVHelper.instance.GetTableValueByKey("buff", "id", int.Parse(arr[j]), "desc");
                                if (obj != null)
                                {
                                    tempC = tempC + obj.ToString() + "\n";
                                }
                            }
                            if (isPrompt)
                            {
                                // In prompt mode, slot 1 holds only the buff descriptions, with no
                                // header and with the onlyPassivity text removed.
                                attribStr[1] = tempC.Replace(StringDefine.onlyPassivity, string.Empty);
                            }
                            else
                            {
                                attribStr[1] += tempC;
                            }
                            break;
                        case "critProb":
                        case "critCoeff":
                        case "attackSpeed":
                        case "coolDowm":
                            // Percentage stats, for example a critProb value of 15, produce label
                            // + "+15%".
                            attribStr[0] += attnName + "+" + temp + "%\n";
                            break;
                        default:
                            attribStr[0] += attnName + "+" + temp + "\n";
                            break;
                    }
                }
            }
        }

        return attribStr;
    }

    /// <summary>
    /// 计算物品价格
    /// </summary>
    int Count(int id)
    {
        // 0 marks an empty recipe slot and ends the recursion. For buyMoney 300 with two leaf
        // components priced 400 and 500, the result is 1200.
        if (id == 0)
        {
            return 0;
        }
        CSVLine cl = Get_ID_Data(id);
        int result = 0;

        result += (int)cl["buyMoney"];
        result += Count((int)cl["buyEquipment1"]);
        result += Count((int)cl["buyEquipment2"]);
        result += Count((int)cl["buyEquipment3"]);

        return result;
    }

    /// <summary>
    /// 装备实际价格
    /// </summary>
    public int CountCost(int id)
    {
        if (id == 0)
        {
            return 0;
        }
        int result;
        // Full recipe price; an id missing from prices leaves 0.
        prices.TryGetValue(id, out result);
        List<int> needIds = new List<int>();
        GetIDS(id, ref needIds);
        // Works on a copy so each owned item offsets only one occurrence: a recipe needing two B
        // while one B is owned subtracts B's price once.
        List<int> hadIds = new List<int>(haveIds);

        for (int i = 0; i < needIds.Count; i++)
        {
            if (hadIds.IndexOf(needIds[i]) != -1)
            {
                hadIds.Remove(needIds[i]);
                int value;
                prices.TryGetValue(needIds[i], out value);
                result -= value;
            }
        }
        return result;
    }

    /// <summary>
    /// 是否是主装备
    /// </summary>
    public bool IsMainEquip(int _id)
    {
        CSVLine tempLine = equipmentTable.WhereIDEquals(_id);
        // Type 2 in equipmentTable counts as a main equipment; a missing row gives false.
        if (tempLine != null && (int)tempLine["type"] == 2)
        {
            return true;
        }
        return false;
    }

    public int GetEquipTypeByID(int _id)
    {
        CSVLine tempLine = equipmentTable.WhereIDEquals(_id);
        // Returns 0 when the row is missing or has no type value.
        if (tempLine != null && tempLine["type"] != null)
        {
            return (int)tempLine["type"];
        }
        return 0;
    }

    public CSVLine GetEquipDBData(int _id)
    {
        CSVLine tempLine = equipmentTable.WhereIDEquals(_id);
        if (tempLine != null)
        {
            return tempLine;
        }
        return null;
    }
}
