/*
 * Declares three protobuf-net message contracts: one with three optional int fields, one with no
 * fields, and one with a single int field. Each class is a property bag. protobuf-net maps
 * properties to wire fields by their ProtoMember numbers, and the IExtensible member keeps any
 * fields the class does not declare so they survive a decode and re-encode.
 */
using System;

using ProtoBuf;

namespace WelvoVo {
    [Serializable, ProtoContract(Name = @"FIGHT_SC_FIGHT_CONST_PROTO")]
    public class FIGHT_SC_FIGHT_CONST_PROTO : IExtensible {
        private int _point;
        /// <summary>
        /// Field 1 is sent as a varint, so point = 300 goes out as tag byte 0x08 then 0xAC 0x02.
        /// Zero equals the DefaultValue and is omitted, so a reader cannot tell an unsent value
        /// from 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"point", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int point {
            get { return _point; }
            set { _point = value; }
        }
        private int _model;
        [ProtoMember(2, IsRequired = false, Name = @"model", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int model {
            get { return _model; }
            set { _model = value; }
        }
        private int _match_type;
        [ProtoMember(3, IsRequired = false, Name = @"match_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int match_type {
            get { return _match_type; }
            set { _match_type = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this to store fields it does not recognise on decode and to write
        /// them back on encode, so extra fields from a peer are not lost.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// No fields are declared, so an instance encodes to zero bytes unless extension data was
    /// captured during an earlier decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHT_CS_LEAVE_FIGHT_PROTO")]
    public class FIGHT_CS_LEAVE_FIGHT_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"FIGHT_SC_UPDATE_GAME_STATE_PROTO")]
    public class FIGHT_SC_UPDATE_GAME_STATE_PROTO : IExtensible {

        private int _state;
        /// <summary>
        /// IsRequired = false lets a message without field 1 decode without error, and state then
        /// stays 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int state {
            get { return _state; }
            set { _state = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
