/*
 * Wraps a single long, player_id, as protobuf-net field 1; zero is both the default and the value
 * a reader gets when the field is absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_CS_GET_FLAG_BOX_PROTO")]
    public class LOGIC_CS_GET_FLAG_BOX_PROTO : IExtensible
    {
        private long _player_id = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Unknown fields met while reading are stored here and written back on save.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
