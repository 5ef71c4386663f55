/*
 * Carries a repeated list of TASK_DATA_PROTO sub-messages plus two int fields in one protobuf-net
 * message. TASK_DATA_PROTO, declared below it, holds three ints and is also the type of the single
 * task field in LOGIC_SC_GET_FLAG_DATA_RET_PROTO, so its tags shape both messages. Every int here
 * is a varint omitted when zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_GET_TASK_DATA_RET_PROTO")]
    public class LOGIC_SC_GET_TASK_DATA_RET_PROTO : IExtensible
    {
        /// <summary>
        /// Get-only and never null; each task is encoded as a length-prefixed sub-message under tag
        /// 1, and deserializing into an existing instance appends to the tasks already present.
        /// </summary>
        private readonly List<TASK_DATA_PROTO> _task_list = new List<TASK_DATA_PROTO>();
        [ProtoMember(1, Name=@"task_list", DataFormat = DataFormat.Default)]
        public List<TASK_DATA_PROTO> task_list
        {
            get { return _task_list; }
        }

        private int _extra_reward = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"extra_reward", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int extra_reward
        {
            get { return _extra_reward; }
            set { _extra_reward = value; }
        }
        /// <summary>
        /// As with extra_reward, a zero here is not sent, so a reader cannot tell zero from a
        /// missing field.
        /// </summary>
        private int _extra_reward_pick = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"extra_reward_pick", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int extra_reward_pick
        {
            get { return _extra_reward_pick; }
            set { _extra_reward_pick = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Element type for task_list; an instance with all three ints at zero encodes as an empty
    /// sub-message, but it still takes a slot in the list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TASK_DATA_PROTO")]
    public class TASK_DATA_PROTO : global::ProtoBuf.IExtensible
    {
        private int _task_id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int task_id
        {
            get { return _task_id; }
            set { _task_id = value; }
        }
        private int _cur_num = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cur_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cur_num
        {
            get { return _cur_num; }
            set { _cur_num = value; }
        }
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// Keeps unknown fields of each task so they survive a read-then-write cycle.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
