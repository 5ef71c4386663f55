/*
 * Carries one int, reward_index, as protobuf-net field 1 in varint form.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_CS_PICK_TASK_REWARD_PROTO")]
    public class LOGIC_CS_PICK_TASK_REWARD_PROTO : IExtensible
    {
        /// <summary>
        /// Zero is the declared default, so reward_index 0 is omitted; a value such as 3 takes one
        /// byte after the tag, while any negative value takes ten.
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
