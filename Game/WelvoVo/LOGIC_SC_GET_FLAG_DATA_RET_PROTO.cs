/*
 * Bundles four int values, an optional nested TASK_DATA_PROTO and a repeated int list into one
 * protobuf-net message under tags 1 to 6. Ints are varints left out when zero; the nested task is
 * written as a length-prefixed sub-message only when not null; the list is written as one tagged
 * element per entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_GET_FLAG_DATA_RET_PROTO")]
    public class LOGIC_SC_GET_FLAG_DATA_RET_PROTO : IExtensible
    {
        private int _is_in_flag = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"is_in_flag", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int is_in_flag
        {
            get { return _is_in_flag; }
            set { _is_in_flag = value; }
        }
        private int _flag_times = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"flag_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int flag_times
        {
            get { return _flag_times; }
            set { _flag_times = value; }
        }
        private int _power_times = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"power_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int power_times
        {
            get { return _power_times; }
            set { _power_times = value; }
        }
        /// <summary>
        /// Starts null and stays null after reading a message without tag 4, so callers must check
        /// it before touching its fields.
        /// </summary>
        private TASK_DATA_PROTO _task = null;
        [ProtoMember(4, IsRequired = false, Name=@"task", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TASK_DATA_PROTO task
        {
            get { return _task; }
            set { _task = value; }
        }
        /// <summary>
        /// Never null since it has no setter; reading appends to whatever the list already holds,
        /// and an empty list writes nothing.
        /// </summary>
        private readonly List<int> _choose_list = new List<int>();
        [ProtoMember(5, Name=@"choose_list", DataFormat = DataFormat.TwosComplement)]
        public List<int> choose_list
        {
            get { return _choose_list; }
        }

        /// <summary>
        /// Declared after the list, but tag numbers alone decide wire order, so moving this
        /// property leaves the format unchanged.
        /// </summary>
        private int _flag_result = default(int);
        [ProtoMember(6, IsRequired = false, Name=@"flag_result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int flag_result
        {
            get { return _flag_result; }
            set { _flag_result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
