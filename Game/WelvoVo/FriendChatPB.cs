/*
 * Declares protobuf-net message contracts for friend and blacklist data, friend applications, chat
 * messages, and players listed for teaming or nearby. Every class is a plain data holder with no
 * logic. Each scalar field is optional and is left off the wire when it equals its declared
 * default. Each repeated field is a list created once and filled by the deserializer. Each class
 * also keeps any unrecognised fields in its own extension object, so they survive a read followed
 * by a rewrite. Three record types, CAN_TEAM_PLAYER_PROTO, PLAYER_INFO_PROTO and
 * RELATION_FRESH_DATA_PROTO, are reused inside the response-style types, and instances share no
 * state.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

// Friends, relations, chat and nearby players.
// Field numbers follow WelvoVoSerializer's Read/Write for the types it covers; the others are numbered
// in the order the game code uses their members.
namespace WelvoVo {
    /// <summary>
    /// Compact player record used as the element type of three separate list responses below, so a
    /// change to its field numbers alters all three on the wire at once.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CAN_TEAM_PLAYER_PROTO")]
    public class CAN_TEAM_PLAYER_PROTO : IExtensible {
        private long _player_id;
        /// <summary>
        /// Field 1 with varint wire type gives the key byte 0x08. An id of 300 follows as 0xAC
        /// 0x02, while 0 is not written at all because it matches DefaultValue. A negative id,
        /// encoded as two's complement, always takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player_id {
            get { return _player_id; }
            set { _player_id = value; }
        }
        /// <summary>
        /// Starts as the empty string rather than null, so a message read without field 2 still
        /// yields "" here. Because "" is also the DefaultValue, an empty name is never written.
        /// </summary>
        private string _player_name = "";
        [ProtoMember(2, IsRequired = false, Name = @"player_name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string player_name {
            get { return _player_name; }
            set { _player_name = value; }
        }
        private int _level;
        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level; }
            set { _level = value; }
        }
        private string _desc = "";
        [ProtoMember(4, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// Holds fields found on the wire that this contract does not declare, which lets a message
        /// carrying newer fields be re-serialized without losing them.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this to reach the extension store. With createIfMissing true it
        /// allocates the store on first use; with false it can hand back nothing when no unknown
        /// fields were read. The same one-line pattern closes every class in this namespace.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single chat entry as delivered inside LOGIC_SC_GET_CHAT_MSG_PROTO. Its numbering differs
    /// from LOGIC_CS_SEND_CHAT_MSG_PROTO even for shared names: chat_contex is field 2 here but 3
    /// there, and target_id is 4 here but 2 there, so the two cannot be parsed as each other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CHAT_INFO_PROTO")]
    public class CHAT_INFO_PROTO : IExtensible {
        private int _chat_type;
        [ProtoMember(1, IsRequired = false, Name = @"chat_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int chat_type {
            get { return _chat_type; }
            set { _chat_type = value; }
        }
        /// <summary>
        /// Length-delimited field 2, so its key byte is (2 &lt;&lt; 3) | 2 = 0x12, followed by the
        /// UTF-8 byte count and the bytes.
        /// </summary>
        private string _chat_contex = "";
        [ProtoMember(2, IsRequired = false, Name = @"chat_contex", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string chat_contex {
            get { return _chat_contex; }
            set { _chat_contex = value; }
        }
        private long _player_id;
        [ProtoMember(3, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player_id {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private long _target_id;
        [ProtoMember(4, IsRequired = false, Name = @"target_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long target_id {
            get { return _target_id; }
            set { _target_id = value; }
        }
        private string _name = "";
        [ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        private int _level;
        [ProtoMember(6, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level; }
            set { _level = value; }
        }
        private int _icon;
        [ProtoMember(7, IsRequired = false, Name = @"icon", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int icon {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// Plain 32-bit integer; nothing in this file gives its unit or epoch, so callers must
        /// agree on that separately.
        /// </summary>
        private int _chat_time;
        [ProtoMember(8, IsRequired = false, Name = @"chat_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int chat_time {
            get { return _chat_time; }
            set { _chat_time = value; }
        }
        /// <summary>
        /// Field 9 has key byte 9 &lt;&lt; 3 = 0x48; any field number up to 15 still fits in a
        /// one-byte key.
        /// </summary>
        private int _entityID;
        [ProtoMember(9, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int entityID {
            get { return _entityID; }
            set { _entityID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has no members, so its serialized body is zero bytes and only its type distinguishes it. The
    /// same holds for the other memberless classes below.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_CAN_TEAM_PROTO")]
    public class LOGIC_CS_GET_CAN_TEAM_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Another memberless message; an instance carries nothing beyond its type and any preserved
    /// unknown fields.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO")]
    public class LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Memberless as well; its body is empty on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO")]
    public class LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The single int selects what is asked for. A value of 0 is omitted on the wire, so a reader
    /// cannot tell an explicit 0 from an absent field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_RELATION_DATA_PROTO")]
    public class LOGIC_CS_GET_RELATION_DATA_PROTO : IExtensible {
        private int _data_type;
        [ProtoMember(1, IsRequired = false, Name = @"data_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int data_type {
            get { return _data_type; }
            set { _data_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Memberless; serializes to an empty body.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO")]
    public class LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The list property has only a getter, so protobuf-net fills the existing list instead of
    /// assigning a new one.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO")]
    public class LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO : IExtensible {
        /// <summary>
        /// readonly and created at construction, so play_list is never null. An empty list writes
        /// nothing, and deserializing into an instance that already has entries appends to them
        /// rather than replacing them.
        /// </summary>
        private readonly List<RELATION_FRESH_DATA_PROTO> _play_list = new List<RELATION_FRESH_DATA_PROTO>();
        [ProtoMember(1, Name = @"play_list", DataFormat = DataFormat.Default)]
        public List<RELATION_FRESH_DATA_PROTO> play_list {
            get { return _play_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Memberless; serializes to an empty body.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO")]
    public class LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only one player id; an id of 0 is dropped on write and reads back as 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_READ_CHAT_MSG_PROTO")]
    public class LOGIC_CS_READ_CHAT_MSG_PROTO : IExtensible {
        private long _player_id;
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player_id {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field numbers run chat_type, target_id, chat_contex as 1, 2, 3, which is a different order
    /// from CHAT_INFO_PROTO.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_SEND_CHAT_MSG_PROTO")]
    public class LOGIC_CS_SEND_CHAT_MSG_PROTO : IExtensible {
        private int _chat_type;
        [ProtoMember(1, IsRequired = false, Name = @"chat_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int chat_type {
            get { return _chat_type; }
            set { _chat_type = value; }
        }
        private long _target_id;
        [ProtoMember(2, IsRequired = false, Name = @"target_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long target_id {
            get { return _target_id; }
            set { _target_id = value; }
        }
        /// <summary>
        /// An empty string is the default and is not sent, so an empty message text produces a body
        /// holding at most the first two fields.
        /// </summary>
        private string _chat_contex = "";
        [ProtoMember(3, IsRequired = false, Name = @"chat_contex", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string chat_contex {
            get { return _chat_contex; }
            set { _chat_contex = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one PLAYER_INFO_PROTO as a nested length-delimited field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_ADD_BLACK_RET_PROTO")]
    public class LOGIC_SC_ADD_BLACK_RET_PROTO : IExtensible {
        /// <summary>
        /// Defaults to null and is written only when set. A message read without field 1 leaves it
        /// null, so readers must check before using it.
        /// </summary>
        private PLAYER_INFO_PROTO _player_info = null;
        [ProtoMember(1, IsRequired = false, Name = @"player_info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PLAYER_INFO_PROTO player_info {
            get { return _player_info; }
            set { _player_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an int selector with a player id. Both default to 0 and are omitted when 0, so an
    /// all-default instance serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_DEAL_RELATION_RET_PROTO")]
    public class LOGIC_SC_DEAL_RELATION_RET_PROTO : IExtensible {
        private int _deal_type;
        [ProtoMember(1, IsRequired = false, Name = @"deal_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int deal_type {
            get { return _deal_type; }
            set { _deal_type = value; }
        }
        private long _player_id;
        [ProtoMember(2, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player_id {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same single-list shape as the near-match and near-player responses below, all with
    /// CAN_TEAM_PLAYER_PROTO as field 1. Their bytes are interchangeable, and only the type used to
    /// read them differs.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_CAN_TEAM_RET_PROTO")]
    public class LOGIC_SC_GET_CAN_TEAM_RET_PROTO : IExtensible {
        /// <summary>
        /// Each element is written as its own field-1 entry holding a nested message. For example,
        /// three players yield three 0x0A-keyed entries, and zero players yield nothing.
        /// </summary>
        private readonly List<CAN_TEAM_PLAYER_PROTO> _player_list = new List<CAN_TEAM_PLAYER_PROTO>();
        [ProtoMember(1, Name = @"player_list", DataFormat = DataFormat.Default)]
        public List<CAN_TEAM_PLAYER_PROTO> player_list {
            get { return _player_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Batch of chat entries. The getter-only list follows the same append-on-read rule as the
    /// other repeated fields here.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_CHAT_MSG_PROTO")]
    public class LOGIC_SC_GET_CHAT_MSG_PROTO : IExtensible {
        private readonly List<CHAT_INFO_PROTO> _chat_info = new List<CHAT_INFO_PROTO>();
        [ProtoMember(1, Name = @"chat_info", DataFormat = DataFormat.Default)]
        public List<CHAT_INFO_PROTO> chat_info {
            get { return _chat_info; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Identical on the wire to LOGIC_SC_GET_CAN_TEAM_RET_PROTO; only the CLR type differs.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO")]
    public class LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO : IExtensible {
        private readonly List<CAN_TEAM_PLAYER_PROTO> _player_list = new List<CAN_TEAM_PLAYER_PROTO>();
        [ProtoMember(1, Name = @"player_list", DataFormat = DataFormat.Default)]
        public List<CAN_TEAM_PLAYER_PROTO> player_list {
            get { return _player_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Identical on the wire to the two list responses above.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO")]
    public class LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO : IExtensible {
        private readonly List<CAN_TEAM_PLAYER_PROTO> _player_list = new List<CAN_TEAM_PLAYER_PROTO>();
        [ProtoMember(1, Name = @"player_list", DataFormat = DataFormat.Default)]
        public List<CAN_TEAM_PLAYER_PROTO> player_list {
            get { return _player_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Echoes an int selector as field 1 next to the list in field 2. This lets a reader match the
    /// response to the data_type sent in LOGIC_CS_GET_RELATION_DATA_PROTO, provided the sender
    /// copies it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_RELATION_DATA_RET_PROTO")]
    public class LOGIC_SC_GET_RELATION_DATA_RET_PROTO : IExtensible {
        private int _data_type;
        [ProtoMember(1, IsRequired = false, Name = @"data_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int data_type {
            get { return _data_type; }
            set { _data_type = value; }
        }
        /// <summary>
        /// Never null because it is created at construction. Entries are full PLAYER_INFO_PROTO
        /// records, not the shorter CAN_TEAM_PLAYER_PROTO.
        /// </summary>
        private readonly List<PLAYER_INFO_PROTO> _player_info = new List<PLAYER_INFO_PROTO>();
        [ProtoMember(2, Name = @"player_info", DataFormat = DataFormat.Default)]
        public List<PLAYER_INFO_PROTO> player_info {
            get { return _player_info; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as LOGIC_SC_ADD_BLACK_RET_PROTO, one optional nested player record in field 1, so
    /// both parse the same bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_NEW_APPLY_PROTO")]
    public class LOGIC_SC_NEW_APPLY_PROTO : IExtensible {
        /// <summary>
        /// Null unless field 1 was present on read or was set before writing.
        /// </summary>
        private PLAYER_INFO_PROTO _player_info = null;
        [ProtoMember(1, IsRequired = false, Name = @"player_info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PLAYER_INFO_PROTO player_info {
            get { return _player_info; }
            set { _player_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two int fields, both omitted when 0. friend_id is an int, unlike the long player ids
    /// elsewhere in this file, so it can hold only values within the 32-bit signed range.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_SYS_FLAG_FRIEND_PROTO")]
    public class LOGIC_SC_SYS_FLAG_FRIEND_PROTO : IExtensible {
        /// <summary>
        /// A value of 0 is the default and is not transmitted, so it reads back as 0 whether it was
        /// sent or not.
        /// </summary>
        private int _friend_id;
        [ProtoMember(1, IsRequired = false, Name = @"friend_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int friend_id {
            get { return _friend_id; }
            set { _friend_id = value; }
        }
        private int _is_invite;
        [ProtoMember(2, IsRequired = false, Name = @"is_invite", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int is_invite {
            get { return _is_invite; }
            set { _is_invite = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Fullest player record in this file, used alone in two responses and as the list element in
    /// LOGIC_SC_GET_RELATION_DATA_RET_PROTO.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PLAYER_INFO_PROTO")]
    public class PLAYER_INFO_PROTO : IExtensible {
        private long _player_id;
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player_id {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Signed 32-bit field encoded as plain two's complement varint. A negative value here
        /// costs ten bytes on the wire, while small positive values cost one or two.
        /// </summary>
        private int _negative_energy;
        [ProtoMember(3, IsRequired = false, Name = @"negative_energy", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int negative_energy {
            get { return _negative_energy; }
            set { _negative_energy = value; }
        }
        private int _icon;
        [ProtoMember(4, IsRequired = false, Name = @"icon", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int icon {
            get { return _icon; }
            set { _icon = value; }
        }
        private int _level;
        [ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// model_id, single_grade, single_star_num and desc are fields 6 to 9 here but 4 to 7 in
        /// RELATION_FRESH_DATA_PROTO. Copying between the two types must go through the properties,
        /// not raw bytes.
        /// </summary>
        private int _model_id;
        [ProtoMember(6, IsRequired = false, Name = @"model_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int model_id {
            get { return _model_id; }
            set { _model_id = value; }
        }
        private int _single_grade;
        [ProtoMember(7, IsRequired = false, Name = @"single_grade", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int single_grade {
            get { return _single_grade; }
            set { _single_grade = value; }
        }
        private int _single_star_num;
        [ProtoMember(8, IsRequired = false, Name = @"single_star_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int single_star_num {
            get { return _single_star_num; }
            set { _single_star_num = value; }
        }
        private string _desc = "";
        [ProtoMember(9, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc {
            get { return _desc; }
            set { _desc = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-player status record carried in LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO. It shares
    /// some property names with PLAYER_INFO_PROTO but not their field numbers.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RELATION_FRESH_DATA_PROTO")]
    public class RELATION_FRESH_DATA_PROTO : IExtensible {
        private long _player_id;
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player_id {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private int _in_fight;
        [ProtoMember(2, IsRequired = false, Name = @"in_fight", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int in_fight {
            get { return _in_fight; }
            set { _in_fight = value; }
        }
        private int _is_online;
        [ProtoMember(3, IsRequired = false, Name = @"is_online", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int is_online {
            get { return _is_online; }
            set { _is_online = value; }
        }
        /// <summary>
        /// Field 4 here carries what PLAYER_INFO_PROTO puts in field 6, so reading one type's bytes
        /// as the other would misplace values.
        /// </summary>
        private int _model_id;
        [ProtoMember(4, IsRequired = false, Name = @"model_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int model_id {
            get { return _model_id; }
            set { _model_id = value; }
        }
        private int _single_grade;
        [ProtoMember(5, IsRequired = false, Name = @"single_grade", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int single_grade {
            get { return _single_grade; }
            set { _single_grade = value; }
        }
        private int _single_star_num;
        [ProtoMember(6, IsRequired = false, Name = @"single_star_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int single_star_num {
            get { return _single_star_num; }
            set { _single_star_num = value; }
        }
        private string _desc = "";
        [ProtoMember(7, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// Int used as a flag-like value. Any value other than 0 is sent, and 0 is omitted on
        /// write.
        /// </summary>
        private int _has_flag_box;
        [ProtoMember(8, IsRequired = false, Name = @"has_flag_box", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int has_flag_box {
            get { return _has_flag_box; }
            set { _has_flag_box = value; }
        }
        /// <summary>
        /// The extension store keeps fields beyond 8 that a newer sender may add, so they are
        /// written back out if this instance is re-serialized.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
