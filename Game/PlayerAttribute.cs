/*
 * Fills the player attribute panel. Awake builds three columns of Text lines, one per attribute
 * key, and RefreshData rewrites either all of them or the single property that changed. Keys are
 * "Name", "School" or an EntityProp member name; values come from the hero's entity data, keyed by
 * the enum's number as a string, or from the broadcast arguments. GetValue formats each line as
 * label, full-width colon, then the value inside a white rich-text color tag, adding %, /5s or
 * current/max by key. Updates arrive through Player_Attrib_Change broadcasts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 角色属性面板
/// </summary>
public class PlayerAttribute : MonoBehaviour
{
    private Dictionary<string, Text> texts;
    /// <summary>
    /// Three dictionaries, one per on-screen column, each mapping a key to its label. Concatenating
    /// an enum with "" gives its member name, so these keys match what Enum.GetName returns in
    /// RefreshData.
    /// </summary>
    private List<Dictionary<string, string>> attrData;
    void Awake()
    {
        texts = new Dictionary<string, Text>();
        attrData = new List<Dictionary<string, string>>();
        attrData.Add(new Dictionary<string, string>());
        attrData.Add(new Dictionary<string, string>());
        attrData.Add(new Dictionary<string, string>());
        attrData[0].Add("Name", StringDefine.ROLE_NAME);
        attrData[0].Add("School", StringDefine.ROLE_School);
        attrData[0].Add(""+EntityProp.ROLE_HP, StringDefine.ROLE_HP);
        attrData[0].Add("" + EntityProp.ROLE_AT_DF, StringDefine.ROLE_AT_DF);
        attrData[0].Add("" + EntityProp.ROLE_ATTACK_SUCK_BLOOD_EXTRA, StringDefine.ROLE_ATTACK_SUCK_BLOOD_EXTRA);
        attrData[0].Add("" + EntityProp.ROLE_AT_DF_REDUCE, StringDefine.ROLE_AT_DF_REDUCE);
        attrData[0].Add("" + EntityProp.ROLE_MT_DF_PERCENT_REDUCE, StringDefine.ROLE_MT_DF_PERCENT_REDUCE);
        
        attrData[1].Add("" + EntityProp.ROLE_LEVEL, StringDefine.ROLE_Level);
        attrData[1].Add("" + EntityProp.ROLE_AT, StringDefine.ROLE_AT);
        attrData[1].Add("" + EntityProp.ROLE_MT_DF, StringDefine.ROLE_MT_DF);
        attrData[1].Add("" + EntityProp.ROLE_CRIT_RATE, StringDefine.ROLE_CRIT_RATE);
        attrData[1].Add("" + EntityProp.ROLE_MT_DF_REDUCE, StringDefine.ROLE_MT_DF_REDUCE);
        attrData[1].Add("" + EntityProp.ROLE_BOOLD_SPEED, StringDefine.ROLE_BOOLD_SPEED);
        
        attrData[2].Add("" + EntityProp.ROLE_MT, StringDefine.ROLE_MT);
        attrData[2].Add("" + EntityProp.ROLE_ATTACK_SPEED, StringDefine.ROLE_ATTACK_SPEED);
        attrData[2].Add("" + EntityProp.ROLE_CRIT_RATE_EXTRA, StringDefine.ROLE_CRIT_RATE_EXTRA);
        attrData[2].Add("" + EntityProp.ROLE_AT_DF_PERCENT_REDUCE, StringDefine.ROLE_AT_DF_PERCENT_REDUCE);
        attrData[2].Add("" + EntityProp.ROLE_MOVE_SPEED, StringDefine.ROLE_MOVE_SPEED);

        Transform[] lists = new Transform[3];
        Text temp = transform.Find("TempText").GetComponent<Text>();
        // The template is emptied before cloning, so new lines stay blank until the first refresh.
        temp.text = string.Empty;
        for (int j = 0; j < attrData.Count; j++)
        {
            // Columns are found as List1, List2 and List3. A key repeated in any column would make
            // texts.Add throw.
            lists[j] = transform.Find("List" + (j + 1));
            foreach (KeyValuePair<string, string> item in attrData[j])
            {
                Text _t = Instantiate(temp);
                _t.transform.SetParent(lists[j]);
                texts.Add(item.Key, _t);
            }
        }
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Player_Attrib_Change, RefreshData);
    }
    /// <summary>
    /// 进行初始化显示
    /// </summary>
    void Start()
    {
        RefreshData(default(BroadCastIDEnum), "");
    }

    private string GetValue(string key,object net_value)
    {
        string _desc = string.Empty;
        for (int i = 0; i < attrData.Count; i++)
        {
            // TryGetValue sets _desc to null when the key is missing, so the loop stops at the
            // first column holding the label. If no column matches, _desc stays null and the line
            // starts with the colon.
            attrData[i].TryGetValue(key,out _desc);
            if (_desc != null)
            {
                break;
            }
        }
        _desc += "：<color=white>";
        if (key.Equals("Name"))
        {
            _desc += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetString("name");
        }
        else if (key.Equals("School"))
        {
            string[] arr = new string[] { string.Empty, StringDefine.ROLE_School1, StringDefine.ROLE_School2, StringDefine.ROLE_School3,
                StringDefine.ROLE_School4, StringDefine.ROLE_School5 };
            // An empty-string net_value means the value is read from entity data. Otherwise
            // net_value is unboxed to int, so a broadcast must pass a boxed int here.
            if (net_value.Equals(string.Empty))
            {
                _desc += arr[MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt("school")];
            }
            else
            {
                _desc += arr[(int)net_value];
            }
        }
        else if (key.Equals(""+EntityProp.ROLE_ATTACK_SPEED) || key.Equals(""+EntityProp.ROLE_ATTACK_SUCK_BLOOD_EXTRA) || key.Equals(""+EntityProp.ROLE_CRIT_RATE)
            || key.Equals(""+EntityProp.ROLE_CRIT_RATE_EXTRA) || key.Equals(""+EntityProp.ROLE_MT_DF_PERCENT_REDUCE) || key.Equals(""+EntityProp.ROLE_AT_DF_PERCENT_REDUCE))
        {
            if (net_value.Equals(string.Empty))
            {
                // Enum.Parse turns the key back into its EntityProp number, and that number as a
                // string is the entity data key.
                _desc += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)Enum.Parse(typeof(EntityProp), key) + string.Empty) + "%";
            }
            else
            {
                _desc += net_value + "%";
            }
        }

        else if (key.Equals(""+EntityProp.ROLE_BOOLD_SPEED))
        {
            if (net_value.Equals(string.Empty))
            {
                _desc += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)Enum.Parse(typeof(EntityProp), key) + string.Empty) + "/5s";
            }
            else
            {
                _desc += net_value + "/5s";
            }
        }
        else if (key.Equals(""+EntityProp.ROLE_HP))
        {
            if (net_value.Equals(string.Empty))
            {
                _desc += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)Enum.Parse(typeof(EntityProp), key) + string.Empty) + "/";
            }
            else
            {
                _desc += net_value + "/";
            }
            // The max part always comes from entity data, even when the current value is passed
            // in.
            _desc += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt(((int)EntityProp.ROLE_MAX_HP) + string.Empty);
        }
        else
        {
            if (net_value.Equals(string.Empty))
            {
                _desc += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)Enum.Parse(typeof(EntityProp), key) + string.Empty) + string.Empty;
            }
            else
            {
                _desc += net_value.ToString();
            }
        }
        _desc += "</color>";
        return _desc;
    }

    public void RefreshData(BroadCastIDEnum eventID, params object[] args)
    {
        // Null or empty arguments are ignored.
        if (args == null)
        {
            return;
        }

        if (args.Length == 0)
        {
            return;
        }

        // An empty string in args[0] refreshes every line from entity data; Start and
        // EquipShop.SelectPage call it this way.
        if (args[0].Equals(string.Empty))
        {
            foreach (KeyValuePair<string, Text> text in texts)
            {
                Text _text;
                texts.TryGetValue(text.Key, out _text);
                if(_text != null)
                {
                    _text.text = GetValue(text.Key,string.Empty);
                }
            }
        }
        else
        {
            // Otherwise args[0] is an EntityProp number and args[1], which must be present, is the
            // new value. Enum.GetName returns null for a number with no member, which ends the
            // call. Example: args = (HP number, 500) updates only the HP line, to 500/max.
            int _PropKey = int.Parse(args[0].ToString());
            string _TextKey = Enum.GetName(typeof (EntityProp), _PropKey);
            if (_TextKey == null || _TextKey.Equals(string.Empty))
            {
                return;
            }
            Text _tempText;
            texts.TryGetValue(_TextKey, out _tempText);
            if (_tempText != null)
            {
                _tempText.text = GetValue(_TextKey,args[1]);
            }
        }
    }
}
