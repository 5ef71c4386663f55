/*
 * Declares team and matching messages as protobuf-net contracts, whose attributes alone tell the
 * library how to encode each member. Most types carry at most two scalars, such as a player id, a
 * team id with an agree flag or a name, or a match type. Three types carry no fields at all.
 * MATCHING_SC_TEAM_UPDATE_PROTO holds a list of MATCHING_SC_TEAM_UPDATE_MEMBER_DATA rows, and each
 * row has an id, name, skin, grade, star and leader flag. Every type implements IExtensible with a
 * private extension object, so fields it does not declare survive a read followed by a write.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

// Team and matching messages.
// Field numbers follow WelvoVoSerializer's Read/Write for the types it covers; the others are numbered
// in the order the game code uses their members.
namespace WelvoVo {
    /// <summary>
    /// Carries one target player id in field 1 and nothing else.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MATCHING_CS_KICK_TEAMMEMBER_PROTO")]
    public class MATCHING_CS_KICK_TEAMMEMBER_PROTO : IExtensible {
        private long _player_id;
        /// <summary>
        /// TwosComplement on a long is the plain varint encoding, so a negative id costs ten bytes
        /// on the wire. IsRequired false together with a DefaultValue of 0 lets protobuf-net leave
        /// the field out when the id is 0, and a reader then sees 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player_id {
            get { return _player_id; }
            set { _player_id = value; }
        }
        /// <summary>
        /// Holds any fields this contract does not declare, so a message read with unknown field
        /// numbers can write them back out. It stays null until GetExtensionObject is asked to
        /// create it.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps this hook off the public surface.
        /// Extensible.GetExtensionObject creates the store on demand only when createIfMissing is
        /// true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has no members, so an instance encodes to an empty payload unless extension data was kept
    /// from an earlier read.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MATCHING_CS_QUIT_TEAM_PROTO")]
    public class MATCHING_CS_QUIT_TEAM_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Answers an invite with the team id in field 1 and the agree flag in field 2. Both 0 and
    /// false are defaults, so a refusal for team 0 encodes to nothing at all and still reads back
    /// as those same values.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MATCHING_CS_REPLY_INVITE_PROTO")]
    public class MATCHING_CS_REPLY_INVITE_PROTO : IExtensible {
        private long _team_id;
        /// <summary>
        /// Team ids here are long, like the player ids, so values above int.MaxValue fit in them.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"team_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long team_id {
            get { return _team_id; }
            set { _team_id = value; }
        }
        private bool _is_agree;
        /// <summary>
        /// A bool with DataFormat.Default goes out as a one-byte varint of 0 or 1. A value of false
        /// matches the DefaultValue and is left off the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"is_agree", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool is_agree {
            get { return _is_agree; }
            set { _is_agree = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same shape as the kick message: one player id in field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MATCHING_CS_TEAM_INVITE_PROTO")]
    public class MATCHING_CS_TEAM_INVITE_PROTO : IExtensible {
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
    /// Carries a single int32 match_type. The value 0 is the default and is not sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MATCHING_SC_MATCH_PROTO")]
    public class MATCHING_SC_MATCH_PROTO : IExtensible {
        private int _match_type;
        [ProtoMember(1, IsRequired = false, Name = @"match_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int match_type {
            get { return _match_type; }
            set { _match_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries no fields, like MATCHING_CS_QUIT_TEAM_PROTO, so its instances differ only in any
    /// kept extension data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MATCHING_SC_QUIT_TEAM_PROTO")]
    public class MATCHING_SC_QUIT_TEAM_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"MATCHING_SC_STOP_MATCH_PROTO")]
    public class MATCHING_SC_STOP_MATCH_PROTO : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a team id in field 1 with a name string in field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MATCHING_SC_TEAM_INVITE_PROTO")]
    public class MATCHING_SC_TEAM_INVITE_PROTO : IExtensible {
        private long _team_id;
        [ProtoMember(1, IsRequired = false, Name = @"team_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long team_id {
            get { return _team_id; }
            set { _team_id = value; }
        }
        /// <summary>
        /// The field starts as "" rather than null, which matches its DefaultValue, so an invite
        /// without field 2 reads as an empty name instead of a null one.
        /// </summary>
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One roster row, sent only as an element of MATCHING_SC_TEAM_UPDATE_PROTO.team_members, where
    /// each row is its own length-delimited sub-message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MATCHING_SC_TEAM_UPDATE_MEMBER_DATA")]
    public class MATCHING_SC_TEAM_UPDATE_MEMBER_DATA : IExtensible {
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
        /// skin_id, grade and star are int32 varints with 0 as their default. A member at grade 0
        /// or star 0 sends neither field and reads back as 0.
        /// </summary>
        private int _skin_id;
        [ProtoMember(3, IsRequired = false, Name = @"skin_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skin_id {
            get { return _skin_id; }
            set { _skin_id = value; }
        }
        private int _grade;
        [ProtoMember(4, IsRequired = false, Name = @"grade", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int grade {
            get { return _grade; }
            set { _grade = value; }
        }
        private int _star;
        [ProtoMember(5, IsRequired = false, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int star {
            get { return _star; }
            set { _star = value; }
        }
        /// <summary>
        /// Each row carries its own leader flag, and this contract itself does not limit how many
        /// rows set it.
        /// </summary>
        private bool _is_leader;
        [ProtoMember(6, IsRequired = false, Name = @"is_leader", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool is_leader {
            get { return _is_leader; }
            set { _is_leader = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"MATCHING_SC_TEAM_UPDATE_PROTO")]
    public class MATCHING_SC_TEAM_UPDATE_PROTO : IExtensible {
        /// <summary>
        /// The list is readonly and exposed through a getter only. protobuf-net adds decoded rows
        /// into this same list, so callers change the roster by adding to or clearing the list,
        /// never by replacing it.
        /// </summary>
        private readonly List<MATCHING_SC_TEAM_UPDATE_MEMBER_DATA> _team_members = new List<MATCHING_SC_TEAM_UPDATE_MEMBER_DATA>();
        /// <summary>
        /// A repeated field has no IsRequired or DefaultValue. Each row is written under field 1 in
        /// list order, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(1, Name = @"team_members", DataFormat = DataFormat.Default)]
        public List<MATCHING_SC_TEAM_UPDATE_MEMBER_DATA> team_members {
            get { return _team_members; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
