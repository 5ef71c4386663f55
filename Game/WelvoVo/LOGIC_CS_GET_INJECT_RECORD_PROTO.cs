/*
 * Carries one long, tar_player_id, under tag 1 as a varint; a zero id is omitted on write and
 * restored as zero on read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
    [Serializable, ProtoContract(Name=@"LOGIC_CS_GET_INJECT_RECORD_PROTO")]
    public class LOGIC_CS_GET_INJECT_RECORD_PROTO : IExtensible
    {
        private long _tar_player_id = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"tar_player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long tar_player_id
        {
            get { return _tar_player_id; }
            set { _tar_player_id = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Created lazily: with createIfMissing false this returns null until an extension exists.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
