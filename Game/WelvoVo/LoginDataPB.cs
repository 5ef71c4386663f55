/*
 * Declares protobuf-net message contracts: a cached player record, client-to-server and
 * server-to-client login messages, and a Package with two integers. Each class only holds private
 * fields behind properties. protobuf-net reads the ProtoContract and ProtoMember attributes to map
 * each property to a numbered wire field, so no class here serializes anything itself. Every
 * member is optional with a DefaultValue, and every class implements IExtensible so undeclared
 * fields are kept per instance rather than dropped. The types share no state and need no call
 * order.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

// Login messages, the frame header Package and the cached player record.
// Field numbers follow WelvoVoSerializer's Read/Write for the types it covers; the others are numbered
// in the order the game code uses their members.
namespace WelvoVo {
    /// <summary>
    /// Fourteen optional fields, numbered 1 to 14 with no gaps. A reader matches fields by number,
    /// not by the Name text, so renumbering or reusing a number breaks data already stored or sent
    /// by the other side.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CACHE_DB_PLAYER")]
    public class CACHE_DB_PLAYER : IExtensible {
        /// <summary>
        /// Starts non-null, so a record decoded without field 1 still reads as a string. The setter
        /// itself stores whatever it is given, including null.
        /// </summary>
        private string _name = "";
        /// <summary>
        /// Strings go on the wire length-delimited as UTF-8: for "ab" the tag is (1 &lt;&lt; 3) | 2
        /// = 0x0A, then the length 0x02, then the two bytes. Because of the DefaultValue,
        /// protobuf-net skips writing the value when it equals the default.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        private int _level;
        /// <summary>
        /// TwosComplement means a plain varint int32. A level of 5 is written as tag (2 &lt;&lt; 3)
        /// | 0 = 0x10 followed by 0x05, two bytes in all, while any negative value is sign-extended
        /// and takes ten bytes after the tag. A level of 0 equals the DefaultValue and is not
        /// written at all.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level; }
            set { _level = value; }
        }
        private int _vip;
        [ProtoMember(3, IsRequired = false, Name = @"vip", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int vip {
            get { return _vip; }
            set { _vip = value; }
        }
        private int _money;
        [ProtoMember(4, IsRequired = false, Name = @"money", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int money {
            get { return _money; }
            set { _money = value; }
        }
        private int _ingot;
        [ProtoMember(5, IsRequired = false, Name = @"ingot", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ingot {
            get { return _ingot; }
            set { _ingot = value; }
        }
        private int _modelID;
        [ProtoMember(6, IsRequired = false, Name = @"modelID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int modelID {
            get { return _modelID; }
            set { _modelID = value; }
        }
        private int _score;
        [ProtoMember(7, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int score {
            get { return _score; }
            set { _score = value; }
        }
        private int _petID;
        [ProtoMember(8, IsRequired = false, Name = @"petID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int petID {
            get { return _petID; }
            set { _petID = value; }
        }
        private int _skinID;
        [ProtoMember(9, IsRequired = false, Name = @"skinID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skinID {
            get { return _skinID; }
            set { _skinID = value; }
        }
        private int _LastLogin;
        [ProtoMember(10, IsRequired = false, Name = @"LastLogin", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int LastLogin {
            get { return _LastLogin; }
            set { _LastLogin = value; }
        }
        private int _LastMapID;
        [ProtoMember(11, IsRequired = false, Name = @"LastMapID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int LastMapID {
            get { return _LastMapID; }
            set { _LastMapID = value; }
        }
        /// <summary>
        /// LastPosX and LastPosY travel as separate fields 12 and 13. A negative coordinate such as
        /// -1 costs ten bytes after its tag, while 0 is omitted and reads back as 0.
        /// </summary>
        private int _LastPosX;
        [ProtoMember(12, IsRequired = false, Name = @"LastPosX", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int LastPosX {
            get { return _LastPosX; }
            set { _LastPosX = value; }
        }
        private int _LastPosY;
        [ProtoMember(13, IsRequired = false, Name = @"LastPosY", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int LastPosY {
            get { return _LastPosY; }
            set { _LastPosY = value; }
        }
        /// <summary>
        /// Held as a plain int with no unit or range applied here, so any check on its meaning
        /// belongs to the code that fills or reads it.
        /// </summary>
        private int _createDate;
        [ProtoMember(14, IsRequired = false, Name = @"createDate", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int createDate {
            get { return _createDate; }
            set { _createDate = value; }
        }
        /// <summary>
        /// Holds fields whose numbers this contract does not declare, so a decode-then-encode round
        /// trip keeps them. It stays null until Extensible.GetExtensionObject is asked with
        /// createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through an
        /// IExtensible reference. Passing the field by ref lets the helper store a newly created
        /// extension back into this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Client request with three optional fields. A modelID or skinID of 0 cannot be told apart on
    /// the wire from an unset field, because both decode to the default.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIN_CS_CREATE_PLAYER_PROTO")]
    public class LOGIN_CS_CREATE_PLAYER_PROTO : IExtensible {
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        private int _modelID;
        [ProtoMember(2, IsRequired = false, Name = @"modelID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int modelID {
            get { return _modelID; }
            set { _modelID = value; }
        }
        private int _skinID;
        [ProtoMember(3, IsRequired = false, Name = @"skinID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skinID {
            get { return _skinID; }
            set { _skinID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no members, so an instance without extension data encodes to zero bytes and its
    /// presence is the only information it carries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIN_CS_HEART_BEAT_PROTO")]
    public class LOGIN_CS_HEART_BEAT_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LOGIN_CS_SIGN_IN_PROTO")]
    public class LOGIN_CS_SIGN_IN_PROTO : IExtensible {
        /// <summary>
        /// userID is a length-delimited string in field 1. An empty value is not written, and a
        /// missing field reads back as the initial value.
        /// </summary>
        private string _userID = "";
        [ProtoMember(1, IsRequired = false, Name = @"userID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string userID {
            get { return _userID; }
            set { _userID = value; }
        }
        private int _flag;
        [ProtoMember(2, IsRequired = false, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int flag {
            get { return _flag; }
            set { _flag = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single result code in field 1. A result of 0 is not written, so such a reply encodes to
    /// zero bytes and decodes back to 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIN_SC_CREATE_PLAYER_PROTO")]
    public class LOGIN_SC_CREATE_PLAYER_PROTO : IExtensible {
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

    [Serializable, ProtoContract(Name = @"LOGIN_SC_HEART_BEAT_RETURN_PROTO")]
    public class LOGIN_SC_HEART_BEAT_RETURN_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Like the heartbeat messages, declares no fields and carries no error details of its own.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIN_SC_LOGIN_ERROR_PROTO")]
    public class LOGIN_SC_LOGIN_ERROR_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ten optional fields mixing strings and varint ints. The receiving side gets the initial
    /// value for any field the sender left at its default or omitted, so an absent field and a
    /// default one cannot be told apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIN_SC_SIGN_IN_PROTO")]
    public class LOGIN_SC_SIGN_IN_PROTO : IExtensible {
        private int _result;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        private string _dbid = "";
        [ProtoMember(2, IsRequired = false, Name = @"dbid", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string dbid {
            get { return _dbid; }
            set { _dbid = value; }
        }
        private string _userid = "";
        [ProtoMember(3, IsRequired = false, Name = @"userid", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string userid {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// ser_time is typed as a string on the wire rather than an integer, so any conversion to a
        /// time value happens in the code that reads it.
        /// </summary>
        private string _ser_time = "";
        [ProtoMember(4, IsRequired = false, Name = @"ser_time", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string ser_time {
            get { return _ser_time; }
            set { _ser_time = value; }
        }
        private int _serverid;
        [ProtoMember(5, IsRequired = false, Name = @"serverid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int serverid {
            get { return _serverid; }
            set { _serverid = value; }
        }
        private string _servername = "";
        [ProtoMember(6, IsRequired = false, Name = @"servername", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string servername {
            get { return _servername; }
            set { _servername = value; }
        }
        private int _createTick;
        [ProtoMember(7, IsRequired = false, Name = @"createTick", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int createTick {
            get { return _createTick; }
            set { _createTick = value; }
        }
        /// <summary>
        /// rolecnt and fightid are varint int32 fields 8 and 9. A count of 3 encodes as tag 0x40
        /// followed by 0x03.
        /// </summary>
        private int _rolecnt;
        [ProtoMember(8, IsRequired = false, Name = @"rolecnt", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rolecnt {
            get { return _rolecnt; }
            set { _rolecnt = value; }
        }
        private int _fightid;
        [ProtoMember(9, IsRequired = false, Name = @"fightid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int fightid {
            get { return _fightid; }
            set { _fightid = value; }
        }
        /// <summary>
        /// setting is the highest-numbered field, 10, whose tag still fits in one byte: (10
        /// &lt;&lt; 3) | 2 = 0x52. Fields numbered 16 or more would need two tag bytes.
        /// </summary>
        private string _setting = "";
        [ProtoMember(10, IsRequired = false, Name = @"setting", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string setting {
            get { return _setting; }
            set { _setting = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so decoding a payload that carries any fields puts them all in the
    /// extension object rather than failing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIN_SC_TICKOUT_PROTO")]
    public class LOGIN_SC_TICKOUT_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two varint ints, protoid in field 1 and session in field 2. Since both are optional with
    /// default 0, a Package whose protoid and session are both 0 encodes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Package")]
    public class Package : IExtensible {
        private int _protoid;
        /// <summary>
        /// For example, protoid 300 needs two varint bytes, 0xAC 0x02, after the tag 0x08, while
        /// any value from 1 to 127 needs one.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"protoid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int protoid {
            get { return _protoid; }
            set { _protoid = value; }
        }
        /// <summary>
        /// A session of 0 is omitted from the output and reads back as 0, the same as a Package
        /// decoded from a payload that never set it.
        /// </summary>
        private int _session;
        [ProtoMember(2, IsRequired = false, Name = @"session", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int session {
            get { return _session; }
            set { _session = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
