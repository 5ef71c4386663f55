/*
 * Declares protobuf-net message contracts for a line list exchange. It has an empty request, a
 * reply with repeated LINE_LIST_PROTO entries plus my_line_id, the entry type with line_num and
 * line_state, and a request carrying one line_num. The classes hold data only: encoding is driven
 * by ProtoMember tags, and each class keeps unknown fields through IExtensible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

// LOGIC_CS_GET_LINE_LIST_PROTO
namespace WelvoVo
{
    /// <summary>
    /// Declares no fields, so an instance encodes to zero bytes, and any bytes decoded into it land
    /// in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOGIC_CS_GET_LINE_LIST_PROTO")]
    public class LOGIC_CS_GET_LINE_LIST_PROTO : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LOGIC_SC_GET_LINE_LIST_RET_PROTO")]
    public class LOGIC_SC_GET_LINE_LIST_RET_PROTO : IExtensible
    {
        /// <summary>
        /// Read-only and never null. Decoding appends each tag-1 entry to it, so an empty list and
        /// an absent field look the same to a reader.
        /// </summary>
        private readonly List<WelvoVo.LINE_LIST_PROTO> _line_list = new List<WelvoVo.LINE_LIST_PROTO>();
        [ProtoMember(1, Name = @"line_list", DataFormat = DataFormat.Default)]
        public List<WelvoVo.LINE_LIST_PROTO> line_list
        {
            get { return _line_list; }
        }

        private int _my_line_id;
        /// <summary>
        /// Omitted when 0, so a reply whose my_line_id is 0 carries only its list entries.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"my_line_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int my_line_id
        {
            get { return _my_line_id; }
            set { _my_line_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LINE_LIST_PROTO")]
    public class LINE_LIST_PROTO : IExtensible
    {
        private int _line_num;
        [ProtoMember(1, IsRequired = false, Name = @"line_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int line_num
        {
            get { return _line_num; }
            set { _line_num = value; }
        }

        private int _line_state;
        /// <summary>
        /// line_state is a raw int with no meaning defined in this class, and a value of 0 is not
        /// sent.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"line_state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int line_state
        {
            get { return _line_state; }
            set { _line_state = value; }
        }



        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //LOGIC_CS_CHANGE_LIST_PROTO
    [Serializable, ProtoContract(Name = @"LOGIC_CS_CHANGE_LIST_PROTO")]
    public class LOGIC_CS_CHANGE_LIST_PROTO : IExtensible
    {
        /// <summary>
        /// This is the only field, so a line_num of 0 encodes as an empty message.
        /// </summary>
        private int _line_num;
        [ProtoMember(1, IsRequired = false, Name = @"line_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int line_num
        {
            get { return _line_num; }
            set { _line_num = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
