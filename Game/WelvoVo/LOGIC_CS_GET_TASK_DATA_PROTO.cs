/*
 * A fieldless message whose encoding is empty; fields a reader does not recognise go to its
 * extension slot.
 */
using System;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_CS_GET_TASK_DATA_PROTO")]
    public class LOGIC_CS_GET_TASK_DATA_PROTO : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
