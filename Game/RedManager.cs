using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Badge counts keyed by string. Nodes registered with RegNode re-check their condition on every
/// Red_Change broadcast.
/// </summary>
public class RedManager : MonoSingleton<RedManager>
{
    private Dictionary<string, int> redNum;
    private Dictionary<string, RedPoint> dict;
    private List<string> delList;

    public enum RedType
    {
        FriendBtn,
        FriendApply,
        FriendChat,
        Event_Task,
        Achievement,
        Expression,
        Flag,
        FlagInvite
    }

    private void Awake()
    {
        // This Awake hides MonoSingleton's, so the counts are kept across scenes here.
        DontDestroyOnLoad(gameObject);
        redNum = new Dictionary<string, int>();
        dict = new Dictionary<string, RedPoint>();
        delList = new List<string>();
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Red_Change, CheckConditon);
    }

    public string GetRedNum(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return string.Empty;
        }
        int ret = 0;
        if (redNum.ContainsKey(key))
        {
            ret = redNum[key];
        }
        // Counts above 99 read "99+", and a key with no entry reads "0".
        return ret > 99 ? "99+" : ret + string.Empty;
    }

    /**
    * @function: 获取红点数字
    * @param: _type 红点类型 
    * @param: _idx 特殊红点类型，作后缀
    * @return: 红点数字     
    */
    public int GetRedNum(RedType _type, string _idx = "")
    {
        int ret = 0;
        // The key is the enum name followed by the suffix, for example FriendChat and "12" give
        // "FriendChat12".
        if (redNum.ContainsKey(_type + _idx))
        {
            ret = redNum[_type + _idx];
        }

        return ret;
    }

    #region SetRedNum
    /**
     * @function: 设置红点数字
     * @param: _type 红点类型 
     * @param: _idx 特殊红点类型，作后缀
     * @param: _num 红点数字
     * @return: 无   
     */
    public void SetRedNum(RedType _type, string _idx = "", int _num = 0)
    {
        redNum[_type + _idx] = _num;
        // With a suffix, the bare type key becomes the sum of every other key starting with the type
        // name. FriendChat1 = 2 and FriendChat2 = 3 give FriendChat = 5. Keys of a longer type name,
        // such as FlagInvite keys, do not count toward Flag.
        if (!string.IsNullOrEmpty(_idx))
        {
            int orgNum = 0;

            foreach (KeyValuePair<string, int> item in redNum)
            {
                if (BelongsTo(item.Key, _type))
                {
                    orgNum += item.Value;
                } 
            }
            
            if (!redNum.ContainsKey(_type + string.Empty))
            {
                redNum.Add(_type + string.Empty, orgNum);
            }

            redNum[_type + string.Empty] = orgNum;
        }
        //Brocast change
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Red_Change);
    }

    private static bool BelongsTo(string key, RedType type)
    {
        string name = type.ToString();
        if (!key.StartsWith(name, StringComparison.Ordinal) || key.Equals(name))
        {
            return false;
        }
        foreach (RedType other in Enum.GetValues(typeof(RedType)))
        {
            string otherName = other.ToString();
            if (otherName.Length > name.Length && otherName.StartsWith(name, StringComparison.Ordinal)
                && key.StartsWith(otherName, StringComparison.Ordinal))
            {
                return false;
            }
        }
        return true;
    }

    /**
     * @function: 增加单个红点数字
     * @param: _type 红点类型
     * @param: _idx 特殊红点类型，作后缀
     * @return: 无       
     */
    public void AddRedNum(RedType _type, string _idx = "")
    {
        SetRedNum(_type, _idx, GetRedNum(_type, _idx) + 1);
    }

    /**
     * @function: 减少单个红点数字
     * @param: _type 红点类型
     * @param: _idx 特殊红点类型，作后缀
     * @return: 无      
     */
    public void RemoveRedNum(RedType _type, string _idx)
    {
        // Nothing clamps the count at zero.
        SetRedNum(_type, _idx, GetRedNum(_type, _idx) - 1);
    }
    #endregion

    /**
     * @function: 侦听条件 此函数接收到广播得到自身广播索引
     * @param: eventID 在此指 红点刷新通讯
     * @param: args 参数      
     */
    private void CheckConditon(BroadCastIDEnum eventID, params object[] args)
    {
        // Nodes whose parent is gone are collected first and removed after the loop, because
        // removing from dict while enumerating it would throw.
        delList.Clear();
        foreach (KeyValuePair<string, RedPoint> item in dict)
        {
            if (item.Value.parentNode== null)
            {
                delList.Add(item.Key);
            }
            else
            {
                item.Value.Show(item.Value.conditonFun());
            }
            
        }

        if (delList.Count > 0)
        {
            for (int i = 0; i < delList.Count; i++)
            {
                RemoveNode(delList[i]);
            }
        }
    }


    public void Change(string _type, bool _isShow)
    {
        if (dict.ContainsKey(_type))
        {
            dict[_type].Show(_isShow);
        }
    }
    
    public void RegNode(string _type, Transform _tf,Func<bool> _conditionFun, bool isShowNum = false)
    {
        if (dict.ContainsKey(_type))
        {
            // Registering an existing key replaces the old node and hides its badge first.
            RemoveNode(_type);
        }
        // A count is shown only with isShowNum, and then the node key doubles as the count key.
        dict.Add(_type, new RedPoint(_tf, _conditionFun, isShowNum ? _type : string.Empty));
    }

    public void RemoveNode(string _type)
    {
        if (dict.ContainsKey(_type))
        {
            if (dict[_type] != null)
            {
                dict[_type].Show(false);
            }
            dict.Remove(_type);
        }
    }

}
