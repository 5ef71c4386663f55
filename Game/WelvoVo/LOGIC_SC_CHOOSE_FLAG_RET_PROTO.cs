/*
 * Carries one int, index, under tag 1 with the same tag and encoding as
 * LOGIC_CS_CHOOSE_FLAG_PROTO, so for equal index values and no extension data the two payloads are
 * byte-identical.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_SC_CHOOSE_FLAG_RET_PROTO")]
    public class LOGIC_SC_CHOOSE_FLAG_RET_PROTO : IExtensible
    {
        private int _index = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
