/*
 * Carries one int, reward_index, as protobuf-net field 1, with the same tag and varint form as
 * LOGIC_CS_PICK_TASK_REWARD_PROTO.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_PICK_TASK_REWARD_RET_PROTO")]
    public class LOGIC_SC_PICK_TASK_REWARD_RET_PROTO : IExtensible
    {
        /// <summary>
        /// Zero is the default and is omitted, so an index of 0 and an absent field read back
        /// identically.
        /// </summary>
        private int _reward_index = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"reward_index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_index
        {
            get { return _reward_index; }
            set { _reward_index = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
