/*
 * Keeps Fly components keyed by fly ID. AddFly creates a child GameObject under this manager,
 * initializes a Fly on it with its fly and skill data, and stores it. RemoveFly calls FlyDestroy,
 * destroys the object and drops the entry. GetFly returns null for IDs that are not stored.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlyManager : MonoSingleton<FlyManager>
{
    public Dictionary<int, Fly> m_flyList;


    private void Awake()
    {
        InitNetMsg();

        m_flyList = new Dictionary<int, Fly>();
    }

    public Fly GetFly(int flyID)
    {
        if (!m_flyList.ContainsKey(flyID))
            return null;
        return m_flyList[flyID];
    }

    public T AddFly<T>(FlyData flyData, SkillData skillData) where T : Fly
    {
        GameObject newFly = new GameObject("Fly");

        newFly.transform.SetParent(gameObject.transform);
        T fly = newFly.GetComponent<T>();
        if (fly == null)
        {
            fly = newFly.AddComponent<T>();
        }

        fly.InitData(flyData, skillData);

        // Clearing the ID first keeps one Fly per ID by tearing down the old one. Without it,
        // Dictionary.Add would throw on a duplicate key.
        RemoveFly(flyData.m_flyID);
        m_flyList.Add(flyData.m_flyID, fly);

        return fly;
    }

    public void RemoveFly(int flyID)
    {
        if (m_flyList.ContainsKey(flyID))
        {
            m_flyList[flyID].FlyDestroy();
            Destroy(m_flyList[flyID].gameObject);
            m_flyList.Remove(flyID);
        }
    }

    private void Check()
    {
        foreach (var item in m_flyList)
        {

        }
    }
    void Update()
    {
    }

    private void InitNetMsg()
    {
        int[] msgList = new int[] { };
        Debuger.Log("InitNetMsg11111111111111111111111111");
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(msgList, NetMsgHandler);

    }
    void NetMsgHandler(int nMessageID, byte[] pBuffer, int nSize)
    {
        Debuger.Log("NetMsgHandler nMessageID=" + nMessageID);
        switch (nMessageID)
        {

        }
    }
}
