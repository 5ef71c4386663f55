/*
 * A protobuf-net contract with no members; it serializes to nothing beyond any unknown fields kept
 * from an earlier read.
 */
using System;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_CS_PICK_BOX_PROTO")]
    public class LOGIC_CS_PICK_BOX_PROTO : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
