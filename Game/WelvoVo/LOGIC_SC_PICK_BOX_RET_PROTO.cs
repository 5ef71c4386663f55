/*
 * An empty protobuf-net contract: with no members, a fresh instance serializes to zero bytes.
 */
using System;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_PICK_BOX_RET_PROTO")]
    public class LOGIC_SC_PICK_BOX_RET_PROTO : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
