/*
 * Recycles SkyNetPacket objects through two lists, a working list and an idle list, and tags each
 * packet's Pool_UnitState with which list it is in. Take_Pack moves a packet into the working list
 * and Restore_Pack moves it back. The constructor also publishes itself as Instance and allocates
 * BODY_CACHE, which SkyNetPacket.GetBody copies into.
 */
using System.Collections.Generic;
using UnityEngine;

//将下面类接口统一用作“泛化类实现基类”，不必用到抽象方法。（防止强制子类都必须写抽象方法；子类可以选择扩展此类继续充当“泛化类”）
public class Pool_UnitState
{
    public Pool_Type InPool { get; set; }
}

public class NetCachePool
{
    public NetCachePool()
    {
        // Each construction replaces Instance, so the most recently built pool is the one that
        // packets copy their bodies into.
        Instance = this;
        BODY_CACHE = new byte[AppPacketCommon.BufferSize];
        works = new List<SkyNetPacket>();
        idels = new List<SkyNetPacket>();
    }

    private List<SkyNetPacket> works;//正在用
    private List<SkyNetPacket> idels;//空闲

    private int m_createdNum;//创建数量
    
    //静态属性
    public byte[] BODY_CACHE;
    public byte[] STRUCT_CACHE;
    
    public static NetCachePool Instance { get; set; }

    public SkyNetPacket Take_Pack()
    { 
        SkyNetPacket nRetItem;
        // Idle packets are reused from the front of the list. A new packet is created only when
        // none is idle, and m_createdNum counts those creations.
        if (idels.Count > 0)
        {
            nRetItem = idels[0];
            idels.RemoveAt(0);
        }
        else
        {
            m_createdNum++;
            nRetItem = new SkyNetPacket();
            nRetItem.SetParentList(this);
        }
        works.Add(nRetItem);
        nRetItem.State().InPool = Pool_Type.Work;
        return nRetItem;
    }

    public void Restore_Pack(SkyNetPacket packItem)
    { 
        // The Work check makes a second restore of the same packet do nothing, so it cannot be
        // listed as idle twice.
        if (packItem != null
            && packItem.State().InPool == Pool_Type.Work)
        {
            works.Remove(packItem);
            idels.Add(packItem);
            packItem.State().InPool = Pool_Type.Idle;
        }
    }

    public List<SkyNetPacket> GetWorkList()
    {
        return works;
    }

    public void Clear()
    {
        // The loop runs backwards because Restore_Pack removes each entry from works while the
        // loop is still going.
        for (int i = works.Count - 1; i >= 0; i--)
        {
            Restore_Pack(works[i]);
        }
    }
}
