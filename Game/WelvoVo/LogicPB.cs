/*
 * Declares sixteen protobuf-net message contracts that carry ints, longs, a uint, a bool, strings
 * and, in one case, a nested PLAYER_INFO_PROTO. Every member is optional and has a DefaultValue.
 * protobuf-net writes a field only when it differs from that default, and a decoder leaves absent
 * fields at their initial value: 0, false, "" or null. Only the ProtoMember number identifies a
 * field on the wire, so properties can be renamed, but the numbers must match the peer's schema.
 * Two types have no fields and mean something only through their type. Every type keeps unknown
 * fields through IExtensible.
 */
using System;

using ProtoBuf;

namespace WelvoVo {
    /// <summary>
    /// This is the largest contract here, with fifteen fields numbered 1 to 15, so every tag fits
    /// in one byte. A field numbered 16 or higher would need a two-byte tag.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_ENTITY_ENTER_PROTO")]
    public class LOGIC_SC_ENTITY_ENTER_PROTO : IExtensible {

        private bool _isMe;
        /// <summary>
        /// Encoded as a varint 0 or 1, but false equals the default and is never written. True
        /// costs two bytes: tag 0x08 and value 0x01.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"isMe", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isMe {
            get { return _isMe; }
            set { _isMe = value; }
        }
        private uint _entityID;
        /// <summary>
        /// With TwosComplement a uint is a plain varint. A value of 127 takes one byte,
        /// uint.MaxValue takes five, and 0 is omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entityID {
            get { return _entityID; }
            set { _entityID = value; }
        }
        private int _mapID;
        [ProtoMember(3, IsRequired = false, Name = @"mapID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int mapID {
            get { return _mapID; }
            set { _mapID = value; }
        }
        private int _x;
        /// <summary>
        /// TwosComplement on a signed int sign-extends negatives to 64 bits, so x = -1 costs ten
        /// value bytes while x = 1 costs one.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"x", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int x {
            get { return _x; }
            set { _x = value; }
        }
        private int _y;
        [ProtoMember(5, IsRequired = false, Name = @"y", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int y {
            get { return _y; }
            set { _y = value; }
        }
        private int _type;
        /// <summary>
        /// type, modelID, skinID, petID and level are independent ints. Nothing here checks their
        /// range or ties them together, so whatever a peer sends is decoded as is.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int type {
            get { return _type; }
            set { _type = value; }
        }
        private int _modelID;
        [ProtoMember(7, IsRequired = false, Name = @"modelID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int modelID {
            get { return _modelID; }
            set { _modelID = value; }
        }
        private int _skinID;
        [ProtoMember(8, IsRequired = false, Name = @"skinID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skinID {
            get { return _skinID; }
            set { _skinID = value; }
        }
        private int _petID;
        [ProtoMember(9, IsRequired = false, Name = @"petID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int petID {
            get { return _petID; }
            set { _petID = value; }
        }
        private int _level;
        [ProtoMember(10, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Starting at "" means a message without field 11 reads back as an empty string rather
        /// than null. "" itself matches DefaultValue and is not written. The setter accepts null,
        /// after which the getter returns null and protobuf-net skips the field on encode.
        /// </summary>
        private string _name = "";
        [ProtoMember(11, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        private int _speed;
        [ProtoMember(12, IsRequired = false, Name = @"speed", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int speed {
            get { return _speed; }
            set { _speed = value; }
        }
        private int _fightFlag;
        [ProtoMember(13, IsRequired = false, Name = @"fightFlag", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int fightFlag {
            get { return _fightFlag; }
            set { _fightFlag = value; }
        }
        private long _player_id;
        /// <summary>
        /// Sent as a 64-bit varint. Negative values take ten bytes, and 0 is omitted like the other
        /// numeric defaults.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player_id {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private string _buff = "";
        /// <summary>
        /// Strings are written length-delimited as UTF-8, so "abc" costs one tag byte, one length
        /// byte and three data bytes.
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name = @"buff", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string buff {
            get { return _buff; }
            set { _buff = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this with createIfMissing true when it meets unrecognised fields
        /// during decode, so storage is allocated only on demand. With false it returns the
        /// existing object, which may be null, and any stored fields are written back out on
        /// encode.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only an entity id at field 1. An id of 0 produces an empty payload, which cannot be
    /// told apart from a message with the field absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_ENTITY_EXIT_PROTO")]
    public class LOGIC_SC_ENTITY_EXIT_PROTO : IExtensible {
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
    /// Has eight int fields numbered 1 to 8, in the same order as LOGIC_SC_MOVE2_PROTO without that
    /// type's leading entityID.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_MOVE2_PROTO")]
    public class LOGIC_CS_MOVE2_PROTO : IExtensible {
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
        private int _nextX;
        /// <summary>
        /// nextX and nextY are plain ints beside x and y. Nothing here relates the two points or
        /// limits their distance.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"nextX", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int nextX {
            get { return _nextX; }
            set { _nextX = value; }
        }
        private int _nextY;
        [ProtoMember(4, IsRequired = false, Name = @"nextY", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int nextY {
            get { return _nextY; }
            set { _nextY = value; }
        }
        private int _dir;
        /// <summary>
        /// dir, dirX and dirY are stored separately and are not checked against each other, so any
        /// combination a peer sends is kept.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"dir", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int dir {
            get { return _dir; }
            set { _dir = value; }
        }
        private int _speed;
        [ProtoMember(6, IsRequired = false, Name = @"speed", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int speed {
            get { return _speed; }
            set { _speed = value; }
        }
        private int _dirX;
        [ProtoMember(7, IsRequired = false, Name = @"dirX", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int dirX {
            get { return _dirX; }
            set { _dirX = value; }
        }
        private int _dirY;
        [ProtoMember(8, IsRequired = false, Name = @"dirY", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int dirY {
            get { return _dirY; }
            set { _dirY = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same members as LOGIC_CS_MOVE2_PROTO, shifted one number up so entityID can take
    /// field 1. For example, x is field 2 here but field 1 there, so bytes from one type decoded as
    /// the other put every value in the wrong property.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_MOVE2_PROTO")]
    public class LOGIC_SC_MOVE2_PROTO : IExtensible {
        private uint _entityID;
        [ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint entityID {
            get { return _entityID; }
            set { _entityID = value; }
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
        private int _nextX;
        [ProtoMember(4, IsRequired = false, Name = @"nextX", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int nextX {
            get { return _nextX; }
            set { _nextX = value; }
        }
        private int _nextY;
        [ProtoMember(5, IsRequired = false, Name = @"nextY", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int nextY {
            get { return _nextY; }
            set { _nextY = value; }
        }
        private int _dir;
        [ProtoMember(6, IsRequired = false, Name = @"dir", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int dir {
            get { return _dir; }
            set { _dir = value; }
        }
        private int _speed;
        [ProtoMember(7, IsRequired = false, Name = @"speed", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int speed {
            get { return _speed; }
            set { _speed = value; }
        }
        private int _dirX;
        [ProtoMember(8, IsRequired = false, Name = @"dirX", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int dirX {
            get { return _dirX; }
            set { _dirX = value; }
        }
        private int _dirY;
        [ProtoMember(9, IsRequired = false, Name = @"dirY", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int dirY {
            get { return _dirY; }
            set { _dirY = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// No fields are declared, so an encoded instance is an empty payload unless extension data was
    /// kept from a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_REQUEST_TALENT_PROTO")]
    public class LOGIC_CS_REQUEST_TALENT_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three int slots at fields 1 to 3. Any slot equal to 0 is left off the wire and decodes back
    /// as 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_TALENT_UPDATE_PROTO")]
    public class LOGIC_SC_TALENT_UPDATE_PROTO : IExtensible {

        private int _mainTalent;
        [ProtoMember(1, IsRequired = false, Name = @"mainTalent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int mainTalent {
            get { return _mainTalent; }
            set { _mainTalent = value; }
        }
        private int _subTalent1;
        [ProtoMember(2, IsRequired = false, Name = @"subTalent1", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int subTalent1 {
            get { return _subTalent1; }
            set { _subTalent1 = value; }
        }
        private int _subTalent2;
        [ProtoMember(3, IsRequired = false, Name = @"subTalent2", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int subTalent2 {
            get { return _subTalent2; }
            set { _subTalent2 = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// index and talentID are plain ints with no range check here. index = 0 with talentID = 0
    /// serialises to an empty payload.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_ACTIVE_TALENT_PROTO")]
    public class LOGIC_CS_ACTIVE_TALENT_PROTO : IExtensible {

        private int _index;
        [ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int index {
            get { return _index; }
            set { _index = value; }
        }
        private int _talentID;
        [ProtoMember(2, IsRequired = false, Name = @"talentID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int talentID {
            get { return _talentID; }
            set { _talentID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// setData is opaque to this class. Nothing here parses it or limits its length, which is
    /// written as a varint prefix before the UTF-8 bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_UPDATE_SETTING_PROTO")]
    public class LOGIC_CS_UPDATE_SETTING_PROTO : IExtensible {

        private string _setData = "";
        [ProtoMember(1, IsRequired = false, Name = @"setData", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string setData {
            get { return _setData; }
            set { _setData = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// param is carried as free text. An empty string is not written, and a null set through the
    /// setter is skipped on encode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GM_COMMAND_PROTO")]
    public class LOGIC_CS_GM_COMMAND_PROTO : IExtensible {

        private string _param = "";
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
    /// Its single int at field 1 has the same number and type as signDays in
    /// LOGIC_SC_SIGN_UPDATE_PROTO. Its payload therefore decodes as that type with hasSign left at
    /// 0. Going the other way, field 2 ends up in extension data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_DO_SIGN_PROTO")]
    public class LOGIC_CS_DO_SIGN_PROTO : IExtensible {
        private int _signDays;
        [ProtoMember(1, IsRequired = false, Name = @"signDays", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int signDays {
            get { return _signDays; }
            set { _signDays = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Empty like LOGIC_CS_REQUEST_TALENT_PROTO, so an encoded instance is zero bytes long.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_DO_SIGN_RETURN_PROTO")]
    public class LOGIC_SC_DO_SIGN_RETURN_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LOGIC_SC_SIGN_UPDATE_PROTO")]
    public class LOGIC_SC_SIGN_UPDATE_PROTO : IExtensible {

        private int _signDays;
        [ProtoMember(1, IsRequired = false, Name = @"signDays", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int signDays {
            get { return _signDays; }
            set { _signDays = value; }
        }
        private int _hasSign;
        /// <summary>
        /// Declared as int, not bool, so any integer passes through unchanged. Only 0, the default,
        /// is left unsent.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"hasSign", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int hasSign {
            get { return _hasSign; }
            set { _hasSign = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Seven fields mix ints and strings. Each one equal to its default (0 or "") is omitted, so a
    /// decoder cannot tell a field that was cleared from one that was never sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_PROP_UPDATE_PROTO")]
    public class LOGIC_SC_PROP_UPDATE_PROTO : IExtensible {
        private int _money;
        [ProtoMember(1, IsRequired = false, Name = @"money", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int money {
            get { return _money; }
            set { _money = value; }
        }
        private int _xp;
        [ProtoMember(2, IsRequired = false, Name = @"xp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int xp {
            get { return _xp; }
            set { _xp = value; }
        }
        private int _level;
        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level; }
            set { _level = value; }
        }
        private int _skin;
        [ProtoMember(4, IsRequired = false, Name = @"skin", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skin {
            get { return _skin; }
            set { _skin = value; }
        }
        private string _name = "";
        /// <summary>
        /// name and factionName start as "" just like the strings above, so a reader sees "" rather
        /// than null when the sender left them out.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        private int _viplevel;
        /// <summary>
        /// viplevel is its own field 6, separate from level at field 3. The two are encoded the
        /// same way, and nothing here relates their values.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"viplevel", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int viplevel {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
        private string _factionName = "";
        [ProtoMember(7, IsRequired = false, Name = @"factionName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string factionName {
            get { return _factionName; }
            set { _factionName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one string exactly as the sender wrote it. This class does not distinguish names
    /// from numeric ids and does nothing beyond transporting the text.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_APPLY_FRIEND_PROTO")]
    public class LOGIC_CS_APPLY_FRIEND_PROTO : IExtensible {
        private string _name_or_id = "";
        [ProtoMember(1, IsRequired = false, Name = @"name_or_id", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name_or_id {
            get { return _name_or_id; }
            set { _name_or_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// player_id here has the same type and encoding as in LOGIC_SC_ENTITY_ENTER_PROTO but a
    /// different field number (1 here, 14 there). deal_type is a plain int with no range check.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_DEAL_RELATION_PROTO")]
    public class LOGIC_CS_DEAL_RELATION_PROTO : IExtensible {

        private long _player_id;
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player_id {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private int _deal_type;
        [ProtoMember(2, IsRequired = false, Name = @"deal_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int deal_type {
            get { return _deal_type; }
            set { _deal_type = value; }
        }
        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one nested message. null is the default and is not written, so a decoder that receives
    /// no field 1 leaves player_info null, and readers must check for that.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_APPLY_FRIEND_RET_PROTO")]
    public class LOGIC_SC_APPLY_FRIEND_RET_PROTO : IExtensible {
        /// <summary>
        /// When set, the nested object is written under tag 0x0A as a length-delimited sub-message.
        /// Its length prefix counts the bytes of its own encoded fields.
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

}
