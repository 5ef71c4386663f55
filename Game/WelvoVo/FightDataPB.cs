/*
 * Declares protobuf-net contracts for fight messages and for the records they nest. Each class
 * maps its properties to numbered fields: scalars go through a private backing field, repeated
 * values through a get-only list. FIGHT_SC_PROP_UPDATE_PROTO carries FightPBProp entries and
 * FIGHT2_SC_SCORE_PROTO carries FIGHT2_ENTITY_SCORE_DATA entries, so those inner types travel as
 * embedded messages inside their parents. Every class also implements IExtensible, which keeps
 * field numbers it does not declare so they survive a read and a rewrite. The classes hold no
 * behaviour or shared state; the library does all encoding from the attributes.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

// Fight messages and records: runes, skill slots, deaths, props, score, DS targets.
// Field numbers follow WelvoVoSerializer's Read/Write for the types it covers; the others are numbered
// in the order the game code uses their members.
namespace WelvoVo {
    /// <summary>
    /// The contract Name sets the message name used in generated .proto schemas. The binary wire
    /// carries only field numbers, so renaming the class or this Name leaves the bytes unchanged.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_BUY_RUNE_PROTO")]
    public class FIGHT_CS_BUY_RUNE_PROTO : IExtensible {
        /// <summary>
        /// protobuf-net reads and writes this backing field through the index property, and a fresh
        /// instance starts at 0.
        /// </summary>
        private int _index;
        /// <summary>
        /// Tag 1, varint. With IsRequired false and a DefaultValue of 0, an index of 0 is not
        /// written at all, so the whole message serializes to zero bytes. Index 3 encodes as 0x08
        /// 0x03, and index 300 as 0x08 0xAC 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int index {
            // The getter and setter pass straight through to the backing field. protobuf-net
            // assigns through the setter while reading, so any logic added here would also run
            // during deserialization.
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Holds field numbers read from the stream that this class does not declare. It stays null
        /// until the library asks for it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation: Extensible.GetExtensionObject creates the store on
        /// first demand, so unknown fields are kept on read and written back when this object is
        /// serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same single-field layout as FIGHT_CS_BUY_RUNE_PROTO, so the two produce identical bytes for
    /// the same index, and nothing in the payload tells them apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO")]
    public class FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO : IExtensible {
        private int _index;
        /// <summary>
        /// DataFormat.TwosComplement is the plain varint. A negative index is sign-extended to 64
        /// bits and takes ten bytes, so -1 becomes 0x08, then nine 0xFF bytes, then 0x01.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int index {
            get { return _index; }
            set { _index = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single buff value at tag 1. FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO uses the same field
    /// number for a repeated list of buffs instead.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO")]
    public class FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO : IExtensible {
        private int _buff;
        /// <summary>
        /// A buff of 0 cannot be told apart on the wire from an absent field, because both read
        /// back as the default 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"buff", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int buff {
            get { return _buff; }
            set { _buff = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so a fresh instance serializes to an empty body, and any bytes it reads
    /// end up only in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_COMPOUND_RUNE_PROTO")]
    public class FIGHT_CS_COMPOUND_RUNE_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two independent varint fields at tags 1 and 2, each omitted when 0. Target 5 with index 0
    /// encodes as just 0x08 0x05.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_DS_TARGET_PROTO")]
    public class FIGHT_CS_DS_TARGET_PROTO : IExtensible {
        private int _target;
        [ProtoMember(1, IsRequired = false, Name = @"target", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int target {
            get { return _target; }
            set { _target = value; }
        }
        private int _index;
        /// <summary>
        /// Field 2 uses the tag byte 0x10, which is (2 &lt;&lt; 3) | 0 for a varint. If a peer
        /// numbers this field differently, the value is read as unknown and lands in the extension
        /// object instead of index.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int index {
            get { return _index; }
            set { _index = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One runeid at tag 1, laid out like FIGHT_CS_SELECT_RUNE_PROTO.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_EXCHANGE_POINT_PROTO")]
    public class FIGHT_CS_EXCHANGE_POINT_PROTO : IExtensible {
        private int _runeid;
        /// <summary>
        /// runeid 12 encodes as 0x08 0x0C. Values from 0 to 127 need one byte after the tag, and
        /// larger ones need more.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"runeid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int runeid {
            get { return _runeid; }
            set { _runeid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single text field. The string is written as UTF-8 with a varint length prefix.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_GM_COMMAND_PROTO")]
    public class FIGHT_CS_GM_COMMAND_PROTO : IExtensible {
        /// <summary>
        /// Starts as the empty string rather than null, so reading param on a fresh or empty
        /// message gives "".
        /// </summary>
        private string _param = "";
        /// <summary>
        /// Tag 1, length-delimited, tag byte 0x0A. Because DefaultValue is "", an empty param is
        /// not written. param "ab" encodes as 0x0A 0x02 0x61 0x62.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"param", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string param {
            get { return _param; }
            set { _param = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single skillID at tag 1, the same payload shape as FIGHT_CS_LERAN_SKILL_PROTO.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO")]
    public class FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO : IExtensible {
        private int _skillID;
        /// <summary>
        /// skillID is an int varint. Ids from 128 to 16383 take two bytes after the tag; for
        /// example, 1001 encodes as 0x08 0xE9 0x07.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"skillID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skillID {
            get { return _skillID; }
            set { _skillID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Name keeps the contract name exactly as spelled. Changing it would alter generated schemas
    /// but not the encoded bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_LERAN_SKILL_PROTO")]
    public class FIGHT_CS_LERAN_SKILL_PROTO : IExtensible {
        private int _skillID;
        [ProtoMember(1, IsRequired = false, Name = @"skillID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skillID {
            // An id that was never set, or that arrived as 0, reads back as 0 here.
            get { return _skillID; }
            set { _skillID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Entity ids here are uint. As a varint, a uint never takes more than five bytes: 4294967295
    /// encodes as 0x08, then 0xFF 0xFF 0xFF 0xFF, then 0x0F.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_PICKUP_EQUIP_PROTO")]
    public class FIGHT_CS_PICKUP_EQUIP_PROTO : IExtensible {
        /// <summary>
        /// Defaults to 0, so an entityID of 0 is dropped from the output and reads back as 0.
        /// </summary>
        private uint _entityID;
        [ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entityID {
            get { return _entityID; }
            set { _entityID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a uint entityID at tag 1 with an int index at tag 2. Both use the varint wire type but
    /// cover different integer ranges.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_PICKUP_RUNE_PROTO")]
    public class FIGHT_CS_PICKUP_RUNE_PROTO : IExtensible {
        private uint _entityID;
        [ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entityID {
            get { return _entityID; }
            set { _entityID = value; }
        }
        private int _index;
        /// <summary>
        /// Independent of entityID: either field may be omitted when 0. Fields may arrive in any
        /// order, because the library matches them by tag.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int index {
            get { return _index; }
            set { _index = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// [Serializable] also exposes the type to .NET formatters; it has no effect on the protobuf
    /// encoding, which comes only from the Proto attributes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_SELECT_RUNE_PROTO")]
    public class FIGHT_CS_SELECT_RUNE_PROTO : IExtensible {
        private int _runeid;
        [ProtoMember(1, IsRequired = false, Name = @"runeid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int runeid {
            get { return _runeid; }
            set { _runeid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints, taunt_type at tag 1 and taunt_id at tag 2. taunt_type 1 with taunt_id 20 encodes
    /// as 0x08 0x01 0x10 0x14.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_TAUNT_PROTO")]
    public class FIGHT_CS_TAUNT_PROTO : IExtensible {
        private int _taunt_type;
        [ProtoMember(1, IsRequired = false, Name = @"taunt_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int taunt_type {
            get { return _taunt_type; }
            set { _taunt_type = value; }
        }
        private int _taunt_id;
        [ProtoMember(2, IsRequired = false, Name = @"taunt_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int taunt_id {
            get { return _taunt_id; }
            set { _taunt_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One index at tag 1, giving the same bytes as the other single-index contracts in this
    /// namespace.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO")]
    public class FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO : IExtensible {
        private int _index;
        [ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int index {
            get { return _index; }
            set { _index = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Record of four varint fields at tags 1 to 4: a uint entityID followed by three ints. A
    /// record whose values are all 0 serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_END_DATA")]
    public class FIGHT_END_DATA : IExtensible {
        private uint _entityID;
        [ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entityID {
            get { return _entityID; }
            set { _entityID = value; }
        }
        private int _kill;
        [ProtoMember(2, IsRequired = false, Name = @"kill", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int kill {
            get { return _kill; }
            set { _kill = value; }
        }
        private int _dead;
        [ProtoMember(3, IsRequired = false, Name = @"dead", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int dead {
            get { return _dead; }
            set { _dead = value; }
        }
        private int _deadTime;
        /// <summary>
        /// deadTime travels as a plain int varint. This class applies no unit or scale to it.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"deadTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int deadTime {
            get { return _deadTime; }
            set { _deadTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The widest contract here: fourteen fields numbered 1 to 14 without gaps, made up of a long,
    /// two strings and eleven ints.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_RESULT_DATA")]
    public class FIGHT_RESULT_DATA : IExtensible {
        private long _player_id;
        /// <summary>
        /// player_id is a 64-bit varint. A negative id takes ten bytes; a positive one takes at
        /// most nine.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player_id {
            get { return _player_id; }
            set { _player_id = value; }
        }
        /// <summary>
        /// Like the other string fields, it defaults to "", so a missing name reads back as empty
        /// rather than null.
        /// </summary>
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        private int _model_id;
        [ProtoMember(3, IsRequired = false, Name = @"model_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int model_id {
            get { return _model_id; }
            set { _model_id = value; }
        }
        private int _weapon;
        [ProtoMember(4, IsRequired = false, Name = @"weapon", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int weapon {
            get { return _weapon; }
            set { _weapon = value; }
        }
        private int _rank;
        [ProtoMember(5, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rank {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _kill;
        [ProtoMember(6, IsRequired = false, Name = @"kill", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int kill {
            get { return _kill; }
            set { _kill = value; }
        }
        private int _dead;
        [ProtoMember(7, IsRequired = false, Name = @"dead", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int dead {
            get { return _dead; }
            set { _dead = value; }
        }
        private int _point;
        [ProtoMember(8, IsRequired = false, Name = @"point", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int point {
            get { return _point; }
            set { _point = value; }
        }
        private int _comp_rune;
        [ProtoMember(9, IsRequired = false, Name = @"comp_rune", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int comp_rune {
            get { return _comp_rune; }
            set { _comp_rune = value; }
        }
        private int _rune1;
        /// <summary>
        /// rune1 to rune3 are three separate scalar fields at tags 10, 11 and 12, not one repeated
        /// field. A 0 in any of them is simply omitted.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"rune1", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rune1 {
            get { return _rune1; }
            set { _rune1 = value; }
        }
        private int _rune2;
        [ProtoMember(11, IsRequired = false, Name = @"rune2", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rune2 {
            get { return _rune2; }
            set { _rune2 = value; }
        }
        private int _rune3;
        [ProtoMember(12, IsRequired = false, Name = @"rune3", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rune3 {
            get { return _rune3; }
            set { _rune3 = value; }
        }
        private int _big_pi;
        [ProtoMember(13, IsRequired = false, Name = @"big_pi", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int big_pi {
            get { return _big_pi; }
            set { _big_pi = value; }
        }
        private string _honour = "";
        /// <summary>
        /// Field 14 still fits a one-byte tag, 0x72, which is (14 &lt;&lt; 3) | 2. Tags stay one
        /// byte only up to field 15, so each higher field number costs an extra byte per
        /// occurrence.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name = @"honour", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string honour {
            get { return _honour; }
            set { _honour = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints, dser at tag 1 and index at tag 2, each dropped when 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_BE_DS_PROTO")]
    public class FIGHT_SC_BE_DS_PROTO : IExtensible {
        private int _dser;
        [ProtoMember(1, IsRequired = false, Name = @"dser", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int dser {
            get { return _dser; }
            set { _dser = value; }
        }
        private int _index;
        [ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int index {
            get { return _index; }
            set { _index = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A uint entity_id with an int pair new_x and new_y. The coordinates are plain TwosComplement
    /// ints, so each negative value costs ten bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_BLOW_PI_PROTO")]
    public class FIGHT_SC_BLOW_PI_PROTO : IExtensible {
        private uint _entity_id;
        [ProtoMember(1, IsRequired = false, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entity_id {
            get { return _entity_id; }
            set { _entity_id = value; }
        }
        private int _new_x;
        /// <summary>
        /// Written only when nonzero. A move to x 0 therefore arrives as an absent field, which
        /// also reads back as 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"new_x", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int new_x {
            get { return _new_x; }
            set { _new_x = value; }
        }
        private int _new_y;
        [ProtoMember(3, IsRequired = false, Name = @"new_y", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int new_y {
            get { return _new_y; }
            set { _new_y = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Combines a scalar index at tag 1 with a repeated runeid list at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_BUY_RUNE_PROTO")]
    public class FIGHT_SC_BUY_RUNE_PROTO : IExtensible {
        private int _index;
        [ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int index {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// A get-only list owned by the instance. protobuf-net fills it by calling Add on this
        /// existing list, so it is never replaced or null, and merging into an object that already
        /// has items appends after them.
        /// </summary>
        private readonly List<int> _runeid = new List<int>();
        /// <summary>
        /// No IsPacked, so each element gets its own tag: runeid [5, 7] becomes 0x10 0x05 0x10
        /// 0x07, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(2, Name = @"runeid", DataFormat = DataFormat.TwosComplement)]
        public List<int> runeid {
            // With no setter, callers and the library can only change the list's contents, never
            // assign a new list.
            get { return _runeid; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only a repeated buffs list at tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO")]
    public class FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO : IExtensible {
        private readonly List<int> _buffs = new List<int>();
        /// <summary>
        /// Unpacked repeated varints: buffs [1, 2, 3] encode as 0x08 0x01 0x08 0x02 0x08 0x03. The
        /// list keeps the order in which the elements were read.
        /// </summary>
        [ProtoMember(1, Name = @"buffs", DataFormat = DataFormat.TwosComplement)]
        public List<int> buffs {
            get { return _buffs; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// uint entityID and killerID at tags 1 and 2, then an int reliveTime at tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_DEAD_PROTO")]
    public class FIGHT_SC_DEAD_PROTO : IExtensible {
        private uint _entityID;
        [ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entityID {
            get { return _entityID; }
            set { _entityID = value; }
        }
        private uint _killerID;
        /// <summary>
        /// A killerID of 0 is not written and reads back as 0, exactly like a message with no
        /// killerID field.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"killerID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint killerID {
            get { return _killerID; }
            set { _killerID = value; }
        }
        private int _reliveTime;
        [ProtoMember(3, IsRequired = false, Name = @"reliveTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int reliveTime {
            get { return _reliveTime; }
            set { _reliveTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One target at tag 1, laid out like the single-field contracts above.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_DEL_DS_TARGET_PROTO")]
    public class FIGHT_SC_DEL_DS_TARGET_PROTO : IExtensible {
        private int _target;
        [ProtoMember(1, IsRequired = false, Name = @"target", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int target {
            get { return _target; }
            set { _target = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One cnt at tag 1. A count of 0 gives an empty body.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_DS_CNT_INFO_PROTO")]
    public class FIGHT_SC_DS_CNT_INFO_PROTO : IExtensible {
        private int _cnt;
        [ProtoMember(1, IsRequired = false, Name = @"cnt", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int cnt {
            get { return _cnt; }
            set { _cnt = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// success is an int rather than a bool, so any varint value passes through unchanged, and 0 is
    /// omitted like the other defaults.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_DS_TARGET_PROTO")]
    public class FIGHT_SC_DS_TARGET_PROTO : IExtensible {
        private int _success;
        [ProtoMember(1, IsRequired = false, Name = @"success", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int success {
            get { return _success; }
            set { _success = value; }
        }
        private int _target;
        [ProtoMember(2, IsRequired = false, Name = @"target", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int target {
            get { return _target; }
            set { _target = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four int fields, x, y, radius and speed, at tags 1 to 4. They travel as integers with no
    /// scaling in this class.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_POSION_UPDATE_PROTO")]
    public class FIGHT_SC_POSION_UPDATE_PROTO : IExtensible {
        private int _x;
        [ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int x {
            get { return _x; }
            set { _x = value; }
        }
        private int _y;
        [ProtoMember(2, IsRequired = false, Name = @"y", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int y {
            get { return _y; }
            set { _y = value; }
        }
        private int _radius;
        [ProtoMember(3, IsRequired = false, Name = @"radius", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int radius {
            get { return _radius; }
            set { _radius = value; }
        }
        private int _speed;
        [ProtoMember(4, IsRequired = false, Name = @"speed", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int speed {
            get { return _speed; }
            set { _speed = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a uint entityID with a repeated list of FightPBProp messages. Each prop is written as
    /// its own length-delimited embedded message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_PROP_UPDATE_PROTO")]
    public class FIGHT_SC_PROP_UPDATE_PROTO : IExtensible {
        private uint _entityID;
        [ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entityID {
            get { return _entityID; }
            set { _entityID = value; }
        }
        /// <summary>
        /// protobuf-net creates a FightPBProp for each incoming element and adds it to this list in
        /// arrival order.
        /// </summary>
        private readonly List<FightPBProp> _props = new List<FightPBProp>();
        /// <summary>
        /// Each prop is preceded by the tag byte 0x12, which is (2 &lt;&lt; 3) | 2, and then its
        /// byte length. A prop with propId 1 and propInt 5 encodes as 0x12 0x04 0x08 0x01 0x10
        /// 0x05.
        /// </summary>
        [ProtoMember(2, Name = @"props", DataFormat = DataFormat.Default)]
        public List<FightPBProp> props {
            get { return _props; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A uint entityID at tag 1, then three ints: hp, x and y at tags 2 to 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_RELIVE_PROTO")]
    public class FIGHT_SC_RELIVE_PROTO : IExtensible {
        private uint _entityID;
        [ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entityID {
            get { return _entityID; }
            set { _entityID = value; }
        }
        private int _hp;
        [ProtoMember(2, IsRequired = false, Name = @"hp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int hp {
            get { return _hp; }
            set { _hp = value; }
        }
        private int _x;
        [ProtoMember(3, IsRequired = false, Name = @"x", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int x {
            get { return _x; }
            set { _x = value; }
        }
        private int _y;
        [ProtoMember(4, IsRequired = false, Name = @"y", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int y {
            get { return _y; }
            set { _y = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// room_id is a 64-bit long and battle_type an int; both are varints that are dropped when 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_ROOM_INFO_PROTO")]
    public class FIGHT_SC_ROOM_INFO_PROTO : IExtensible {
        private long _room_id;
        [ProtoMember(1, IsRequired = false, Name = @"room_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long room_id {
            get { return _room_id; }
            set { _room_id = value; }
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
    /// A repeated runes list at tag 1 beside a single compundRune int at tag 2. Either can be
    /// present without the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_RUNE_UPDATE_PROTO")]
    public class FIGHT_SC_RUNE_UPDATE_PROTO : IExtensible {
        private readonly List<int> _runes = new List<int>();
        [ProtoMember(1, Name = @"runes", DataFormat = DataFormat.TwosComplement)]
        public List<int> runes {
            get { return _runes; }
        }
        /// <summary>
        /// The compundRune spelling matters only to schema names; on the wire the value is
        /// identified by tag 2.
        /// </summary>
        private int _compundRune;
        [ProtoMember(2, IsRequired = false, Name = @"compundRune", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int compundRune {
            get { return _compundRune; }
            set { _compundRune = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Six int fields at tags 1 to 6. Any field left at 0 is dropped on write, so a receiver sees 0
    /// for every field the sender did not set.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_SC_SKILL_UPDATE_PROTO")]
    public class FIGHT_SC_SKILL_UPDATE_PROTO : IExtensible {
        private int _skillID;
        [ProtoMember(1, IsRequired = false, Name = @"skillID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skillID {
            get { return _skillID; }
            set { _skillID = value; }
        }
        private int _level;
        [ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level; }
            set { _level = value; }
        }
        private int _index;
        [ProtoMember(3, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int index {
            get { return _index; }
            set { _index = value; }
        }
        private int _coolDown;
        [ProtoMember(4, IsRequired = false, Name = @"coolDown", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int coolDown {
            get { return _coolDown; }
            set { _coolDown = value; }
        }
        private int _count;
        [ProtoMember(5, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int count {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// soltLevel keeps that spelling in the schema. Renaming the property leaves the wire bytes
        /// unchanged as long as tag 6 stays.
        /// </summary>
        private int _soltLevel;
        [ProtoMember(6, IsRequired = false, Name = @"soltLevel", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int soltLevel {
            get { return _soltLevel; }
            set { _soltLevel = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Element type of the FIGHT2_SC_SCORE_PROTO list: a uint entityID, an int socre and an int
    /// rank at tags 1 to 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT2_ENTITY_SCORE_DATA")]
    public class FIGHT2_ENTITY_SCORE_DATA : IExtensible {
        private uint _entityID;
        [ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entityID {
            get { return _entityID; }
            set { _entityID = value; }
        }
        private int _socre;
        [ProtoMember(2, IsRequired = false, Name = @"socre", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int socre {
            get { return _socre; }
            set { _socre = value; }
        }
        private int _rank;
        [ProtoMember(3, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rank {
            get { return _rank; }
            set { _rank = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only a repeated list of FIGHT2_ENTITY_SCORE_DATA at tag 1, with the tag byte 0x0A
    /// before each element.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT2_SC_SCORE_PROTO")]
    public class FIGHT2_SC_SCORE_PROTO : IExtensible {
        /// <summary>
        /// Each element is decoded into a new FIGHT2_ENTITY_SCORE_DATA and appended. An entry whose
        /// fields are all 0 is written as 0x0A 0x00, an empty embedded message, so it still counts
        /// as a list element.
        /// </summary>
        private readonly List<FIGHT2_ENTITY_SCORE_DATA> _entitySocre = new List<FIGHT2_ENTITY_SCORE_DATA>();
        [ProtoMember(1, Name = @"entitySocre", DataFormat = DataFormat.Default)]
        public List<FIGHT2_ENTITY_SCORE_DATA> entitySocre {
            get { return _entitySocre; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One property entry: propId at tag 1, an int value at tag 2 and a string value at tag 3. Both
    /// values may be present, and unset ones read back as 0 and "".
    /// </summary>
    [Serializable, ProtoContract(Name = @"FightPBProp")]
    public class FightPBProp : IExtensible {
        private int _propId;
        [ProtoMember(1, IsRequired = false, Name = @"propId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int propId {
            get { return _propId; }
            set { _propId = value; }
        }
        private int _propInt;
        [ProtoMember(2, IsRequired = false, Name = @"propInt", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int propInt {
            get { return _propInt; }
            set { _propInt = value; }
        }
        private string _propString = "";
        [ProtoMember(3, IsRequired = false, Name = @"propString", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string propString {
            get { return _propString; }
            set { _propString = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A uint entity_id with int x and y at tags 1 to 3. A position at 0, 0 writes only the id.
    /// </summary>
    [Serializable, ProtoContract(Name = @"posInfo")]
    public class posInfo : IExtensible {
        private uint _entity_id;
        [ProtoMember(1, IsRequired = false, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entity_id {
            get { return _entity_id; }
            set { _entity_id = value; }
        }
        private int _x;
        [ProtoMember(2, IsRequired = false, Name = @"x", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int x {
            get { return _x; }
            set { _x = value; }
        }
        private int _y;
        [ProtoMember(3, IsRequired = false, Name = @"y", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int y {
            get { return _y; }
            set { _y = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// id and num ints at tags 1 and 2. A reward with num 0 sends only its id, and one with both at
    /// 0 sends nothing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"REWARD_ITEM_PROTO")]
    public class REWARD_ITEM_PROTO : IExtensible {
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
}
