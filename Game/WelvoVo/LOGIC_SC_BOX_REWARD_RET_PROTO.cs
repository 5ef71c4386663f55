/*
 * Holds two ints, reward_id and reward_type, as protobuf-net fields 1 and 2; each is a varint and
 * is dropped from the output when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_BOX_REWARD_RET_PROTO")]
    public class LOGIC_SC_BOX_REWARD_RET_PROTO : IExtensible
    {
        private int _reward_id = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_id
        {
            get { return _reward_id; }
            set { _reward_id = value; }
        }
        /// <summary>
        /// A reader matches fields by tag, so a message carrying only tag 2 still fills reward_type
        /// and leaves reward_id at zero.
        /// </summary>
        private int _reward_type = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"reward_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_type
        {
            get { return _reward_type; }
            set { _reward_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
