/*
 * Declares protobuf-net message contracts around a prize pool and a box invite. There are three
 * field-less requests and replies carrying a refresh count with a repeated int pool or a nested
 * REWARD_INFO_PROTO. There is also a message carrying a friend_list string and one carrying a
 * 64-bit invite_player_id. None of the classes has logic: field tags drive encoding, and
 * IExtensible keeps undeclared fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;


namespace WelvoVo
{
    // LOGIC_CS_GET_PRIZE_DATA_PROTO
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_PRIZE_DATA_PROTO")]
    public class LOGIC_CS_GET_PRIZE_DATA_PROTO : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same tag layout as LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO, so bytes of one decode
    /// cleanly as the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_PRIZE_DATA_RET_PROTO")]
    public class LOGIC_SC_GET_PRIZE_DATA_RET_PROTO : IExtensible
    {
        private int _prize_fresh_times;
        [ProtoMember(1, IsRequired = false, Name = @"prize_fresh_times", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int prize_fresh_times
        {
            get { return _prize_fresh_times; }
            set { _prize_fresh_times = value; }
        }
        private readonly List<int> _prize_pool = new List<int>();
        /// <summary>
        /// Not marked IsPacked, so each pool entry is written as its own tag-2 varint. An empty
        /// pool writes nothing and decodes to an empty list.
        /// </summary>
        [ProtoMember(2, Name = @"prize_pool", DataFormat = DataFormat.TwosComplement)]
        public List<int> prize_pool
        {
            get { return _prize_pool; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Has no fields, so it encodes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_DO_PRIZE_PROTO")]
    public class LOGIC_CS_GET_DO_PRIZE_PROTO : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_DO_PRIZE_RET_PROTO")]
    public class LOGIC_SC_GET_DO_PRIZE_RET_PROTO : IExtensible
    {
        /// <summary>
        /// Null by default and omitted from the wire while null. A reply without tag 1 leaves
        /// reward null, so readers must check it before use.
        /// </summary>
        private WelvoVo.REWARD_INFO_PROTO _reward = null;
        [ProtoMember(1, IsRequired = false, Name = @"reward", DataFormat = DataFormat.Default), DefaultValue(null)]
        public WelvoVo.REWARD_INFO_PROTO reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO")]
    public class LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO")]
    public class LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO : IExtensible
    {
        private int _prize_fresh_times;
        [ProtoMember(1, IsRequired = false, Name = @"prize_fresh_times", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int prize_fresh_times
        {
            get { return _prize_fresh_times; }
            set { _prize_fresh_times = value; }
        }
        /// <summary>
        /// Uses the same unpacked repeated layout as prize_pool in the prize data reply.
        /// </summary>
        private readonly List<int> _prize_pool = new List<int>();
        [ProtoMember(2, Name = @"prize_pool", DataFormat = DataFormat.TwosComplement)]
        public List<int> prize_pool
        {
            get { return _prize_pool; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO")]
    public class LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO : IExtensible
    {
        /// <summary>
        /// Starts as an empty string rather than null. An empty value is not sent, and an absent
        /// field reads back as the empty string. The whole list travels as one string whose format
        /// this class does not define.
        /// </summary>
        private string _friend_list = "";
        [ProtoMember(1, IsRequired = false, Name = @"friend_list", DataFormat = DataFormat.Default), DefaultValue("")]
        public string friend_list
        {
            get { return _friend_list; }
            set { _friend_list = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LOGIC_SC_REC_BOX_INVITE_PROTO")]
    public class LOGIC_SC_REC_BOX_INVITE_PROTO : IExtensible
    {
        private long _invite_player_id;
        /// <summary>
        /// A long with TwosComplement is a plain varint: ids up to 127 take one byte, negative ids
        /// take ten, and 0 is omitted.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"invite_player_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
        public long invite_player_id
        {
            get { return _invite_player_id; }
            set { _invite_player_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
