/*
 * Declares protobuf-net message contracts for matching. There is a request carrying match_type and
 * team_alone, a result holding repeated MatchPlayerInfo entries, and a reply carrying confirm and
 * total counts. The rest are several field-less messages. Each class only holds data; protobuf-net
 * encodes fields by tag and keeps unknown tags in the IExtensible store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

// LOGIC_CS_MATCH_PROTO
namespace WelvoVo
{
    [Serializable, ProtoContract(Name = @"LOGIC_CS_MATCH_PROTO")]
    public class LOGIC_CS_MATCH_PROTO : IExtensible
    {
        private int _match_type;
        [ProtoMember(1, IsRequired = false, Name = @"match_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int match_type
        {
            get { return _match_type; }
            set { _match_type = value; }
        }

        /// <summary>
        /// A bool with default false is omitted on the wire, so only true values are actually
        /// written.
        /// </summary>
        private bool _team_alone = default(bool);
        [ProtoMember(2, IsRequired = false, Name = @"team_alone", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool team_alone
        {
            get { return _team_alone; }
            set { _team_alone = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // MATCHING_CS_QUIT_ROOM_PROTO
    [Serializable, ProtoContract(Name = @"MATCHING_CS_QUIT_ROOM_PROTO")]
    public class MATCHING_CS_QUIT_ROOM_PROTO : IExtensible
    {
        /// <summary>
        /// Has no fields and encodes to zero bytes; any payload decoded into it ends up entirely in
        /// the extension store.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // MatchPlayerInfo
    [Serializable, ProtoContract(Name = @"MatchPlayerInfo")]
    public class MatchPlayerInfo : IExtensible
    {
        /// <summary>
        /// Initialised to empty rather than null. An empty roleSID is not written, and an absent
        /// one reads back as empty.
        /// </summary>
        private string _roleSID = "";
        [ProtoMember(1, IsRequired = false, Name = @"roleSID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string roleSID
        {
            get { return _roleSID; }
            set { _roleSID = value; }
        }
        /// <summary>
        /// A ulong with TwosComplement is an unsigned varint, so the full 64-bit range fits, with
        /// values at or above 2^63 taking ten bytes.
        /// </summary>
        private ulong _roomId = 0;
        [ProtoMember(2, IsRequired = false, Name = @"roomId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Encoded as a varint of at most five bytes; a level of 0 is not sent.
        /// </summary>
        private uint _level = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Holds tags this class does not declare, so they survive a decode and re-encode of the
        /// same instance.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // MATCHING_SC_MATCHING_RESULT_PROTO
    [Serializable, ProtoContract(Name = @"MATCHING_SC_MATCHING_RESULT_PROTO")]
    public class MATCHING_SC_MATCHING_RESULT_PROTO : IExtensible
    {
        /// <summary>
        /// Never null. Each tag-1 sub-message decodes into a new MatchPlayerInfo appended here, so
        /// list order follows the order the entries arrive in.
        /// </summary>
        private readonly List<WelvoVo.MatchPlayerInfo> _playerInfo = new List<WelvoVo.MatchPlayerInfo>();
        [ProtoMember(1, Name = @"playerInfo", DataFormat = DataFormat.Default)]
        public List<WelvoVo.MatchPlayerInfo> playerInfo
        {
            get { return _playerInfo; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // MATCHING_CS_CONFIRM_PROTO
    [Serializable, ProtoContract(Name = @"MATCHING_CS_CONFIRM_PROTO")]
    public class MATCHING_CS_CONFIRM_PROTO : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // MATCHING_SC_CONFIRM_PROTO
    [Serializable, ProtoContract(Name = @"MATCHING_SC_CONFIRM_PROTO")]
    public class MATCHING_SC_CONFIRM_PROTO : IExtensible
    {

        private int _confirm;
        /// <summary>
        /// Nothing in this class keeps confirm at or below total, and either field reads 0 when it
        /// was omitted.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"confirm", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int confirm
        {
            get { return _confirm; }
            set { _confirm = value; }
        }
        private int _total;
        [ProtoMember(2, IsRequired = false, Name = @"total", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int total
        {
            get { return _total; }
            set { _total = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Like MATCHING_CS_CONFIRM_PROTO, it encodes to zero bytes, so the two have an identical wire
    /// form.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MATCHING_CS_REFUSE_PROTO")]
    public class MATCHING_CS_REFUSE_PROTO : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    // MATCHING_SC_REMATCHING_PROTO
    [Serializable, ProtoContract(Name = @"MATCHING_SC_REMATCHING_PROTO")]
    public class MATCHING_SC_REMATCHING_PROTO : IExtensible
    {
        /// <summary>
        /// Also field-less, so it encodes to nothing.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // MATCHING_CS_REQUEST_TEAM_PROTO
    [Serializable, ProtoContract(Name = @"MATCHING_CS_REQUEST_TEAM_PROTO")]
    public class MATCHING_CS_REQUEST_TEAM_PROTO : IExtensible
    {

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
