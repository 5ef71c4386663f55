/*
 * Carries a repeated list of REWARD_INFO_PROTO sub-messages under tag 1 of a protobuf-net message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO")]
    public class LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO : IExtensible
    {
        /// <summary>
        /// Never null and empty by default; an empty list writes no bytes, and reading appends each
        /// reward to the existing list.
        /// </summary>
        private readonly List<REWARD_INFO_PROTO> _reward = new List<REWARD_INFO_PROTO>();
        [ProtoMember(1, Name=@"reward", DataFormat = DataFormat.Default)]
        public List<REWARD_INFO_PROTO> reward
        {
            get { return _reward; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
