/*
 * Defines protobuf-net message contracts for hall data. Each class is a plain holder whose
 * properties map to numbered protobuf fields, with no logic beyond get and set. The small record
 * types ACHIEVE_INFO_PROTO, ITEM_DATA_PROTO, REWARD_INFO_PROTO, SEAZON_DATA_PROTO,
 * SEAZON_HONOR_PROTO and WEAPON_LEVEL_PROTO are embedded as single or repeated sub-messages in the
 * LOGIC_ messages. Scalars default to zero or the empty string and are left off the wire when they
 * hold that default. Field numbers, not property names, identify data in the bytes, so a property
 * can be renamed freely but its number or type cannot.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

// Hall data: achievements, items, skins, faces, weapons, seasons, DS and rewards.
// Field numbers follow WelvoVoSerializer's Read/Write for the types it covers; the others are numbered
// in the order the game code uses their members.
namespace WelvoVo {
    /// <summary>
    /// One achievement entry. It appears as an element of LOGIC_SC_ACHIEVE_DTA_PROTO.achieve_info
    /// and as the single achieve_info of LOGIC_SC_RES_ACHIEVE_RWD_PROTO, so changing its fields
    /// changes both messages at once. is_done and is_rwd are ordinary ints on the wire: any value,
    /// not only 0 and 1, survives a round trip unchanged.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ACHIEVE_INFO_PROTO")]
    public class ACHIEVE_INFO_PROTO : IExtensible {
        private int _achieve_id;
        /// <summary>
        /// Field 1 as a varint. An id of 5 encodes as the tag byte 0x08 ((1 &lt;&lt; 3) | 0)
        /// followed by 0x05. Because IsRequired is false and the DefaultValue is 0, an id of 0 is
        /// not written at all, and a reader gets 0 back from the field initializer. Sent and
        /// missing cannot be told apart.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"achieve_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int achieve_id {
            get { return _achieve_id; }
            set { _achieve_id = value; }
        }
        private int _is_done;
        [ProtoMember(2, IsRequired = false, Name = @"is_done", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int is_done {
            get { return _is_done; }
            set { _is_done = value; }
        }
        private int _is_rwd;
        [ProtoMember(3, IsRequired = false, Name = @"is_rwd", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int is_rwd {
            get { return _is_rwd; }
            set { _is_rwd = value; }
        }
        private int _degree_cnt;
        /// <summary>
        /// TwosComplement sign-extends an int to 64 bits before varint encoding. A degree_cnt of 1
        /// costs one byte after the tag, while -1 would cost ten.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"degree_cnt", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int degree_cnt {
            get { return _degree_cnt; }
            set { _degree_cnt = value; }
        }
        /// <summary>
        /// Holds fields found on the wire that this class does not declare. It stays null until
        /// protobuf-net calls GetExtensionObject with createIfMissing true, and what it holds is
        /// written out again on the next serialization. Data from a sender with extra fields
        /// therefore survives a read-modify-write. Every class below repeats this same pair of
        /// members.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One item stack. It is repeated in the item_list of both LOGIC_SC_GET_ALL_ITEM_RET_PROTO and
    /// LOGIC_SC_OPEN_BOX_RET_PROTO. update_time is a 32-bit signed int, so values above 2147483647
    /// cannot be carried in it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ITEM_DATA_PROTO")]
    public class ITEM_DATA_PROTO : IExtensible {
        private int _item_id;
        [ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int item_id {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private int _item_num;
        [ProtoMember(2, IsRequired = false, Name = @"item_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int item_num {
            get { return _item_num; }
            set { _item_num = value; }
        }
        /// <summary>
        /// update_time is field 3 here but field 4 in LOGIC_SC_UPDATE_ITEM_PROTO. Copying between
        /// the two must go by property, not by raw bytes.
        /// </summary>
        private int _update_time;
        [ProtoMember(3, IsRequired = false, Name = @"update_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int update_time {
            get { return _update_time; }
            set { _update_time = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields. An instance serializes to zero bytes unless unknown fields were kept in
    /// its extension object, so only the choice of message type carries meaning to the reader.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_ACHIEVE_DATA_PROTO")]
    public class LOGIC_CS_GET_ACHIEVE_DATA_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single grade at field 1. LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO also has grade at field 1
    /// and adds result at field 2, so bytes of this message parse as that one with result left at
    /// 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO")]
    public class LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO : IExtensible {
        private int _grade;
        [ProtoMember(1, IsRequired = false, Name = @"grade", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int grade {
            get { return _grade; }
            set { _grade = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only achieve_id at field 1. This is the same number and type as field 1 of
    /// LOGIC_SC_RES_ACHIEVE_RWD_PROTO and ACHIEVE_INFO_PROTO, so its bytes would parse as either,
    /// with their other fields left at defaults.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_ACHIEVE_RWD_PROTO")]
    public class LOGIC_CS_GET_ACHIEVE_RWD_PROTO : IExtensible {
        private int _achieve_id;
        [ProtoMember(1, IsRequired = false, Name = @"achieve_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int achieve_id {
            get { return _achieve_id; }
            set { _achieve_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Another field-less message. An empty payload, or one with only unknown fields, is all it can
    /// hold.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_BGM_PROTO")]
    public class LOGIC_CS_GET_BGM_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-less, like LOGIC_CS_GET_OWN_SKIN_PROTO below. Any data about faces in this file
    /// travels in LOGIC_SC_GET_OWN_FACE_RET_PROTO instead.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_OWN_FACE_PROTO")]
    public class LOGIC_CS_GET_OWN_FACE_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-less. Construct it and serialize it as is; there is nothing to set.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_OWN_SKIN_PROTO")]
    public class LOGIC_CS_GET_OWN_SKIN_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A target_id and battle_type pair. LOGIC_SC_GET_SEAZON_DATA_RET_PROTO carries the same two
    /// names, but at fields 2 and 3 instead of 1 and 2. Values must be copied across by name, and
    /// the bytes of one cannot be parsed as the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_SEAZON_DATA_PROTO")]
    public class LOGIC_CS_GET_SEAZON_DATA_PROTO : IExtensible {
        private long _target_id;
        /// <summary>
        /// long with TwosComplement is a plain 64-bit varint. An id of 300 takes the two bytes AC
        /// 02 after the tag 0x08, and a negative id always takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"target_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long target_id {
            get { return _target_id; }
            set { _target_id = value; }
        }
        private int _battle_type;
        [ProtoMember(2, IsRequired = false, Name = @"battle_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int battle_type {
            get { return _battle_type; }
            set { _battle_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only target_id at field 1. Its layout matches field 1 of
    /// LOGIC_CS_GET_SEAZON_DATA_PROTO, so either message's bytes parse as the other, with
    /// battle_type reading as 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_SEAZON_HONOR_PROTO")]
    public class LOGIC_CS_GET_SEAZON_HONOR_PROTO : IExtensible {
        private long _target_id;
        [ProtoMember(1, IsRequired = false, Name = @"target_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long target_id {
            get { return _target_id; }
            set { _target_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-less. The weapon data in this file arrives in
    /// LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO.weapon_list.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_WEAPON_LEVEL_PROTO")]
    public class LOGIC_CS_GET_WEAPON_LEVEL_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-less, even though LOGIC_SC_PICK_DS_REWARD_RET_PROTO returns values. Nothing chosen by
    /// the sender can be carried here except through unknown extension fields.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_PICK_DS_REWARD_PROTO")]
    public class LOGIC_CS_PICK_DS_REWARD_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One int choice at field 1, with the same layout as LOGIC_SC_SEAZON_ADMIRE_RET_PROTO. A
    /// choice of 0 is omitted from the bytes, so the other side reads 0 whether or not it was sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_SEAZON_ADMIRE_PROTO")]
    public class LOGIC_CS_SEAZON_ADMIRE_PROTO : IExtensible {
        private int _choice;
        [ProtoMember(1, IsRequired = false, Name = @"choice", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int choice {
            get { return _choice; }
            set { _choice = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single text value at field 1, with the same layout as LOGIC_SC_SET_DESC_RET_PROTO
    /// and field 7 of LOGIC_SC_GET_SEAZON_DATA_RET_PROTO.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_SET_DESC_PROTO")]
    public class LOGIC_CS_SET_DESC_PROTO : IExtensible {
        /// <summary>
        /// Initialized to the empty string, so a fresh instance, or one read from bytes without
        /// field 1, returns "" and not null, unless a caller assigns null.
        /// </summary>
        private string _desc = "";
        /// <summary>
        /// DataFormat.Default makes the string length-delimited UTF-8. "abc" becomes 0A 03 61 62
        /// 63: the tag (1 &lt;&lt; 3) | 2, the byte count, then the bytes. An empty desc equals the
        /// DefaultValue and is skipped.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc {
            get { return _desc; }
            set { _desc = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints, face_id at 1 and face_type at 2. LOGIC_SC_UNLOCK_FACE_RET_PROTO has the same
    /// names, numbers and types, so one can be filled straight from the other's bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_UNLOCK_FACE_PROTO")]
    public class LOGIC_CS_UNLOCK_FACE_PROTO : IExtensible {
        private int _face_id;
        [ProtoMember(1, IsRequired = false, Name = @"face_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int face_id {
            get { return _face_id; }
            set { _face_id = value; }
        }
        private int _face_type;
        [ProtoMember(2, IsRequired = false, Name = @"face_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int face_type {
            get { return _face_type; }
            set { _face_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only skin_id at field 1. LOGIC_CS_USE_SKIN_PROTO, LOGIC_SC_UNLOCK_SKIN_RET_PROTO and
    /// LOGIC_SC_USE_SKIN_RET_PROTO share this exact layout, so nothing in the bytes distinguishes
    /// them. The message type must be tracked outside the payload.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_UNLOCK_SKIN_PROTO")]
    public class LOGIC_CS_UNLOCK_SKIN_PROTO : IExtensible {
        private int _skin_id;
        [ProtoMember(1, IsRequired = false, Name = @"skin_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skin_id {
            get { return _skin_id; }
            set { _skin_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints, face_id, face_pos and opt_type at fields 1 to 3. The layout matches
    /// LOGIC_SC_USE_FACE_RET_PROTO, while LOGIC_CS_UNLOCK_FACE_PROTO uses field 2 for face_type
    /// instead.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_USE_FACE_PROTO")]
    public class LOGIC_CS_USE_FACE_PROTO : IExtensible {
        private int _face_id;
        [ProtoMember(1, IsRequired = false, Name = @"face_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int face_id {
            get { return _face_id; }
            set { _face_id = value; }
        }
        /// <summary>
        /// A face_pos of 0 is not written, so position 0 and an absent position decode the same
        /// way.
        /// </summary>
        private int _face_pos;
        [ProtoMember(2, IsRequired = false, Name = @"face_pos", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int face_pos {
            get { return _face_pos; }
            set { _face_pos = value; }
        }
        private int _opt_type;
        [ProtoMember(3, IsRequired = false, Name = @"opt_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int opt_type {
            get { return _opt_type; }
            set { _opt_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// item_id and item_num sit at fields 1 and 2, as in ITEM_DATA_PROTO. This message's bytes
    /// therefore parse as an ITEM_DATA_PROTO with update_time 0, and an ITEM_DATA_PROTO parsed as
    /// this type keeps update_time only in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_USE_ITEM_PROTO")]
    public class LOGIC_CS_USE_ITEM_PROTO : IExtensible {
        private int _item_id;
        [ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int item_id {
            get { return _item_id; }
            set { _item_id = value; }
        }
        /// <summary>
        /// item_num is signed, and nothing here checks its range. A negative count is carried as a
        /// ten-byte varint like any other negative int.
        /// </summary>
        private int _item_num;
        [ProtoMember(2, IsRequired = false, Name = @"item_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int item_num {
            get { return _item_num; }
            set { _item_num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same single-field skin_id layout as LOGIC_CS_UNLOCK_SKIN_PROTO, with the same caveat that
    /// the payload alone does not identify the message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_USE_SKIN_PROTO")]
    public class LOGIC_CS_USE_SKIN_PROTO : IExtensible {
        private int _skin_id;
        [ProtoMember(1, IsRequired = false, Name = @"skin_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skin_id {
            get { return _skin_id; }
            set { _skin_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only weapon_id. LOGIC_SC_WEAPON_UP_RET_PROTO repeats it at field 1 and adds weapon_level at
    /// field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_WEAPON_UP_PROTO")]
    public class LOGIC_CS_WEAPON_UP_PROTO : IExtensible {
        private int _weapon_id;
        [ProtoMember(1, IsRequired = false, Name = @"weapon_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int weapon_id {
            get { return _weapon_id; }
            set { _weapon_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four int scalars followed by a repeated list of ACHIEVE_INFO_PROTO at field 5. The scalars
    /// are omitted when zero, so an empty payload yields all zeros and an empty list.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_ACHIEVE_DTA_PROTO")]
    public class LOGIC_SC_ACHIEVE_DTA_PROTO : IExtensible {
        private int _achieve_grade;
        [ProtoMember(1, IsRequired = false, Name = @"achieve_grade", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int achieve_grade {
            get { return _achieve_grade; }
            set { _achieve_grade = value; }
        }
        /// <summary>
        /// The property name is achieve_sore, and the wire name matches it. A schema or another
        /// client that uses a different name for field 2 still interoperates, because only the
        /// number 2 is encoded.
        /// </summary>
        private int _achieve_sore;
        [ProtoMember(2, IsRequired = false, Name = @"achieve_sore", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int achieve_sore {
            get { return _achieve_sore; }
            set { _achieve_sore = value; }
        }
        private int _reward_grade;
        [ProtoMember(3, IsRequired = false, Name = @"reward_grade", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int reward_grade {
            get { return _reward_grade; }
            set { _reward_grade = value; }
        }
        private int _rank;
        [ProtoMember(4, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rank {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// Created once and exposed without a setter, so protobuf-net fills it by adding to this
        /// instance. Deserializing into an object that already holds entries appends to them rather
        /// than replacing them. The list is never null, and an empty list writes nothing.
        /// </summary>
        private readonly List<ACHIEVE_INFO_PROTO> _achieve_info = new List<ACHIEVE_INFO_PROTO>();
        /// <summary>
        /// Not packed: each element is its own length-delimited record under tag byte 0x2A ((5
        /// &lt;&lt; 3) | 2). A list of three entries produces three tagged records, in list order.
        /// </summary>
        [ProtoMember(5, Name = @"achieve_info", DataFormat = DataFormat.Default)]
        public List<ACHIEVE_INFO_PROTO> achieve_info {
            get { return _achieve_info; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A long at field 1 followed by four ints. Fields 1 to 4 have the same numbers and types as
    /// LOGIC_SC_REC_DS_PROTO, which names field 1 ds_player_id instead of tar_player_id and has no
    /// field 5.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_DS_PLAYER_RET_PROTO")]
    public class LOGIC_SC_DS_PLAYER_RET_PROTO : IExtensible {
        private long _tar_player_id;
        [ProtoMember(1, IsRequired = false, Name = @"tar_player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long tar_player_id {
            get { return _tar_player_id; }
            set { _tar_player_id = value; }
        }
        private int _ds_scene;
        [ProtoMember(2, IsRequired = false, Name = @"ds_scene", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ds_scene {
            get { return _ds_scene; }
            set { _ds_scene = value; }
        }
        private int _ds_type;
        [ProtoMember(3, IsRequired = false, Name = @"ds_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ds_type {
            get { return _ds_type; }
            set { _ds_type = value; }
        }
        private int _ds_crit;
        [ProtoMember(4, IsRequired = false, Name = @"ds_crit", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ds_crit {
            get { return _ds_crit; }
            set { _ds_crit = value; }
        }
        /// <summary>
        /// cur_neg_power is field 5 here but field 1 in LOGIC_SC_PICK_DS_REWARD_RET_PROTO. Any code
        /// that moves the value between the two must copy the property, not the bytes.
        /// </summary>
        private int _cur_neg_power;
        [ProtoMember(5, IsRequired = false, Name = @"cur_neg_power", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int cur_neg_power {
            get { return _cur_neg_power; }
            set { _cur_neg_power = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Mixes an unsigned id, two ints and a string. No other message in this file reuses this
    /// layout.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_ENTITY_PROP_UPDATE_PROTO")]
    public class LOGIC_SC_ENTITY_PROP_UPDATE_PROTO : IExtensible {
        private uint _entityID;
        /// <summary>
        /// A uint with TwosComplement is written as an unsigned varint, so every value up to
        /// 4294967295 fits. 300 encodes as AC 02 after the tag byte 0x08, and no uint value costs
        /// ten bytes the way a negative int does.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entityID {
            get { return _entityID; }
            set { _entityID = value; }
        }
        private int _fightFlag;
        [ProtoMember(2, IsRequired = false, Name = @"fightFlag", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int fightFlag {
            get { return _fightFlag; }
            set { _fightFlag = value; }
        }
        private int _modelID;
        [ProtoMember(3, IsRequired = false, Name = @"modelID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int modelID {
            get { return _modelID; }
            set { _modelID = value; }
        }
        /// <summary>
        /// Sent as one opaque string at field 4. Any structure inside it is up to the code that
        /// builds and reads it, and an empty buff is omitted.
        /// </summary>
        private string _buff = "";
        [ProtoMember(4, IsRequired = false, Name = @"buff", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string buff {
            get { return _buff; }
            set { _buff = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single repeated ITEM_DATA_PROTO list at field 1. Its layout is identical to
    /// LOGIC_SC_OPEN_BOX_RET_PROTO, so the two can be parsed from each other's bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_ALL_ITEM_RET_PROTO")]
    public class LOGIC_SC_GET_ALL_ITEM_RET_PROTO : IExtensible {
        /// <summary>
        /// Getter-only and pre-created, like every list here. Reading a second payload into the
        /// same instance adds its items after the first payload's items.
        /// </summary>
        private readonly List<ITEM_DATA_PROTO> _item_list = new List<ITEM_DATA_PROTO>();
        [ProtoMember(1, Name = @"item_list", DataFormat = DataFormat.Default)]
        public List<ITEM_DATA_PROTO> item_list {
            get { return _item_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three independent repeated int lists at fields 1 to 3. Nothing ties their lengths together,
    /// and any of them may come back empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_OWN_FACE_RET_PROTO")]
    public class LOGIC_SC_GET_OWN_FACE_RET_PROTO : IExtensible {
        private readonly List<int> _look_list = new List<int>();
        /// <summary>
        /// Without IsPacked each id is written with its own tag. Ids 3 and 7 become 08 03 08 07,
        /// and duplicates are kept as they arrive.
        /// </summary>
        [ProtoMember(1, Name = @"look_list", DataFormat = DataFormat.TwosComplement)]
        public List<int> look_list {
            get { return _look_list; }
        }
        private readonly List<int> _act_list = new List<int>();
        [ProtoMember(2, Name = @"act_list", DataFormat = DataFormat.TwosComplement)]
        public List<int> act_list {
            get { return _act_list; }
        }
        private readonly List<int> _face_cfg = new List<int>();
        [ProtoMember(3, Name = @"face_cfg", DataFormat = DataFormat.TwosComplement)]
        public List<int> face_cfg {
            get { return _face_cfg; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single repeated int list of skin ids. Order and duplicates are kept exactly as received,
    /// since nothing here sorts or deduplicates.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_OWN_SKIN_RET_PROTO")]
    public class LOGIC_SC_GET_OWN_SKIN_RET_PROTO : IExtensible {
        private readonly List<int> _skin_id_list = new List<int>();
        [ProtoMember(1, Name = @"skin_id_list", DataFormat = DataFormat.TwosComplement)]
        public List<int> skin_id_list {
            get { return _skin_id_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The largest message in the file. It holds scalars at fields 1 to 4, a repeated
    /// SEAZON_DATA_PROTO list at 5, model_id at 6, a desc string at 7 and a repeated int act_list
    /// at 8. player_name and desc default to "" and are omitted when empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_SEAZON_DATA_RET_PROTO")]
    public class LOGIC_SC_GET_SEAZON_DATA_RET_PROTO : IExtensible {
        private string _player_name = "";
        [ProtoMember(1, IsRequired = false, Name = @"player_name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string player_name {
            get { return _player_name; }
            set { _player_name = value; }
        }
        private long _target_id;
        [ProtoMember(2, IsRequired = false, Name = @"target_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long target_id {
            get { return _target_id; }
            set { _target_id = value; }
        }
        private int _battle_type;
        [ProtoMember(3, IsRequired = false, Name = @"battle_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int battle_type {
            get { return _battle_type; }
            set { _battle_type = value; }
        }
        private int _level;
        [ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Records stay in wire order. Nothing here sorts them or removes entries that share a
        /// seazon_num.
        /// </summary>
        private readonly List<SEAZON_DATA_PROTO> _seazon_data = new List<SEAZON_DATA_PROTO>();
        [ProtoMember(5, Name = @"seazon_data", DataFormat = DataFormat.Default)]
        public List<SEAZON_DATA_PROTO> seazon_data {
            get { return _seazon_data; }
        }
        private int _model_id;
        [ProtoMember(6, IsRequired = false, Name = @"model_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int model_id {
            get { return _model_id; }
            set { _model_id = value; }
        }
        private string _desc = "";
        [ProtoMember(7, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc {
            get { return _desc; }
            set { _desc = value; }
        }
        private readonly List<int> _act_list = new List<int>();
        /// <summary>
        /// act_list is field 8 here but field 2 in LOGIC_SC_GET_OWN_FACE_RET_PROTO. The shared name
        /// does not make the bytes interchangeable.
        /// </summary>
        [ProtoMember(8, Name = @"act_list", DataFormat = DataFormat.TwosComplement)]
        public List<int> act_list {
            get { return _act_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single repeated list of SEAZON_HONOR_PROTO. Each entry pairs an honor_id with a num, and
    /// entries with equal ids are not merged.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO")]
    public class LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO : IExtensible {
        private readonly List<SEAZON_HONOR_PROTO> _honor_data = new List<SEAZON_HONOR_PROTO>();
        [ProtoMember(1, Name = @"honor_data", DataFormat = DataFormat.Default)]
        public List<SEAZON_HONOR_PROTO> honor_data {
            get { return _honor_data; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single repeated list of WEAPON_LEVEL_PROTO. A weapon_id may appear more than once, and
    /// which one a caller uses is left to that caller.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO")]
    public class LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO : IExtensible {
        private readonly List<WEAPON_LEVEL_PROTO> _weapon_list = new List<WEAPON_LEVEL_PROTO>();
        [ProtoMember(1, Name = @"weapon_list", DataFormat = DataFormat.Default)]
        public List<WEAPON_LEVEL_PROTO> weapon_list {
            get { return _weapon_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One int result. A result of 0 is not written, so this message can serialize to zero bytes,
    /// which a reader decodes as result 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO")]
    public class LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO : IExtensible {
        private int _result;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as LOGIC_SC_GET_ALL_ITEM_RET_PROTO: a single repeated ITEM_DATA_PROTO list at
    /// field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_OPEN_BOX_RET_PROTO")]
    public class LOGIC_SC_OPEN_BOX_RET_PROTO : IExtensible {
        private readonly List<ITEM_DATA_PROTO> _item_list = new List<ITEM_DATA_PROTO>();
        [ProtoMember(1, Name = @"item_list", DataFormat = DataFormat.Default)]
        public List<ITEM_DATA_PROTO> item_list {
            get { return _item_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int at field 1 followed by a repeated list of REWARD_INFO_PROTO at field 2. An empty
    /// reward list and a zero cur_neg_power together give an empty payload.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_PICK_DS_REWARD_RET_PROTO")]
    public class LOGIC_SC_PICK_DS_REWARD_RET_PROTO : IExtensible {
        private int _cur_neg_power;
        [ProtoMember(1, IsRequired = false, Name = @"cur_neg_power", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int cur_neg_power {
            get { return _cur_neg_power; }
            set { _cur_neg_power = value; }
        }
        private readonly List<REWARD_INFO_PROTO> _reward = new List<REWARD_INFO_PROTO>();
        /// <summary>
        /// Each REWARD_INFO_PROTO is written under tag byte 0x12 ((2 &lt;&lt; 3) | 2), one record
        /// per entry, in list order.
        /// </summary>
        [ProtoMember(2, Name = @"reward", DataFormat = DataFormat.Default)]
        public List<REWARD_INFO_PROTO> reward {
            get { return _reward; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A long at field 1 and three ints. Apart from the name of field 1 it is
    /// LOGIC_SC_DS_PLAYER_RET_PROTO without cur_neg_power, so its bytes parse as that message with
    /// cur_neg_power 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_REC_DS_PROTO")]
    public class LOGIC_SC_REC_DS_PROTO : IExtensible {
        private long _ds_player_id;
        [ProtoMember(1, IsRequired = false, Name = @"ds_player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long ds_player_id {
            get { return _ds_player_id; }
            set { _ds_player_id = value; }
        }
        private int _ds_scene;
        [ProtoMember(2, IsRequired = false, Name = @"ds_scene", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ds_scene {
            get { return _ds_scene; }
            set { _ds_scene = value; }
        }
        private int _ds_type;
        [ProtoMember(3, IsRequired = false, Name = @"ds_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ds_type {
            get { return _ds_type; }
            set { _ds_type = value; }
        }
        private int _ds_crit;
        [ProtoMember(4, IsRequired = false, Name = @"ds_crit", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ds_crit {
            get { return _ds_crit; }
            set { _ds_crit = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// grade at field 1, with result added at field 2. A zero result is omitted like any default,
    /// so a reader cannot tell it apart from one that was never set.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO")]
    public class LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO : IExtensible {
        private int _grade;
        [ProtoMember(1, IsRequired = false, Name = @"grade", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int grade {
            get { return _grade; }
            set { _grade = value; }
        }
        private int _result;
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// achieve_id and result, plus an optional embedded ACHIEVE_INFO_PROTO at field 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_RES_ACHIEVE_RWD_PROTO")]
    public class LOGIC_SC_RES_ACHIEVE_RWD_PROTO : IExtensible {
        private int _achieve_id;
        [ProtoMember(1, IsRequired = false, Name = @"achieve_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int achieve_id {
            get { return _achieve_id; }
            set { _achieve_id = value; }
        }
        private int _result;
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Stays null unless the payload contains field 3, so callers must check for null before
        /// reading it. When present, it is written as a nested length-delimited record under tag
        /// byte 0x1A ((3 &lt;&lt; 3) | 2).
        /// </summary>
        private ACHIEVE_INFO_PROTO _achieve_info = null;
        [ProtoMember(3, IsRequired = false, Name = @"achieve_info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public ACHIEVE_INFO_PROTO achieve_info {
            get { return _achieve_info; }
            set { _achieve_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One int choice, with the same layout as LOGIC_CS_SEAZON_ADMIRE_PROTO.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_SEAZON_ADMIRE_RET_PROTO")]
    public class LOGIC_SC_SEAZON_ADMIRE_RET_PROTO : IExtensible {
        private int _choice;
        [ProtoMember(1, IsRequired = false, Name = @"choice", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int choice {
            get { return _choice; }
            set { _choice = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same single-string layout as LOGIC_CS_SET_DESC_PROTO, with desc starting as "" and omitted
    /// when empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_SET_DESC_RET_PROTO")]
    public class LOGIC_SC_SET_DESC_RET_PROTO : IExtensible {
        private string _desc = "";
        [ProtoMember(1, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc {
            get { return _desc; }
            set { _desc = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// face_id and face_type at fields 1 and 2, with the same layout as LOGIC_CS_UNLOCK_FACE_PROTO.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_UNLOCK_FACE_RET_PROTO")]
    public class LOGIC_SC_UNLOCK_FACE_RET_PROTO : IExtensible {
        private int _face_id;
        [ProtoMember(1, IsRequired = false, Name = @"face_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int face_id {
            get { return _face_id; }
            set { _face_id = value; }
        }
        private int _face_type;
        [ProtoMember(2, IsRequired = false, Name = @"face_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int face_type {
            get { return _face_type; }
            set { _face_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single skin_id field, with the same bytes as the other three skin messages in this file.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_UNLOCK_SKIN_RET_PROTO")]
    public class LOGIC_SC_UNLOCK_SKIN_RET_PROTO : IExtensible {
        private int _skin_id;
        [ProtoMember(1, IsRequired = false, Name = @"skin_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skin_id {
            get { return _skin_id; }
            set { _skin_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four ints: item_id, op_type, op_num and update_time. Unlike ITEM_DATA_PROTO, field 2 is
    /// op_type and field 3 is op_num. Parsing one type's bytes as the other silently puts values
    /// into the wrong properties.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_UPDATE_ITEM_PROTO")]
    public class LOGIC_SC_UPDATE_ITEM_PROTO : IExtensible {
        private int _item_id;
        [ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int item_id {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private int _op_type;
        [ProtoMember(2, IsRequired = false, Name = @"op_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int op_type {
            get { return _op_type; }
            set { _op_type = value; }
        }
        /// <summary>
        /// op_num is signed and unchecked here. How it combines with op_type is decided wherever
        /// this message is consumed.
        /// </summary>
        private int _op_num;
        [ProtoMember(3, IsRequired = false, Name = @"op_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int op_num {
            get { return _op_num; }
            set { _op_num = value; }
        }
        private int _update_time;
        [ProtoMember(4, IsRequired = false, Name = @"update_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int update_time {
            get { return _update_time; }
            set { _update_time = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// face_id, face_pos and opt_type at fields 1 to 3, the same layout as LOGIC_CS_USE_FACE_PROTO.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_USE_FACE_RET_PROTO")]
    public class LOGIC_SC_USE_FACE_RET_PROTO : IExtensible {
        private int _face_id;
        [ProtoMember(1, IsRequired = false, Name = @"face_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int face_id {
            get { return _face_id; }
            set { _face_id = value; }
        }
        private int _face_pos;
        [ProtoMember(2, IsRequired = false, Name = @"face_pos", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int face_pos {
            get { return _face_pos; }
            set { _face_pos = value; }
        }
        private int _opt_type;
        [ProtoMember(3, IsRequired = false, Name = @"opt_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int opt_type {
            get { return _opt_type; }
            set { _opt_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single skin_id at field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_USE_SKIN_RET_PROTO")]
    public class LOGIC_SC_USE_SKIN_RET_PROTO : IExtensible {
        private int _skin_id;
        [ProtoMember(1, IsRequired = false, Name = @"skin_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skin_id {
            get { return _skin_id; }
            set { _skin_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// weapon_id and weapon_level at fields 1 and 2. This is exactly the layout of
    /// WEAPON_LEVEL_PROTO, so one can be read as the other without loss.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_WEAPON_UP_RET_PROTO")]
    public class LOGIC_SC_WEAPON_UP_RET_PROTO : IExtensible {
        private int _weapon_id;
        [ProtoMember(1, IsRequired = false, Name = @"weapon_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int weapon_id {
            get { return _weapon_id; }
            set { _weapon_id = value; }
        }
        private int _weapon_level;
        [ProtoMember(2, IsRequired = false, Name = @"weapon_level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int weapon_level {
            get { return _weapon_level; }
            set { _weapon_level = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One reward line, an int id and an int num, repeated inside
    /// LOGIC_SC_PICK_DS_REWARD_RET_PROTO. SEAZON_HONOR_PROTO has the same field layout under
    /// different names.
    /// </summary>
    [Serializable, ProtoContract(Name = @"REWARD_INFO_PROTO")]
    public class REWARD_INFO_PROTO : IExtensible {
        private int _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int id {
            get { return _id; }
            set { _id = value; }
        }
        private int _num;
        [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int num {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One season's statistics as ten int fields, numbered 1 to 10 and repeated inside
    /// LOGIC_SC_GET_SEAZON_DATA_RET_PROTO. Every field defaults to 0, so an all-zero record
    /// serializes to an empty nested message of zero bytes inside its length-delimited wrapper.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SEAZON_DATA_PROTO")]
    public class SEAZON_DATA_PROTO : IExtensible {
        private int _seazon_num;
        [ProtoMember(1, IsRequired = false, Name = @"seazon_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int seazon_num {
            get { return _seazon_num; }
            set { _seazon_num = value; }
        }
        private int _grade;
        [ProtoMember(2, IsRequired = false, Name = @"grade", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int grade {
            get { return _grade; }
            set { _grade = value; }
        }
        private int _star;
        [ProtoMember(3, IsRequired = false, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int star {
            get { return _star; }
            set { _star = value; }
        }
        private int _win_num;
        [ProtoMember(4, IsRequired = false, Name = @"win_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int win_num {
            get { return _win_num; }
            set { _win_num = value; }
        }
        private int _game_num;
        [ProtoMember(5, IsRequired = false, Name = @"game_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int game_num {
            get { return _game_num; }
            set { _game_num = value; }
        }
        private int _kill_count;
        [ProtoMember(6, IsRequired = false, Name = @"kill_count", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int kill_count {
            get { return _kill_count; }
            set { _kill_count = value; }
        }
        private int _max_kill;
        [ProtoMember(7, IsRequired = false, Name = @"max_kill", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int max_kill {
            get { return _max_kill; }
            set { _max_kill = value; }
        }
        private int _max_point;
        [ProtoMember(8, IsRequired = false, Name = @"max_point", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int max_point {
            get { return _max_point; }
            set { _max_point = value; }
        }
        private int _continue_kill_num;
        [ProtoMember(9, IsRequired = false, Name = @"continue_kill_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int continue_kill_num {
            get { return _continue_kill_num; }
            set { _continue_kill_num = value; }
        }
        private int _admire_num;
        /// <summary>
        /// Field 10 still takes a single tag byte, 0x50 ((10 &lt;&lt; 3) | 0). Numbers up to 15 fit
        /// in one byte, while a field 16 added later would need two.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"admire_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int admire_num {
            get { return _admire_num; }
            set { _admire_num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int honor_id and an int num. This matches REWARD_INFO_PROTO field for field, though the
    /// two are never nested in the same message here.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SEAZON_HONOR_PROTO")]
    public class SEAZON_HONOR_PROTO : IExtensible {
        private int _honor_id;
        [ProtoMember(1, IsRequired = false, Name = @"honor_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int honor_id {
            get { return _honor_id; }
            set { _honor_id = value; }
        }
        private int _num;
        [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int num {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// weapon_id and weapon_level, listed in LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO.weapon_list. Its
    /// layout matches LOGIC_SC_WEAPON_UP_RET_PROTO.
    /// </summary>
    [Serializable, ProtoContract(Name = @"WEAPON_LEVEL_PROTO")]
    public class WEAPON_LEVEL_PROTO : IExtensible {
        private int _weapon_id;
        [ProtoMember(1, IsRequired = false, Name = @"weapon_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int weapon_id {
            get { return _weapon_id; }
            set { _weapon_id = value; }
        }
        private int _weapon_level;
        /// <summary>
        /// A weapon_level of 0 is omitted from the bytes, so a record that has only weapon_id set
        /// is the expected result for level 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"weapon_level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int weapon_level {
            get { return _weapon_level; }
            set { _weapon_level = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
