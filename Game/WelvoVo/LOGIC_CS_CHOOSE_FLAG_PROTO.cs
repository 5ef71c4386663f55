/*
 * Carries one int, index, under tag 1 of a protobuf-net message; zero is the default, so it is
 * omitted on write and reads back as zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_CS_CHOOSE_FLAG_PROTO")]
    public class LOGIC_CS_CHOOSE_FLAG_PROTO : IExtensible
    {
        private int _index = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Holds unknown fields met while reading so they are written back on save.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
