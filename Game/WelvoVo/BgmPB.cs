/*
 * Declares protobuf-net message contracts whose fields carry bgm ids, counts and star values.
 * There is a list reply that holds a current id, a piece count and repeated LOGIC_BGM_PROTO
 * entries, plus single-id messages for use, compose and a standalone id. The classes hold data and
 * contain no logic. protobuf-net reads and writes them by ProtoMember tag number, not by property
 * name. Each class implements IExtensible, so fields whose tags it does not declare are kept per
 * instance and written back out when that instance is serialized again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;


// LOGIC_SC_GET_BGM_RET_PROTO
namespace WelvoVo
{
    /// <summary>
    /// The wire identity is the tag numbers 1 to 3 below. Renaming properties leaves the encoding
    /// unchanged, but renumbering tags breaks compatibility with the other side.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_BGM_RET_PROTO")]
    public class LOGIC_SC_GET_BGM_RET_PROTO : IExtensible
    {
        private int _cur_bgm;
        /// <summary>
        /// With IsRequired false and a default of 0, a value of 0 is left out of the encoded bytes.
        /// A reader therefore cannot tell an explicit 0 from an absent field, because both decode
        /// to 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"cur_bgm", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int cur_bgm
        {
            get { return _cur_bgm; }
            set { _cur_bgm = value; }
        }
        private int _m_piece_num;
        /// <summary>
        /// TwosComplement means a plain varint, so small positive values take one or two bytes
        /// while any negative value takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"m_piece_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int m_piece_num
        {
            get { return _m_piece_num; }
            set { _m_piece_num = value; }
        }
        /// <summary>
        /// The list is get-only and initialised once, so it is never null. protobuf-net decodes
        /// repeated entries by adding to this existing list, so merging into an instance that
        /// already holds entries appends to them rather than replacing them.
        /// </summary>
        private readonly List<WelvoVo.LOGIC_BGM_PROTO> _bgm_list = new List<WelvoVo.LOGIC_BGM_PROTO>();
        [ProtoMember(3, Name = @"bgm_list", DataFormat = DataFormat.Default)]
        public List<WelvoVo.LOGIC_BGM_PROTO> bgm_list
        {
            get { return _bgm_list; }
        }

        /// <summary>
        /// Lazily created store for unknown fields; it stays null until protobuf-net meets an
        /// undeclared tag or asks for it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Delegates to protobuf-net's helper, which creates the extension object only when
        /// createIfMissing is true and otherwise may return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LOGIC_BGM_PROTO")]
    public class LOGIC_BGM_PROTO : IExtensible
    {
        private int _bgm_id;
        [ProtoMember(1, IsRequired = false, Name = @"bgm_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int bgm_id
        {
            get { return _bgm_id; }
            set { _bgm_id = value; }
        }
        private int _num;
        /// <summary>
        /// The same zero-omission rule applies as for bgm_id: an entry with num 0 encodes only its
        /// id, and an entry with both fields 0 encodes as an empty sub-message.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // LOGIC_CS_USE_BGM_PROTO
    [Serializable, ProtoContract(Name = @"LOGIC_CS_USE_BGM_PROTO")]
    public class LOGIC_CS_USE_BGM_PROTO : IExtensible
    {
        /// <summary>
        /// This is the only field, so a bgm_id of 0 produces an empty message body that still
        /// decodes to an instance with bgm_id 0.
        /// </summary>
        private int _bgm_id;
        [ProtoMember(1, IsRequired = false, Name = @"bgm_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int bgm_id
        {
            get { return _bgm_id; }
            set { _bgm_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same single tag-1 int layout as LOGIC_CS_USE_BGM_PROTO, so the bytes alone do not
    /// tell the two apart; the caller must choose the type to decode into.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_SC_USE_BGM_RET_PROTO")]
    public class LOGIC_SC_USE_BGM_RET_PROTO : IExtensible
    {
        private int _bgm_id;
        [ProtoMember(1, IsRequired = false, Name = @"bgm_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int bgm_id
        {
            get { return _bgm_id; }
            set { _bgm_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // LOGIC_CS_COMPOSE_BGM_PROTO
    [Serializable, ProtoContract(Name = @"LOGIC_CS_COMPOSE_BGM_PROTO")]
    public class LOGIC_CS_COMPOSE_BGM_PROTO : IExtensible
    {
        /// <summary>
        /// Six independent int fields sit on tags 1 to 6. Any field left at 0 is skipped on the
        /// wire, so a receiver sees every unset id as 0.
        /// </summary>
        private int _target_star;
        [ProtoMember(1, IsRequired = false, Name = @"target_star", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int target_star
        {
            get { return _target_star; }
            set { _target_star = value; }
        }
        private int _one_star_id;
        [ProtoMember(2, IsRequired = false, Name = @"one_star_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int one_star_id
        {
            get { return _one_star_id; }
            set { _one_star_id = value; }
        }
        private int _two_star_id;
        [ProtoMember(3, IsRequired = false, Name = @"two_star_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int two_star_id
        {
            get { return _two_star_id; }
            set { _two_star_id = value; }
        }
        private int _three_star_id;
        [ProtoMember(4, IsRequired = false, Name = @"three_star_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int three_star_id
        {
            get { return _three_star_id; }
            set { _three_star_id = value; }
        }
        /// <summary>
        /// The two four_star values are separate tags 5 and 6, not a repeated field. At most two
        /// values fit, and each keeps its own slot.
        /// </summary>
        private int _four_star_id1;
        [ProtoMember(5, IsRequired = false, Name = @"four_star_id1", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int four_star_id1
        {
            get { return _four_star_id1; }
            set { _four_star_id1 = value; }
        }
        private int _four_star_id2;
        [ProtoMember(6, IsRequired = false, Name = @"four_star_id2", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int four_star_id2
        {
            get { return _four_star_id2; }
            set { _four_star_id2 = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LOGIC_SC_COMPOSE_BGM_RET_PROTO")]
    public class LOGIC_SC_COMPOSE_BGM_RET_PROTO : IExtensible
    {
        private int _bgm_id;
        [ProtoMember(1, IsRequired = false, Name = @"bgm_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int bgm_id
        {
            get { return _bgm_id; }
            set { _bgm_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // LOGIC_SC_REC_BGM_PROTO
    [Serializable, ProtoContract(Name = @"LOGIC_SC_REC_BGM_PROTO")]
    public class LOGIC_SC_REC_BGM_PROTO : IExtensible
    {
        private int _bgm_id;
        [ProtoMember(1, IsRequired = false, Name = @"bgm_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int bgm_id
        {
            get { return _bgm_id; }
            set { _bgm_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
