/*
 * Declares no fields, so an instance encodes as zero bytes unless its extension slot holds fields
 * kept from a read.
 */
using System;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_NOTIFY_HAS_REWARD_PROTO")]
    public class LOGIC_SC_NOTIFY_HAS_REWARD_PROTO : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
