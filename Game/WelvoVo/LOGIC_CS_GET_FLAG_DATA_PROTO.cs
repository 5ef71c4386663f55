/*
 * A field-less message: an instance encodes as zero bytes unless unknown fields were kept in its
 * extension slot.
 */
using System;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_CS_GET_FLAG_DATA_PROTO")]
    public class LOGIC_CS_GET_FLAG_DATA_PROTO : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
