/*
 * Holds one network packet for NetCachePool. The pool hands out packets made with the
 * parameterless constructor, each with an empty buffer of AppPacketCommon.BufferSize bytes. The
 * data constructor builds a complete outgoing frame: a 2-byte length, a 1-byte header length, a
 * protobuf Package header with the message ID, then the body. GetBody copies bufferSize bytes into
 * the pool's shared BODY_CACHE, and Restore returns the packet to the pool that created it.
 */
using System;
using UnityEngine;
using WelvoVo; //改新协议

public class SkyNetPacket : INetPacket, Pool_Unit
{
    private ushort m_n16MessageID;//协议代号
    public int bufferSize { get; set; }//body长度

    private byte[] m_Buffer;
    private NetCachePool m_parentList;

    protected Pool_UnitState m_unitState = new Pool_UnitState();

	//修改协议，加一个协议头进去
    public SkyNetPacket()
    {
        m_Buffer = new byte[AppPacketCommon.BufferSize];
    }

    /// <summary>
    /// 需要将Buffer Copy至新的byte[]
    /// </summary>
    public SkyNetPacket(byte[] data, ushort nMessageID)
    {
        byte[] pHeadBuf = ProtobufHelper.ToPB(new Package() { protoid = nMessageID }); //用新协议的方式先做成协议头
        
        // Buffer size is the 2-byte length, plus 1 byte for the header length, plus the header and
        // the data. For example, a 4-byte header and 10 bytes of data give 17 bytes.
        m_Buffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(Int16)) + 1 + pHeadBuf.Length + data.Length]; //再依次把int16，协议头长度，协议头及后面的包放进去

        /// 新协议，也不判断是否是心跳包了，每个包都是一样的构成的
        int nCopyIdx = 0;
        // The length field excludes its own two bytes, so the 17-byte example stores 15.
        Int16 nDataLen = (Int16)(this.m_Buffer.Length - System.Runtime.InteropServices.Marshal.SizeOf(typeof(Int16)));  /// 把int16放进去的这一块的前部分的包体长度
        byte[] lenBytes = System.BitConverter.GetBytes(nDataLen);
        // BitConverter uses host byte order; the reversal gives big-endian on a little-endian
        // host.
        Array.Reverse(lenBytes);

        Array.Copy(lenBytes, 0, this.m_Buffer, 0, lenBytes.Length);
        nCopyIdx += lenBytes.Length;

        // The header length takes one byte, as a byte cast.
        this.m_Buffer[nCopyIdx++] = (byte)pHeadBuf.Length;
        
        Array.Copy(pHeadBuf, 0, this.m_Buffer, nCopyIdx, pHeadBuf.Length);
        nCopyIdx += pHeadBuf.Length;
		
        Array.Copy(data, 0, this.m_Buffer, nCopyIdx, data.Length);
    }

    public ushort GetMessageID()
    {
        return m_n16MessageID;
    }

    public byte[] GetBuffer()
    {
        if (m_Buffer == null)
        {
            Debuger.Log("SocketNetPacket::GetBuffer error m_Buffer is null");
            return null;
        }
        return m_Buffer;
    }

    public void SetMessageID(ushort _id)
    {
        m_n16MessageID = _id;
    }

    public void GetBody(out int nBodySize)
    {
        if (m_Buffer == null)
        {
            Debuger.Log("SocketNetPacket::GetBody error  m_buffer == null or  buffer.Length <= PACK_HEAD_SIZE");
            nBodySize = 0;
            throw new ArgumentNullException("m_Buffer");
        }

        nBodySize = bufferSize;
        // The body goes into the single shared BODY_CACHE, so each call overwrites the previous
        // body, and NetCachePool.Instance must already exist.
        Array.Copy(m_Buffer, 0, NetCachePool.Instance.BODY_CACHE, 0, bufferSize);
    }

    public Pool_UnitState State()
    {
        return m_unitState;
    }

    public void SetParentList(NetCachePool parentList)
    {
        this.m_parentList = parentList;
    }

    public void Restore()
    {
        // Only packets created by Take_Pack have a parent set; for any other packet, Restore does
        // nothing.
        if(m_parentList != null)
        {
            m_parentList.Restore_Pack(this);
        }
    }
}
