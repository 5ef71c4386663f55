/*
 * Sends a single long, player_id, as field 1 of a protobuf-net contract, encoded as a varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_CS_INJECT_POWER_PROTO")]
    public class LOGIC_CS_INJECT_POWER_PROTO : IExtensible
    {
        /// <summary>
        /// Left at zero, the field is not written at all, so the receiver cannot tell an explicit
        /// zero from an absent value.
        /// </summary>
        private long _player_id = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
