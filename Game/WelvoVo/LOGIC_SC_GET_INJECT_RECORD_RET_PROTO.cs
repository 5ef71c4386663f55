/*
 * Carries a list of INJECT_RECORD_PROTO entries in one protobuf-net message, each entry a
 * sub-message under tag 1 holding a string and two ints. The outer type owns the list and the
 * nested type defines each element's layout, so changing a tag in INJECT_RECORD_PROTO alters every
 * element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_GET_INJECT_RECORD_RET_PROTO")]
    public class LOGIC_SC_GET_INJECT_RECORD_RET_PROTO : IExtensible
    {
        /// <summary>
        /// Each record is written as its own length-prefixed sub-message with tag 1; the list is
        /// never null, and reading appends to it.
        /// </summary>
        private readonly List<INJECT_RECORD_PROTO> _record_list = new List<INJECT_RECORD_PROTO>();
        [ProtoMember(1, Name=@"record_list", DataFormat = DataFormat.Default)]
        public List<INJECT_RECORD_PROTO> record_list
        {
            get { return _record_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// The fully qualified global:: names here mean the same types as the short names used above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"INJECT_RECORD_PROTO")]
    public class INJECT_RECORD_PROTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as an empty string, which is also the default, so an empty name is not written
        /// and reads back empty.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _inject_num = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inject_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int inject_num
        {
            get { return _inject_num; }
            set { _inject_num = value; }
        }
        private int _inject_time = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"inject_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int inject_time
        {
            get { return _inject_time; }
            set { _inject_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
