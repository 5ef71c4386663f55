/*
 * Dispatches in-process events: callbacks are registered per BroadCastIDEnum and invoked
 * synchronously, in registration order, with the event ID and an argument array when Brosat fires
 * that ID. BrosatDelay queues an event that Update fires on the next frame. Every 30 seconds
 * Update also prunes callbacks whose targets are gone and drops IDs left with no listeners.
 */
using System.Collections.Generic;
using UnityEngine;

public class BrodcastManager : MonoSingleton<BrodcastManager>
{
    private Dictionary<BroadCastIDEnum, List<EventHandleCallBack>> eventDic = new Dictionary<BroadCastIDEnum, List<EventHandleCallBack>>();
    /// <summary>
    /// Pending events, one argument array per ID; a second BrosatDelay for an ID already queued is
    /// discarded until the first fires.
    /// </summary>
    Dictionary<BroadCastIDEnum, object[]> delayList = new Dictionary<BroadCastIDEnum, object[]>();
    private float m_clearTime;
    private float m_timeCl;

    void Awake()
    {
        m_timeCl = 0f;
        m_clearTime = 30f;
    }

    void Update()
    {
        m_timeCl += Time.deltaTime;
        if (m_timeCl >= m_clearTime)
        {
            Clear();
            m_timeCl = 0f;
        }

        if (delayList.Count == 0)
        {
            return;
        }
        // Keys are copied first because each fired entry is removed from delayList inside the
        // loop; an event queued by a callback during this pass waits for the next frame.
        List<BroadCastIDEnum> idList = new List<BroadCastIDEnum>();
        idList.AddRange(delayList.Keys);
        foreach (BroadCastIDEnum _enum in idList)
        {
            object[] _arg = null;
            delayList.TryGetValue(_enum, out _arg);
            Brosat(_enum, _arg);
            delayList.Remove(_enum);
        }
    }

    public void BrosatDelay(BroadCastIDEnum EventID, params object[] args)
    {
        if (!delayList.ContainsKey(EventID))
        {
            delayList.Add(EventID, args);
        }
    }

    public void RegedistEventCallBack(BroadCastIDEnum EventID, EventHandleCallBack callBack)
    {
        List<EventHandleCallBack> list = null;
        if (eventDic.ContainsKey(EventID))
        {
            eventDic.TryGetValue(EventID, out list);
        }
        else
        {
            list = new List<EventHandleCallBack>();
            eventDic.Add(EventID, list);
        }

        // A callback is stored at most once per ID, so duplicate registration is ignored.
        if (!list.Contains(callBack))
        {
            list.Add(callBack);
        }
    }

    public void RegedistEventCallBack(BroadCastIDEnum[] EventID, EventHandleCallBack callBack)
    {
        foreach (BroadCastIDEnum _enum in EventID)
        {
            RegedistEventCallBack(_enum, callBack);
        }
    }

    public void UnRegisterEventHandler(BroadCastIDEnum EventID, EventHandleCallBack callBack)
    {
        if (callBack == null)
        {
            return;
        }
        if (eventDic.ContainsKey(EventID))
        {
            List<EventHandleCallBack> list = null;
            eventDic.TryGetValue(EventID, out list);
            if (list.Contains(callBack))
            {
                list.Remove(callBack);
            }
            // An ID whose list becomes empty is removed entirely.
            if (list.Count == 0)
            {
                UnRegisterEventHandler(EventID);
            }
        }
        else
        {
            Debuger.BLog("UnRegisterEventHandler have no UnRegister eventName:" + EventID);
        }
    }

    public void UnRegisterEventHandler(BroadCastIDEnum EventID)
    {
        if (eventDic.ContainsKey(EventID))
        {
            eventDic.Remove(EventID);
        }
    }

    public void Brosat(BroadCastIDEnum EventID, params object[] args)
    {
        if (eventDic.ContainsKey(EventID))
        {
            List<EventHandleCallBack> list = null;
            eventDic.TryGetValue(EventID, out list);
            List<EventHandleCallBack> tempList = new List<EventHandleCallBack>();
            // Iterating a copy lets callbacks register or unregister during dispatch. A callback
            // whose target prints as "null" is skipped and removed after the loop rather than
            // invoked.
            foreach (EventHandleCallBack callBack in new List<EventHandleCallBack>(list))
            {
                if (callBack.Target != null && callBack.Target.ToString() == "null")
                {
                    tempList.Add(callBack);
                    continue;
                }
                callBack(EventID, args);
            }
            foreach (EventHandleCallBack callBack in tempList)
            {
                list.Remove(callBack);
            }
        }
    }

    public void Brosat(BroadCastIDEnum EventID)
    {
        // Passing null here makes args itself null for every callback, not an empty array.
        Brosat(EventID, null);
    }


    public void Brosat(BroadCastIDEnum[] EventID)
    {
        foreach (BroadCastIDEnum _enum in EventID)
        {
            Brosat(_enum);
        }
    }

    /// <summary>
    /// With all set, every registration is discarded; otherwise only dead callbacks and emptied IDs
    /// are removed. Pending delayed events are untouched either way.
    /// </summary>
    public void Clear(bool all = false)
    {
        if (all)
        {
            eventDic.Clear();
            return;
        }
        List<BroadCastIDEnum> _delKey = new List<BroadCastIDEnum>();
        foreach (KeyValuePair<BroadCastIDEnum, List<EventHandleCallBack>> _pair in eventDic)
        {
            List<EventHandleCallBack> _list = _pair.Value;
            List<EventHandleCallBack> _delList = new List<EventHandleCallBack>();
            foreach (EventHandleCallBack _call in _list)
            {
                // Unlike Brosat, this pass also drops callbacks with no target at all, such as
                // static methods.
                if (_call.Target == null || _call.Target.ToString() == "null")
                {
                    _delList.Add(_call);
                    continue;
                }
            }
            foreach (EventHandleCallBack _del in _delList)
            {
                _list.Remove(_del);
            }
            if (_list.Count == 0)
            {
                _delKey.Add(_pair.Key);
            }
        }
        int count = _delKey.Count;
        for (int i = 0; i < count; i++)
        {
            eventDic.Remove(_delKey[i]);
        }
    }
}
